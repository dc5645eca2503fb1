namespace PasswordManager.Interfaces
{
    /// <summary>
    /// 操作修改类型。
    /// </summary>
    public enum Operation
    {
        /// <summary>
        /// 未知的类型。
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 变更Windows账户。
        /// </summary>
        ChangeWindowsAccount = 10,

        /// <summary>
        /// 变更域账户。
        /// </summary>
        ChangeActiveDirectoryAccount = 20,

        /// <summary>
        /// 变更SQL数据库账户。
        /// </summary>
        ChangeSqlServerAccount = 30,

        /// <summary>
        /// 变更服务密码。
        /// </summary>
        ChangeServicePassword = 40,

        /// <summary>
        /// 变更配置文件
        /// </summary>
        UpdateConfigurationFile = 50,

        /// <summary>
        /// 变更任务排程密码。
        /// </summary>
        ChangeTaskSchedulerPassword = 52,

        /// <summary>
        /// 变更Oracle账户。
        /// </summary>
        ChangeOracleAccount = 54,

        /// <summary>
        /// 启动服务。
        /// </summary>
        StartService = 60,

        /// <summary>
        /// 停止服务。
        /// </summary>
        StopService = 70,

        /// <summary>
        /// 变更通用账户。
        /// </summary>
        ChangeCommonAccount = 80,

        /// <summary>
        /// 执行作业。
        /// </summary>
        ExecuteJob = 90,

        /// <summary>
        /// 查検組合。
        /// </summary>
        ValidateGroup = 100
    }
}
