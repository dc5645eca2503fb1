using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace PasswordManager.Tests
{
    /// <summary>
    /// Answers the modal dialogs and message boxes that a screen shows while an action runs,
    /// the way a user would close them, and keeps their captions. A timer's tick does not run
    /// again while it is still running, so an answer that opens another dialog posts its click
    /// with BeginInvoke.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer { Interval = 200 };
        private readonly Func<Form, bool> m_Answer;

        public Dialogs(Func<Form, bool> answer = null)
        {
            m_Answer = answer ?? (f => false);
            m_Timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    Shown.Add(form.Text);
                    if (!m_Answer(form))
                        form.DialogResult = DialogResult.Cancel;
                }
            };
            m_Timer.Start();
        }

        public List<string> Shown { get; } = new List<string>();

        /// <summary>
        /// Lets the message loop run until the condition holds or the time is up.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }

        public void Dispose()
        {
            m_Timer.Dispose();
        }
    }
}
