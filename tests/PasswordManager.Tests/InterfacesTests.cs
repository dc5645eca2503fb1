/*
 * Checks four parts of the interfaces library through their public entry points: an encrypted
 * container round trip, the APMS and APMSJob settings files, the rules of the random password
 * generator, and the file monitor's change event. Tests that touch disk work inside a TestData
 * scope that is disposed at the end. The settings test works on static configuration, so it
 * removes what it adds and calls APMSJob.Initialize again at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using PasswordManager.Interfaces;
using PasswordManager.JobManager;
using Xunit;

namespace PasswordManager.Tests
{
    public class InterfacesTests
    {
        [Fact]
        public void ContainerIsSavedEncryptedAndOpenedOnlyWithItsKey()
        {
            using (var data = new TestData())
            {
                // The container file lives in the TestData folder, so it goes away with the scope.
                string file = data.PathOf("store.apms");
                PasswordStore store = PasswordStore.CreateNewContainer(file, true);
                store.EncryptionKey = "right key";
                Manager account = store.CreateManager(ManagerType.WindowsAccount);
                account.Name = "svc-backup";
                // A non-ASCII description checks that text survives both the container's
                // encryption and the per-manager encryption below.
                account.Description = "Zürich";
                store.ConfigurationObjects.Add(account);
                store.Save();

                // If the account name shows up in the raw file text, the file was written as plain
                // text, so this fails.
                Assert.DoesNotContain("svc-backup", File.ReadAllText(file));
                PasswordStore opened = PasswordStore.CreateContainer("right key", true, file);
                Assert.Equal("svc-backup", opened.ConfigurationObjects.Single().Name);
                Assert.Equal("Zürich", opened.ConfigurationObjects.Single().Description);
                // Tests the EncryptManager/DecryptManager pair on its own, apart from Save and
                // CreateContainer.
                Assert.Equal("Zürich", Extensions.DecryptManager(Extensions.EncryptManager(account)).Description);

                // A save that cannot encrypt fails and leaves the file as it was.
                string saved = File.ReadAllText(file);
                opened.EncryptionKey = null;
                Assert.Throws<ArgumentNullException>(() => opened.Save());
                Assert.Equal(saved, File.ReadAllText(file));

                PasswordStore wrong = null;
                // A wrong key is accepted in only two ways: it throws CryptographicException, or
                // it returns null without throwing. Any other exception, or a non-null store,
                // fails.
                Exception error = Record.Exception(() => wrong = PasswordStore.CreateContainer("wrong key", true, file));
                Assert.True(error is CryptographicException || (error == null && wrong == null));
            }
        }

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            using (var data = new TestData())
            {
                // APMS.Configuration is static, so the entry added here is removed again once it
                // has been read back from settings.xml.
                APMS.Configuration.Containers.Add(new Container { Identifier = "c1", Name = "Main", Location = data.PathOf("main.apms") });
                APMS.Configuration.Save();
                using (var reader = new StreamReader(Path.Combine(APMS.DataFilePath, "settings.xml")))
                    Assert.Contains(APMS.CreateFromReader(reader).Containers, c => c.Name == "Main" && c.Identifier == "c1");
                APMS.Configuration.Containers.RemoveAll(c => c.Identifier == "c1");

                // Initialize comes before the add, and again after Save, so the assertion sees the
                // job as read back from the file rather than the same in-memory list.
                APMSJob.Initialize();
                APMSJob.Configuration.Jobs.Add(new Job { Name = "Nightly", GroupIdentifier = "g1", Status = JobStatus.New });
                APMSJob.Configuration.Save();
                APMSJob.Initialize();
                Assert.Contains(APMSJob.Configuration.Jobs, j => j.Name == "Nightly" && j.GroupIdentifier == "g1");

                // The truncated XML makes the jobs file unreadable. After Initialize, the test
                // expects reading Configuration to throw InvalidOperationException. The last
                // Initialize leaves APMSJob ready to load again.
                File.WriteAllText(Path.Combine(APMS.DataFilePath, APMSJob.FileName), "<APMSJob");
                APMSJob.Initialize();
                Assert.Throws<InvalidOperationException>(() => APMSJob.Configuration);
                APMSJob.Initialize();
            }
        }

        [Fact]
        public void RandomPasswordKeepsItsRules()
        {
            // The output is random, so the rules are checked over 20 runs; one run could pass by
            // chance.
            for (int i = 0; i < 20; i++)
            {
                // With only a length range, each password must contain a lowercase letter, an
                // uppercase letter, a digit and one of "@,.-_".
                string password = RandomPassword.Generate(8, 12);
                Assert.InRange(password.Length, 8, 12);
                Assert.Contains(password, char.IsLower);
                Assert.Contains(password, char.IsUpper);
                Assert.Contains(password, char.IsDigit);
                Assert.Contains(password, c => "@,.-_".IndexOf(c) >= 0);

                // With "#" and false, the test expects exactly 6 characters, no lowercase letter
                // and at least one '#'.
                string upper = RandomPassword.Generate(6, 6, "#", false);
                Assert.Equal(6, upper.Length);
                Assert.DoesNotContain(upper, char.IsLower);
                Assert.Contains('#', upper);
            }
            // A zero length, and a minimum above the maximum, both give null rather than an
            // exception.
            Assert.Null(RandomPassword.Generate(0));
            Assert.Null(RandomPassword.Generate(9, 8));
        }

        [Fact]
        public void FileMonitorRaisesFileChangedForANewFile()
        {
            using (var data = new TestData())
            using (var raised = new ManualResetEventSlim())
            {
                var monitor = new FileMonitor(data.Folder);
                FileChangedArgs seen = null;
                // The handler reacts only to "new.xml", so other events in the folder cannot set
                // the signal or replace the recorded arguments.
                monitor.FileChanged += (s, e) => { if (e.FileName == "new.xml") { seen = e; raised.Set(); } };
                File.WriteAllText(data.PathOf("new.xml"), "<a/>");

                // The event is raised off the test thread, so the test waits up to 20 seconds for
                // the handler's signal.
                Assert.True(raised.Wait(TimeSpan.FromSeconds(20)));
                Assert.Equal(data.PathOf("new.xml"), seen.FullPath);
                monitor.EnableEvents = false;
            }
        }
    }
}
