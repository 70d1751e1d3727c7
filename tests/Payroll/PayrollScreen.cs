using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Tests.Payroll
{
    /// <summary>
    /// Drives a payroll screen in this process: the body runs on its own STA thread, and any modal
    /// message box or dialog it opens is closed by a timer, its text kept in Messages. An
    /// exception a screen's event handler lets out fails the run.
    /// </summary>
    class PayrollScreen
    {
        public readonly List<string> Messages = new List<string>();
        public readonly List<Form> Dialogs = new List<Form>();
        public Action<Form> OnDialog;

        public void Run(Action body)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => CloseModals();
                timer.Start();
                ThreadExceptionEventHandler handler = (s, e) => { failure = failure ?? e.Exception; };
                Application.ThreadException += handler;
                try { body(); }
                catch (Exception ex) { failure = ex; }
                finally { timer.Stop(); timer.Dispose(); Application.ThreadException -= handler; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(3)))
            {
                throw new TimeoutException("screen did not finish");
            }
            if (failure != null)
            {
                throw new Exception("screen failed: " + failure + "\nmessages: " + string.Join("\n", Messages), failure);
            }
        }

        private readonly List<Form> handled = new List<Form>();

        /// <summary>
        /// A message box is read and closed. A dialog is first handed to OnDialog (posted, so that
        /// message boxes it raises are closed by later ticks), and closed on a later tick if it is
        /// still open.
        /// </summary>
        private void CloseModals()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal)
                {
                    continue;
                }
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                }
                else if (!handled.Contains(form))
                {
                    handled.Add(form);
                    Dialogs.Add(form);
                    if (OnDialog != null)
                    {
                        form.BeginInvoke((Action)(() => OnDialog(form)));
                        continue;
                    }
                }
                form.Close();
            }
        }

        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static void Click(Form form, string handler)
        {
            MethodInfo method = form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            try
            {
                method.Invoke(form, new object[] { form, EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
            Application.DoEvents();
        }

        public static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }
    }
}
