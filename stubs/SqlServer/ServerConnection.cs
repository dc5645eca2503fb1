// Stand-in for SQL Server, which these machines cannot run: the logins of an instance
// ("machine" or "machine\instance") are "login<TAB>password" lines in the file
// "<machine>$<instance>.logins" in the folder that the environment setting APMS_SQL_FOLDER names
// (default: the SqlServer folder beside the APMS data files).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using PasswordManager.Interfaces;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        private readonly string m_ServerInstance;
        private readonly string m_Login;
        private readonly string m_Password;

        public ServerConnection(string serverInstance, string login, string password)
        {
            m_ServerInstance = serverInstance;
            m_Login = login;
            m_Password = password;
            SqlConnectionObject = new SqlConnection(new SqlConnectionStringBuilder { DataSource = serverInstance, UserID = login, Password = password }.ConnectionString);
        }

        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("APMS_SQL_FOLDER");
                return string.IsNullOrEmpty(folder) ? Path.Combine(APMS.DataFilePath, "SqlServer") : folder;
            }
        }

        public static string GetLoginsFile(string serverInstance)
        {
            return Path.Combine(Folder, serverInstance.Replace('\\', '$') + ".logins");
        }

        public SqlConnection SqlConnectionObject { get; private set; }

        /// <summary>
        /// Changes the password of the connected login, after logging in with its current one.
        /// </summary>
        public void ChangePassword(string newPassword)
        {
            string file = GetLoginsFile(m_ServerInstance);
            if (!File.Exists(file))
                throw new InvalidOperationException(string.Format("Failed to connect to server {0}: the server was not found or was not accessible.", m_ServerInstance));
            List<string[]> logins = File.ReadAllLines(file).Where(l => l.Length > 0).Select(l => l.Split(new[] { '\t' }, 2)).ToList();
            string[] login = logins.FirstOrDefault(l => string.Equals(l[0], m_Login, StringComparison.OrdinalIgnoreCase));
            if (login == null || login.Length < 2 || login[1] != m_Password)
                throw new InvalidOperationException(string.Format("Login failed for user '{0}'.", m_Login));
            login[1] = newPassword;
            File.WriteAllLines(file, logins.Select(l => string.Join("\t", l)).ToArray());
        }
    }
}
