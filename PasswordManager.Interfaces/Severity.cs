namespace PasswordManager.Interfaces
{
    /// <summary>
    /// 記錄嚴重程度。
    /// </summary>
    public enum Severity
    {
        /// <summary>
        /// 無嚴重性。
        /// </summary>
        None = 0,

        /// <summary>
        /// 資訊。
        /// </summary>
        Information = 10,

        /// <summary>
        /// 警告。
        /// </summary>
        Warning = 20,

        /// <summary>
        /// 錯誤。
        /// </summary>
        Error = 30
    }
}
