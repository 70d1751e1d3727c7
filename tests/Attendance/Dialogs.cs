using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.Attendance
{
    /// <summary>
    /// While it lives, closes each modal window the code opens on this thread (message boxes and
    /// dialogs) as a user would, and keeps what was shown: the text of each message box and each
    /// other dialog.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public readonly List<Form> Forms = new List<Form>();
        private readonly HashSet<Form> closed = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 50 };

        public Dialogs()
        {
            timer.Tick += (sender, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (top == null)
                {
                    return;
                }
                if (closed.Add(top))
                {
                    // The message box keeps its text in a field of its own; other dialogs are forms.
                    FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(top));
                    }
                    else
                    {
                        Forms.Add(top);
                    }
                }
                top.Close();
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
