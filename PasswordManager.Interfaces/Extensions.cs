/*
 * Converts the password store's managers and settings to and from encrypted text, and provides
 * helpers that create, find and delete store items. Encryption serializes the object to XML in
 * memory, runs Triple DES over the UTF-8 bytes with a key hashed from the fixed pass phrase, and
 * Base64-encodes the result. Decryption runs the same steps in reverse and reads the XML back with
 * DTDs prohibited. The create helpers give each new item a fresh GUID identifier. The delete
 * helpers also remove the deleted manager's identifier from the Dependencies of the managers it
 * links to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace PasswordManager.Interfaces
{
	public static class Extensions
	{
		private static readonly byte[] initVectorBytes = { 0xF0, 0x03, 0x2D, 0x1D, 0x00, 0x4C, 0xAD, 0x3B };
		private static string password = "ATT, IBM, MBA, ANX, FIC, IMX, IVX, ASC, APMS";
		private static readonly XmlSerializer ManagerXmlSerializer;
		private static readonly XmlSerializer SettingXmlSerializer;

		/// <summary>
		/// Both serializers are built once here and shared by every serialize and deserialize call
		/// below.
		/// </summary>
		static Extensions()
		{
			XmlSerializerFactory factory = new XmlSerializerFactory();
			ManagerXmlSerializer = factory.CreateSerializer(typeof(Manager));
			SettingXmlSerializer = factory.CreateSerializer(typeof(ConfigurationFileSetting));
		}

		/// <summary>
		/// Reads each writable property of the source's runtime type and writes its value into the
		/// destination through that same PropertyInfo. The destination must therefore be of the
		/// source's type or derive from it, or SetValue throws.
		/// </summary>
		public static void CopyObject(this object source, object destination)
		{
			Type typeSource = source.GetType();

			PropertyInfo[] properties = typeSource.GetProperties();

			foreach (PropertyInfo property in properties)
			{
				if (property.CanWrite)
				{
					typeSource.GetProperty(property.Name).SetValue
						(destination, typeSource.GetProperty(property.Name).GetValue(source, null), null);
				}
			}
		}

		/// <summary>
		/// The new manager is returned on its own; the store is not changed, so the caller must add
		/// it to ConfigurationObjects.
		/// </summary>
		public static Manager CreateManager(this PasswordStore store, ManagerType type)
		{
			Manager manager = new Manager();
			manager.IsNew = true;
			manager.Type = type;
			manager.PasswordLength = 10;
			manager.Identifier = CreateIdentifier();
			return manager;
		}

		public static Group CreateGroup(this PasswordStore store)
		{
			Group group = new Group();
			group.IsNew = true;
			group.Identifier = CreateIdentifier();
			return group;
		}

		public static Group FindGroup(this PasswordStore store, string identifier)
		{
			// Returns the first group whose Identifier matches, or null if there is none.
			return store.Groups.FirstOrDefault(group => group.Identifier == identifier);
		}

		/// <summary>
		/// Unlike the store-level creators, this one adds the new item to the group's Items before
		/// returning it.
		/// </summary>
		public static GroupType CreateGroupType(this Group group, ManagerType type)
		{
			GroupType groupType = new GroupType();
			groupType.Type = type;
			groupType.Identifier = CreateIdentifier();
			group.Items.Add(groupType);
			return groupType;
        }

        public static GroupType CreateMachineReference(this Manager manager, ManagerType type)
        {
            GroupType groupType = new GroupType();
            groupType.Type = type;
            groupType.Identifier = CreateIdentifier();
            manager.Machines.Add(groupType);
            return groupType;
        }

		public static Job CreateJob(this PasswordStore store)
		{
			Job job = new Job();
			job.IsNew = true;
			job.Status = JobStatus.New;
			job.Identifier = CreateIdentifier();
			return job;
		}

		/// <summary>
		/// Resolves the manager's LinksTo identifier against the store's configuration objects and
		/// returns null when nothing matches.
		/// </summary>
		public static Manager FindServer(this PasswordStore store, Manager manager)
		{
			return store.ConfigurationObjects.FirstOrDefault(obj => obj.Identifier == manager.LinksTo);
		}

		public static Manager FindManager(this PasswordStore store, string identifier)
		{
			return store.ConfigurationObjects.FirstOrDefault(obj => obj.Identifier == identifier);
		}

        /// <summary>
        /// Works only on an instance already held in ConfigurationObjects. Before removing it, it
        /// flags the manager as deleted and takes its identifier out of the Dependencies of both
        /// managers it links to.
        /// </summary>
        public static bool DeleteManager(this PasswordStore store, Manager manager)
        {
            bool success = false;
            if(store.ConfigurationObjects.IndexOf(manager) != -1)
            {
                manager.IsDeleted = true;
                DeleteLink(store, manager.LinksTo, manager.Identifier);
                DeleteLink(store, manager.LinksToAccessAccount, manager.Identifier);               
                store.ConfigurationObjects.Remove(manager);
                success = true;
            }
            return success;
        }

		/// <summary>
		/// Finds the manager by identifier and removes it; this overload neither sets IsDeleted nor
		/// unlinks dependencies.
		/// </summary>
		public static bool DeleteManager(this PasswordStore store, string identifier)
		{
			bool success = false;
			Manager manager = FindManager(store, identifier);
			if (manager != null)
			{
				store.ConfigurationObjects.Remove(manager);
				success = true;
			}
			return success;
		}

		public static bool DeleteLink(this PasswordStore store, Manager manager, string identifier)
		{
			bool success = false;
			if (manager != null)
			{
				manager.Dependencies.Remove(identifier);
				success = true;
			}
			return success;
		}

		/// <summary>
		/// Returns true whenever the linked manager exists, whether or not the identifier was in
		/// its Dependencies.
		/// </summary>
		public static bool DeleteLink(this PasswordStore store, string linksTo, string identifier)
		{
			bool success = false;
			Manager manager = FindManager(store, linksTo);
			if (manager != null)
			{
				manager.Dependencies.Remove(identifier);
				success = true;
			}
			return success;
		}

		public static ConfigurationFileSetting FindSetting(this Manager manager, string identifier)
		{
			return manager.Settings.FirstOrDefault(setting => setting.Identifier == identifier);
		}

		public static ConfigurationFileSetting FindSettingByIndex(this Manager manager, int markerIndex)
		{
			return manager.Settings.FirstOrDefault(setting => setting.MarkerIndex == markerIndex);
		}

		public static bool DeleteSetting(this Manager manager, ConfigurationFileSetting setting)
		{
			manager.Settings.Remove(setting);
			return true;
		}

		/// <summary>
		/// MD5 of the key gives 16 bytes, which Triple DES takes as a two-part key, and the IV is
		/// the fixed 8-byte array. With the provider's default CBC mode and PKCS7 padding, a 5-byte
		/// input pads to 8 bytes, which Base64-encodes to 12 characters.
		/// </summary>
		private static string Encrypt(string key, string toEncode)
		{
			byte[] toEncodeAsBytes = Encoding.UTF8.GetBytes(toEncode);
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            des.Key = md5.ComputeHash(Encoding.ASCII.GetBytes(key));
			des.IV = initVectorBytes;
			ICryptoTransform transform = des.CreateEncryptor();
            return Convert.ToBase64String(transform.TransformFinalBlock(toEncodeAsBytes, 0, toEncodeAsBytes.Length));
        }

		/// <summary>
		/// Must use the same key and IV as Encrypt. Input that is not valid Base64 throws
		/// FormatException, and bad padding throws CryptographicException.
		/// </summary>
		private static string Decrypt(string key, string toDecode)
		{
			byte[] toDecodeAsBytes = Convert.FromBase64String(toDecode);
			TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            des.Key = md5.ComputeHash(Encoding.ASCII.GetBytes(key));
			des.IV = initVectorBytes;
			ICryptoTransform transform = des.CreateDecryptor();
			return Encoding.UTF8.GetString(transform.TransformFinalBlock(
				toDecodeAsBytes, 0, toDecodeAsBytes.Length));
		}

		private static string DecryptMessage(string encodedString)
		{
			return Decrypt(password, encodedString);
		}

		/// <summary>
		/// A null manager becomes an empty string, which DecryptManager maps back to null, so null
		/// survives a round trip.
		/// </summary>
		public static string EncryptManager(Manager input)
		{
			if (input == null)
				return string.Empty;
			return Encrypt(password, ToString(input));
		}

        public static string EncryptSetting(ConfigurationFileSetting input)
        {
            if (input == null)
                return string.Empty;
            return Encrypt(password, ToString(input));
        }

		public static Manager DecryptManager(string encryptedString)
		{
			if (string.IsNullOrEmpty(encryptedString))
				return null;
			return XmlManager(DecryptMessage(encryptedString));
		}

		public static ConfigurationFileSetting DecryptSetting(string encryptedString)
		{
			if (string.IsNullOrEmpty(encryptedString))
				return null;
			return XmlSetting(DecryptMessage(encryptedString));
		}

		private static Manager XmlManager(string xml)
		{
			// DTDs are prohibited and no resolver is set, so a document with a DOCTYPE raises an
			// XmlException instead of being processed.
			XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
			using (StringReader xmlReader = new StringReader(xml))
			using (XmlReader safeReader = XmlReader.Create(xmlReader, settings))
			{
				return (Manager)ManagerXmlSerializer.Deserialize(safeReader);
			}
		}

		private static ConfigurationFileSetting XmlSetting(string xml)
		{
			XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
			using (StringReader xmlReader = new StringReader(xml))
			using (XmlReader safeReader = XmlReader.Create(xmlReader, settings))
			{
				return (ConfigurationFileSetting)SettingXmlSerializer.Deserialize(safeReader);
			}
		}

		private static MemoryStream StreamManager(Manager input)
		{
			MemoryStream stream = new MemoryStream();
			ManagerXmlSerializer.Serialize(stream, input);
			// Rewinding is needed because Serialize leaves the position at the end, where
			// ReadToEnd would return an empty string.
			stream.Position = 0;
			return stream;
		}

		private static string ToString(Manager input)
		{
			string result;
			// Disposing the reader also disposes the memory stream that StreamManager returned.
			using (StreamReader reader = new StreamReader(StreamManager(input)))
			{
				result = reader.ReadToEnd();
			}
			return result;
		}

		private static MemoryStream StreamSetting(ConfigurationFileSetting input)
		{
			MemoryStream stream = new MemoryStream();
			SettingXmlSerializer.Serialize(stream, input);
			stream.Position = 0;
			return stream;
		}

		private static string ToString(ConfigurationFileSetting input)
		{
			string result;
			using (StreamReader reader = new StreamReader(StreamSetting(input)))
			{
				result = reader.ReadToEnd();
			}
			return result;
		}

		public static string CreateIdentifier()
		{
			// Gives the 36-character hyphenated form, for example 8 groups of hex digits split
			// 8-4-4-4-12.
			return Guid.NewGuid().ToString();
		}

		/// <summary>
		/// Null and empty both yield an empty string; otherwise ToLower uses the current culture.
		/// </summary>
		public static string SafeLower(this string input)
		{
			if (!string.IsNullOrEmpty(input))
				return input.ToLower();
			return string.Empty;
		}

		public static string SafeTrim(this string input)
		{
			if (!string.IsNullOrEmpty(input))
				return input.Trim();
			return string.Empty;
		}

		/// <summary>
		/// Both ends are inclusive: with start 10:00 and end 10:05, a time of 10:05 returns true.
		/// Raw ticks are compared, so DateTimeKind is not taken into account.
		/// </summary>
		public static bool BetweenMinute(this DateTime time, DateTime start, DateTime end)
		{
			return time.Ticks >= start.Ticks && time.Ticks <= end.Ticks;
		}

		public static bool IsCurrentDay(this DateTime time)
		{
			// Compares against the local clock's date, so any time on today's date, from midnight
			// to 23:59, returns true.
			return time.Date == DateTime.Now.Date;
		}
	}
}
