using System;
using System.Windows.Forms;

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
    }
}
