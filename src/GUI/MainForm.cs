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
    }
}
