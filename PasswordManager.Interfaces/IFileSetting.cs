namespace PasswordManager.Interfaces
{
    /// <summary>
    /// 环境配置文件变更。
    /// </summary>
    public interface IFileSetting
    {
        /// <summary>
        /// 根据设置配置时修改环境配置文件参数。
        /// </summary>
        /// <param name="configuration">文件基本信息。</param>
        /// <param name="passwordAccount">变更的数据库账号。</param>
        /// <param name="setting">文件参数。</param>
        /// <param name="rollback">回滚到变更之前的值。</param>
        /// <returns>日志信息。</returns>
        ActivityLog ChangeSetting(Manager configuration, Manager passwordAccount, ConfigurationFileSetting setting, bool rollback);
    }
}
