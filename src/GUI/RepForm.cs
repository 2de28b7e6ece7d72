/*
 * Shows a medical examination report for one request in a report viewer. The caller runs
 * LoadRequest with the request id before showing the form. LoadRequest fills the typed tables and,
 * on its first success, registers the remaining report data sources by name. The Load handler then
 * renders whatever has been filled.
 */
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

		private void RepForm_Load(object sender, EventArgs e)
		{
			repViewer.RefreshReport();
		}

		/// <summary>
		/// Заполняет данные отчета о медосмотре по заявке; вызывается перед показом окна. false - заявка не прочитана
		/// </summary>
		public bool LoadRequest(int _MI_REQ_ID)
		{
			try
			{
				ProfOsmotrTableAdapter.Fill(m_dsRequests.ProfOsmotrs, _MI_REQ_ID);
				medicalProfOsmotrTableAdapter.Fill(dsReports.MedicalProfOsmotr, _MI_REQ_ID);
				ambulatorTableAdapter.Fill(dsReports.Ambulator, _MI_REQ_ID);
				medicalProfOsmotr_AmbulatorTableAdapter.Fill(dsReports.MedicalProfOsmotr_Ambulator, _MI_REQ_ID);
				passportTableAdapter.Fill(dsReports.Passport, _MI_REQ_ID);
				gunTableAdapter.Fill(dsReports.Gun, _MI_REQ_ID);
				transportTableAdapter.Fill(dsReports.Transport, _MI_REQ_ID);
				profOsmotrHazardsTableAdapter.Fill(dsReports.ProfOsmotr_Hazards, _MI_REQ_ID);
				// Бегунок: осмотры врачей, затем обследования в ту же таблицу
				Begunok1TableAdapter.Fill(dsReports.Begunok, _MI_REQ_ID);
				// Turning this off makes the second fill append to the Begunok table instead of
				// clearing the rows from the first fill, so Begunok1BindingSource sees both sets.
				Begunok2TableAdapter.ClearBeforeFill = false;
				Begunok2TableAdapter.Fill(dsReports.Begunok, _MI_REQ_ID);
			}
			catch (Exception ex)
			{
				// A failure in any fill is logged and returns false; tables filled before the
				// failing one keep their rows.
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, "RepForm");
				return false;
			}
			// Заявки с таким кодом нет
			if (dsReports.MedicalProfOsmotr.Rows.Count == 0)
				return false;

			// DataSet1 (лица заявки) задан в конструкторе формы, остальные наборы отчета - здесь, один раз
			if (repViewer.LocalReport.DataSources.Count == 1)
			{
				// These names must match the data set names in the report definition. On a
				// repeated call the count is already nine, so no source is added twice.
				AddDataSource("ProfOsmotrs", ProfOsmotrBindingSource);
				AddDataSource("MedicalProfOsmotr", medicalProfOsmotrBindingSource);
				AddDataSource("MedicalProfOsmotr_Ambulator", medicalProfOsmotrAmbulatorBindingSource);
				AddDataSource("Passport", passportBindingSource);
				AddDataSource("Gun", gunBindingSource);
				AddDataSource("Transport", transportBindingSource);
				AddDataSource("Begunok", Begunok1BindingSource);
				AddDataSource("ProfOsmotr_Hazards", ProfOsmotrHazardsBindingSource);
			}
			return true;
		}

		private void AddDataSource(string _Name, BindingSource _Source)
		{
			Microsoft.Reporting.WinForms.ReportDataSource dataSource = new Microsoft.Reporting.WinForms.ReportDataSource();
			dataSource.Name = _Name;
			dataSource.Value = _Source;
			repViewer.LocalReport.DataSources.Add(dataSource);
		}
	}
}
