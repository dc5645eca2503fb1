using System;

namespace PasswordManager.UserInterface
	{
	/// <summary>
	/// Runs WMI methods on a machine and returns their status codes.
	/// </summary>
	public interface IWmiAccess
		{
		Int32 InvokeInstanceMethod(string machineName, string className, string name, string methodName);

		Int32 InvokeInstanceMethod(string machineName, string className, string name, string methodName, object[] parameters);

		Int32 InvokeStaticMethod(string machineName, string className, string methodName, object[] parameters);
		}
	}
