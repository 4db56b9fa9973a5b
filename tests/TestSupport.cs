using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class TestSupport
    {
        /// <summary>
        /// Runs action while a timer closes every message box or dialog it opens; returns the
        /// texts of the windows it closed.
        /// </summary>
        public static string Answering(Action action, DialogResult answer = DialogResult.OK)
        {
            string seen = "";
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                        if (form.Modal)
                        {
                            seen += form.Text + "|";
                            foreach (Control c in form.Controls) seen += c.Text + "|";
                            form.DialogResult = answer;
                            form.Close();
                            return;
                        }
                };
                timer.Start();
                action();
            }
            return seen;
        }
    }
}
