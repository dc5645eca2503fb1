using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using PasswordManager.Interfaces;
using PasswordManager;


namespace PasswordManager.UserInterface
{
    /// <summary>
    /// This is the base class that all user controls that are to be displayed in the right pane 
    /// should inherit from.
    /// </summary>
    public class SettingControlBase : XtraUserControl
    {
        protected MainForm m_ParentForm;
        protected Manager m_CurrentObject;
        protected XtraTabPage m_Tab;

        public bool IsChanged { get; set; }

        /// <summary>
        /// Deletes the current account. This method needs to be overriden in the inheriting classes.
        /// </summary>
        /// <returns><c>true</c> if account was deleted.</returns>
        public virtual bool Delete()
        {
            // A manager that was never saved has nothing in the container to remove, so reporting
            // success lets the caller close the page without a round trip.
            if (m_CurrentObject.IsNew)
            {
                return true;
            }

            return m_ParentForm.PasswordContainer.DeleteManager(m_CurrentObject);
        }

        protected void UpdateServerLink(Manager server)
        {
            if (server == null)
            {
                return;
            }
            // The old link is dropped only when the target really changes, so re-saving against
            // the same server keeps its existing link intact.
            if (server.Identifier != m_CurrentObject.LinksTo)
            {
                m_ParentForm.PasswordContainer.DeleteLink(m_CurrentObject.LinksTo, m_CurrentObject.Identifier);
            }
            // Parent and LinksTo are set together so the tree position and the link never
            // disagree.
            m_CurrentObject.Parent = m_CurrentObject.LinksTo = server.Identifier;
            // The dependency list is checked first so repeated saves do not add the same
            // identifier twice.
            if (server.Dependencies.IndexOf(m_CurrentObject.Identifier) == -1)
            {
                server.Dependencies.Add(m_CurrentObject.Identifier);
            }
        }

        protected void UpdateAccessAccountLink(Manager accessAccount)
        {
            if (accessAccount == null)
            {
                return;
            }
            // Same rule as the server link: the previous access account loses this dependency only
            // when a different one is chosen.
            if (accessAccount.Identifier != m_CurrentObject.LinksToAccessAccount)
            {
                m_ParentForm.PasswordContainer.DeleteLink(m_CurrentObject.LinksToAccessAccount, 
                    m_CurrentObject.Identifier);
            }
            m_CurrentObject.LinksToAccessAccount = accessAccount.Identifier;
            if (accessAccount.Dependencies.IndexOf(m_CurrentObject.Identifier) == -1)
            {
                accessAccount.Dependencies.Add(m_CurrentObject.Identifier);
            }
        }

        /// <summary>
        /// The tab title carries the dirty marker, so "Web01" becomes "Web01 *" while edits are
        /// unsaved.
        /// </summary>
        protected virtual void ToggleChangedStatus(bool isChanged, string text)
        {
            IsChanged = isChanged;

            if (isChanged)
            {
                m_Tab.Text = String.Format("{0}{1}", text, " *");
                return;
            }
            // Since we are not changed set the text
            m_Tab.Text = String.Format("{0}", text);
        }
    }
}
