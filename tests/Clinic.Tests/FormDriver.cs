using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// Drives forms through their controls: finds a control by name and answers the modal dialog
    /// that a handler opens.
    /// </summary>
    static class FormDriver
    {
        public static T Find<T>(Control _Parent, string _Name) where T : Control
        {
            return (T)_Parent.Controls.Find(_Name, true)[0];
        }

        /// <summary>
        /// Runs _Drive on the next shown form of type T (from a timer, inside its modal loop)
        /// </summary>
        public static void WhenShown<T>(Action<T> _Drive) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T && form.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        _Drive((T)form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Clicks a menu item of a form's main menu
        /// </summary>
        public static void ClickMenu(Form _Form, string _Name)
        {
            FindMenuItem(_Form.MainMenuStrip.Items, _Name).PerformClick();
        }

        private static ToolStripMenuItem FindMenuItem(ToolStripItemCollection _Items, string _Name)
        {
            foreach (ToolStripItem item in _Items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem == null)
                    continue;
                if (menuItem.Name == _Name)
                    return menuItem;
                ToolStripMenuItem found = FindMenuItem(menuItem.DropDownItems, _Name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Makes the row whose column _Column holds _Value the current row of the grid
        /// </summary>
        public static void SelectRow(DataGridView _Grid, string _Column, object _Value)
        {
            foreach (DataGridViewRow row in _Grid.Rows)
                if (Equals(((System.Data.DataRowView)row.DataBoundItem)[_Column], _Value))
                    _Grid.CurrentCell = row.Cells[0];
        }

        /// <summary>
        /// Opens a tab page, as the user does before working with its controls
        /// </summary>
        public static void SelectTab(Control _Parent, string _TabControl, string _Page)
        {
            TabControl tabs = Find<TabControl>(_Parent, _TabControl);
            tabs.SelectedTab = Find<TabPage>(tabs, _Page);
            Application.DoEvents();
        }

        /// <summary>
        /// Sets the text of a bound control and lets its binding write the value
        /// </summary>
        public static void Type(Control _Parent, string _Name, string _Text)
        {
            Control control = Find<Control>(_Parent, _Name);
            control.Text = _Text;
            foreach (Binding binding in control.DataBindings)
                binding.WriteValue();
        }

        /// <summary>
        /// Pumps messages until _Condition holds (at most 10 s)
        /// </summary>
        public static bool WaitFor(Func<bool> _Condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!_Condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return _Condition();
        }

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
