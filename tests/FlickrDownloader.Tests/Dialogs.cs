using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlickrDownloader.Tests
{
    /// <summary>
    /// Answers the modal forms that the code under test opens, in order, as a user would: under
    /// Mono a message box and a file dialog are Forms in Application.OpenForms, and this timer
    /// ticks inside their modal loop. A file dialog gets the next answer typed as its file name,
    /// then Open; any other modal form gets a click on the button that the next answer names.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        readonly Queue<string> _Answers;
        readonly Timer _Timer = new Timer { Interval = 20 };

        /// <summary>The text of every message box answered, in order.</summary>
        public readonly List<string> Messages = new List<string>();

        public Dialogs(params string[] answers)
        {
            _Answers = new Queue<string>(answers);
            _Timer.Tick += delegate { Answer(); };
            _Timer.Start();
        }

        void Answer()
        {
            // The newest modal form is the one on top.
            ArrayList forms = new ArrayList(Application.OpenForms);
            forms.Reverse();
            foreach (Form form in forms)
            {
                if (!form.Modal || !form.Visible)
                    continue;
                // An unexpected dialog is closed with its first button, and fails the test.
                string answer = _Answers.Count > 0 ? _Answers.Dequeue() : null;
                bool typed = false;
                if (form.GetType().Name == "MessageBoxForm")
                    Messages.Add((string)Field(form, "msgbox_text"));
                else
                    foreach (Control control in form.Controls)
                        if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                        {
                            control.Text = answer;
                            typed = true;
                        }
                Click(form, typed ? "Open" : answer);
                if (answer == null)
                    Messages.Add("unexpected dialog " + form.Text);
                return;
            }
        }

        static void Click(Form form, string text)
        {
            foreach (Control control in form.Controls)
                if (control is Button && (control.Text == text || text == null))
                {
                    ((Button)control).PerformClick();
                    return;
                }
        }

        public void Dispose()
        {
            _Timer.Dispose();
            Assert.Empty(_Answers);
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static T Control<T>(Form form, string name)
        {
            return (T)Field(form, name);
        }

        /// <summary>A click on a control that has no PerformClick, such as a Label.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
