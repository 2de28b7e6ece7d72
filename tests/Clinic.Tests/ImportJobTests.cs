using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.GUI;
using NorbeZa.Clinic.Import;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// A prerequest imported from a workbook through the four steps of the wizard, within the trial limit
    /// </summary>
    [Collection("Database")]
    public class ImportJobTests
    {
        /// <summary>
        /// Answers the next message box with _Answer and hands its text to _Seen
        /// </summary>
        private static void WhenMessageBox(DialogResult _Answer, Action<string> _Seen)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        _Seen((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.DialogResult = _Answer;
                        return;
                    }
                }
            };
            timer.Start();
        }

        private static void Choose<T>(string _Grid, string _Column, object _Value) where T : Form
        {
            FormDriver.WhenShown<T>(f =>
            {
                FormDriver.SelectRow(FormDriver.Find<DataGridView>(f, _Grid), _Column, _Value);
                FormDriver.Find<Button>(f, "btnOK").PerformClick();
            });
        }

        [Fact]
        public void PrerequestIsImportedFromAWorkbookWithinTheTrialLimit()
        {
            // The prerequest is addressed to the seeded clinic and its branch, the user's workplace by default (set again:
            // other tests leave theirs in the registry)
            ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID = 1;
            ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID = 1;
            ClinicDB db = ProgramStart.ClinicApp.CurrentDB;
            Organization employer = db.Organizations.CreateOrganization(OrgType.Other);
            employer.OrganizationInfo.ORG_NAME = "Механический завод";
            Assert.True(employer.Commit());

            ImportSource source = ImportSourceTests.OpenWorkbook();
            int result_ID;
            using (FormImportCustomPrerequest form = new FormImportCustomPrerequest(source, ImportSourceTests.Workbook))
            {
                form.Show();
                Application.DoEvents();
                Button next = FormDriver.Find<Button>(form, "btnNext");
                TabControl steps = FormDriver.Find<TabControl>(form, "tabControl");

                // Step 1: the columns are mapped by their headers; a start row past the data is refused, and the wizard stays
                NumericUpDown firstRow = FormDriver.Find<NumericUpDown>(form, "updFirstRowNumber");
                firstRow.Value = 100;
                string message = null;
                WhenMessageBox(DialogResult.OK, text => message = text);
                next.PerformClick();
                Assert.Equal("Выбранный файл импорта не содержит данных. Проверьте корректность заполнения файла импорта", message);
                Assert.Equal("tpgStep1", steps.SelectedTab.Name);

                // The import starts at the welder's row 6. Step 2: the trial takes the first workplaces
                firstRow.Value = 6;
                WhenMessageBox(DialogResult.OK, text => message = text);
                next.PerformClick();
                Assert.Equal("В пробной версии можно импортировать не более " + ProgramStart.MaxPrereq + " рабочих мест из заявки", message);
                Assert.Equal("tpgStep2", steps.SelectedTab.Name);
                Assert.Equal("Всего импортируется рабочих мест: 10, сотрудников: 14", FormDriver.Find<Label>(form, "lblTotalInfo").Text);

                // Only the workplace in error is shown, and the wizard waits for it
                DataGridView workplaces = FormDriver.Find<DataGridView>(form, "grdWorkplaces");
                Assert.Equal(1, workplaces.Rows.Count);
                DataRowView welder = (DataRowView)workplaces.Rows[0].DataBoundItem;
                Assert.Equal("Сварщик", welder["POST_NAME"]);
                Assert.Contains("99.9", welder.Row.RowError);
                WhenMessageBox(DialogResult.OK, text => message = text);
                next.PerformClick();
                Assert.Equal("Для продолжения требуется исправить имеющиеся ошибки", message);

                // The unknown code is replaced by a hazard chosen from the dictionary: its code and name are shown
                DataGridView hazards = FormDriver.Find<DataGridView>(form, "grdHazards");
                hazards.CurrentCell = hazards.Rows[1].Cells[0];
                Choose<FormHazards>("grdItems", "HAZ_ID", 4);
                typeof(FormImportCustomPrerequest).GetMethod("grdHazards_CellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form,
                    new object[] { hazards, new DataGridViewCellMouseEventArgs(3, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                Assert.Equal("18 (прил.2)", hazards.Rows[1].Cells[1].FormattedValue);
                Assert.Equal("Работы в медицинских организациях", hazards.Rows[1].Cells[2].FormattedValue);

                // It is deleted with the X button, and the hazards are corrected in the row itself, which is checked again once the edit ends
                Rectangle delete = hazards.GetCellDisplayRectangle(4, 1, false);
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(hazards,
                    new object[] { new MouseEventArgs(MouseButtons.Left, 1, delete.X + 5, delete.Y + 5, 0) });
                Application.DoEvents();
                Assert.Single(welder.Row.GetChildRows("WORKPLACE_WORKPLACE_HAZARDS"));
                workplaces.CurrentCell = workplaces.Rows[0].Cells["WP_HAZARDSTextBoxColumn"];
                workplaces.BeginEdit(true);
                workplaces.EditingControl.Text = "4.4; 18 (прил.2)";
                workplaces.EndEdit();
                Application.DoEvents();
                Assert.Equal(0, welder.Row["ERROR"]);

                // All workplaces: the hazards grid's last row, left for another workplace, adds no hazard
                FormDriver.Find<RadioButton>(form, "rdbtnPersonShowType2").Checked = true;
                hazards.CurrentCell = hazards.Rows[hazards.Rows.Count - 1].Cells[0];
                workplaces.CurrentCell = workplaces.Rows[2].Cells[1];
                FormDriver.Find<Button>(form, "btnRevalidateWorkplaces").PerformClick();
                Assert.True(FormDriver.Field<PrerequestImportValidator>(form, "m_PrerequestImportValidator").IsImportPossible());
                next.PerformClick();
                Assert.Equal("tpgStep3", steps.SelectedTab.Name);
                Assert.Equal("10", FormDriver.Find<TextBox>(form, "txtMan_Count").Text);
                Assert.Equal("4", FormDriver.Find<TextBox>(form, "txtWoman_Count").Text);

                // Step 3: the request, the employer and a new contract
                Assert.Equal("Главная поликлиника", FormDriver.Find<TextBox>(form, "txtBranch").Text);
                FormDriver.Find<TextBox>(form, "txtRequestNumber").Text = "17/2";
                Choose<FormOrganizations>("grdOrganizations", "ORG_ID", employer.OrganizationInfo.ORG_ID);
                FormDriver.Find<Button>(form, "btnChooseOrganization").PerformClick();
                WhenMessageBox(DialogResult.Yes, text => message = text);
                FormDriver.WhenShown<FormContract>(f =>
                {
                    FormDriver.Find<TextBox>(f, "txtName").Text = "Договор на медосмотры 2024";
                    FormDriver.Find<Button>(f, "btnOK").PerformClick();
                });
                FormDriver.Find<Button>(form, "btnCreateContract").PerformClick();
                Assert.Equal("Договор на медосмотры 2024", FormDriver.Find<ComboBox>(form, "cmbContract").Text);
                next.PerformClick();

                // Step 4: the summary, then the prerequest is created
                Assert.Equal("tpgStep4", steps.SelectedTab.Name);
                string summary = FormDriver.Find<TextBox>(form, "txtTotalInfo").Text;
                Assert.Contains("Всего сотрудников: 14", summary);
                Assert.Contains("1. Цех №1: Сварщик - мужчин 2, женщин 1", summary);
                next.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.True(form.Result_ID > 0);
                result_ID = form.Result_ID;
            }
            source.Close();

            // The prerequest loaded again from the database: its workplaces, counts and hazards
            Prerequest loaded = (Prerequest)db.Requests.GetRequest(result_ID);
            Assert.Equal("17/2", loaded.RequestInfo.MI_REQ_NUMBER);
            Assert.Equal(employer.OrganizationInfo.ORG_ID, loaded.RequestInfo.ORG_ID);
            Assert.Equal(1, loaded.RequestInfo.BRA_ID);
            DataView context = loaded.CreateRequestContextDataView();
            context.Sort = "MI_PREREQ_CONT_NUM";
            Assert.Equal(ProgramStart.MaxPrereq, context.Count);
            Assert.Equal(10, Convert.ToInt32(context.Table.Compute("SUM(MI_PREREQ_CONT_MAN_COUNT)", "")));
            Assert.Equal(4, Convert.ToInt32(context.Table.Compute("SUM(MI_PREREQ_CONT_WOMAN_COUNT)", "")));
            Assert.Equal("Сварщик", context[0]["POST_NAME"]);
            Assert.Equal("Цех №1", context[0]["POST_DEPARTMENT"]);
            DataView prerequestHazards = loaded.CreateHazardsContextDataView();
            prerequestHazards.RowFilter = "MI_PREREQ_CONT_ID = " + context[0]["MI_PREREQ_CONT_ID"];
            prerequestHazards.Sort = "HAZ_ID";
            Assert.Equal(2, prerequestHazards.Count);
            Assert.Equal(2, prerequestHazards[0]["HAZ_ID"]);
            Assert.Equal(4, prerequestHazards[1]["HAZ_ID"]);
        }
    }
}
