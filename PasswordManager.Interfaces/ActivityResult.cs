namespace PasswordManager.Interfaces
{
    /// <summary>
    /// 操作结果。
    /// </summary>
    public enum ActivityResult
    {
        /// <summary>
        /// 未启动任务。
        /// </summary>
        None = 0,

        /// <summary>
        /// 成功。
        /// </summary>
        Success = 10,

        /// <summary>
        /// 失败。
        /// </summary>
        Failure = 20
    }
}
