namespace PasswordManager.Interfaces
{
    /// <summary>
    /// 定义修改数据库账户方法。
    /// </summary>
    public interface IPasswordAccount
    {
        /// <summary>
        /// 修改账户密码，支持修改应用程序池中的账户。
        /// </summary>
        /// <param name="server">服务器信息。</param>
        /// <param name="passwordAccount">数据库账户信息。</param>
        /// <param name="accessAccount">服务器访问账户信息。</param>
        /// <returns>日志记录。</returns>
        ActivityLog ChangePassword(Manager server, Manager passwordAccount, Manager accessAccount);
    }
}
