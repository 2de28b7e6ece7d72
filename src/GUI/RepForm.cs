using System;
using System.Windows.Forms;

namespace NorbeZa.Clinic.GUI
{
	internal partial class RepForm : Form
	{
		public RepForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Refreshing on Load renders the report only after the embedded viewer has been created.
		/// </summary>
		private void RepForm_Load(object sender, EventArgs e)
		{
			repViewer.RefreshReport();
		}
	}
}
