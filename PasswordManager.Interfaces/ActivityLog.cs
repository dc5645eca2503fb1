using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace PasswordManager.Interfaces
{
    /// <summary>
    ///     Activity logging information
    /// </summary>
    public class ActivityLog
    {
        /// <summary>
        ///     XML serializer of the class
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializerFactory().CreateSerializer(typeof(ActivityLog));

        /// <summary>
        ///     Gets or sets the severity.
        /// </summary>
        /// <value>The severity.</value>
        public Severity Severity { get; set; }

        /// <summary>
        ///     Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        ///     Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public ManagerType Type { get; set; }

        /// <summary>
        ///     Gets or sets the time.
        /// </summary>
        /// <value>The time.</value>
        public DateTime Time { get; set; }

        /// <summary>
        ///     Gets or sets the operation.
        /// </summary>
        /// <value>The operation.</value>
        public Operation Operation { get; set; }

        /// <summary>
        ///     Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        ///     Gets or sets the server.
        /// </summary>
        /// <value>The server.</value>
        public string Server { get; set; }

        /// <summary>
        ///     Gets or sets the result.
        /// </summary>
        /// <value>The result.</value>
        public ActivityResult Result { get; set; }

        public string AdditionalInformation { get; set; }

        /// <summary>
        ///     Creates an instance from its XML text.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>The deserialized activity log.</returns>
        public static ActivityLog CreateFromReader(string input)
        {
            // DTDs are rejected and no external resources are resolved, so input carrying a
            // DOCTYPE throws instead of being expanded. Null input throws when the StringReader is
            // built.
            using (StringReader stringReader = new StringReader(input))
            using (XmlReader xmlReader = XmlReader.Create(stringReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                // Throws InvalidOperationException when the text is not well-formed or its root
                // element does not match ActivityLog.
                return (ActivityLog)serializer.Deserialize(xmlReader);
            }
        }

        /// <summary>
        ///     Gets the stream.
        /// </summary>
        /// <returns>A stream holding the XML of this instance.</returns>
        private MemoryStream GetStream()
        {
            MemoryStream memoryStream = new MemoryStream();

            // The stream comes back still open and owned by the caller; ToString disposes it
            // through its StreamReader.
            serializer.Serialize(memoryStream, this);
            // Rewind after writing; without it the reader starts at the end and ReadToEnd returns
            // an empty string.
            memoryStream.Position = 0;

            return memoryStream;
        }

        /// <summary>
        ///     Converts to string.
        /// </summary>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Disposing the StreamReader also disposes the MemoryStream from GetStream.
            using (StreamReader reader = new StreamReader(GetStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
