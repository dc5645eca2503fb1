/*
 * Runs WMI methods in the root\cimv2 namespace of a named machine. A call targets either one
 * instance matched by its Name property or the class itself, for static methods. Every call opens
 * and connects a new scope, and the method's return value is converted to Int32.
 */
using System;
using System.Management;
using PasswordManager.Interfaces;

namespace PasswordManager.UserInterface
	{
	public class WmiAccess:IWmiAccess
		{
		private readonly string m_userName;
		private readonly string m_password;
		public WmiAccess(string userName, string password)
			{
			m_userName = userName;
			m_password = password;
			}

		private ManagementScope GetScope(string machineName)
			{
			// For example, machine "srv01" gives \\srv01\root\cimv2.
			var fullpath = string.Format("\\\\{0}\\root\\cimv2", machineName);
			ManagementScope scope;
			ConnectionOptions connection;
			// A null or empty user name connects with the current process identity. The stored
			// password is used only together with a user name.
			if (!string.IsNullOrEmpty(m_userName))
				{
				connection = new ConnectionOptions();
				connection.Username = m_userName;
				connection.Password = m_password;
				scope = new ManagementScope(fullpath, connection);
				scope.Connect();
				return scope;
				}
			scope = new ManagementScope(fullpath);
			scope.Connect();
			return scope;
			}

		private ManagementObject GetInstanceObject(string machineName, string className, string name)
			{
			var scope = GetScope(machineName);
			// Backslashes are doubled before quotes are escaped, so the value stays a valid WQL
			// string literal: a\b"c becomes a\\b\"c. A null name is treated as empty.
			var escapedName = (name ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
			var objectQuery = new ObjectQuery("SELECT * FROM " + className + " WHERE Name=" + "\"" + escapedName + "\"");
			var searcher = new ManagementObjectSearcher(scope, objectQuery);
			var results = searcher.Get();
			// Returns the first matching instance, or null if nothing matches.
			foreach (ManagementObject wmiObject in results)
				{
				return wmiObject;
				}
			return null;
			}

		private ManagementClass GetClassObject(string machineName, string className)
			{
			var scope = GetScope(machineName);
			var getObjectOptions = new ObjectGetOptions();
			var managementPath = new ManagementPath(className);
			// Binds to the class definition, which is needed to call static methods such as
			// Create.
			var managementClass = new ManagementClass(scope, managementPath, getObjectOptions);
			return managementClass;
			}

		public Int32 InvokeInstanceMethod(string machineName, string className, string name, string methodName)
			{
			// Passing null parameters calls the method with no arguments.
			return InvokeInstanceMethod(machineName, className, name, methodName, null);
			}

		public Int32 InvokeInstanceMethod(string machineName, string className, string name, string methodName, object[] parameters)
			{
			var service = GetInstanceObject(machineName, className, name);
			var result = service.InvokeMethod(methodName, parameters);
			return Convert.ToInt32(result);
			}

		public Int32 InvokeStaticMethod(string machineName, string className, string methodName)
			{
			return InvokeStaticMethod(machineName, className, methodName, null);
			}

		public Int32 InvokeStaticMethod(string machineName, string className, string methodName, object[] parameters)
			{
			var service = GetClassObject(machineName, className);
			var result = service.InvokeMethod(methodName, parameters);
			return Convert.ToInt32(result);
			}
		}
	}
