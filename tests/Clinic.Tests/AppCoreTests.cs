/*
 * Tests parts of the application core that need no database. They cover writing exceptions and
 * warnings to the event log and to a file, the connection string stored in the exe configuration,
 * and how the security manager locks a form opened only for viewing. They also cover the integer
 * input dialog, saving and restoring a two-grid form layout, Enter-key focus movement, and text
 * box length limits taken from bound data columns. Each test builds its own forms and controls in
 * code and shows them where layout or focus needs a live window. It then asserts on the state that
 * the helper under test leaves behind.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorbeZa.Clinic.GUI;
using NorbeZa.Clinic.Options.GUISettings;
using NorbeZa.Clinic.Security;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    public class AppCoreTests
    {
        [Fact]
        public void ErrorsGoToEventLogAndExceptionsToFile()
        {
            CClinicApp app = new CClinicApp();
            // A fresh GUID without hyphens goes into both messages, so the event log query below
            // picks out only this run's entries even when the log already holds older ones.
            string marker = Guid.NewGuid().ToString("N");
            app.SaveExceptionToLog(new InvalidOperationException(marker), "AppCoreTests", "Ошибка сохранения");
            app.SaveWarrningToLog("Предупреждение " + marker, "AppCoreTests");

            // Entries are taken in log order, and the test expects the error first and the warning
            // second, so the two save calls above must stay in that order.
            List<EventLogEntry> entries = new EventLog(CClinicApp.EventLogName).Entries.Cast<EventLogEntry>()
                .Where(e => e.Message.Contains(marker)).ToList();
            Assert.Equal(2, entries.Count);
            Assert.Equal(EventLogEntryType.Error, entries[0].EntryType);
            // The expected error text starts with the source, a colon and the caption, and further
            // on holds the exception's type name.
            Assert.StartsWith("AppCoreTests: Ошибка сохранения", entries[0].Message);
            Assert.Contains("InvalidOperationException", entries[0].Message);
            Assert.Equal(EventLogEntryType.Warning, entries[1].EntryType);

            // Contains rather than Equal, because the file may already hold earlier exceptions.
            // The expected line is the source, a colon, then the exception text, which begins with
            // the full type name and the message.
            app.SaveExceptionToFile(new ArgumentException(marker), "AppCoreTests");
            Assert.Contains("AppCoreTests: System.ArgumentException: " + marker, File.ReadAllText(CClinicApp.ExceptionFileName));
        }

        /// <summary>
        /// The connection string of Clinic.exe.config stands where Mono's settings reader looks for it: among the
        /// application settings, not the connection strings
        /// </summary>
        [Fact]
        public void ConnectionStringStandsAmongTheApplicationSettingsOfTheConfigFile()
        {
            // Opens the configuration of the assembly that holds ProgramStart, that is, the
            // program's own config file and not the test host's.
            Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(ProgramStart).Assembly.Location);
            // The setting is found in the applicationSettings group, under a section named by the
            // full name of the Settings class. Its value sits in the XML body of the element, so
            // InnerText is what gets compared.
            ClientSettingsSection section = (ClientSettingsSection)config.GetSectionGroup("applicationSettings").Sections[typeof(Properties.Settings).FullName];
            Assert.Equal("Data Source=127.0.0.1,14330;Initial Catalog=clinic;User ID=clinic;Password=clinic",
                section.Settings.Get("clinicConnectionString").Value.ValueXml.InnerText);
        }

        [Fact]
        public void FormOpenedForViewIsReadOnly()
        {
            // The security token takes its user name from the operating system account that runs
            // the tests.
            Assert.Equal(Environment.UserName, new SecurityToken().User.F_IO);
            using (Form form = new Form())
            {
                // The controls are nested on purpose: a text box and OK sit in a panel, others sit
                // on the form, and two items sit on a tool strip. This shows the security manager
                // reaching child containers and tool strip items, not only top-level controls.
                Panel panel = new Panel();
                TextBox text = new TextBox() { Name = "txtName" };
                Button ok = new Button() { Name = "btnOK" };
                Button cancel = new Button() { Name = "btnCancel" };
                DataGridView grid = new DataGridView() { Name = "grdItems" };
                ToolStrip strip = new ToolStrip();
                ToolStripButton add = new ToolStripButton() { Name = "btnAdd" };
                ToolStripTextBox search = new ToolStripTextBox() { Name = "txtSearch" };
                strip.Items.AddRange(new ToolStripItem[] { add, search });
                panel.Controls.AddRange(new Control[] { text, ok });
                form.Controls.AddRange(new Control[] { panel, cancel, grid, strip });
                // Controls named here keep working in view mode: Cancel stays enabled and the
                // search box stays editable, as the last assertion checks.
                List<string> exclusions = new List<string>() { "btnCancel", "txtSearch" };
                SecurityObject obj = SecurityRepository.GetSecurityObject("FormInsOrganization");

                // With Edit the call returns true and leaves every input editable and every button
                // enabled.
                Assert.True(SecurityManager.CheckDirectoryItemAuthorization(form, obj, ActionType.Edit, exclusions));
                Assert.False(text.ReadOnly || grid.ReadOnly);
                Assert.True(ok.Enabled && add.Enabled);

                // View is applied to the same form after Edit, so the change happens in place.
                // Text boxes and grids turn read-only, the grid loses its new-row line, and
                // buttons outside the exclusions are disabled.
                Assert.True(SecurityManager.CheckDirectoryItemAuthorization(form, obj, ActionType.View, exclusions));
                Assert.True(text.ReadOnly && grid.ReadOnly && !grid.AllowUserToAddRows);
                Assert.False(ok.Enabled || add.Enabled);
                Assert.True(cancel.Enabled && !search.ReadOnly);
            }
        }

        [Fact]
        public void InputIntReturnsValueWithinBounds()
        {
            // The asserted start value is 10, so the 50 passed in is held to the upper of the 1
            // and 10 bounds rather than rejected.
            using (FormInputInt form = new FormInputInt(50, "Количество", 1, 10))
            {
                Assert.Equal(10m, form.updValue.Value);
                // ShowDialog blocks until the form closes, so the value is set and the accept
                // button clicked from the Shown handler. Without PerformClick the test would wait
                // for a user forever.
                form.Shown += delegate { form.updValue.Value = 7; ((Button)form.AcceptButton).PerformClick(); };
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                Assert.Equal(7m, form.updValue.Value);
            }
        }

        [Fact]
        public void FormLayoutIsSavedAndRestoredAndEnterMovesFocus()
        {
            // One options object carries the layout from the first pass to the second, acting as
            // the stored settings between two openings of the same form.
            CFormImportCustomPrerequestOptions options = new CFormImportCustomPrerequestOptions();
            // Pass 0 changes the bounds, the splitter and a column width, then saves them. Pass 1
            // builds an identical form with default sizes and checks that loading brings the saved
            // values back.
            for (int pass = 0; pass < 2; pass++)
            {
                using (Form form = new Form() { StartPosition = FormStartPosition.Manual, Location = new Point(20, 30), Size = new Size(400, 300) })
                {
                    SplitContainer split = new SplitContainer() { Dock = DockStyle.Fill };
                    DataGridView grid1 = new DataGridView() { Dock = DockStyle.Fill };
                    DataGridView grid2 = new DataGridView() { Dock = DockStyle.Fill };
                    grid1.Columns.Add("colName", "Имя");
                    grid2.Columns.Add("colCode", "Код");
                    split.Panel1.Controls.Add(grid1);
                    split.Panel2.Controls.Add(grid2);
                    form.Controls.Add(split);
                    // The form is shown before sizes are set or read, so it has a window and a
                    // laid-out split container.
                    form.Show();
                    if (pass == 0)
                    {
                        form.Bounds = new Rectangle(50, 60, 520, 410);
                        split.SplitterDistance = 150;
                        grid1.Columns[0].Width = 133;
                        GUIControlProvision.SaveFormWithTwoGridOption(options, form, grid1, grid2, split);
                    }
                    else
                    {
                        GUIControlProvision.LoadFormWithTwoGridOption(options, form, grid1, grid2, split);
                        Assert.Equal(new Size(520, 410), form.Size);
                        Assert.Equal(150, split.SplitterDistance);
                        Assert.Equal(133, grid1.Columns[0].Width);
                        // The second grid's columns are stored as text of the form name, colon,
                        // width. For example, one column 100 pixels wide gives "colCode:100".
                        Assert.Equal(options.cGrid2Columns, "colCode:" + grid2.Columns[0].Width);
                    }
                }
            }

            using (Form form = new Form())
            {
                TextBox first = new TextBox() { TabIndex = 0 };
                TextBox second = new TextBox() { TabIndex = 1, Top = 30 };
                form.Controls.AddRange(new Control[] { first, second });
                form.Show();
                // With focus on the box of tab index 0, pressing Enter through the helper must
                // move focus to tab index 1. The form is shown first, since focus needs a visible
                // window.
                form.ActiveControl = first;
                GUIControlProvision.ProcessPressEnterKey(form);
                Assert.Same(second, form.ActiveControl);
            }
        }

        [Fact]
        public void TextBoxMaxLengthFollowsBoundColumn()
        {
            DataTable table = new DataTable("PERSON");
            // A MaxLength of 20 on the string column is what the bound text box should take over.
            table.Columns.Add("PER_FIO", typeof(string)).MaxLength = 20;
            using (Form form = new Form())
            {
                BindingSource source = new BindingSource() { DataSource = table };
                TextBox text = new TextBox();
                text.DataBindings.Add("Text", source, "PER_FIO");
                Panel panel = new Panel();
                panel.Controls.Add(text);
                form.Controls.Add(panel);
                // The text box is bound through a BindingSource and placed inside a panel, so the
                // helper must follow the binding to the table column and search nested containers.
                DBaseConsitencyProvision.SetMaxLengthForInputControls(form);
                Assert.Equal(20, text.MaxLength);
            }
        }
    }
}
