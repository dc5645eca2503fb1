using System.IO;

namespace PasswordManager.Interfaces
{
    /// <summary>
    ///     Explorer item
    /// </summary>
    public class ExplorerItem
    {
        /// <summary>
        ///     Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        ///     Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public string Type { get; set; }

        /// <summary>
        ///     Converts to string.
        /// </summary>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Only an exact, case-sensitive "Root" shows Name whole.
            if (Type == "Root")
            {
                return Name;
            }
            else
            {
                // A Name ending in a separator gives an empty string; a null Name gives null.
                return Path.GetFileName(Name);
            }
        }
    }
}
