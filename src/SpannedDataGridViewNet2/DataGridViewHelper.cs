/*
 * Tells whether a DataGridView adds an extra single border line along the top when column headers
 * are hidden, or along the left when row headers are hidden. This holds when all advanced borders
 * are Single, or when the cell border style is the matching single-line style.
 */
namespace SpannedDataGridViewNet2
{
    using System;
    using System.Windows.Forms;

    internal static class DataGridViewHelper
    {
        public static bool SingleHorizontalBorderAdded(DataGridView dataGridView)
        {
            return (!dataGridView.ColumnHeadersVisible && ((dataGridView.AdvancedCellBorderStyle.All == DataGridViewAdvancedCellBorderStyle.Single) || (dataGridView.CellBorderStyle == DataGridViewCellBorderStyle.SingleHorizontal)));
        }

        public static bool SingleVerticalBorderAdded(DataGridView dataGridView)
        {
            return (!dataGridView.RowHeadersVisible && ((dataGridView.AdvancedCellBorderStyle.All == DataGridViewAdvancedCellBorderStyle.Single) || (dataGridView.CellBorderStyle == DataGridViewCellBorderStyle.SingleVertical)));
        }
    }
}
