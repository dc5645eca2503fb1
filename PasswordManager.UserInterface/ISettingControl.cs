namespace PasswordManager.UserInterface
{
    /// <summary>
    /// An editor shown in a tab of the main form.
    /// </summary>
    public interface ISettingControl
    {
        bool IsChanged { get; }

        void SetupValues();

        bool SaveValues();

        bool Delete();
    }
}
