/*
 * Fills the tables of an autocomplete dataset, supplied by the caller, from the database, one
 * group of tables per form area: person data, legal person data, three kinds of medical reference
 * document, and addresses. Each Fill method builds its own table adapters and fills the matching
 * tables in a fixed order. On the first exception it logs it, stores it in LastException and
 * returns false. CreateDataView then exposes any table by name as a new DataView for binding.
 * LastException keeps the latest failure and is not reset by later successful calls.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace NorbeZa.Clinic.DataModel
{
  class DBAutoComplete
  {
    private dtsAutoComplete m_dtsAutoComplete = null;

    private Exception m_LastException;
    public Exception LastException
    {
      get { return m_LastException; }
    }

    public DBAutoComplete(dtsAutoComplete _dtsAutoComplete)
    {
      m_dtsAutoComplete = _dtsAutoComplete;
    }

    public bool Load()
    {
      return true;
    }

    /// <summary>
    /// Fills five tables. If one fill throws, the tables filled before it keep their new rows and
    /// the rest stay as they were, so false does not mean nothing changed.
    /// </summary>
    public bool FillPersonAutoCompleteSources()
    {
      try
      {
        dtsAutoCompleteTableAdapters.PERSON_PER_PAS_ORGTableAdapter PersonPasSeriesAndNumberTableAdapter = new dtsAutoCompleteTableAdapters.PERSON_PER_PAS_ORGTableAdapter();
        dtsAutoCompleteTableAdapters.PERSON_PER_PROFESSIONTableAdapter ProfessionTableAdapter = new dtsAutoCompleteTableAdapters.PERSON_PER_PROFESSIONTableAdapter();
        dtsAutoCompleteTableAdapters.PERSON_PER_OMS_ORGTableAdapter PerOmsOrgTableAdapter = new dtsAutoCompleteTableAdapters.PERSON_PER_OMS_ORGTableAdapter();
        dtsAutoCompleteTableAdapters.POST_POST_DEPARTMENTTableAdapter POST_POST_DEPARTMENTTableAdapter = new dtsAutoCompleteTableAdapters.POST_POST_DEPARTMENTTableAdapter();
        dtsAutoCompleteTableAdapters.POST_POST_NAMETableAdapter POST_POST_NAMETableAdapter = new dtsAutoCompleteTableAdapters.POST_POST_NAMETableAdapter();


        PersonPasSeriesAndNumberTableAdapter.Fill(m_dtsAutoComplete.PERSON_PER_PAS_ORG);
        ProfessionTableAdapter.Fill(m_dtsAutoComplete.PERSON_PER_PROFESSION);
        PerOmsOrgTableAdapter.Fill(m_dtsAutoComplete.PERSON_PER_OMS_ORG);
        POST_POST_DEPARTMENTTableAdapter.Fill(m_dtsAutoComplete.POST_POST_DEPARTMENT);
        POST_POST_NAMETableAdapter.Fill(m_dtsAutoComplete.POST_POST_NAME);
      }
      catch (Exception ex)
      {
        m_LastException = ex;
        ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
        return false;
      }
      return true;
    }
    /// <summary>
    /// Same as FillPersonAutoCompleteSources except that PERSON_PER_OMS_ORG is not filled, so that
    /// table keeps whatever rows an earlier person fill left in the shared dataset.
    /// </summary>
    public bool FillLegalPersonAutoCompleteSources()
    {
      try
      {
        dtsAutoCompleteTableAdapters.PERSON_PER_PAS_ORGTableAdapter PersonPasSeriesAndNumberTableAdapter = new dtsAutoCompleteTableAdapters.PERSON_PER_PAS_ORGTableAdapter();
        dtsAutoCompleteTableAdapters.PERSON_PER_PROFESSIONTableAdapter ProfessionTableAdapter = new dtsAutoCompleteTableAdapters.PERSON_PER_PROFESSIONTableAdapter();
        dtsAutoCompleteTableAdapters.POST_POST_DEPARTMENTTableAdapter POST_POST_DEPARTMENTTableAdapter = new dtsAutoCompleteTableAdapters.POST_POST_DEPARTMENTTableAdapter();
        dtsAutoCompleteTableAdapters.POST_POST_NAMETableAdapter POST_POST_NAMETableAdapter = new dtsAutoCompleteTableAdapters.POST_POST_NAMETableAdapter();

        PersonPasSeriesAndNumberTableAdapter.Fill(m_dtsAutoComplete.PERSON_PER_PAS_ORG);
        ProfessionTableAdapter.Fill(m_dtsAutoComplete.PERSON_PER_PROFESSION);
        POST_POST_DEPARTMENTTableAdapter.Fill(m_dtsAutoComplete.POST_POST_DEPARTMENT);
        POST_POST_NAMETableAdapter.Fill(m_dtsAutoComplete.POST_POST_NAME);
      }
      catch (Exception ex)
      {
        m_LastException = ex;
        ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
        return false;
      }
      return true;
    }

    /// <summary>
    /// Each of the three document methods fills a single table, so a false result means that
    /// table's fill threw and no other table was touched.
    /// </summary>
    public bool FillDocumentSportAutoCompleteSources()
    {
      try
      {
        dtsAutoCompleteTableAdapters.MED_REFERENCE_SPORT_MR_SPORT_SECTIONTableAdapter MED_REFERENCE_SPORT_MR_SPORT_SECTIONTableAdapter = new dtsAutoCompleteTableAdapters.MED_REFERENCE_SPORT_MR_SPORT_SECTIONTableAdapter();

        MED_REFERENCE_SPORT_MR_SPORT_SECTIONTableAdapter.Fill(m_dtsAutoComplete.MED_REFERENCE_SPORT_MR_SPORT_SECTION);
      }
      catch (Exception ex)
      {
        m_LastException = ex;
        ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
        return false;
      }
      return true;
    }
    /// <summary>
    /// Same pattern as the sport method, for the MED_REFERENCE_SPA_MR_SPA_NAME table.
    /// </summary>
    public bool FillDocumentSpaAutoCompleteSources()
    {
      try
      {
        dtsAutoCompleteTableAdapters.MED_REFERENCE_SPA_MR_SPA_NAMETableAdapter MED_REFERENCE_SPA_MR_SPA_NAMETableAdapter = new dtsAutoCompleteTableAdapters.MED_REFERENCE_SPA_MR_SPA_NAMETableAdapter();

        MED_REFERENCE_SPA_MR_SPA_NAMETableAdapter.Fill(m_dtsAutoComplete.MED_REFERENCE_SPA_MR_SPA_NAME);
      }
      catch (Exception ex)
      {
        m_LastException = ex;
        ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
        return false;
      }
      return true;
    }
    /// <summary>
    /// Same pattern again, for the MED_REFERENCE_DRIVE_MR_DRIVE_ACCESS table.
    /// </summary>
    public bool FillDocumentDriveAutoCompleteSources()
    {
      try
      {
        dtsAutoCompleteTableAdapters.MED_REFERENCE_DRIVE_MR_DRIVE_ACCESSTableAdapter MED_REFERENCE_DRIVE_MR_DRIVE_ACCESSTableAdapter = new dtsAutoCompleteTableAdapters.MED_REFERENCE_DRIVE_MR_DRIVE_ACCESSTableAdapter();

        MED_REFERENCE_DRIVE_MR_DRIVE_ACCESSTableAdapter.Fill(m_dtsAutoComplete.MED_REFERENCE_DRIVE_MR_DRIVE_ACCESS);
      }
      catch (Exception ex)
      {
        m_LastException = ex;
        ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
        return false;
      }
      return true;
    }


    /// <summary>
    /// Fills the area, region, street and town tables in that order. As in the person method, a
    /// failure part way leaves the earlier tables filled.
    /// </summary>
    public bool FillAddressAutoCompleteSources()
    {
      try
      {
        dtsAutoCompleteTableAdapters.ADDRESS_ADDR_AREATableAdapter ADDRESS_ADDR_AREATableAdapter = new dtsAutoCompleteTableAdapters.ADDRESS_ADDR_AREATableAdapter();
        dtsAutoCompleteTableAdapters.ADDRESS_ADDR_REGIONTableAdapter ADDRESS_ADDR_REGIONTableAdapter = new dtsAutoCompleteTableAdapters.ADDRESS_ADDR_REGIONTableAdapter();
        dtsAutoCompleteTableAdapters.ADDRESS_ADDR_STREETTableAdapter ADDRESS_ADDR_STREETTableAdapter = new dtsAutoCompleteTableAdapters.ADDRESS_ADDR_STREETTableAdapter();
        dtsAutoCompleteTableAdapters.ADDRESS_ADDR_TOWNTableAdapter ADDRESS_ADDR_TOWNTableAdapter = new dtsAutoCompleteTableAdapters.ADDRESS_ADDR_TOWNTableAdapter();


        ADDRESS_ADDR_AREATableAdapter.Fill(m_dtsAutoComplete.ADDRESS_ADDR_AREA);
        ADDRESS_ADDR_REGIONTableAdapter.Fill(m_dtsAutoComplete.ADDRESS_ADDR_REGION);
        ADDRESS_ADDR_STREETTableAdapter.Fill(m_dtsAutoComplete.ADDRESS_ADDR_STREET);
        ADDRESS_ADDR_TOWNTableAdapter.Fill(m_dtsAutoComplete.ADDRESS_ADDR_TOWN);

      }
      catch (Exception ex)
      {
        m_LastException = ex;
        ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
        return false;
      }
      return true;
    }

    /// <summary>
    /// Looks the table up by name in the dataset and wraps it in a new view, so each caller gets
    /// its own sort and filter. The name must match a dataset table name, such as
    /// "ADDRESS_ADDR_STREET". Any exception is logged, stored in LastException and turned into a
    /// null return, so callers must check for null.
    /// </summary>
    public DataView CreateDataView(string _TableName)
    {
      DataView dvDataView = null;
      try
      {
        // A view over a table that has no rows yet is still usable, because a DataView follows its
        // table and shows rows as the matching Fill method adds them.
        dvDataView = new DataView(m_dtsAutoComplete.Tables[_TableName]);
      }
      catch (Exception ex)
      {
        m_LastException = ex;
        ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
        return null;
      }


      return dvDataView;
    }
  }
}
