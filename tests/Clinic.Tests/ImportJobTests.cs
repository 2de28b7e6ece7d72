using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.GUI;
using NorbeZa.Clinic.Import;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// J18: a prerequest imported from a workbook through the four steps of the wizard, within the trial limit
    /// </summary>
    [Collection("Database")]
    public class ImportJobTests
    {
        public ImportJobTests(DatabaseFixture _Database)
        {
        }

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
            ClinicDB db = ProgramStart.ClinicApp.CurrentDB;
            MedOrganization medical = (MedOrganization)db.Organizations.CreateOrganization(OrgType.Medical);
            medical.OrganizationInfo.ORG_NAME = "Клиника на Заводской";
            Assert.True(medical.Commit());
            int medOrg_ID = (int)medical.MedOrganizationInfo["MEDORG_ID"];
            Organization employer = db.Organizations.CreateOrganization(OrgType.Other);
            employer.OrganizationInfo.ORG_NAME = "Механический завод";
            Assert.True(employer.Commit());
            int bra_ID = Convert.ToInt32(DatabaseFixture.Sql("INSERT INTO BRANCH (BRA_NAME, MEDORG_ID) VALUES (N'Поликлиника завода', @MEDORG_ID); SELECT SCOPE_IDENTITY()",
                "@MEDORG_ID", medOrg_ID));
            // The clinic's medical organization and branch are those of the user's options
            ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID = medOrg_ID;
            ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID = bra_ID;

            ImportSource source = ImportSourceTests.OpenWorkbook();
            int result_ID;
            using (FormImportCustomPrerequest form = new FormImportCustomPrerequest(source, ImportSourceTests.Workbook))
            {
                form.Show();
                Application.DoEvents();
                Button next = FormDriver.Find<Button>(form, "btnNext");
                TabControl steps = FormDriver.Find<TabControl>(form, "tabControl");

                // Step 1: the columns are mapped by their headers. Step 2: the trial takes the first workplaces
                string message = null;
                WhenMessageBox(DialogResult.OK, text => message = text);
                next.PerformClick();
                Assert.Equal("В пробной версии можно импортировать не более " + ProgramStart.MaxPrereq + " рабочих мест из заявки", message);
                Assert.Equal("tpgStep2", steps.SelectedTab.Name);
                Assert.Equal("Всего импортируется рабочих мест: 10, сотрудников: 16", FormDriver.Find<Label>(form, "lblTotalInfo").Text);

                // Only the workplace in error is shown, and the wizard waits for it
                DataGridView workplaces = FormDriver.Find<DataGridView>(form, "grdWorkplaces");
                Assert.Equal(1, workplaces.Rows.Count);
                DataRowView welder = (DataRowView)workplaces.Rows[0].DataBoundItem;
                Assert.Equal("Сварщик", welder["POST_NAME"]);
                Assert.Contains("99.9", welder.Row.RowError);
                WhenMessageBox(DialogResult.OK, text => message = text);
                next.PerformClick();
                Assert.Equal("Для продолжения требуется исправить имеющиеся ошибки", message);

                // The unknown code is replaced by a hazard chosen from the dictionary, then the workplaces are checked again
                DataGridView hazards = FormDriver.Find<DataGridView>(form, "grdHazards");
                hazards.CurrentCell = hazards.Rows[1].Cells[0];
                Choose<FormHazards>("grdItems", "HAZ_ID", 4);
                typeof(FormImportCustomPrerequest).GetMethod("grdHazards_CellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form,
                    new object[] { hazards, new DataGridViewCellMouseEventArgs(3, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                FormDriver.Find<Button>(form, "btnRevalidateWorkplaces").PerformClick();
                next.PerformClick();
                Assert.Equal("tpgStep3", steps.SelectedTab.Name);
                Assert.Equal("12", FormDriver.Find<TextBox>(form, "txtMan_Count").Text);
                Assert.Equal("4", FormDriver.Find<TextBox>(form, "txtWoman_Count").Text);

                // Step 3: the request, the employer and a new contract
                Assert.Equal("Поликлиника завода", FormDriver.Find<TextBox>(form, "txtBranch").Text);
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
                Assert.Contains("Всего сотрудников: 16", summary);
                Assert.Contains("2. Цех №1: Сварщик - мужчин 2, женщин 1", summary);
                next.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.True(form.Result_ID > 0);
                result_ID = form.Result_ID;
            }
            ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID = 0;
            ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID = 0;
            source.Close();

            // The prerequest loaded again from the database: its workplaces, counts and hazards
            Prerequest loaded = (Prerequest)db.Requests.GetRequest(result_ID);
            Assert.Equal("17/2", loaded.RequestInfo.MI_REQ_NUMBER);
            Assert.Equal(employer.OrganizationInfo.ORG_ID, loaded.RequestInfo.ORG_ID);
            Assert.Equal(bra_ID, loaded.RequestInfo.BRA_ID);
            DataView context = loaded.CreateRequestContextDataView();
            context.Sort = "MI_PREREQ_CONT_NUM";
            Assert.Equal(ProgramStart.MaxPrereq, context.Count);
            Assert.Equal(12, Convert.ToInt32(context.Table.Compute("SUM(MI_PREREQ_CONT_MAN_COUNT)", "")));
            Assert.Equal(4, Convert.ToInt32(context.Table.Compute("SUM(MI_PREREQ_CONT_WOMAN_COUNT)", "")));
            Assert.Equal("Сварщик", context[1]["POST_NAME"]);
            Assert.Equal("Цех №1", context[1]["POST_DEPARTMENT"]);
            DataView prerequestHazards = loaded.CreateHazardsContextDataView();
            prerequestHazards.RowFilter = "MI_PREREQ_CONT_ID = " + context[1]["MI_PREREQ_CONT_ID"];
            prerequestHazards.Sort = "HAZ_ID";
            Assert.Equal(2, prerequestHazards.Count);
            Assert.Equal(2, prerequestHazards[0]["HAZ_ID"]);
            Assert.Equal(4, prerequestHazards[1]["HAZ_ID"]);
        }
    }
}
