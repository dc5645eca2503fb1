using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Serialization;

namespace PasswordManager.Interfaces
{
    [XmlType(AnonymousType = true, Namespace = "http://schemas.brirelio.org/PasswordStore")]
    [GeneratedCode("System.Xml", "2.0.50727.4927")]
    [XmlRoot(Namespace = "http://schemas.brirelio.org/PasswordStore", IsNullable = false)]
    public class PasswordStore
    {
        private static readonly XmlSerializer Serializer;

        [XmlIgnore]
        public bool IsEncrypted { get; set; }

        [XmlIgnore]
        public string FileName { get; private set; }

        public string EncryptionKey { get; set; }

        [XmlElement("ConfigurationObjects")]
        public List<Manager> ConfigurationObjects { get; set; }

        [XmlElement("Groups")]
        public List<Group> Groups { get; set; }

        [XmlElement("Logs")]
        public List<LogInformation> Logs { get; set; }

        [XmlElement("ResourceColors")]
        public List<ResourceColor> ResourceColors { get; set; }

        public Preference Preference { get; set; }

        public static int EmptyMarkerIndex => -1;

        private static readonly byte[] IV = new byte[] { 240, 3, 45, 29, 0, 76, 173, 59 };

        public static string StartMarkerFormat => "brirelio.org:documentation:{0}:start";

        private static char[] ValidStartMarkerCharacters => (MarkerPrefix + "start ").ToCharArray();

        /// <summary>
        ///     The marker prefix
        /// </summary>
        public static string MarkerPrefix => "brirelio.org:documentation:";

        public static string EndMarkerFormat => "brirelio.org:documentation:{0}:end";

        private static string EndMarkerPrefix => "brirelio.org:documentation:";

        private static char[] ValidEndMarkerCharacters => (EndMarkerPrefix + "end ").ToCharArray();

        public static int StartMarkerLength => string.Format(StartMarkerFormat, 1).Length;
        public static int EndMarkerLength => string.Format(EndMarkerFormat, 1).Length;

        /// <summary>
        ///     Initializes the class
        /// </summary>
        static PasswordStore()
        {
            var factory = new XmlSerializerFactory();
            Serializer = factory.CreateSerializer(typeof (PasswordStore));
        }

        /// <summary>
        ///     Creates a container with empty collections and default preferences
        /// </summary>
        public PasswordStore()
        {
            if (Preference == null)
            {
                Preference = new Preference();
            }
            if (ResourceColors == null)
            {
                ResourceColors = new List<ResourceColor>();
            }
            if (Logs == null)
            {
                Logs = new List<LogInformation>();
            }
            if (Groups == null)
            {
                Groups = new List<Group>();
            }
            if (ConfigurationObjects == null)
            {
                ConfigurationObjects = new List<Manager>();
            }
        }

        /// <summary>
        ///     Creates a container from the reader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static PasswordStore CreateFromReader(TextReader reader)
        {
            return (PasswordStore) Serializer.Deserialize(reader);
        }

