/*
 * Starts the Windows Forms application: enables visual styles, validates the license through the
 * LicenseKeyProvider attribute, then runs MainForm. Any exception escaping startup or the message
 * loop is shown with its full text before exiting.
 */
using System;
using System.Windows.Forms;
using PasswordManager.UserInterface;
using PasswordManager.Interfaces;
using System.ComponentModel;

namespace Startup
{
    [LicenseProvider(typeof(LicenseKeyProvider))]
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //1. Determine if license is present
            LicenseManager.Validate(typeof(Program));
            // Reached only when license validation does not throw; a failed validation goes
            // straight to the catch.
            Application.Run(new MainForm());
             
            }
            catch (Exception ex)
            {
                string message = "An unhandle error has occured. Please notify the Support team." + Environment.NewLine + Environment.NewLine
                    + ex;
                MessageBox.Show(message, "Unhandled error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

       

    }
}
