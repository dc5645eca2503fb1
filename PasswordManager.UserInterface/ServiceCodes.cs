namespace PasswordManager.UserInterface
	{
	/// <summary>
	/// Return code of the Win32_Service methods.
	/// </summary>
	public enum ServiceReturnCode
		{
		Success = 0
		}

	/// <summary>
	/// Win32_Service start mode; the name is passed to WMI as text.
	/// </summary>
	public enum ServiceStartMode
		{
		Automatic
		}

	/// <summary>
	/// Win32_Service service type.
	/// </summary>
	public enum ServiceType
		{
		OwnProcess = 16
		}

	public static class ServiceErrorControl
		{
		/// <summary>
		/// Win32_Service error control: what happens when the service fails to start.
		/// </summary>
		public enum ErrorControl
			{
			UserNotified = 1
			}
		}
	}
