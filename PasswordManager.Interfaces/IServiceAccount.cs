using System.Collections.Generic;

namespace PasswordManager.Interfaces
{
    /// <summary>
    /// 定义维护服务账户方法。
    /// </summary>
    public interface IServiceAccount
    {
        /// <summary>
        /// 启动服务。
        /// </summary>
        /// <param name="server">服务器信息。</param>
        /// <param name="additionalParameters">启动的额外参数。</param>
        /// <returns>操作日志信息。</returns>
        ActivityLog StartService(Manager server, List<string> additionalParameters);

        /// <summary>
        /// 停止服务。
        /// </summary>
        /// <param name="server">服务器信息。</param>
        /// <param name="additionalParameters">停止的额外参数。</param>
        /// <returns>操作日志信息。</returns>
        ActivityLog StopService(Manager server, List<string> additionalParameters);

        /// <summary>
        /// 维护服务账户密码。
        /// </summary>
        /// <param name="server">服务器信息。</param>
        /// <param name="passwordAccount">待维护的服务账户信息。</param>
        /// <param name="accessAccount">访问服务器的账户信息。</param>
        /// <returns>日志记录。</returns>
        ActivityLog ChangePassword(Manager server, Manager passwordAccount, Manager accessAccount);
    }
}
