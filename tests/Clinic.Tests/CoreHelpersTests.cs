/*
 * Tests small core helpers: how DbHelpers wraps database exceptions, the named single-slot
 * semaphore, and three custom controls for grids and tool strips. The grid drawing test shows a
 * form, renders the grid to a bitmap and reads pixels back. The other tests work on objects alone.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using NorbeZa.Clinic.GUI.CustomControls;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    public class CoreHelpersTests
    {
        /// <summary>
        /// DbException is abstract; this subclass gives a provider-neutral database exception with
        /// no SQL error details.
        /// </summary>
        class TestDbException : DbException
        {
            public TestDbException() : base("db failed") { }
        }

        [Fact]
        public void DbHelpersWrapDbExceptionsAndPassOthers()
        {
            DbException db = new TestDbException();
            // A DbException thrown inside ProcessFunction comes out as a
            // DatabaseInteractionException with the thrown object as InnerException. Without SQL
            // details, none of the error flags is set.
            DatabaseInteractionException wrapped = Assert.Throws<DatabaseInteractionException>(
                () => DbHelpers.ProcessFunction<int>(() => { throw db; }));
            Assert.Same(db, wrapped.InnerException);
            Assert.False(wrapped.IsConnectionError || wrapped.IsConstraintError || wrapped.IsAuthenticatedError);

            // Exceptions that are not database exceptions pass through ProcessAction unwrapped.
            Assert.Throws<InvalidOperationException>(
                () => DbHelpers.ProcessAction(() => { throw new InvalidOperationException(); }));
        }

        [Fact]
        public void FailedConnectionSetsConnectionFlag()
        {
            // Port 1 on the local host, a 2-second timeout and no pooling make Open fail quickly
            // on every run. The wrapper is then the SQL-specific type with the connection flag
            // set.
            SqlConnection connection = new SqlConnection("Data Source=127.0.0.1,1;Initial Catalog=clinic;User ID=u;Password=p;Connect Timeout=2;Pooling=false");
            DatabaseInteractionException ex = Assert.Throws<SqlDatabaseInteractionException>(
                () => DbHelpers.ProcessAction(connection.Open));
            Assert.True(ex.IsConnectionError);
            Assert.False(ex.IsConstraintError);
        }

        [Fact]
        public void GlobalSemaphoreHasOneSlot()
        {
            // A random name keeps this semaphore apart from other runs and other tests.
            string name = "ClinicTest" + Guid.NewGuid().ToString("N");
            // Two objects with the same name and a count of 1 share one slot. A zero-timeout Enter
            // works for the first, fails for the second, and works for the second once the first
            // has released.
            using (GlobalSingleSemaphore first = new GlobalSingleSemaphore(name, 1))
            using (GlobalSingleSemaphore second = new GlobalSingleSemaphore(name, 1))
            {
                Assert.True(first.Enter(0));
                Assert.False(second.Enter(0));
                first.Release();
                Assert.True(second.Enter(0));
            }
        }

        [Fact]
        public void ImageButtonColumnDrawsDisabledImageInGrey()
        {
            Bitmap red = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(red))
                g.Clear(Color.Red);
            // Pixels are read at the cell centre, so this white corner pixel does not affect the
            // checks.
            red.SetPixel(0, 0, Color.White);

            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView();
                grid.Size = new Size(200, 100);
                grid.AllowUserToAddRows = false;
                grid.RowHeadersVisible = false;
                DataGridViewImageButtonColumn column = new DataGridViewImageButtonColumn();
                column.Image = red;
                column.Width = 40;
                grid.Columns.Add(column);
                grid.Rows.Add();
                form.Controls.Add(grid);
                form.Show();

                Rectangle cell = grid.GetCellDisplayRectangle(0, 0, false);
                Point center = new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);

                Color enabled = Render(grid).GetPixel(center.X, center.Y);
                // An enabled column draws the image unchanged, so the centre pixel stays pure red.
                Assert.Equal(Color.Red.ToArgb(), enabled.ToArgb());

                column.Enabled = false;
                // A disabled column draws grey: red, green and blue are equal, and the red becomes
                // (int)(255 * 0.3) = 76.
                Color disabled = Render(grid).GetPixel(center.X, center.Y);
                Assert.Equal(disabled.R, disabled.G);
                Assert.Equal(disabled.G, disabled.B);
                Assert.Equal((int)(255 * 0.3), disabled.R);
            }
        }

        [Fact]
        public void ToolStripDatePickerReportsChangesAsItself()
        {
            ToolStripDateTimePicker item = new ToolStripDateTimePicker();
            object sender = null;
            // The handler records the sender, so the test can check that the event names the tool
            // strip item itself rather than the control it hosts.
            item.ValueChanged += (s, e) => sender = s;
            item.Value = new DateTime(2025, 3, 4);
            Assert.Same(item, sender);
            Assert.Equal(new DateTime(2025, 3, 4), item.Value.Date);

            item.Size = new Size(120, 22);
            // The inner control is kept 4 pixels narrower than the item: a width of 120 gives 116.
            Assert.Equal(116, item.Control.Controls[0].Width);
        }

        [Fact]
        public void SpannedGridHelperSeesBorderLinesOnlyWithoutHeaders()
        {
            DataGridView grid = new DataGridView();
            grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            // With SingleHorizontal borders, the helper counts a horizontal border as added only
            // once column headers are hidden. It never reports a vertical one for this style.
            Assert.False(SpannedDataGridViewNet2.DataGridViewHelper.SingleHorizontalBorderAdded(grid));
            grid.ColumnHeadersVisible = false;
            Assert.True(SpannedDataGridViewNet2.DataGridViewHelper.SingleHorizontalBorderAdded(grid));
            Assert.False(SpannedDataGridViewNet2.DataGridViewHelper.SingleVerticalBorderAdded(grid));
        }

        /// <summary>
        /// Invalidates and draws the whole control into a new bitmap of its size; the caller gets
        /// the bitmap, which is not disposed here.
        /// </summary>
        private static Bitmap Render(Control control)
        {
            control.Invalidate();
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }
    }
}
