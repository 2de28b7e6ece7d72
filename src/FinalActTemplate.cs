/*
 * Holds the settings of a final act template in a typed dataset and moves them between the
 * database, an XML file and built-in defaults. Reload reads the template XML from a TEMPLATES row
 * when one exists, otherwise from the remembered file, and falls back to defaults on failure. Load
 * and LoadFromFile can also upgrade an older template from a default one. Save writes the dataset
 * as XML into the database row, and SaveToFile writes it to a file. After each load, default fill
 * and database save, all rows are marked unchanged, so IsModified reports only later edits.
 */
using NorbeZa.Clinic.DataModel;
using System;
using System.Data;
using System.IO;

namespace NorbeZa.Clinic
{
	class FinalActTemplate
	{
		/// <summary>
		/// Scratch dataset for the TEMPLATES row that the database methods read and write.
		/// </summary>
		dtsOptions m_dtsOptions;
		public dtsFinalActTemplate.GeneralPropertiesRow GeneralProperties { get; private set; }
		public dtsFinalActTemplate.VersionRow VersionRow { get; private set; }
		public DataView P17RecommendationsDataView { get { return m_dtsFinalActTemplate.P17_RowData.DefaultView; } }
		public DataView P18RecommendationsDataView { get { return m_dtsFinalActTemplate.P18_RowData.DefaultView; } }
		public DataView P12StructureDataView { get { return m_dtsFinalActTemplate.P12Structure.DefaultView; } }
		public DataView P12RowNamesDataView { get { return m_dtsFinalActTemplate.P12_RowTypes.DefaultView; } }
		public DataView P17SignatoriesDataView { get { return m_dtsFinalActTemplate.P17_Signatories.DefaultView; } }
		public DataView P18SignatoriesDataView { get { return m_dtsFinalActTemplate.P18_Signatories.DefaultView; } }
		public DataView CommissionDataView { get { return m_dtsFinalActTemplate.Commission.DefaultView; } }

		dtsFinalActTemplate m_dtsFinalActTemplate;

		public dtsFinalActTemplate dtsFinalActTemplate { get { return m_dtsFinalActTemplate; } }
		/// <summary>
		/// A template with no Version row counts as version 0, which makes every upgrade step in
		/// UpdateFromTemplate apply.
		/// </summary>
		public int Version
		{
			get
			{
				if (VersionRow == null) return 0;
				else return VersionRow.Version;
			}
		}

		/// <summary>
		/// Path that Reload reads when it takes the file route. Load and LoadFromFile set it first;
		/// if it is unset, the read throws and Reload falls back to defaults.
		/// </summary>
		string m_FileName;

		public FinalActTemplate()
		{
			m_dtsFinalActTemplate = new dtsFinalActTemplate();
			m_dtsOptions = new dtsOptions();
		}

