using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace PasswordManager.Interfaces
{
	[GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
	[XmlTypeAttribute(Namespace="http://schemas.brirelio.org/PasswordStore")]
	public class Preference
	{
		private string identifierField;
		private string agentPortField;
		private string versionNumberField;
		private string mailServerField;
		private string mailServerPortField;
		private string mailServerUserNameField;
		private string mailServerPasswordField;
		private string mailServerRecipientListField;

		
		public string Identifier
		{
			get
			{
				return identifierField;
			}
			set
			{
				identifierField = value;
			}
		}

		
		public string AgentPort
		{
			get
			{
				return agentPortField;
			}
			set
			{
				agentPortField = value;
			}
		}

		
		public string VersionNumber
		{
			get
			{
				return versionNumberField;
			}
			set
			{
				versionNumberField = value;
			}
		}

		
		public string MailServer
		{
			get
			{
				return mailServerField;
			}
			set
			{
				mailServerField = value;
			}
		}

		
		public string MailServerPort
		{
			get
			{
				return mailServerPortField;
			}
			set
			{
				mailServerPortField = value;
			}
		}

		
		public string MailServerUserName
		{
			get
			{
				return mailServerUserNameField;
			}
			set
			{
				mailServerUserNameField = value;
			}
		}

		
		public string MailServerPassword
		{
			get
			{
				return mailServerPasswordField;
			}
			set
			{
				mailServerPasswordField = value;
			}
		}

		
		public string MailServerRecipientList
		{
			get
			{
				return mailServerRecipientListField;
			}
			set
			{
				mailServerRecipientListField = value;
			}
		}
	}
}
