using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: message boxes are read and answered,
    /// dialogs are filled in once they are shown.
    /// </summary>
    public static class Ui
    {
        /// <summary>Texts of the message boxes answered since the last Reset.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>How the next message boxes are answered.</summary>
        public static DialogResult Answer = DialogResult.OK;

        private static Timer timer;

        public static void Reset(DialogResult answer = DialogResult.OK)
        {
            Messages.Clear();
            Answer = answer;
            // A WinForms timer ticks in the message loop of the thread that made it, and Application.Exit
            // (called by the program's upgrade) stops it: each test gets a new one.
            if (timer != null) timer.Dispose();
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().FullName != "System.Windows.Forms.MessageBox+MessageBoxForm") continue;
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    lock (Messages) Messages.Add((string)text.GetValue(form));
                    form.DialogResult = Answer;
                    form.Close();
                }
            };
            timer.Start();
        }

        /// <summary>Shows the form modally and runs onShown once it is on screen.</summary>
        public static DialogResult ShowDialog(Form form, Action onShown)
        {
            form.Shown += (s, e) => form.BeginInvoke(onShown);
            return form.ShowDialog();
        }

        /// <summary>Lets the message loop run until the condition holds (or the timeout ends).</summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>The control of that name anywhere under root.</summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        /// <summary>A private or protected field of the program's object, as the designer declares it.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }
}
