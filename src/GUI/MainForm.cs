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
