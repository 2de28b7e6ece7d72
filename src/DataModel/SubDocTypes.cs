/*
 * Wraps the caller's typed subdocument-type table with the same load, save, rollback and reload
 * pattern as Departments, sending failures to LastException and the log. It also filters types by
 * document type, prepares new rows and picks the default type for a document type. It can also ask
 * the database whether a type is referenced.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
	class SubDocTypes
	{

		private dtsDictionaries.SUBDOCTYPEDataTable m_dtSubDocTypes;
		private Exception m_LastException = null;
		public Exception LastException { get { return m_LastException; } }
		public DataView DefaultDataView { get { return m_dtSubDocTypes.DefaultView; } }

		public SubDocTypes(dtsDictionaries.SUBDOCTYPEDataTable _dtSubDocTypes)
		{
			m_dtSubDocTypes = _dtSubDocTypes;
		}

		public bool Reload(bool _ClearBeforeFill = false)
		{
			if (!Rollback())
				return false;
			return Load(_ClearBeforeFill);
		}
		public bool Load(bool _ClearBeforeFill = true)
		{
			try
			{
				dtsDictionariesTableAdapters.SUBDOCTYPETableAdapter SUBDOCTYPE = new dtsDictionariesTableAdapters.SUBDOCTYPETableAdapter();
				SUBDOCTYPE.ClearBeforeFill = _ClearBeforeFill;
				SUBDOCTYPE.Fill(m_dtSubDocTypes);
			}
			catch (Exception ex)
			{
				m_LastException = ex;
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
				return false;
			}
			return true;
		}
		public bool Save()
		{
			try
			{
				NorbeZa.Clinic.dtsDictionariesTableAdapters.SUBDOCTYPETableAdapter subDocTypesTableAdapter = new dtsDictionariesTableAdapters.SUBDOCTYPETableAdapter();
				subDocTypesTableAdapter.Update(m_dtSubDocTypes);
			}
			catch (Exception ex)
			{
				m_LastException = ex;
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
				return false;
			}
			return true;
		}
		public bool Rollback()
		{
			try
			{
				m_dtSubDocTypes.RejectChanges();
			}
			catch (Exception ex)
			{
				m_LastException = ex;
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
				return false;
			}
			return true;
		}
		/// <summary>
		/// DocType.None means no filter; otherwise the enum's integer value is compared with
		/// DOCTYPE_ID.
		/// </summary>
		public DataView CreateDataView(DocType _DocType = DocType.None)
		{
			DataView dv = new DataView(m_dtSubDocTypes);
			if (_DocType != DocType.None)
				dv.RowFilter = "DOCTYPE_ID = " + ((int)_DocType).ToString();
			return dv;
		}
		public dtsDictionaries.SUBDOCTYPERow GetByID(int _ID)
		{
			try
			{
				return m_dtSubDocTypes.FindBySUBDOCTYPE_ID(_ID);
			}
			catch (Exception ex)
			{
				m_LastException = ex;
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
				return null;
			}
		}
		/// <summary>
		/// Fills only the key fields of a row the caller created; adding it to the table is left to
		/// the caller. The ID comes from CurrentDB.GetNewID, and the mandatory flag starts false,
		/// so GetDefaultSubDocType never picks the new type until that flag is set.
		/// </summary>
		public bool FillNewRow(dtsDictionaries.SUBDOCTYPERow _NewRow, DocType _DocType)
		{
			try
			{
				_NewRow.DOCTYPE_ID = (int)_DocType;
				_NewRow.SUBDOCTYPE_ID = ProgramStart.ClinicApp.CurrentDB.GetNewID("SubDocType");
				_NewRow.SUBDOCTYPE_MANDATORY = false;
			}
			catch (Exception ex)
			{
				m_LastException = ex;
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Among the mandatory types of this document type, returns the one with the lowest
		/// SUBDOCTYPE_ID. Unlike the other members, it throws when none exists instead of returning
		/// a flag.
		/// </summary>
		public int GetDefaultSubDocType(DocType _DocType)
		{
			dtsDictionaries.SUBDOCTYPERow[] rows = (dtsDictionaries.SUBDOCTYPERow[])m_dtSubDocTypes.Select("DOCTYPE_ID = " + ((int)_DocType).ToString() + " AND SUBDOCTYPE_MANDATORY = 1", "SUBDOCTYPE_ID");
			if (rows.Length == 0)
				throw new Exception("Подтип документа по умолчанию не найден");
			return rows[0].SUBDOCTYPE_ID;
		}
		/// <summary>
		/// Pure arithmetic with no table lookup: an enum value of 2 gives 32.
		/// </summary>
		public int GetSubDocTypeForMedInspectionType(MedInspectionType _MedInspType)
		{
			return 30 + (int)_MedInspType;
		}
		/// <summary>
		/// Returns true only when the query returns a positive number. A null, zero or negative
		/// result, or a failed query, gives false.
		/// </summary>
		public bool IsSubDocTypeUsing(int _SubDocType_ID)
		{
			try
			{
				NorbeZa.Clinic.dtsDictionariesTableAdapters.QueriesTableAdapter qTA = new dtsDictionariesTableAdapters.QueriesTableAdapter();
				int? iRes = qTA.IsSubDocTypeUsing(_SubDocType_ID);
				if ((iRes.HasValue) && (iRes > 0) && (iRes.HasValue)) return true;
			}
			catch (Exception ex)
			{
				m_LastException = ex;
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
				return false;
			}
			return false;
		}
	}
}
