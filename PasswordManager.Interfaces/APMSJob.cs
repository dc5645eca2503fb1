using System.CodeDom.Compiler;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Timers;

namespace PasswordManager.Interfaces
{
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.brirelio.org/APMSJob")]
    [XmlRootAttribute(Namespace="http://schemas.brirelio.org/APMSJob", IsNullable=false)]
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    public class APMSJob {
        
		private List<Job> jobsField;

        private static readonly XmlSerializer serializer;

        private static string m_FileName = "APMSJob.xml";

		private static APMSJob m_Instance;

        static APMSJob()
		{
			XmlSerializerFactory factory = new XmlSerializerFactory();
            serializer = factory.CreateSerializer(typeof(APMSJob));
		}

        public static APMSJob CreateFromReader(TextReader reader)
        {
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (XmlReader safeReader = XmlReader.Create(reader, settings))
            {
                return (APMSJob)serializer.Deserialize(safeReader);
            }
        }

        public static APMSJob Configuration
        {
            get
            {
                if (m_Instance == null)
                {
                    CheckDataFolderExist();
                    string path = Path.Combine(APMS.DataFilePath, m_FileName);
                    if (File.Exists(path))
                    {
                        int tryCount = 0;
                        do
                        {
                            try
                            {
                                using (StreamReader reader = new StreamReader(path))
                                {
                                    m_Instance = APMSJob.CreateFromReader(reader);
                                    break;
                                }
                            }
                            catch
                            {
                                // The last failure reaches the caller with its cause.
                                if (++tryCount == 3)
                                    throw;
                                Thread.Sleep(1000);
                            }
                        } 
                        while (tryCount < 3);                        
                    }
                    else
                        m_Instance = new APMSJob();                    
                }
                return m_Instance;
            }
        }

        public static void Initialize()
        {
            // Set m_Instance to null
            // Property call will reads from file again and contents will be loaded into memory
            m_Instance = null;
        }

        public static string FileName
        {
            get
            {
                return m_FileName;
            }
        }

        private static void CheckDataFolderExist()
        {
            if (!Directory.Exists(APMS.DataFilePath))
                Directory.CreateDirectory(APMS.DataFilePath);            
        }        

        public override string ToString()
        {
            string result;
            using (StreamReader reader = new StreamReader(Stream()))
            {
                result = reader.ReadToEnd();
            }
            return result;
        }

        private MemoryStream Stream()
        {
            MemoryStream stream = new MemoryStream();
            serializer.Serialize(stream, this);
            stream.Position = 0;
            return stream;
        }

        public void Save()
        {            
            CheckDataFolderExist();
            string path = Path.Combine(APMS.DataFilePath, m_FileName);
            using (StreamWriter writer = new StreamWriter(path))
            {
                writer.WriteLine(this.ToString());
            }
        }

        public APMSJob()
        {
            if (this.jobsField == null)
                this.jobsField = new System.Collections.Generic.List<Job>();            
        }
        
        [XmlElementAttribute("Jobs")]
        public System.Collections.Generic.List<Job> Jobs {
            get {
                return this.jobsField;
            }
            set {
                this.jobsField = value;
            }
        }
    }
}
