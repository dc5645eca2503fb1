using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace PasswordManager.Interfaces
{
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [XmlTypeAttribute(Namespace="http://schemas.brirelio.org/PasswordStore")]
    public class ConfigurationFileSetting
    {
        private string identifierField;
		private string settingNameField;
        private string settingDescriptionField;
        private string settingKeyField;
        private string displayField;
        private bool settingsSavedField;
        private string linksToField;
        private int markerIndexField;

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

		public string Name
        {
            get
            {
                return settingNameField;
            }
            set
            {
                settingNameField = value;
            }
        }

        public string Description
        {
            get
            {
                return settingDescriptionField;
            }
            set
            {
                settingDescriptionField = value;
            }
        }

        public string Key
        {
            get
            {
                return settingKeyField;
            }
            set
            {
                settingKeyField = value;
            }
        }

        public string Display
        {
            get
            {
                return displayField;
            }
            set
            {
                displayField = value;
            }
        }        

        public bool SettingsSaved
        {
            get
            {
                return settingsSavedField;
            }
            set
            {
                settingsSavedField = value;
            }
        }


        public string LinksTo
        {
            get { return linksToField; }
            set { linksToField = value; }
        }
        
        public int MarkerIndex
        {
            get { return markerIndexField; }
            set { markerIndexField = value; }
        }
   }
}
