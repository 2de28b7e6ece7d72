/*
 * Wraps a blood group table from a typed dataset that the caller owns. Load fills it from the
 * database through a new table adapter, Save writes pending row changes back, Rollback discards
 * them, and Reload runs Rollback then Load. Each operation logs any exception, keeps it in
 * LastException and returns false; successful calls never clear LastException.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace NorbeZa.Clinic.DataModel
{
  class BloodGroups
  {
    private dtsDictionaries.BLOODGROUPDataTable m_dtBloodGroups = null;

    private Exception m_LastException;
    public Exception LastException
    {
      get { return m_LastException; }
    }

    public DataView DefaultDataView
    {
      get { return m_dtBloodGroups.DefaultView; }
    }

    public BloodGroups(dtsDictionaries.BLOODGROUPDataTable _dtBloofGroups)
    {
      m_dtBloodGroups = _dtBloofGroups;
    }

    /// <summary>
    /// Unsaved edits are dropped first so the refill starts from the last accepted state. This
    /// method defaults to keeping existing rows and merging fetched rows in, whereas Load called on
    /// its own defaults to clearing the table.
    /// </summary>
    public bool Reload(bool _ClearBeforeFill = false)
    {
      if (!Rollback())
      {
        return false;
      }
      return Load(_ClearBeforeFill);
    }

    public bool Load(bool _ClearBeforeFill = true)
    {
      dtsDictionariesTableAdapters.BLOODGROUPTableAdapter taBloodGroups = new dtsDictionariesTableAdapters.BLOODGROUPTableAdapter();

      try
      {
        taBloodGroups.ClearBeforeFill = _ClearBeforeFill;
        taBloodGroups.Fill(m_dtBloodGroups);
      }
      catch (Exception ex)
      {
        m_LastException = ex;
               
       ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
        return false;
      }

      return true;
    }

    public bool Save()
    {
      dtsDictionariesTableAdapters.BLOODGROUPTableAdapter taBloodGroups = new dtsDictionariesTableAdapters.BLOODGROUPTableAdapter();

      try
      {
        taBloodGroups.Update(m_dtBloodGroups);
      }
      catch (Exception ex)
      {
        m_LastException = ex;
               
       ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
        return false;
      }

      return true;
    }

    public bool Rollback()
    {
      try
      {
        m_dtBloodGroups.RejectChanges();
      }
      catch (Exception ex)
      {
        m_LastException = ex;
               
       ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
        return false;
      }

      return true;
    }

    public DataView CreateDataView()
    {
      // Unlike DefaultDataView, which is the one view shared by every user of the table, each call
      // returns a separate view with its own sort and filter.
      DataView dvDataView = new DataView(m_dtBloodGroups);
	    
      return dvDataView;
    }
  }
}
