using System;
using System.Windows.Forms;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Главное окно программы
    /// </summary>
    internal partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            ProgramStart.ClinicApp.MainForm = this;
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Отчет о медосмотре по заявке; окна выбора заявки нет, поэтому вводится ее код (MI_REQ_ID)
        /// </summary>
        private void miReportMedInspection_Click(object sender, EventArgs e)
        {
            using (FormInputInt formRequest = new FormInputInt(1, "Код заявки на медосмотр", 1, int.MaxValue))
            {
                if (formRequest.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                using (RepForm formReport = new RepForm())
                {
                    if (!formReport.LoadRequest((int)formRequest.updValue.Value))
                    {
                        MessageBox.Show(this, "Не удалось прочитать данные заявки", "Отчет о медосмотре", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    formReport.ShowDialog(this);
                }
            }
        }

        #region Лицензия и ход длительных действий (CClinicApp)
        private void MainForm_Load(object sender, EventArgs e)
        {
            ProgramStart.ClinicApp.LicenseManager.CustomizeControlsAccodingToLicenseInfo(EnumClinicFormType.MainForm, this);
        }

        internal void SetActionName(string _Name)
        {
            lblActionName.Text = _Name;
            stsMain.Refresh();
        }

        internal void StartUndeterminedProgress()
        {
            prgAction.Style = ProgressBarStyle.Marquee;
            prgAction.Visible = true;
            stsMain.Refresh();
        }

        internal void StopAction()
        {
            prgAction.Visible = false;
            lblActionName.Text = "";
            stsMain.Refresh();
        }
        #endregion
    }
}
