using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace PasswordManager.Interfaces
{
    /// <summary>
    /// 任务排程状态。
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "2.0.50727.4927")]
    [XmlType(Namespace = "http://schemas.vendor.example/PasswordStore")]
    public enum TaskStatus
    {
        /// <summary>
        /// 計畫任務已啟用且沒有正在運行的執行個體。
        /// </summary>
        Ready = 267008,

        /// <summary>
        /// 計畫任務正在運行。
        /// </summary>
        Running = 267009,

        /// <summary>
        /// 計畫任務未啟用。
        /// </summary>
        NotScheduled = 267013,

        /// <summary>
        /// 計畫任務的運行狀態將指示任務是否從未運行、已被禁用，或在任務的註冊信息中不存在。
        /// </summary>
        NeverRun = 267011,

        /// <summary>
        /// 不會啟動已計畫任務的新執行個體。
        /// </summary>
        Disabled = 267010,

        /// <summary>
        /// 計畫任務沒有更多排定的執行。
        /// </summary>
        NoMoreRuns = 267012,

        /// <summary>
        /// 計畫任務已被終止。
        /// </summary>
        Terminated = 267014,

        /// <summary>
        /// 返回上次工作不再有任何觸發程序。
        /// </summary>
        NoTriggers = 267015,

        /// <summary>
        /// 返回上次工作沒有時間觸發程序所設定的執行時間。
        /// </summary>
        NoTriggerTime = 267016
    }
}
