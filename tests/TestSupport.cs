using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class TestSupport
    {
        const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Field<T>(object target, string name) => (T)target.GetType().GetField(name, Members).GetValue(target);

        public static object Call(object target, string method, params object[] args) => target.GetType().GetMethod(method, Members).Invoke(target, args);

        /// <summary>
        /// Raises an event of a control as Windows Forms does, through its On* method.
        /// </summary>
        public static void Raise(Control control, string onMethod, EventArgs e) => typeof(Control).GetMethod(onMethod, Members).Invoke(control, new object[] { e });

        /// <summary>
        /// Runs action while a timer hands each modal window it opens to handle, or else closes
        /// the window; returns the texts of the windows met.
        /// </summary>
        public static string Answering(Action action, Action<Form> handle = null)
        {
            string seen = "";
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // Without a handler any window is closed, so a start that wrongly opens its main
                    // window returns too.
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal || handle == null);
                    if (form == null)
                        return;
                    seen += form.Text + "|" + form.GetType().GetField("msgbox_text", Members)?.GetValue(form) + "|";
                    foreach (Control c in form.Controls) seen += c.Text + "|";
                    if (handle != null) handle(form);
                    else form.Close();
                };
                timer.Start();
                action();
            }
            return seen;
        }
    }
}
