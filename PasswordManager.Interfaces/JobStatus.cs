using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace PasswordManager.Interfaces
{
    /// <summary>
    /// 作业狀態。
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "2.0.50727.4927")]
    [XmlType(Namespace = "http://schemas.vendor.example/APMSJob")]
    public enum JobStatus
    {
        /// <summary>
        /// 新建狀態。
        /// </summary>
        New = 0,

        /// <summary>
        /// 完成。
        /// </summary>
        Complete = 1,

        /// <summary>
        /// 錯誤。
        /// </summary>
        Error = 2,
    }
}
