namespace PasswordManager.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    using System;


    [XmlType(Namespace = "http://schemas.brirelio.org/PasswordStore")]
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    public class LogInformation
    {

        string identifierField;

        string groupIdentifierField;

        string groupNameField;

        DateTime dateField;

        string partOfJobField;

        string fileNameField;

        ActivityResult resultField;

        [XmlIgnore]
        public bool DeleteLog { get; set; }

        public ActivityResult Result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }

        public override string ToString()
        {
            return GroupName;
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

        public string GroupName
        {
            get
            {
                return this.groupNameField;
            }
            set
            {
                this.groupNameField = value;
            }
        }

        public DateTime Date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }

        public string PartOfJob
        {
            get
            {
                return this.partOfJobField;
            }
            set
            {
                this.partOfJobField = value;
            }
        }

        public string FileName
        {
            get
            {
                return this.fileNameField;
            }
            set
            {
                this.fileNameField = value;
            }
        }

        public LogInformation()
        {
        }
    }
}
