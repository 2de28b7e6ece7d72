using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// Drives the modal dialogs (forms, message boxes) that open while an action runs
    /// </summary>
    static class Dialogs
    {
        /// <summary>
        /// Runs _Action; each dialog that opens meanwhile goes to the next handler, in order. All handlers must be used
        /// </summary>
        public static void Run(Action _Action, params Action<Form>[] _Handlers)
        {
            Queue<Action<Form>> handlers = new Queue<Action<Form>>(_Handlers);
            HashSet<Form> seen = new HashSet<Form>();
            foreach (Form form in Application.OpenForms)
                seen.Add(form);
            Exception failure = null;
            using (Timer timer = new Timer())
            {
                timer.Interval = 20;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (seen.Contains(form) || !form.Visible)
                            continue;
                        seen.Add(form);
                        try
                        {
                            handlers.Dequeue()(form);
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                            form.DialogResult = DialogResult.Cancel;
                        }
                        break;
                    }
                };
                timer.Start();
                _Action();
            }
            if (failure != null)
                throw new InvalidOperationException("Dialog handler failed", failure);
            Assert.Empty(handlers);
        }

        /// <summary>
        /// A private field of a form (its controls)
        /// </summary>
        public static T Field<T>(object _Form, string _Name)
        {
            return (T)_Form.GetType().GetField(_Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(_Form);
        }

        /// <summary>
        /// Clicks the button named _Name of the form
        /// </summary>
        public static void Click(Form _Form, string _Name)
        {
            Field<Button>(_Form, _Name).PerformClick();
        }
    }
}
