using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace PasswordManager.Interfaces
{
    /// <summary>
    /// 服务器类型。
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "2.0.50727.4927")]
    [XmlType(Namespace = "http://schemas.vendor.example/PasswordStore")]
    public enum ManagerType
    {
        /// <summary>
        /// Windows Server。
        /// </summary>
        Server = 0,

        /// <summary>
        /// 本机账户。
        /// </summary>
        WindowsAccount = 1,

        /// <summary>
        /// 活动目录。
        /// </summary>
        ActiveDirectory = 2,

        /// <summary>
        /// 数据库账户。
        /// </summary>
        DatabaseAccount = 3,

        /// <summary>
        /// 配置文件账户。
        /// </summary>
        ConfigurationFile = 4,

        /// <summary>
        /// 维护访问账户。
        /// </summary>
        AccessAccount = 5,

        /// <summary>
        /// 文件配置段。
        /// </summary>
        ConfigurationFileSetting = 6,

        /// <summary>
        /// 通用账户。
        /// </summary>
        CommonAccount = 7,

        /// <summary>
        /// 服务账户。
        /// </summary>
        ServiceAccount = 8,

        /// <summary>
        /// 任务排程。
        /// </summary>
        TaskScheduler = 9,

        /// <summary>
        /// Oracle数据库账户。
        /// </summary>
        OracleAccount = 10,

        /// <summary>
        /// 组合式账户管理。
        /// </summary>
        Group = 11,

        /// <summary>
        /// 自动排程作业。
        /// </summary>
        Job = 12,
    }
}
