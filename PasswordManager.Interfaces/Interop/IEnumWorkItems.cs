/*
 * Declares an IUnknown-based COM enumerator interface whose method order must match the native
 * vtable.
 */
using System;
using System.Runtime.InteropServices;

namespace Interop {
    [
        Guid("148BD528-A2AB-11CE-B11F-00AA00530503"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
    ]
    interface IEnumWorkItems {
        /// <summary>
        /// Returns the raw HRESULT instead of throwing, so callers must test the code themselves.
        /// </summary>
        [PreserveSig]
        int Next([In] uint count, out IntPtr item, out uint fetched);
        void Skip([In] uint count);
        void Reset();
        void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumWorkItems result);
    }
}