		/// <summary>
		/// Builds one GeneralProperties row with every annex printed, plus eleven paragraph 12 row
		/// types and structure rows. The names come from FinalAct.Paragraph12RowNames at indexes 1
		/// through 11. Each structure row starts with Number equal to its type, so the initial
		/// order is 1 to 11.
		/// </summary>
		private bool FillDefaultsVersion0()
		{
			GeneralProperties = m_dtsFinalActTemplate.GeneralProperties.NewGeneralPropertiesRow();
			GeneralProperties.PrintAnnex1 = true;
			GeneralProperties.PrintAnnex2 = true;
			GeneralProperties.PrintAnnex3 = true;
			GeneralProperties.PrintAnnex4 = true;
			GeneralProperties.PrintAnnex5 = true;
			GeneralProperties.PrintAnnex6 = true;
			GeneralProperties.PrintAnnex7 = true;
			GeneralProperties.PrintAnnex8 = true;
			GeneralProperties.FinalActReceiverName = "Управление Роспотребнадзора";
			m_dtsFinalActTemplate.GeneralProperties.AddGeneralPropertiesRow(GeneralProperties);

			m_dtsFinalActTemplate.P17_RowData.DefaultView.Sort = "NUMBER";
			m_dtsFinalActTemplate.P18_RowData.DefaultView.Sort = "NUMBER";
			m_dtsFinalActTemplate.P12Structure.DefaultView.Sort = "NUMBER";

			for (int i = 1; i <= 11; i++)
			{
				dtsFinalActTemplate.P12_RowTypesRow rowp12t = m_dtsFinalActTemplate.P12_RowTypes.NewP12_RowTypesRow();
				rowp12t.P12Row_ID = i;
				rowp12t.P12Row_Name = FinalAct.Paragraph12RowNames[i];
				m_dtsFinalActTemplate.P12_RowTypes.AddP12_RowTypesRow(rowp12t);
				dtsFinalActTemplate.P12StructureRow rowp12 = m_dtsFinalActTemplate.P12Structure.NewP12StructureRow();
				rowp12.Number = i;
				rowp12.P12RowType = i;
				m_dtsFinalActTemplate.P12Structure.AddP12StructureRow(rowp12);
			}

			return true;
		}
		/// <summary>
		/// Adds the Version row and one placeholder signatory each for paragraphs 17 and 18. It
		/// must run before version 2, which then updates this row instead of adding a second one.
		/// </summary>
		private bool FillDefaultsVersion1()
		{
			VersionRow = m_dtsFinalActTemplate.Version.NewVersionRow();
			VersionRow.Version = 1;
			m_dtsFinalActTemplate.Version.AddVersionRow(VersionRow);

			dtsFinalActTemplate.P18_SignatoriesRow row18 = m_dtsFinalActTemplate.P18_Signatories.NewP18_SignatoriesRow();
			row18.Number = 1;
			row18.Post = "Представитель организации";
			row18.FIO = "__________________________________";
			m_dtsFinalActTemplate.P18_Signatories.AddP18_SignatoriesRow(row18);

			dtsFinalActTemplate.P17_SignatoriesRow row17 = m_dtsFinalActTemplate.P17_Signatories.NewP17_SignatoriesRow();
			row17.Number = 1;
			row17.Post = "Председатель врачебной комиссии";
			row17.FIO = "__________________________________";
			m_dtsFinalActTemplate.P17_Signatories.AddP17_SignatoriesRow(row17);

			m_dtsFinalActTemplate.P17_Signatories.DefaultView.Sort = "NUMBER";
			m_dtsFinalActTemplate.P18_Signatories.DefaultView.Sort = "NUMBER";			
			return true;
		}
		/// <summary>
		/// Raises the existing Version row to 2, or creates one when an earlier step did not.
		/// </summary>
		private bool FillDefaultsVersion2()
		{
			if (VersionRow != null)
			{
				VersionRow.Version = 2;
			}
			else
			{
				VersionRow = m_dtsFinalActTemplate.Version.NewVersionRow();
				VersionRow.Version = 2;
				m_dtsFinalActTemplate.Version.AddVersionRow(VersionRow);
			}
			return true;
		}
		/// <summary>
		/// Clears the dataset, then runs the version steps in order. The closing AcceptChanges
		/// marks the defaults as unchanged, so IsModified is false right after. Errors are logged
		/// and give false, possibly leaving a partly filled dataset.
		/// </summary>
		public bool FillDefaults()
		{
			try
			{
				m_dtsFinalActTemplate.Clear();
				FillDefaultsVersion0();
				FillDefaultsVersion1();
				FillDefaultsVersion2();
				// Откатываем вообще все изменения
				foreach (DataTable dt in m_dtsFinalActTemplate.Tables)
					dt.AcceptChanges();
			}
			catch (Exception ex)
			{
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Upgrades a version-0 template by adding a Version row and replacing both signatory
		/// tables with copies of the default template's rows. Rows are copied field by field
		/// because a DataRow cannot be added to a table of another dataset. Reading through the
		/// default's sorted views adds them in NUMBER order.
		/// </summary>
		private bool UpdateFromTemplateVersion1(FinalActTemplate _DefaultTemplate)
		{
			VersionRow = m_dtsFinalActTemplate.Version.NewVersionRow();
			VersionRow.Version = 1;
			m_dtsFinalActTemplate.Version.AddVersionRow(VersionRow);

			m_dtsFinalActTemplate.P17_Signatories.Clear();
			foreach (DataRowView drv in _DefaultTemplate.P17SignatoriesDataView)
			{
				dtsFinalActTemplate.P17_SignatoriesRow row = (dtsFinalActTemplate.P17_SignatoriesRow)drv.Row;
				dtsFinalActTemplate.P17_SignatoriesRow newRow = m_dtsFinalActTemplate.P17_Signatories.NewP17_SignatoriesRow();
				newRow.Number = row.Number;
				newRow.Post = row.Post;
				newRow.FIO = row.FIO;
				m_dtsFinalActTemplate.P17_Signatories.AddP17_SignatoriesRow(newRow);
			}

			m_dtsFinalActTemplate.P18_Signatories.Clear();
			foreach (DataRowView drv in _DefaultTemplate.P18SignatoriesDataView)
			{
				dtsFinalActTemplate.P18_SignatoriesRow row = (dtsFinalActTemplate.P18_SignatoriesRow)drv.Row;
				dtsFinalActTemplate.P18_SignatoriesRow newRow = m_dtsFinalActTemplate.P18_Signatories.NewP18_SignatoriesRow();
				newRow.Number = row.Number;
				newRow.Post = row.Post;
				newRow.FIO = row.FIO;
				m_dtsFinalActTemplate.P18_Signatories.AddP18_SignatoriesRow(newRow);
			}

			m_dtsFinalActTemplate.P17_Signatories.DefaultView.Sort = "NUMBER";
			m_dtsFinalActTemplate.P18_Signatories.DefaultView.Sort = "NUMBER";

			return true;
		}
		private bool UpdateFromTemplateVersion2(FinalActTemplate _DefaultTemplate)
		{
			if (VersionRow != null)
			{
				VersionRow.Version = 2;
			}
			else
			{
				VersionRow = m_dtsFinalActTemplate.Version.NewVersionRow();
				VersionRow.Version = 2;
				m_dtsFinalActTemplate.Version.AddVersionRow(VersionRow);
			}
			return true;
		}
		/// <summary>
		/// The steps chain because each one raises Version: a template at 0 runs step 1, which sets
		/// 1, and then step 2. On success, the final assignment copies the default's version number
		/// even when no step applied. An exception in a step is logged and gives false.
		/// </summary>
		private bool UpdateFromTemplate(FinalActTemplate _DefaultTemplate)
		{
			try
			{
				if (Version < 1)
					UpdateFromTemplateVersion1(_DefaultTemplate);
				if (Version < 2)
					UpdateFromTemplateVersion2(_DefaultTemplate);

				VersionRow.Version = _DefaultTemplate.Version;
			}
			catch (Exception ex)
			{
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Always reads the file, even when a database template exists. If the loaded version is
		/// older than the default's, it upgrades and stores the result in the database; the outcome
		/// of that save does not affect the return value.
		/// </summary>
		public bool LoadFromFile(string _FileName, FinalActTemplate _DefaultTemplate = null)
		{
			bool bResult = false;
			m_FileName = _FileName;
			bResult = Reload(true);
			if (!bResult) return false;
			if (_DefaultTemplate == null) return true;
			if (Version < _DefaultTemplate.Version)
			{
				if (!UpdateFromTemplate(_DefaultTemplate)) return false;
				Save(m_FileName);
			}
			return true;
		}
		/// <summary>
		/// Any exception counts as no template, the same as an empty result, and nothing is logged.
		/// </summary>
		private bool IsTemplateInDBaseExists()
		{
			dtsOptionsTableAdapters.TEMPLATESTableAdapter TEMPLATES = new dtsOptionsTableAdapters.TEMPLATESTableAdapter();
			try
			{
				TEMPLATES.Fill(m_dtsOptions.TEMPLATES,1);
				if (m_dtsOptions.TEMPLATES.Count == 0) return false;
			}
#pragma warning disable 168
			catch(Exception ex)
#pragma warning restore 168
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Checks for a database template before reading. If no upgrade is needed but the database
		/// had no template, the content just read from the file is saved, so later loads take the
		/// database route. For example, with no database row, a file at version 2 and a default at
		/// version 2, it reads the file and then calls Save.
		/// </summary>
		public bool Load(string _FileName, FinalActTemplate _DefaultTemplate = null)
		{
			bool bResult = false;
			bool bDBTemplateExists = IsTemplateInDBaseExists();
			m_FileName = _FileName;
			bResult = Reload();
			if (!bResult) return false;
			if (_DefaultTemplate == null) return true;
			if (Version < _DefaultTemplate.Version)
			{
				if (!UpdateFromTemplate(_DefaultTemplate)) return false;
				Save(m_FileName);
			}
			else if (!bDBTemplateExists)
				Save(m_FileName);
			return true;
		}
		/// <summary>
		/// Takes the first row returned for argument 1 and parses its TEMP_VALUE as dataset XML.
		/// IgnoreSchema drops content that does not match the existing tables and columns. Any
		/// failure returns false without logging.
		/// </summary>
		private bool ReadFromDBase()
		{
			dtsOptionsTableAdapters.TEMPLATESTableAdapter TEMPLATES = new dtsOptionsTableAdapters.TEMPLATESTableAdapter();
			try
			{
				TEMPLATES.Fill(m_dtsOptions.TEMPLATES, 1);
				if (m_dtsOptions.TEMPLATES.Count == 0) return false;
				dtsOptions.TEMPLATESRow rrow = (dtsOptions.TEMPLATESRow)m_dtsOptions.TEMPLATES.Rows[0];
				string strReadStr = rrow.TEMP_VALUE;
				System.IO.StringReader strReader = new StringReader(strReadStr);
				m_dtsFinalActTemplate.Clear();
				m_dtsFinalActTemplate.ReadXml(strReader, XmlReadMode.IgnoreSchema);
				strReader.Close();
				return true;
			}
#pragma warning disable 168
			catch (Exception ex)
#pragma warning restore 168
			{
				return false;
			}
		}
		private bool ReadFromFile()
		{
			m_dtsFinalActTemplate.Clear();
			m_dtsFinalActTemplate.ReadXml(m_FileName, XmlReadMode.IgnoreSchema);
			return true;
		}

		/// <summary>
		/// The database copy is used unless _bForceFromFile is set; if reading it fails, the
		/// dataset is reset to defaults and false is returned. The first GeneralProperties and
		/// Version rows are bound to the properties. The NUMBER sorts are applied so that bound
		/// views and the upgrade copy see rows in order.
		/// </summary>
		public bool Reload(bool _bForceFromFile = false)
		{
			try
			{
				if ((IsTemplateInDBaseExists()) && (!_bForceFromFile))
				{
					if (!ReadFromDBase())
					{
						FillDefaults();
						return false;
					}
				}
				else
					ReadFromFile();

				if (m_dtsFinalActTemplate.GeneralProperties.Rows.Count > 0)
					GeneralProperties = (dtsFinalActTemplate.GeneralPropertiesRow)m_dtsFinalActTemplate.GeneralProperties.Rows[0];
				m_dtsFinalActTemplate.P17_RowData.DefaultView.Sort = "NUMBER";
				m_dtsFinalActTemplate.P18_RowData.DefaultView.Sort = "NUMBER";
				m_dtsFinalActTemplate.P12Structure.DefaultView.Sort = "NUMBER";
				if (m_dtsFinalActTemplate.Version.Rows.Count > 0)
					VersionRow = (dtsFinalActTemplate.VersionRow)m_dtsFinalActTemplate.Version.Rows[0];
				m_dtsFinalActTemplate.P17_Signatories.DefaultView.Sort = "NUMBER";
				m_dtsFinalActTemplate.P18_Signatories.DefaultView.Sort = "NUMBER";
				m_dtsFinalActTemplate.Commission.DefaultView.Sort = "NUMBER";

				// Откатываем вообще все изменения
				foreach (DataTable dt in m_dtsFinalActTemplate.Tables)
					dt.AcceptChanges();
			}
			catch (Exception ex)
			{
				// Any read error, including a missing or unreadable file, leaves defaults in
				// place, so the dataset is usable even when false is returned.
				FillDefaults();
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
				return false;
			}
			return true;
		}

		public bool SaveToFile(string _FileName)
		{
			try
			{
				m_dtsFinalActTemplate.WriteXml(_FileName, XmlWriteMode.IgnoreSchema);
			}
			catch (Exception ex)
			{
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Stores the template in the database TEMPLATES row, creating one with TEMP_TYPE_ID 1 when
		/// the fill returned none.
		/// </summary>
		public bool Save(string _FileName)
		{
			dtsOptionsTableAdapters.TEMPLATESTableAdapter TEMPLATES = new dtsOptionsTableAdapters.TEMPLATESTableAdapter();
			try
			{
				TEMPLATES.Fill(m_dtsOptions.TEMPLATES, 1);
				dtsOptions.TEMPLATESRow rrow = null;
				if (m_dtsOptions.TEMPLATES.Count == 0)
				{
					rrow = m_dtsOptions.TEMPLATES.NewTEMPLATESRow();
					rrow.TEMP_TYPE_ID = 1;
				}
				else
				{
					rrow = (dtsOptions.TEMPLATESRow)m_dtsOptions.TEMPLATES.Rows[0];
				}
				System.IO.StringWriter strWriter = new StringWriter();
				m_dtsFinalActTemplate.WriteXml(strWriter, XmlWriteMode.IgnoreSchema);
				rrow.TEMP_VALUE = strWriter.ToString();
				strWriter.Close();
				// A newly created row is still detached and must be added before Update can insert
				// it; an existing row is sent as an update.
				if (rrow.RowState == DataRowState.Detached) m_dtsOptions.TEMPLATES.AddTEMPLATESRow(rrow);
				rrow.EndEdit();
				// Template rows are marked unchanged only after this update succeeds, so a failed
				// save leaves pending edits still reported by IsModified.
				TEMPLATES.Update(m_dtsOptions.TEMPLATES);
				// Откатываем вообще все изменения
				foreach (DataTable dt in m_dtsFinalActTemplate.Tables)
					dt.AcceptChanges();
				return true;
			}
			catch (Exception ex)
			{
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
				return false;
			}
		}
		/// <summary>
		/// Added, modified and deleted rows in any table all count as modifications.
		/// </summary>
		public bool IsModified()
		{
			foreach (DataTable dt in m_dtsFinalActTemplate.Tables)
				foreach (DataRow row in dt.Rows)
					if (row.RowState != DataRowState.Unchanged) return true;
			return false;
		}
	}
}
