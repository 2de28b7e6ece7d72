/*
 * Helpers shared by the clinic's forms. Enter moves focus to the next control, and combo-box grid
 * cells show a display text in place of the stored key. Form size and grid columns are loaded from
 * and saved to a CForm options object, and text boxes are capped at the length of the data column
 * they are bound to. Each Load/Save pair reads and writes the same CForm fields (cGrid1Columns,
 * cGrid2Columns, nSplitterDistance), so a form should save with the same variant it loaded with.
 */
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using NorbeZa.Clinic.Forms;
using NorbeZa.Clinic.Options.GUIContainer;
using NorbeZa.Clinic.Utils;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Общее поведение форм: клавиша Enter, сохранение и восстановление внешнего вида
    /// </summary>
    static partial class GUIControlProvision
    {
        /// <summary>
        /// Enter переводит фокус на следующий элемент управления
        /// </summary>
        public static void ProcessPressEnterKey(Form _Form)
        {
            // The form's ActiveControl can be a container, such as a user control or split
            // container, with its own focused child.
            Control active = _Form.ActiveControl;
            // Walks down to the innermost focused control so SelectNextControl starts from it;
            // starting from the container would skip the rest of its children.
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
                active = ((ContainerControl)active).ActiveControl;
            // Moves forward through tab stops, descending into nested containers, and wraps from
            // the last control back to the first.
            _Form.SelectNextControl(active, true, true, true, true);
        }

        /// <summary>
        /// Ячейка столбца-списка показывает DisplayMember элемента его источника, найденного по значению ячейки:
        /// Mono показывает в ней само значение (код)
        /// </summary>
        public static void FormatComboBoxCell(DataGridView _Grid, DataGridViewCellFormattingEventArgs e)
        {
            // Only combo-box columns with a data source are handled; the header row (RowIndex -1)
            // and null or DBNull values keep the grid's default formatting.
            DataGridViewComboBoxColumn column = _Grid.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
            if (column == null || column.DataSource == null || e.RowIndex < 0 || e.Value == null || e.Value == System.DBNull.Value)
                return;
            // Walks the resolved list of the column's source and compares each item's ValueMember
            // property with the cell value.
            foreach (object item in (IList)ListBindingHelper.GetList(column.DataSource))
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                // Equals needs the same boxed type on both sides; if no item matches, the cell
                // keeps its raw value. Example: cell value 3 with an item {ID=3, NAME="X"}, where
                // ValueMember is "ID" and DisplayMember is "NAME", shows "X".
                if (e.Value.Equals(properties[column.ValueMember].GetValue(item)))
                {
                    e.Value = properties[column.DisplayMember].GetValue(item);
                    // Setting FormattingApplied stops the grid from formatting the value again,
                    // and the first match wins.
                    e.FormattingApplied = true;
                    return;
                }
            }
        }

        public static void LoadFormWithOneGridOption(CForm _Options, Form _Form, DataGridView _Grid)
        {
            // The form layout is applied before the column layout of its single grid.
            FormLayout.Apply(_Options, _Form);
            GridLayout.Apply(_Grid, _Options.cGrid1Columns);
        }

        public static void SaveFormWithOneGridOption(CForm _Options, Form _Form, DataGridView _Grid)
        {
            FormLayout.Save(_Options, _Form);
            // Writes back the field that LoadFormWithOneGridOption reads.
            _Options.cGrid1Columns = GridLayout.Save(_Grid);
        }

        public static void LoadFormWithTwoGridOption(CForm _Options, Form _Form, DataGridView _Grid1, DataGridView _Grid2, SplitContainer _Splitter)
        {
            FormLayout.Apply(_Options, _Form);
            GridLayout.Apply(_Grid1, _Options.cGrid1Columns);
            GridLayout.Apply(_Grid2, _Options.cGrid2Columns);
            // A vertical splitter divides the width and a horizontal one divides the height.
            int size = _Splitter.Orientation == Orientation.Vertical ? _Splitter.Width : _Splitter.Height;
            // The stored distance is applied only if it is positive and leaves both panels at
            // their minimum sizes; otherwise the designer distance stays. Example: width 600 with
            // minimum sizes 25 and 25 accepts 300 but rejects 0 and 590, since it must be below
            // 575.
            if (_Options.nSplitterDistance >= _Splitter.Panel1MinSize && _Options.nSplitterDistance > 0 && _Options.nSplitterDistance < size - _Splitter.Panel2MinSize)
                _Splitter.SplitterDistance = _Options.nSplitterDistance;
        }

        public static void SaveFormWithTwoGridOption(CForm _Options, Form _Form, DataGridView _Grid1, DataGridView _Grid2, SplitContainer _Splitter)
        {
            FormLayout.Save(_Options, _Form);
            _Options.cGrid1Columns = GridLayout.Save(_Grid1);
            _Options.cGrid2Columns = GridLayout.Save(_Grid2);
            // Saved unchecked; the range check happens on load.
            _Options.nSplitterDistance = _Splitter.SplitterDistance;
        }
    }

    /// <summary>
    /// Согласование элементов ввода с базой данных
    /// </summary>
    static class DBaseConsitencyProvision
    {
        /// <summary>
        /// Длина текста в полях ввода, привязанных к строковым столбцам, ограничивается длиной столбца
        /// (DataColumn.MaxLength)
        /// </summary>
        public static void SetMaxLengthForInputControls(Control _Parent)
        {
            // Recurses through every child, so text boxes inside panels and group boxes are
            // reached as well.
            foreach (Control control in _Parent.Controls)
            {
                TextBoxBase textBox = control as TextBoxBase;
                if (textBox != null)
                {
                    foreach (Binding binding in textBox.DataBindings)
                    {
                        // Only bindings of the Text property are considered.
                        if (binding.PropertyName != "Text")
                            continue;
                        DataColumn column = FindColumn(binding);
                        // A DataColumn MaxLength of -1 means no limit, so such columns leave the
                        // text box limit unchanged. Example: a string column with MaxLength 50
                        // sets the box's MaxLength to 50.
                        if (column != null && column.DataType == typeof(string) && column.MaxLength > 0)
                            textBox.MaxLength = column.MaxLength;
                    }
                }
                SetMaxLengthForInputControls(control);
            }
        }

        /// <summary>
        /// Resolves the DataTable behind a binding and returns its column named by BindingField, or
        /// null if any step fails.
        /// </summary>
        private static DataColumn FindColumn(Binding _Binding)
        {
            DataTable table = null;
            object source = _Binding.DataSource;
            // For a member such as "A.B.C", BindingPath is "A.B" and BindingField is "C".
            string path = _Binding.BindingMemberInfo.BindingPath;
            if (source is BindingSource)
            {
                // A BindingSource is resolved only when its list is a DataView.
                IList list = ((BindingSource)source).List;
                if (list is DataView)
                    table = ((DataView)list).Table;
            }
            else if (source is DataView)
                table = ((DataView)source).Table;
            else if (source is DataTable)
                table = (DataTable)source;
            else if (source is DataSet && path.Length > 0)
            {
                // "ТАБЛИЦА.СВЯЗЬ.СВЯЗЬ": по связям к подчиненной таблице
                string[] names = path.Split('.');
                // Missing table or relation names give null, which ends the walk. Example: "A.B.C"
                // takes table A, then its child relation B, and the column C is looked up there.
                table = ((DataSet)source).Tables[names[0]];
                for (int i = 1; i < names.Length && table != null; i++)
                    table = table.ChildRelations.Contains(names[i]) ? table.ChildRelations[names[i]].ChildTable : null;
            }
            // A DataSet bound with a plain field name and no path, or any other source type, gives
            // no table.
            if (table == null)
                return null;
            // The string indexer returns null when no column has this name.
            return table.Columns[_Binding.BindingMemberInfo.BindingField];
        }
    }
}
