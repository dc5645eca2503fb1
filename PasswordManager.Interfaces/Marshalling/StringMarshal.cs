namespace Marshalling
{
    #region

    using System.Runtime.InteropServices;

    #endregion

    internal class StringMarshal
    {
        /// <summary>
        ///     Reads a Unicode string from unmanaged memory and frees that memory.
        /// </summary>
        /// <returns> Returns the string that was read. </returns>
        public static string ReadUnicodeStringAndFree(nint buffer)
        {
            // Read the string before freeing the buffer, because reading after FreeCoTaskMem would
            // touch memory already released.
            string s = Marshal.PtrToStringUni(buffer);

            Marshal.FreeCoTaskMem(buffer);

            return s;
        }
    }

}
