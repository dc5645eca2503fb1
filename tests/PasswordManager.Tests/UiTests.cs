/*
 * Helpers for UI tests. They open MainForm on a container built by JobTests.CreateStore and reach
 * its controls by reflection. OpenMainForm saves the store and loads it into a new form under the
 * given key. ShowMainForm also shows the form, reloads it, and sets the agent port on the form's
 * own container. Saved reopens the file from disk to see what the form wrote.
 */
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using PasswordManager.Interfaces;
using PasswordManager.UserInterface;

namespace PasswordManager.Tests
{
    public class UiTests
    {
        internal static MainForm OpenMainForm(TestData data, string key, out PasswordStore store)
        {
            Group group;
            store = JobTests.CreateStore(data, out group);
            store.Save();
            var main = new MainForm();
            main.CurrentContainer = new Container { Identifier = "c1", Name = "Main", Location = store.FileName, Key = key };
            main.LoadContainer();
            return main;
        }

        // Shown first, so that its buttons can be clicked; the container it asks for on load is
        // not chosen, and the test's container is opened again with its key.
        internal static MainForm ShowMainForm(TestData data, int agentPort, out PasswordStore store)
        {
            MainForm main = OpenMainForm(data, "container key", out store);
            using (new Dialogs())
                main.Show();
            main.LoadContainer();
            // The port is set on the form's PasswordContainer after the last load, not on the
            // store that the out parameter returns.
            main.PasswordContainer.Preference.AgentPort = agentPort.ToString();
            return main;
        }

        internal static PasswordStore Saved(PasswordStore store)
        {
            return PasswordStore.CreateContainer("container key", true, store.FileName);
        }

        internal static T OpenTab<T>(MainForm main, string button) where T : Control
        {
            // Clicking the named bar item is expected to select a tab page, and the page's first
            // child control is returned as T.
            Field<BarItem>(main, button).PerformClick();
            return (T)Field<XtraTabControl>(main, "_tabControl").SelectedTabPage.Controls[0];
        }

        internal static T Field<T>(object owner, string name)
        {
            // The lookup covers instance fields of the runtime type. A wrong name leaves GetField
            // returning null, so GetValue throws NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
