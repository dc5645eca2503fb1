namespace PasswordManager.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;


    [XmlType(Namespace = "http://schemas.brirelio.org/APMSJob")]
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    public class Job
    {

        string identifierField;

        string nameField;

        string descriptionField;

        string containerIdentifierField;

        string groupIdentifierField;

        DateTime startField;

        DateTime endField;

        DateTime lastRunTimeField;

        JobStatus statusField;

        string messageField;

        string reminderInfoField;

        public bool IsNew { get; set; }

        public override string ToString()
        {
            return Name;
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

        public string ContainerIdentifier
        {
            get
            {
                return this.containerIdentifierField;
            }
            set
            {
                this.containerIdentifierField = value;
            }
        }

        public string GroupIdentifier
        {
            get
            {
                return this.groupIdentifierField;
            }
            set
            {
                this.groupIdentifierField = value;
            }
        }

        public DateTime Start
        {
            get
            {
                return this.startField;
            }
            set
            {
                this.startField = value;
            }
        }

        public DateTime End
        {
            get
            {
                return this.endField;
            }
            set
            {
                this.endField = value;
            }
        }

        public DateTime LastRunTime
        {
            get
            {
                return this.lastRunTimeField;
            }
            set
            {
                this.lastRunTimeField = value;
            }
        }

        public JobStatus Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        public string ReminderInfo
        {
            get
            {
                return this.reminderInfoField;
            }
            set
            {
                this.reminderInfoField = value;
            }
        }

        public Job()
        {
        }
    }
}
