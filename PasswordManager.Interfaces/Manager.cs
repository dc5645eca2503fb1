namespace PasswordManager.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [XmlType(Namespace = "http://schemas.brirelio.org/PasswordStore")]
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    public class Manager
    {

        ManagerType typeField;

        string machineNameField;

        string machineIPAddressField;

        string identifierField;

        string nameField;

        string descriptionField;

        string linksToField;

        string linksToAccessAccountField;

        string linksToServiceSchedulerAccountField;

        string domainField;

        string serviceNameField;

        string accountNameField;

        string oldPasswordField;

        string currentPasswordField;

        string newPasswordField;

        bool useLocalSystemField;

        List<ConfigurationFileSetting> settingsField;

        bool settingsSavedField;

        string pathField;

        int markerIndexField;

        bool isDeployedField;

        bool isDeletedField;

        string instanceNameField;

        string dataSourceNameField;

        string versionField;

        AgentInformation agentInformationField;

        bool isDomainField;

        int passwordLengthField;

        List<string> dependenciesField;

        List<GroupType> machinesField;

        DateTime lastModifiedDateField;

        string parentField;

        public bool IsNew { get; set; }


        public ManagerType Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        public string MachineName
        {
            get
            {
                return this.machineNameField;
            }
            set
            {
                this.machineNameField = value;
            }
        }

        public string MachineIPAddress
        {
            get
            {
                return this.machineIPAddressField;
            }
            set
            {
                this.machineIPAddressField = value;
            }
        }

        public string Identifier
        {
            get
            {
                return this.identifierField;
            }
            set
            {
                this.identifierField = value;
            }
        }

        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true)]
        public string LinksTo
        {
            get
            {
                return this.linksToField;
            }
            set
            {
                this.linksToField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true)]
        public string LinksToAccessAccount
        {
            get
            {
                return this.linksToAccessAccountField;
            }
            set
            {
                this.linksToAccessAccountField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true)]
        public string LinksToServiceSchedulerAccount
        {
            get
            {
                return this.linksToServiceSchedulerAccountField;
            }
            set
            {
                this.linksToServiceSchedulerAccountField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true)]
        public string Domain
        {
            get
            {
                return this.domainField;
            }
            set
            {
                this.domainField = value;
            }
        }

        public string ServiceName
        {
            get
            {
                return this.serviceNameField;
            }
            set
            {
                this.serviceNameField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true)]
        public string AccountName
        {
            get
            {
                return this.accountNameField;
            }
            set
            {
                this.accountNameField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true)]
        public string OldPassword
        {
            get
            {
                return this.oldPasswordField;
            }
            set
            {
                this.oldPasswordField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true)]
        public string CurrentPassword
        {
            get
            {
                return this.currentPasswordField;
            }
            set
            {
                this.currentPasswordField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true)]
        public string NewPassword
        {
            get
            {
                return this.newPasswordField;
            }
            set
            {
                this.newPasswordField = value;
            }
        }

        public bool UseLocalSystem
        {
            get
            {
                return this.useLocalSystemField;
            }
            set
            {
                this.useLocalSystemField = value;
            }
        }

        [XmlElementAttribute("Settings")]
        public List<ConfigurationFileSetting> Settings
        {
            get
            {
                return this.settingsField;
            }
            set
            {
                this.settingsField = value;
            }
        }

        public bool SettingsSaved
        {
            get
            {
                return this.settingsSavedField;
            }
            set
            {
                this.settingsSavedField = value;
            }
        }

        public string Path
        {
            get
            {
                return this.pathField;
            }
            set
            {
                this.pathField = value;
            }
        }

        public int MarkerIndex
        {
            get
            {
                return this.markerIndexField;
            }
            set
            {
                this.markerIndexField = value;
            }
        }

        public bool IsDeployed
        {
            get
            {
                return this.isDeployedField;
            }
            set
            {
                this.isDeployedField = value;
            }
        }

        public bool IsDeleted
        {
            get
            {
                return this.isDeletedField;
            }
            set
            {
                this.isDeletedField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true)]
        public string InstanceName
        {
            get
            {
                return this.instanceNameField;
            }
            set
            {
                this.instanceNameField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true)]
        public string DataSourceName
        {
            get
            {
                return this.dataSourceNameField;
            }
            set
            {
                this.dataSourceNameField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true)]
        public string Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        public AgentInformation AgentInformation
        {
            get
            {
                return this.agentInformationField;
            }
            set
            {
                this.agentInformationField = value;
            }
        }

        public bool IsDomain
        {
            get
            {
                return this.isDomainField;
            }
            set
            {
                this.isDomainField = value;
            }
        }

        public int PasswordLength
        {
            get
            {
                return this.passwordLengthField;
            }
            set
            {
                this.passwordLengthField = value;
            }
        }

        [XmlElementAttribute("Dependencies")]
        public List<string> Dependencies
        {
            get
            {
                return this.dependenciesField;
            }
            set
            {
                this.dependenciesField = value;
            }
        }

        [XmlElementAttribute("Machines")]
        public List<GroupType> Machines
        {
            get
            {
                return this.machinesField;
            }
            set
            {
                this.machinesField = value;
            }
        }

        public DateTime LastModifiedDate
        {
            get
            {
                return this.lastModifiedDateField;
            }
            set
            {
                this.lastModifiedDateField = value;
            }
        }

        public string Parent
        {
            get
            {
                return this.parentField;
            }
            set
            {
                this.parentField = value;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public Manager()
        {
            if (machinesField == null)
            {
                machinesField = new List<GroupType>();
            }

            if (dependenciesField == null)
            {
                dependenciesField = new List<string>();
            }

            if (agentInformationField == null)
            {
                agentInformationField = new AgentInformation();
            }

            if (settingsField == null)
            {
                settingsField = new List<ConfigurationFileSetting>();
            }
        }
    }
}
