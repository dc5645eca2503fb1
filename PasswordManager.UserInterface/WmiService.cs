using System;
using System.Management;
using System.Security.AccessControl;
using Microsoft.Win32;
using System.Security.Principal;

namespace PasswordManager.UserInterface
	{
	/// <summary>
	/// Wraps Win32_Service methods and returns their status codes as ServiceReturnCode.
	/// </summary>
	public class WmiService
		{
		private const string ClassName = "Win32_Service";
		private readonly IWmiAccess m_wmi;

		public WmiService(IWmiAccess wmi)
			{
			m_wmi = wmi;
			}

		public ServiceReturnCode Install(string name, string displayName, string physicalLocation, ServiceStartMode startMode, string userName, string password, string[] dependencies)
			{
			return Install(Environment.MachineName, name, displayName, physicalLocation, startMode, userName, password, dependencies, false);
			}
			
		public ServiceReturnCode Install(string machineName, string name, string displayName, string physicalLocation, ServiceStartMode startMode, string userName, string password, string[] dependencies)
			{
			return Install(machineName, name, displayName, physicalLocation, startMode, userName, password, dependencies, false);
			}
		
		public ServiceReturnCode Install(string machineName, string name, string displayName, string physicalLocation, ServiceStartMode startMode, string userName, string password, string[] dependencies, bool interactWithDesktop)
			{
			// An account name without a domain gets the ".\" prefix, so "svc" becomes ".\svc". A
			// null user name passes through unchanged.
			if (userName != null && userName.IndexOf('\\') < 0)
				{
				userName = "." + '\\' + userName;
				}
			// The order must match the parameter list of Win32_Service.Create, because WMI binds
			// these values by position.
			object[] parameters =
				{
				name,
				displayName,
				physicalLocation,
				Convert.ToInt32(ServiceType.OwnProcess),
				Convert.ToInt32(ServiceErrorControl.ErrorControl.UserNotified),
				startMode.ToString(),
				interactWithDesktop,
				userName,
				password,
				null, // The load ordering group this service is a member of.
				null, // An array of tag values that are unique in the LoadOrderGroup.
				dependencies
				};
			Int32 result = m_wmi.InvokeStaticMethod(machineName, ClassName, "Create", parameters);
			return (ServiceReturnCode)result;
			}

		public ServiceReturnCode Uninstall(string name)
			{
			return Uninstall(Environment.MachineName, name);
			}
		
		public ServiceReturnCode Uninstall(string machineName, string name)
			{
			var result = m_wmi.InvokeInstanceMethod(machineName, ClassName, name, "Delete");
			return (ServiceReturnCode)result;
			}

		/// <summary>
		/// Returns the status code name on success, or the full exception text if anything fails.
		/// The caller has to tell the two apart by looking at the string.
		/// </summary>
		public string ChangePassword(string machineName, string name, string password)
			{
			try
				{
				// Position matters: only StartPassword is set. Nulls leave the other Change
				// settings unchanged.
				object[] parameters =
					{
					null, // The ServiceDisplayName for the service.
					null, // The path to the service binary file.
					null, // The service type.
					null, // The ErrorControl for the service.
					null, // The StartMode for the service.
					null, // A boolean value indicating whether the service may interact with the desktop
					null, // The StartName for the service, that is, the user account to run the service under.
					password, // The value to set as the StartPassword for the service.
					null, // The load ordering group this service is a member of.
					null, // An array of tag values that are unique in the LoadOrderGroup.
					null, // An array of names of all services or load ordering groups that must run before this one.
					};
				ServiceReturnCode result = (ServiceReturnCode)m_wmi.InvokeInstanceMethod(machineName, ClassName, name, "Change", parameters);
				return Convert.ToString(result);
				}
			catch (Exception e)
				{
				return e.ToString();
				}
			}

		public ServiceReturnCode Start(string machineName, string name)
			{
			var result = m_wmi.InvokeInstanceMethod(machineName, ClassName, name, "StartService");
			return (ServiceReturnCode)result;
			}

		public ServiceReturnCode Stop(string machineName, string name)
			{
			var result = m_wmi.InvokeInstanceMethod(machineName, ClassName, name, "StopService");
			return (ServiceReturnCode)result;
			}
		}
	}
