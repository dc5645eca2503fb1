using System;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using PasswordManager.Interfaces;
using PasswordManager.UserInterface;
using Xunit;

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

        [Fact]
        public void TheLoginFormRefusesAWrongKey()
        {
            using (var data = new TestData())
            {
                int attempts = 0;
                using (var dialogs = new Dialogs(form =>
                {
                    var login = form as LoginForm;
                    if (login == null || attempts++ > 0)
                        return false;
                    Field<TextEdit>(login, "_keyTextBox").Text = "wrong key";
                    login.BeginInvoke((Action)Field<SimpleButton>(login, "okButton").PerformClick);
                    return true;
                }))
                {
                    PasswordStore store;
                    MainForm main = OpenMainForm(data, null, out store);
                    Assert.False(main.IsKeyValidated);
                    Assert.Null(main.PasswordContainer);
                    Assert.Contains("Open container", dialogs.Shown);
                    main.Dispose();
                }
            }
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
