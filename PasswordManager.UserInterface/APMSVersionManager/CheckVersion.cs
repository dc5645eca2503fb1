/*
 * SOAP client for the version web service, with its Url taken from the UserInterface settings.
 * CurrentVersion invokes the service's CurrentVersion operation with no arguments and returns the
 * single reply, which XmlSerializer fills into VersionInformation's two string properties.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace PasswordManager.APMSVersionManager
{
    /// <summary>
    /// Client of the version web service, which tells the current console and agent versions.
    /// </summary>
    [WebServiceBinding(Name = "CheckVersionSoap", Namespace = "http://tempuri.org/")]
    public class CheckVersion : SoapHttpClientProtocol
    {
        public CheckVersion()
        {
            Url = UserInterface.Properties.Settings.Default.PasswordManager_APMSVersionManager_CheckVersion;
        }

        [SoapDocumentMethod("http://tempuri.org/CurrentVersion")]
        public VersionInformation CurrentVersion()
        {
            object[] results = Invoke("CurrentVersion", new object[0]);
            // Invoke returns the operation's return value as the first array element; this cast
            // relies on the reply being a VersionInformation.
            return (VersionInformation)results[0];
        }
    }

    [XmlType(Namespace = "http://tempuri.org/")]
    public class VersionInformation
    {
        public string ConsoleVersion { get; set; }

        public string AgentVersion { get; set; }
    }
}
