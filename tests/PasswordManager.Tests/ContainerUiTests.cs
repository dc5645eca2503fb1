/*
 * Drives MainForm through its ribbon buttons, tab menu and dialogs, using containers made in a
 * TestData folder, and checks the files, settings and form state that result. Dialogs opened while
 * an action runs are answered by callbacks passed to Dialogs from UiTests. AnswerOnce wraps a
 * callback so each form is filled at most once. Fill types into editors found by their private
 * field names and then clicks a button. Private fields and the private EditManager method are
 * reached by name, so renaming any of them breaks these tests only when they run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using PasswordManager.Interfaces;
using PasswordManager.UserInterface;
using Xunit;
using static PasswordManager.Tests.UiTests;
using Container = PasswordManager.Interfaces.Container;

namespace PasswordManager.Tests
{
    public class ContainerUiTests
    {
        /// <summary>Answers each dialog once: fill returns true when it handled the form.</summary>
        private static Dialogs AnswerOnce(Func<Form, bool> fill)
        {
            var done = new HashSet<Form>();
            return new Dialogs(f => done.Add(f) && fill(f));
        }

        /// <summary>Types the texts into the form's editors (name, text, ...) and posts a click on the button.</summary>
        private static void Fill(Form form, string button, params string[] fieldsAndTexts)
        {
            // The strings go in name and text pairs, so an odd count throws
            // IndexOutOfRangeException at the last name; each name must match a private TextEdit
            // field of the form.
            for (int i = 0; i < fieldsAndTexts.Length; i += 2)
                Field<TextEdit>(form, fieldsAndTexts[i]).Text = fieldsAndTexts[i + 1];
            // BeginInvoke needs the form's window handle and runs the click later from the
            // thread's message loop, not inside this callback.
            form.BeginInvoke((Action)Field<SimpleButton>(form, button).PerformClick);
        }

        private static void Ribbon(MainForm main, string button)
        {
            Field<BarItem>(main, button).PerformClick();
        }

        private static void Edit(MainForm main, Manager manager)
        {
            // GetMethod returns null when there is no private instance method EditManager, so
            // Invoke then throws NullReferenceException; an exception thrown by EditManager itself
            // arrives wrapped in TargetInvocationException.
            typeof(MainForm).GetMethod("EditManager", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(main, new object[] { manager });
        }

        private static bool WatchersOn(MainForm main)
        {
            // The tests expect both the container-file watcher and the job-definition watcher to
            // be on exactly while a container is open.
            return Field<FileSystemWatcher>(main, "_containerFileFileSystemWatcher").EnableRaisingEvents
                && Field<FileSystemWatcher>(main, "_jobDefinitionFileSystemWatcher").EnableRaisingEvents;
        }

        [Fact]
        public void NewContainerIsWrittenEncryptedRegisteredAndOpensWithItsKey()
        {
            using (new TestData())
            using (AnswerOnce(f =>
            {
                // Only the NewContainerForm is answered. Checking remember key lets the later
                // LoadContainer open the container without a login form.
                if (!(f is NewContainerForm)) return false;
                Fill(f, "okButton", "nameTextEdit", "Created", "keyTextEdit", "new key", "confirmKeyTextEdit", "new key");
                Field<CheckEdit>(f, "rememberKeyCheckEdit").Checked = true;
                return true;
            }))
            {
                var main = new MainForm();
                Ribbon(main, "_newButton");
                // Single throws unless exactly one container is named Created, so a leftover from
                // an earlier run fails here.
                Container created = APMS.Configuration.Containers.Single(c => c.Name == "Created");
                Assert.Contains(created.Identifier, File.ReadAllText(Path.Combine(APMS.DataFilePath, "settings.xml")));
                // The container file must not contain any '<', so it cannot have been written as
                // plain XML.
                Assert.DoesNotContain("<", File.ReadAllText(created.Location));
                main.CurrentContainer = created;
                main.LoadContainer();
                Assert.True(main.IsKeyValidated);
                Assert.Equal(created.Location, main.PasswordContainer.FileName);
                main.Dispose();
                // The file and the configuration entry made through the UI are removed again,
                // leaving the container list as it was.
                File.Delete(created.Location);
                APMS.Configuration.Containers.Remove(created);
            }
        }

        [Fact]
        public void OpenAsksForTheKeyAndCloseKeepsUnsavedTabsOnCancelOrEndsTabsAndWatchers()
        {
            using (var data = new TestData())
            {
                Group group;
                PasswordStore store = JobTests.CreateStore(data, out group);
                store.Save();
                // No Key is set, so opening this container has to go through the LoginForm.
                var container = new Container { Identifier = Extensions.CreateIdentifier(), Name = "Listed", Location = store.FileName };
                APMS.Configuration.Containers.Add(container);
                var main = new MainForm();
                using (AnswerOnce(f =>
                {
                    if (f is ManageContainersForm)
                    {
                        var view = Field<GridView>(f, "gridView1");
                        // The row is found by the object it shows rather than by its position;
                        // Single throws if the container is listed zero times or several times.
                        view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => view.GetRow(i) == container);
                        Fill(f, "btnBrowse");
                    }
                    else if (f is LoginForm)
                        Fill(f, "okButton", "_keyTextBox", "container key");
                    // Every XtraForm is marked as handled, including ones with no branch above;
                    // any other kind of form is not.
                    return f is XtraForm;
                }))
                    Ribbon(main, "_openButton");
                Assert.True(main.IsKeyValidated);
                Assert.Equal(store.ConfigurationObjects.Count, main.PasswordContainer.ConfigurationObjects.Count);
                Assert.True(WatchersOn(main));

                Edit(main, main.PasswordContainer.ConfigurationObjects.First(m => m.Type == ManagerType.Server));
                var tabs = Field<XtraTabControl>(main, "_tabControl");
                // Renaming in the open tab leaves an unsaved change that the next close must deal
                // with.
                Field<TextEdit>(tabs.TabPages[0].Controls[0], "txtName").Text = "Renamed";
                // No answer is given, so the close is expected to be cancelled: the tab and the
                // watchers stay.
                using (new Dialogs())
                    Ribbon(main, "_closeButton");
                Assert.Equal(1, tabs.TabPages.Count);
                Assert.True(WatchersOn(main));
                // The assignment yields DialogResult.No, so the callback answers No to every form
                // and always returns true; answering No discards the unsaved tab and closes the
                // container.
                using (new Dialogs(f => (f.DialogResult = DialogResult.No) == DialogResult.No))
                    Ribbon(main, "_closeButton");
                Assert.Equal(0, tabs.TabPages.Count);
                Assert.Null(main.PasswordContainer);
                Assert.False(WatchersOn(main));

                container.Key = "stale key";
                bool asked = false;
                // The assignment records whether a LoginForm appeared, and && false makes every
                // form count as unanswered. A remembered key that fails therefore leaves no
                // container open.
                using (new Dialogs(f => (asked |= f is LoginForm) && false))
                    main.LoadContainer();
                Assert.True(asked);
                Assert.Null(main.PasswordContainer);
                Assert.False(WatchersOn(main));

                // Open closes the container first; the watchers stay off when no other is chosen.
                container.Key = "container key";
                main.LoadContainer();
                Assert.True(WatchersOn(main));
                using (new Dialogs())
                    Ribbon(main, "_openButton");
                Assert.Null(main.PasswordContainer);
                Assert.False(WatchersOn(main));
                main.Dispose();
                APMS.Configuration.Containers.Remove(container);
            }
        }

        [Fact]
        public void ExportThenImportGivesAContainerWithANewKeyAndTheSameAccounts()
        {
            using (var data = new TestData())
            {
                PasswordStore store;
                MainForm main = OpenMainForm(data, "container key", out store);
                string exported = data.PathOf("export.xml");
                using (AnswerOnce(f =>
                {
                    if (f is ExportContainerForm)
                        Fill(f, "exportButton", "fileNameTextEdit", exported);
                    else if (f is ImportContainerForm)
                    {
                        Fill(f, "importButton", "fileNameTextEdit", exported, "nameTextEdit", "Imported", "keyTextEdit", "new key", "confirmKeyTextEdit", "new key");
                        Field<CheckEdit>(f, "rememberKeyCheckEdit").Checked = true;
                    }
                    return f is XtraForm;
                }))
                {
                    Ribbon(main, "_exportButton");
                    // The exported file is expected to load with a null key.
                    Assert.NotNull(PasswordStore.CreateContainer(null, false, exported));
                    Ribbon(main, "_closeButton");
                    Ribbon(main, "_importButton");
                }
                Container imported = APMS.Configuration.Containers.Single(c => c.Name == "Imported");
                main.CurrentContainer = imported;
                main.LoadContainer();
                Assert.True(main.IsKeyValidated);
                // Assert.Equal on two sequences compares them item by item, so the imported
                // accounts must keep the same identifiers in the same order.
                Assert.Equal(store.ConfigurationObjects.Select(m => m.Identifier), main.PasswordContainer.ConfigurationObjects.Select(m => m.Identifier));
                main.Dispose();
                File.Delete(imported.Location);
                APMS.Configuration.Containers.Remove(imported);
            }
        }

        [Fact]
        public void NewExportAndImportRefuseBadInputAndWriteNothing()
        {
            using (var data = new TestData())
            {
                PasswordStore store;
                MainForm main = OpenMainForm(data, "container key", out store);
                string taken = data.PathOf("taken.dat"), free = data.PathOf("free.dat");
                File.WriteAllText(taken, "x");
                int before = APMS.Configuration.Containers.Count;
                // Each case gives the ribbon button, a caption expected among the dialogs shown,
                // the dialog button to click, then editor name and text pairs. The cases are: a
                // confirm key that differs, a location that already exists, an export over an
                // existing file, an import of the open container's own file, and an import of a
                // file holding only x with a differing key.
                foreach (string[] c in new[]
                {
                    new[] { "_newButton", "Save container", "okButton", "nameTextEdit", "n", "keyTextEdit", "k", "confirmKeyTextEdit", "other", "locationTextEdit", free },
                    new[] { "_newButton", "Save container", "okButton", "nameTextEdit", "n", "keyTextEdit", "k", "confirmKeyTextEdit", "k", "locationTextEdit", taken },
                    new[] { "_exportButton", "Error Saving Container", "exportButton", "fileNameTextEdit", taken },
                    new[] { "_importButton", "Import container", "importButton", "fileNameTextEdit", store.FileName, "nameTextEdit", "n", "keyTextEdit", "k", "confirmKeyTextEdit", "k" },
                    new[] { "_importButton", "Import container", "importButton", "fileNameTextEdit", taken, "nameTextEdit", "n", "keyTextEdit", "k", "confirmKeyTextEdit", "other" },
                })
                    using (var dialogs = AnswerOnce(f =>
                    {
                        if (f is XtraForm) Fill(f, c[2], c.Skip(3).ToArray());
                        return f is XtraForm;
                    }))
                    {
                        Ribbon(main, c[0]);
                        Assert.Contains(c[1], dialogs.Shown);
                    }
                // No refused request may add a container, create the free file or overwrite the
                // taken one.
                Assert.Equal(before, APMS.Configuration.Containers.Count);
                Assert.False(File.Exists(free));
                Assert.Equal("x", File.ReadAllText(taken));
                main.Dispose();
            }
        }

        [Fact]
        public void AChangeOnDiskReloadsTheContainerAndReopensItsTabs()
        {
            using (var data = new TestData())
            {
                Group group;
                PasswordStore store = JobTests.CreateStore(data, out group);
                string path = Path.Combine(APMS.DataFilePath, Extensions.CreateIdentifier() + ".dat");
                store.SaveAs(true, path);
                var main = new MainForm();
                IntPtr handle = main.Handle; // the watcher posts its events to the form's window
                // The key is set on the Container itself, so LoadContainer is expected to open the
                // file without asking for it.
                main.CurrentContainer = new Container { Identifier = "c1", Name = "Watched", Location = path, Key = "container key" };
                main.LoadContainer();
                Manager server = main.PasswordContainer.ConfigurationObjects.First(m => m.Type == ManagerType.Server);
                Edit(main, server);
                var tabs = Field<Hashtable>(main, "_openTabs");
                object before = tabs[server.Identifier];

                // A second store on the same file adds an account and saves it; this is the change
                // on disk the form has to pick up.
                PasswordStore other = PasswordStore.CreateContainer("container key", true, path);
                other.ConfigurationObjects.Add(new Manager { Identifier = Extensions.CreateIdentifier(), Type = ManagerType.CommonAccount, Name = "Added outside" });
                other.Save();

                // The reload happens later, from the watcher's event, so the test waits until the
                // form's container holds the added account.
                Assert.True(Dialogs.WaitFor(() => main.PasswordContainer != null && main.PasswordContainer.ConfigurationObjects.Any(m => m.Name == "Added outside")));
                Assert.NotNull(tabs[server.Identifier]);
                // The server's tab is still registered under its identifier, but it is a new
                // object, and there is still only one page: the reload reopened the tab instead of
                // keeping or duplicating it.
                Assert.NotSame(before, tabs[server.Identifier]);
                Assert.Equal(1, Field<XtraTabControl>(main, "_tabControl").TabPages.Count);
                main.Dispose();
                File.Delete(path);
            }
        }

        [Fact]
        public void TheTabMenuClosesOneAllOrAllButCurrentAndDeletes()
        {
            using (var data = new TestData())
            using (System.ServiceModel.ServiceHost agent = Agent.Program.Start(19988))
            {
                PasswordStore store;
                MainForm main = OpenMainForm(data, "container key", out store);
                var tabs = Field<XtraTabControl>(main, "_tabControl");
                List<Manager> managers = main.PasswordContainer.ConfigurationObjects.ToList();
                Action openAll = () => managers.ForEach(m => Edit(main, m));
                Func<string, ToolStripMenuItem> menu = name => Field<ToolStripMenuItem>(main, name);

                openAll();
                // One tab is expected for each of the container's three managers.
                Assert.Equal(3, tabs.TabPages.Count);
                menu("_closeMenuItem").PerformClick();
                Assert.Equal(2, tabs.TabPages.Count);
                openAll();
                XtraTabPage current = tabs.SelectedTabPage;
                menu("_closeAllButCurrentMenuItem").PerformClick();
                Assert.Same(current, tabs.TabPages.Cast<XtraTabPage>().Single());
                openAll();
                menu("_closeAllMenuItem").PerformClick();
                Assert.Equal(0, tabs.TabPages.Count);

                Manager file = managers.Single(m => m.Type == ManagerType.ConfigurationFile);
                Edit(main, file);
                // The callback answers Yes to every form and returns true, confirming the delete.
                using (new Dialogs(f => (f.DialogResult = DialogResult.Yes) == DialogResult.Yes))
                    menu("_deleteMenuItem").PerformClick();
                Assert.Equal(0, tabs.TabPages.Count);
                PasswordStore saved = Saved(store);
                // The predicate passes whether the saved store drops the manager or keeps it with
                // IsDeleted set.
                Assert.DoesNotContain(saved.ConfigurationObjects, m => m.Identifier == file.Identifier && !m.IsDeleted);
                main.Dispose();
            }
        }

        [Fact]
        public void PreferencesAreSavedIntoTheContainerAndAboutOpensAndCloses()
        {
            using (var data = new TestData())
            {
                PasswordStore store;
                MainForm main = OpenMainForm(data, "container key", out store);
                var shown = new List<Type>();
                using (AnswerOnce(f =>
                {
                    // Every form shown is recorded, answered or not, so the About form counts even
                    // though the callback returns false for it.
                    shown.Add(f.GetType());
                    if (f is ManagePreferencesForm)
                        Fill(f, "_saveSimpleButton", "_mailServerTextEdit", "mail.example.org");
                    return f is ManagePreferencesForm;
                }))
                {
                    Ribbon(main, "_preferencesButton");
                    Ribbon(main, "_aboutButton");
                }
                Assert.Equal("mail.example.org", Saved(store).Preference.MailServer);
                Assert.Contains(typeof(UserInterface.AboutDialogs.AboutForm), shown);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is ManagePreferencesForm || f is UserInterface.AboutDialogs.AboutForm);
                main.Dispose();
            }
        }

        [Fact]
        public void TheProgramsLicenceCheckRefuses()
        {
            // GetType with true throws TypeLoadException when Startup.Program is missing, instead
            // of passing null on. LicenseManager.Validate is expected to throw LicenseException
            // for the type, and LicenseKeyProvider throws on every request.
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(MainForm).Assembly.GetType("Startup.Program", true)));
        }
    }
}
