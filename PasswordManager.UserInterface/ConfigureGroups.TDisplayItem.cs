/*
 * Carries a name, description and type for ConfigureGroups, along with a Manager or configuration
 * setting reference.
 */
using PasswordManager.Interfaces;

namespace PasswordManager.UserInterface
{
  public partial class ConfigureGroups
  {
    private partial class TDisplayItem
    {
      public string Name { get; set; }

      public string Description { get; set; }

      public ManagerType Type { get; set; }

      public Manager ManagerItem { get; set; }

      public ConfigurationFileSetting SettingItem { get; set; }

      public override string ToString()
      {
        // For example, Name "Web" and Type WindowsAccount give "Web (WindowsAccount)".
        return string.Format("{0} ({1})", this.Name, this.Type);
      }
    }
  }
}
