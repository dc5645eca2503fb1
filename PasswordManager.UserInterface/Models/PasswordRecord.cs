/*
 * Holds a record's title, user name, notes and strength in private fields reached only through
 * get/set method pairs; no setter checks its value, so nulls are stored as given.
 */
using ItemKind;

namespace Models
{
    internal class PasswordRecord
    {
        private string title;
        private string userName;
        private string notes;
        private PasswordStrength strength;

        public string GetTitle() { return title; }
        public void SetTitle(string value) { title = value; }

        public string GetUserName() { return userName; }
        public void SetUserName(string value) { userName = value; }

        public string GetNotes() { return notes; }
        public void SetNotes(string value) { notes = value; }

        public PasswordStrength GetStrength() { return strength; }
        public void SetStrength(PasswordStrength value) { strength = value; }

        /// <summary>
        /// Shows the title, so a list of records displays each by its title.
        /// </summary>
        public override string ToString() { return GetTitle(); }
    }
}