        /// <summary>
        ///     Creates a container from the file at the given location
        /// </summary>
        /// <param name="encryptionKey">The key used for encryption</param>
        /// <param name="isEncrypted">True if the container is encrypted</param>
        /// <param name="containerLocation"></param>
        /// <returns></returns>
        public static PasswordStore CreateContainer(string encryptionKey, bool isEncrypted, string containerLocation)
        {
            using (var fs = new FileStream(containerLocation, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (var reader = new StreamReader(fs))
                {
                    PasswordStore store = null;

                    if (isEncrypted)
                    {
                        var decrypted = Decrypt(encryptionKey, reader.ReadToEnd());
                        using (var decryptedReader = new StringReader(decrypted))
                        {
                            var i = 0;
                            do
                            {
                                try
                                {
                                    store = CreateFromReader(decryptedReader);
                                    store.FileName = containerLocation;
                                    store.IsEncrypted = true;
                                    return store;
                                }
                                catch
                                {
                                    i++;
                                    Thread.Sleep(1000);
                                }
                            } while (i < 3);
                        }
                        // Decrypted text that does not deserialize opens no container; the file was
                        // read to its end above, so it is not parsed again as plain text.
                        return store;
                    }

                    {
                        var i = 0;
                        do
                        {
                            try
                            {
                                store = CreateFromReader(reader);
                                store.FileName = containerLocation;
                                return store;
                            }
                            catch
                            {
                                i++;
                                Thread.Sleep(1000);
                            }
                        } while (i < 3);

                        return store;
                    }
                }
            }
        }

        public static PasswordStore CreateNewContainer(string containerLocation, bool isEncrypted)
        {
            var store = new PasswordStore();
            store.FileName = containerLocation;
            store.IsEncrypted = isEncrypted;
            return store;
        }

        public override string ToString()
        {
            using (var reader = new StreamReader(GetMemoryStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        ///     Saves a Container to its specified file.
        /// </summary>
        public void Save()
        {
            var i = 0;
            do
            {
                try
                {
                    // Encrypted before the writer empties the file, so a failure leaves the file as it was.
                    var encrypted = IsEncrypted ? Encrypt(ToString()) : null;
                    using (var writer = new StreamWriter(FileName))
                    {
                        if (IsEncrypted)
                        {
                            writer.Write(encrypted);
                        }
                        else
                        {
                            writer.Write(ToString());
                        }
                    }
                    break;
                }
                catch
                {
                    // The last failure reaches the caller, so a save that did not happen is not taken for one.
                    if (++i == 3)
                    {
                        throw;
                    }
                    Thread.Sleep(1000);
                }
            } while (i < 3);
        }

        /// <summary>
        ///     Saves a Container to a specified filepath.
        /// </summary>
        public void SaveAs(bool isEncrypted, string location)
        {
            var encrypted = isEncrypted ? Encrypt(ToString()) : null;
            using (var writer = new StreamWriter(location))
            {
                if (isEncrypted)
                {
                    writer.Write(encrypted);
                }
                else
                {
                    writer.Write(ToString());
                }
            }
        }

        /// <summary>
        ///     Decrypts a base64 string with tripleDES and md5
        /// </summary>
        /// <param name="key">the key as string</param>
        /// <param name="input">encrypted string</param>
        /// <returns>decrypted string</returns>
        private static string Decrypt(string key, string input)
        {
            var inputArray = Convert.FromBase64String(input);

            var tripleDES = new TripleDESCryptoServiceProvider();

            var hashMd5 = new MD5CryptoServiceProvider();

            tripleDES.Key = hashMd5.ComputeHash(Encoding.ASCII.GetBytes(key));
            tripleDES.IV = IV;

            var cTransform = tripleDES.CreateDecryptor();

            var resultArray = cTransform.TransformFinalBlock(inputArray, 0, inputArray.Length);
            return Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        ///     Returns a memorystream with the current data
        /// </summary>
        /// <returns></returns>
        private MemoryStream GetMemoryStream()
        {
            var stream = new MemoryStream();
            Serializer.Serialize(stream, this);
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        ///     Encrypts a string with tripleDES and md5
        /// </summary>
        /// <param name="input">the decrypted string</param>
        /// <returns>the encrypted string</returns>
        private string Encrypt(string input)
        {
            var inputArray = Encoding.UTF8.GetBytes(input);

            var tripleDES = new TripleDESCryptoServiceProvider();

            var hashMd5 = new MD5CryptoServiceProvider();
            tripleDES.Key = hashMd5.ComputeHash(Encoding.ASCII.GetBytes(EncryptionKey));
            tripleDES.IV = IV;

            var cTransform = tripleDES.CreateEncryptor();

            var resultArray = cTransform.TransformFinalBlock(inputArray, 0, inputArray.Length);
            return Convert.ToBase64String(resultArray);
        }

        public static bool IsValidStartMarkerCharacter(char input)
        {
            return ValidStartMarkerCharacters.Contains(input) || (input >= '0' && input <= '9');
        }

        public static bool IsStartMarker(string input)
        {
            return input.StartsWith(MarkerPrefix) && input.Contains(":start");
        }

        public static bool IsComment(string input)
        {
            return input.StartsWith("//");
        }

        public static bool IsValidEndMarkerCharacter(char input)
        {
            return ValidEndMarkerCharacters.Contains(input) || (input >= '0' && input <= '9');
        }

        public static bool IsEndMarker(string input)
        {
            return input.StartsWith(EndMarkerPrefix) && input.Contains(":end");
        }

        public static int FindMarkerIndexFromString(string input)
        {
            var digits = new StringBuilder();
            foreach (var c in input)
            {
                if (c >= '0' && c <= '9')
                {
                    digits.Append(c);
                }
            }

            return !string.IsNullOrEmpty(digits.ToString()) ? Convert.ToInt32(digits.ToString()) : EmptyMarkerIndex;
        }
    }
}
