using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace PasswordManager.Interfaces
{
    [XmlType(Namespace = "http://schemas.brirelio.org/APMS", AnonymousType = true)]
    [XmlRootAttribute(Namespace = "http://schemas.brirelio.org/APMS", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [DebuggerStepThrough()]
    public class APMS
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        private List<Container> itemsField;

        static readonly XmlSerializer serializer;

        static string ConfigurationFilename;
        static APMS _Configuration;

        private Size sizeField;

        private Point locationField;

        private System.Windows.Forms.FormWindowState windowStateField;

        public APMS()
        {
            if ((this.itemsField == null))
            {
                this.itemsField = new List<Container>();
            }
        }
        
        [XmlElementAttribute("Containers")]
        public List<Container> Containers
        {
            get { return this.itemsField; }
            set { this.itemsField = value; }
        }
        
        #region Static methods

        static APMS()
        {
            ConfigurationFilename = "settings.xml";

            XmlSerializerFactory factory = new XmlSerializerFactory();

            serializer = factory.CreateSerializer(typeof(APMS));
        }


        /// <summary>
        /// Creates the object from string reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns></returns>
        public static APMS CreateFromReader(TextReader reader)
        {
            return (APMS)serializer.Deserialize(reader);
        }


        #endregion

        public static APMS Configuration
        {
            get
            {
                if (_Configuration == null)
                {
                    EnsureDataDirectoryExists();

                    // Config file path
                    string path = Path.Combine(DataFilePath, ConfigurationFilename);

                    if (File.Exists(path))
                    {
                        using (StreamReader sr = new StreamReader(path))
                        {
                            _Configuration = CreateFromReader(sr);
                        }
                    }
                    // Default App Store
                    else
                    {
                        _Configuration = new APMS();
                    }
                }

                return _Configuration;

            }

        }

        static void EnsureDataDirectoryExists()
        {
           
            // Program data path
            if (!Directory.Exists(DataFilePath))
            {
                Directory.CreateDirectory(DataFilePath);
            }
        }

        static void EnsureDirectoryExists(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }



        public static string DataFilePath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "APMS/Agent"); }
        }


        public static string LogFilePath
        {
            get
            {
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "APMS/Logs");
                EnsureDirectoryExists(path);

                return path;
            }
        }

        public Size FormSize
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }
                
        public Point FormLocation
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }
                
        public System.Windows.Forms.FormWindowState FormState
        {
            get
            {
                return this.windowStateField;
            }
            set
            {
                this.windowStateField = value;
            }
        }


        public override string ToString()
        {
            using (StreamReader sr = new StreamReader(ToStream()))
            {
                return sr.ReadToEnd();
            }
        }

   
        private MemoryStream ToStream()
        {
            MemoryStream ms = new MemoryStream();

            // Write the current object state
            // to a memory stream.
            serializer.Serialize(ms, this);
         
            // Reset the position of the stream so
            // the memstream contains all the appstore 
            // serialized.
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// Saves this instance to disk.
        /// </summary>
        public void Save()
        {
            EnsureDataDirectoryExists();
            string path = Path.Combine(DataFilePath, ConfigurationFilename);
            using (StreamWriter sw = new StreamWriter(path))
            {
                sw.WriteLine(this.ToString());
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [DebuggerStepThrough()]
    [XmlTypeAttribute(Namespace = "http://schemas.brirelio.org/APMS")]
    public class Container
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string identifierField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private string nameField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private string descriptionField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private string locationField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private string keyField;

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
                
        public string Location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }
                
        public string Key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }
    }

    #region PasswordManagerExtended

   
    /// <summary>
    /// Class ConnectionTestResult.
    /// </summary>
    public class ConnectionTestResult
    {

        /// <summary>
        /// Gets or sets the incoming message.
        /// </summary>
        /// <value>The incoming message.</value>
        public string IncomingMessage { get; set; }

        /// <summary>
        /// Gets or sets the time stamp.
        /// </summary>
        /// <value>The time stamp.</value>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>The version.</value>
        public string Version
        {
            get
            {
                return "1.1";
            }
        }
    }



    public class ServiceItem
    {
        /// <summary>
        /// Gets or sets the name of the service.
        /// </summary>
        /// <value>The name of the service.</value>
        public string Name { get; set; }


        /// <summary>
        /// Gets or sets the display name of the service.
        /// </summary>
        /// <value>The display name of the service.</value>
        public string DisplayName { get; set; }


        /// <summary>
        /// Gets or sets the description of the service.
        /// </summary>
        /// <value>The description of the service.</value>
        public string Description { get; set; }


        /// <summary>
        /// Gets or sets the type of the service.
        /// </summary>
        /// <value>The type of the service.</value>
        public string Type { get; set; }


        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            return this.DisplayName;
        }
    }

    public class ScheduledTaskItem
    {
        /// <summary>
        /// Gets or sets the name of the scheduled task.
        /// </summary>
        /// <value>The name of the scheduled task.</value>
        public string Name { get; set; }


        /// <summary>
        /// Gets or sets the display name of the scheduled task.
        /// </summary>
        /// <value>The display name of the scheduled task.</value>
        public string DisplayName { get; set; }


        /// <summary>
        /// Gets or sets the description of the scheduled task.
        /// </summary>
        /// <value>The description of the scheduled task.</value>
        public string Description { get; set; }


        /// <summary>
        /// Gets or sets the type of the scheduled task.
        /// </summary>
        /// <value>The type of the scheduled task.</value>
        public string Type { get; set; }


        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            return this.DisplayName;
        }
    }

    #endregion


}
