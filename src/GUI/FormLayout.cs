/*
 * Two static helpers persist layout. FormLayout copies a form's bounds and window state to and
 * from a CForm options object. GridLayout turns column widths into a string and back. Apply sets
 * StartPosition, which WinForms uses only before a form is first shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NorbeZa.Clinic.Options.GUIContainer;

namespace NorbeZa.Clinic.Forms
{
    /// <summary>
    /// Положение, размер и состояние окна формы в настройках внешнего вида
    /// </summary>
    static class FormLayout
    {
        /// <summary>
        /// Восстанавливает окно; положение вне всех экранов не применяется
        /// </summary>
        public static void Apply(CForm _Options, Form _Form)
        {
            // A zero or negative stored size means nothing has been saved yet, so only the window
            // state is applied.
            if (_Options.nWidth > 0 && _Options.nHeight > 0)
            {
                Rectangle bounds = new Rectangle(_Options.nLeft, _Options.nTop, _Options.nWidth, _Options.nHeight);
                bool sizable = _Form.FormBorderStyle == FormBorderStyle.Sizable || _Form.FormBorderStyle == FormBorderStyle.SizableToolWindow;
                // A fixed-border form keeps its designed size and takes only the stored position.
                if (!sizable)
                    bounds.Size = _Form.Size;
                // The position is dropped if the rectangle touches no screen's working area. For
                // example, Left 3000 and width 800 on a single 1920-wide screen spans 3000 to
                // 3800, misses the screen, and only the size is applied.
                if (IsOnScreen(bounds))
                {
                    _Form.StartPosition = FormStartPosition.Manual;
                    _Form.Bounds = bounds;
                }
                else
                {
                    _Form.Size = bounds.Size;
                }
            }
            // Only Maximized is restored; any other stored value leaves the designed window state.
            if (_Options.nWindowState == (int)FormWindowState.Maximized)
                _Form.WindowState = FormWindowState.Maximized;
        }

        public static void Save(CForm _Options, Form _Form)
        {
            // While the form is maximized or minimized, Bounds is not the normal window rectangle,
            // so RestoreBounds is saved instead.
            Rectangle bounds = _Form.WindowState == FormWindowState.Normal ? _Form.Bounds : _Form.RestoreBounds;
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            _Options.nLeft = bounds.Left;
            _Options.nTop = bounds.Top;
            _Options.nWidth = bounds.Width;
            _Options.nHeight = bounds.Height;
            // A form closed while minimized is stored as Normal, so it does not reopen minimized.
            _Options.nWindowState = _Form.WindowState == FormWindowState.Maximized ? (int)FormWindowState.Maximized : (int)FormWindowState.Normal;
        }

        private static bool IsOnScreen(Rectangle _Bounds)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.IntersectsWith(_Bounds))
                    return true;
            }
            return false;
        }
    }
}

namespace NorbeZa.Clinic.Utils
{
    /// <summary>
    /// Ширина столбцов таблицы в виде строки "имя:ширина;имя:ширина"
    /// </summary>
    static class GridLayout
    {
        public static string Save(DataGridView _Grid)
        {
            List<string> items = new List<string>();
            foreach (DataGridViewColumn column in _Grid.Columns)
            {
                // Unnamed columns are skipped because Apply looks columns up by name. Columns A at
                // 100 and B at 80 give "A:100;B:80".
                if (column.Name.Length > 0)
                    items.Add(column.Name + ":" + column.Width.ToString());
            }
            return string.Join(";", items.ToArray());
        }

        /// <summary>
        /// Столбцы, которых нет в строке или нет в таблице, не меняются
        /// </summary>
        public static void Apply(DataGridView _Grid, string _Layout)
        {
            if (string.IsNullOrEmpty(_Layout))
                return;
            foreach (string item in _Layout.Split(';'))
            {
                // The last colon is used, so a name that contains ':' still splits at the width.
                // Items with no colon, an empty name, or a width that is non-numeric, zero or
                // negative are ignored.
                int pos = item.LastIndexOf(':');
                int width;
                if (pos <= 0 || !int.TryParse(item.Substring(pos + 1), out width) || width <= 0)
                    continue;
                DataGridViewColumn column = _Grid.Columns[item.Substring(0, pos)];
                // An unknown name yields null and is skipped. Fill columns are skipped because the
                // grid sizes them. A width below MinimumWidth is raised to it: "A:2" with a
                // minimum of 5 gives 5.
                if (column != null && column.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
                    column.Width = Math.Max(width, column.MinimumWidth);
            }
        }
    }
}
