namespace PasswordManager.Interfaces {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.brirelio.org/PasswordStore")]
    public class ResourceColor {
        
        private string identifierField;
        
        private ManagerType typeField;
        
        private string colorField;
        
        private int redField;
        
        private int greenField;
        
        private int blueField;
        
        public string Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        public ManagerType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        public int Red {
            get {
                return this.redField;
            }
            set {
                this.redField = value;
            }
        }
        
        public int Green {
            get {
                return this.greenField;
            }
            set {
                this.greenField = value;
            }
        }
        
        public int Blue {
            get {
                return this.blueField;
            }
            set {
                this.blueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.brirelio.org/PasswordStore")]
    public class GroupType {
        
        private string identifierField;
        
        private string linksToIdentifierField;
        
        private string parentIdentifierField;
        
        private ManagerType typeField;
        
        public string Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        public string LinksToIdentifier {
            get {
                return this.linksToIdentifierField;
            }
            set {
                this.linksToIdentifierField = value;
            }
        }
        
        public string ParentIdentifier {
            get {
                return this.parentIdentifierField;
            }
            set {
                this.parentIdentifierField = value;
            }
        }
        
        public ManagerType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.brirelio.org/PasswordStore")]
    public class AgentInformation {
        
        private string identifierField;
        
        private System.DateTime deployedOnField;
        
        private string versionNumberField;
        
        public string Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        public System.DateTime DeployedOn {
            get {
                return this.deployedOnField;
            }
            set {
                this.deployedOnField = value;
            }
        }
        
        public string VersionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }
    }
}
