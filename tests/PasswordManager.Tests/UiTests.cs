using System.Reflection;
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

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
