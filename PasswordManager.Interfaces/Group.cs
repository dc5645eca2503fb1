namespace PasswordManager.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Collections.Generic;


    [XmlType(Namespace = "http://schemas.brirelio.org/PasswordStore")]
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    public class Group
    {

        string identifierField;

        string nameField;

        string descriptionField;

        List<GroupType> itemsField;

        public bool IsNew { get; set; }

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

        [XmlElementAttribute("Items")]
        public List<GroupType> Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public Group()
        {
            if (itemsField == null)
            {
                itemsField = new List<GroupType>();
            }
        }
    }
}
