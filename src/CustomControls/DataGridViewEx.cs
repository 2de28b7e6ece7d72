/*
 * Extends DataGridView with a ButtonCellClick event, raised when a data cell in a button column is
 * left-clicked. It also passes combo box cells that no earlier handler formatted to
 * GUIControlProvision.
 */
namespace NorbeZa.Clinic.GUI.CustomControls
{
    using System.ComponentModel;
    using System.Windows.Forms;

    internal class DataGridViewEx : DataGridView
    {
        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            // Header clicks carry index -1 and are ignored, as are right and middle clicks.
            if (((e.RowIndex >= 0) && (e.ColumnIndex >= 0)) && (e.Button == MouseButtons.Left))
            {
                // Image button columns fire only while their Enabled flag is set. Plain button
                // columns fire on every left click.
                if (this.Columns[e.ColumnIndex] is DataGridViewImageButtonColumn)
                {
                    if ((this.Columns[e.ColumnIndex] as DataGridViewImageButtonColumn).Enabled)
                    {
                        DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
                        this.OnCellButtonClick(args);
                    }
                }
                else if (this.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
                {
                    DataGridViewCellEventArgs args2 = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
                    this.OnCellButtonClick(args2);
                }
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            // The shared combo box formatting runs only when no CellFormatting handler has already
            // set FormattingApplied.
            if (!e.FormattingApplied)
                GUIControlProvision.FormatComboBoxCell(this, e);
        }

        /// <summary>
        /// This is protected virtual so a subclass can intercept button clicks before
        /// ButtonCellClick is raised with the grid as sender.
        /// </summary>
        protected virtual void OnCellButtonClick(DataGridViewCellEventArgs e)
        {
            if (this.ButtonCellClick != null)
            {
                this.ButtonCellClick(this, e);
            }
        }

        [Category("CatAction"), Description("DataGridView_ColumnButtonClick")]
        public event DataGridViewButtonCellEventHandler ButtonCellClick;

        public delegate void DataGridViewButtonCellEventHandler(object sender, DataGridViewCellEventArgs e);
    }
}
