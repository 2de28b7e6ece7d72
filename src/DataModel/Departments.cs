/*
 * Wraps one typed department table supplied by the caller. Load fills it through a table adapter,
 * Save writes pending row changes back, Rollback discards unsaved edits, and Reload runs Rollback
 * and then Load. Every operation except GetByID stores a failure in LastException, logs it and
 * returns false instead of throwing.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
	class Departments
	{
		private dtsDictionaries.DEPARTMENTDataTable m_dtDepartments;
		private Exception m_LastException = null;
		public Exception LastException { get { return m_LastException; } }
		public DataView DefaultDataView { get { return m_dtDepartments.DefaultView; } }

		public Departments(dtsDictionaries.DEPARTMENTDataTable _dtDepartments)
		{
			m_dtDepartments = _dtDepartments;
		}

		/// <summary>
		/// Discards local edits before fetching, and skips the fetch if that rollback fails. Its
		/// default of not clearing is the opposite of Load's, so a default Reload keeps the
		/// existing rows and adds the fetched ones to them.
		/// </summary>
		public bool Reload(bool _ClearBeforeFill = false)
		{
			if (!Rollback())
				return false;
			return Load(_ClearBeforeFill);
		}
		public bool Load(bool _ClearBeforeFill = true)
		{
			dtsDictionariesTableAdapters.DEPARTMENTTableAdapter dep = new dtsDictionariesTableAdapters.DEPARTMENTTableAdapter();
			try
			{
				dep.ClearBeforeFill = _ClearBeforeFill;
				dep.Fill(m_dtDepartments);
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
			dtsDictionariesTableAdapters.DEPARTMENTTableAdapter dep = new dtsDictionariesTableAdapters.DEPARTMENTTableAdapter();
			try
			{
				dep.Update(m_dtDepartments);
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
				m_dtDepartments.RejectChanges();
			}
			catch (Exception ex)
			{
				m_LastException = ex;
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
				return false;
			}
			return true;
		}
		public DataView CreateDataView()
		{
			DataView dv = new DataView(m_dtDepartments);
			return dv;
		}
		/// <summary>
		/// Returns null both when no row has this ID and when the lookup throws; the exception is
		/// neither stored nor logged.
		/// </summary>
		public dtsDictionaries.DEPARTMENTRow GetByID(int _ID)
		{
			try
			{
				return m_dtDepartments.FindByDEP_ID(_ID);
			}
#pragma warning disable 168
			catch (Exception ex)
#pragma warning restore 168
			{
				return null;
			}
		}

	}
}
