namespace PasswordManager.Interfaces
{
    /// <summary>
    /// 日誌等級。
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// 資訊。
        /// </summary>
        Info = 10,

        /// <summary>
        /// 警告。
        /// </summary>
        Warning = 20,

        /// <summary>
        /// 錯誤。
        /// </summary>
        Error = 30,

        /// <summary>
        /// 除錯用。
        /// </summary>
        Debug = 31
    }
}
