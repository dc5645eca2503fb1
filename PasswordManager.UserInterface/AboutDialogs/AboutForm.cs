using System;
using System.Reflection;
using System.Windows.Forms;

namespace PasswordManager.UserInterface.AboutDialogs
{
    public partial class AboutForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shows the product, version and copyright that the program's assembly declares.
        /// </summary>
        public AboutForm()
        {
            InitializeComponent();

            Assembly assembly = typeof(AboutForm).Assembly;
            // GetCustomAttribute returns null when the assembly declares no such attribute, hence
            // the fallbacks below.
            var product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            var copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));
            // Without a product attribute, the assembly's simple name is shown instead.
            productLabel.Text = product != null ? product.Product : assembly.GetName().Name;
            versionLabel.Text = "Version " + assembly.GetName().Version;
            copyrightLabel.Text = copyright != null ? copyright.Copyright : string.Empty;
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
