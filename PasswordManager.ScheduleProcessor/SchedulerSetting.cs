using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.IO;
using PasswordManager.Interfaces;

namespace PasswordManager.ScheduleProcessor
{
    [GeneratedCode("System.Xml", "2.0.50727.4927")]
    [XmlType(Namespace = "http://schemas.vendor.example/SchedulerSetting.xsd", AnonymousType = true)]
    [XmlRoot(Namespace = "http://schemas.vendor.example/SchedulerSetting.xsd", IsNullable=false)]
    public class SchedulerSetting {
        
        private static readonly XmlSerializer m_Serializer;
        private static string m_FileName;

        private static SchedulerSetting m_Configuration;
        private System.DateTime lastExecutionTimeField;

        static SchedulerSetting() {
            m_FileName = "SchedulerSetting.xml";

            XmlSerializerFactory serializerFactory = new XmlSerializerFactory();
            m_Serializer = serializerFactory.CreateSerializer(typeof(SchedulerSetting));
        }

        public static SchedulerSetting CreateFromReader(TextReader reader) {
            return (SchedulerSetting)m_Serializer.Deserialize(reader);
        }

        public static SchedulerSetting Configuration {
            get {
                if (m_Configuration == null) {
                    EnsureDataDirectory();
                    string filePath = Path.Combine(APMS.DataFilePath, m_FileName);
                    if (File.Exists(filePath)) {
                        using (StreamReader reader = new StreamReader(filePath)) {
                            m_Configuration = CreateFromReader(reader);
                        }
                    } else {
                        m_Configuration = new SchedulerSetting();
                    }
                }
                return m_Configuration;
            }
        }

        public static void Initialize() {
            m_Configuration = null;
        }

        public static string FileName {
            get {
                return m_FileName;
            }
        }

        private static void EnsureDataDirectory() {
            if (!Directory.Exists(APMS.DataFilePath)) {
                Directory.CreateDirectory(APMS.DataFilePath);
            }
        }

        public override string ToString() {
            using (StreamReader reader = new StreamReader(Serialize())) {
                return reader.ReadToEnd();
            }
        }

        private MemoryStream Serialize() {
            MemoryStream stream = new MemoryStream();
            m_Serializer.Serialize(stream, this);
            stream.Position = 0;
            return stream;
        }

        public void Save() {
            EnsureDataDirectory();
            string filePath = Path.Combine(APMS.DataFilePath, m_FileName);
            using (StreamWriter writer = new StreamWriter(filePath)) {
                writer.WriteLine(this.ToString());
            }
        }

        public System.DateTime LastExecutionTime {
            get {
                return this.lastExecutionTimeField;
            }
            set {
                this.lastExecutionTimeField = value;
            }
        }
    }
}
