using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using NorbeZa.Clinic.dtsDictionariesTableAdapters;

namespace NorbeZa.Clinic.DataModel
{
  /// <summary>
  /// Class for working with inspection prices
  /// </summary>
  /// <remarks>
  /// Class procides functions to load, modify and save inspection prices.
  /// Class contains m_ServicesManagementModule object. To work this class correctly must be already loaded!
  /// </remarks>
  /// <since>09-10-2007  3.0.4251.0</since>
  internal class Inspections
  {
    //-----------------------------------------------------------------------------------------------
		private ServicesManagementModule m_ServicesManagementModule;

    private dtsDictionaries.INSPECTIONDataTable m_dtInspections;						   // Dictionary of inspections
    private dtsDictionaries.INSPECTION_FOR_FILTERDataTable m_dtInspectionsForFilter; // Dictionary of inspections only for filter  
    //-----------------------------------------------------------------------------------------------

    System.Exception m_LastException = null;

    /// <summary>
    /// Exception, which was throwed in any class function
    /// </summary>
    public System.Exception LastException
    {
      get
      {
        return m_LastException;
      }
    }

    /// <summary>
    /// Default data view for inspections
    /// </summary>
    public DataView DefaultDataView
    {
      get
      {
        return m_dtInspections.DefaultView;
      }
    }

    //-----------------------------------------------------------------------------------------------
    //------------------------------- Constructor of class ------------------------------------------

    /// <summary>
    /// Constructor for Inspections class (non-default)
    /// </summary>
    /// <param name="_ServicesManagementModule">ServicesManagementModule object (must be loaded)</param>
    /// <param name="_dtInspections">DataTable, which will be filled with inspections</param>
    /// <since>09-10-2007  3.0.4251.0</since>
    public Inspections( ServicesManagementModule _ServicesManagementModule, 
                        dtsDictionaries.INSPECTIONDataTable _dtInspections,
                        dtsDictionaries.INSPECTION_FOR_FILTERDataTable _dtInspectionsForFilter )
    {
			// The tables are shared with the caller and filled in place, so views already bound to
			// them see every load and edit.
			m_ServicesManagementModule = _ServicesManagementModule;
      m_dtInspections             = _dtInspections;
      m_dtInspectionsForFilter    = _dtInspectionsForFilter;
    }

    //-----------------------------------------------------------------------------------------------
    //------------------------------- Methods of inspections ----------------------------------------   

    /// <summary> 
    /// Loads all inspections for creating filter
    /// </summary>
    /// <returns>True if operarion was success</returns>
    /// <remarks>
    /// Function fills DataTable by inspections from database for
    /// showing one grouped reference book (for setting filter).
    /// If some errors is ocured function saves exception and returns false.
    /// </remarks>
    /// <since>09-10-2007  3.0.4251.0</since>
    public bool LoadInspectionsForChoose()
    {
      try
      {
				INSPECTION_FOR_FILTERTableAdapter FTA = new INSPECTION_FOR_FILTERTableAdapter();
				FTA.Fill(m_dtInspectionsForFilter);
      }
      catch (System.Exception e)
      {
        // Every public operation reports failure by keeping the exception here and returning false
        // instead of throwing; callers must check the result and read LastException.
        m_LastException = e;
        ProgramStart.ClinicApp.SaveExceptionToLog(e, GetType().Name);
        return false;
      }
      return true;
    } // public bool LoadInspectionsForChoose()

    /// <summary> 
    /// Loads all inspections from database without grouping (by price type)
    /// </summary>
    /// <returns>True if operarion was success</returns>
    /// <remarks>
    /// Function loads inspections from database for
    /// managing inspections prices.
    /// If some errors is ocured function saves exception and returns false.
    /// </remarks>
    /// <since>09-10-2007  3.0.4251.0</since>
    public bool Load()
    {
      // Loading is delegated to the module that owns the inspections table. Its false result is
      // passed on without setting LastException, so LastException may still hold an older error.
      try
      {
				// Load inspections from DB
				if (!m_ServicesManagementModule.Load(false))
					return false;
      }
      catch (System.Exception e)
      {
        m_LastException = e;
        ProgramStart.ClinicApp.SaveExceptionToLog(e, GetType().Name);
        return false;
      }
      return true;
    } // public bool Load()

    //-----------------------------------------------------------------------------------------------
    /// <summary>
    /// Saves inspections prices to database (after count modification)
    /// </summary>
    /// <returns>True if operarion was success</returns>
    /// <remarks>
    /// If some errors is ocured function saves exception and returns false.
    /// </remarks>
    /// <since>09-10-2007  3.0.4251.0</since>
    public bool Save()
    {
      // As in Load, a false result from the module is returned without a new LastException.
      try
      {
				// Write inspections to DB
				if (!m_ServicesManagementModule.Save())
					return false;
      }
      catch (System.Exception e)
      {
        m_LastException = e;
        ProgramStart.ClinicApp.SaveExceptionToLog(e, GetType().Name);
        return false;
      }
      return true;
    } // public bool Save()

    //-----------------------------------------------------------------------------------------------
    /// <summary>
    /// Rolls back old inspections count version (after modifying prices)
    /// </summary>
    /// <returns>True if operarion was success</returns>
    /// <remarks>
    /// Function aborts count modifications (don't save changed count to database).
    /// If some errors is ocured function saves exception and returns false.
    /// </remarks>
    /// <since>09-10-2007  3.0.4251.0</since>
    public bool Rollback()
    {
      try
      {
				// Rollback changes in DB
				if (!m_ServicesManagementModule.Rollback())
					return false;
      }
      catch (System.Exception e)
      {
        m_LastException = e;
        ProgramStart.ClinicApp.SaveExceptionToLog(e, GetType().Name);
        return false;
      }
      return true;
    } // public bool Rollback()

    //-----------------------------------------------------------------------------------------------
    /// <summary>
    /// Checks - whether data table was modified (after last save changes)
    /// </summary>
    /// <returns>True if inspections are modified</returns>
    public bool IsModified()
    {
      // Any added, modified or deleted row counts as unsaved, since deleted rows stay in Rows
      // until changes are accepted.
      foreach (DataRow Row in m_dtInspections.Rows)
        if (Row.RowState != DataRowState.Unchanged)
          return true;
      return false;
    } // public bool IsModified()

    /// <summary>
    /// Creates new data view from inspections for choose
    /// </summary>
    /// <returns>DataView</returns>
    public DataView CreateDataView(bool _bShowAllInspections = false)
    {
      DataView dv = new DataView(m_dtInspectionsForFilter);

      // Rows with INSP_ID of zero or less are hidden unless all are asked for; they are entries of
      // the filter dictionary that do not stand for a single inspection.
      if (!_bShowAllInspections)
        dv.RowFilter = "INSP_ID > 0";

      return dv;
    }

    /// <summary>
    /// Creates new data view from inspections for price
    /// </summary>
    /// <returns>DataView</returns>
    public DataView CreateDataViewForPrice()
    {
      DataView dv = new DataView(m_dtInspections);
      return dv;
    }

    /// <summary>
    /// Get inspection from data table by its name
    /// </summary>
    public dtsDictionaries.INSPECTIONRow GetInspectionByName(string _Insp_Name, InspectionType _InspType)
    {
      // Single quotes are doubled so a name containing an apostrophe keeps the filter valid.
      // Because LIKE is used, * or % in the name acts as a wildcard, and a null name matches only
      // an empty name. Only the first match is returned.
      DataRow[] Rows = m_dtInspections.Select("INSP_NAME like '" + (_Insp_Name ?? "").Replace("'", "''") + "' AND INSPTYPE_ID = " + ((int)_InspType).ToString());
      if ((Rows == null) || (Rows.Length == 0))
        return null;
      return (dtsDictionaries.INSPECTIONRow)Rows[0];
    } // public dtsDictionaries.INSPECTIONRow GetInspectionByName(string _Insp_Name, InspectionType _InspType)

    /// <summary>
    /// Get inspection from data table by its ID
    /// </summary>
    public dtsDictionaries.INSPECTIONRow GetInspectionByID(int _Serv_ID)
    {
      DataRow[] Rows = m_dtInspections.Select("SERV_ID = " + _Serv_ID.ToString());
      if (Rows.Length == 0)
        return null;
      return (dtsDictionaries.INSPECTIONRow)Rows[0];
    } // public dtsDictionaries.INSPECTIONRow GetInspectionByID(int _Serv_ID)

    /// <summary>
    /// Обновляет значение у услуг без прайса по значениям из прайса
    /// </summary>
    public bool UpdateInspection(int _Insp_ID, int _PriceType_ID)
    {
      try
      {
        // The row in price list _PriceType_ID is the source; the doctor and office of the same
        // inspection in every other price list are made equal to it. If the source list has no row
        // for the inspection, nothing changes and the result is still success.
        DataRow[] SRows = m_dtInspections.Select("INSP_ID = " + _Insp_ID.ToString() + " AND PRICE_TYPE_ID = " + _PriceType_ID.ToString());
        if (SRows.Length == 0)
          return true;

        dtsDictionaries.INSPECTIONRow SourceRow = (dtsDictionaries.INSPECTIONRow)SRows[0];

        DataRow[] DRows = m_dtInspections.Select("INSP_ID = " + _Insp_ID.ToString() + " AND PRICE_TYPE_ID <> " + _PriceType_ID.ToString());

        foreach (DataRow DestRow_ in DRows)
        {
          dtsDictionaries.INSPECTIONRow DestRow = (dtsDictionaries.INSPECTIONRow)DestRow_;

          bool bModified = false;

          // Fields are assigned only when they differ, so identical rows keep their state and do
          // not show up as modified.
          if (DestRow.DOCT_ID != SourceRow.DOCT_ID)
          {
            DestRow.DOCT_ID = SourceRow.DOCT_ID;
            bModified = true;
          }

          if (!object.Equals(DestRow["INSP_OFFICE"], SourceRow["INSP_OFFICE"]))
          {
            DestRow["INSP_OFFICE"] = SourceRow["INSP_OFFICE"];
            bModified = true;
          }

          if (bModified)
            DestRow.EndEdit();
        }
      } // try
      catch (System.Exception e)
      {
        m_LastException = e;
        ProgramStart.ClinicApp.SaveExceptionToLog(e, GetType().Name);
        return false;
      }
      return true;
    } // public bool UpdateInspection(int _Insp_ID, int _PriceType_ID)

    /// <summary>
    /// Заполняет прайс
    /// </summary>
    public bool FillPrice(int _DestPriceType_ID, int _SourcePriceType_ID, double _MarginPercent, Options.DiscountRoundType _RoundType)
    {
      try
      {
        dtsDictionaries.PRICE_TYPERow dstPT = ProgramStart.ClinicApp.CurrentDB.PriceTypes.GetPriceTypeByID(_DestPriceType_ID);

        if (_SourcePriceType_ID != 0)
        {

          // Copies every row of the source price list into the destination list. Rows are taken in
          // type and name order, and a row that already exists in the destination is overwritten
          // rather than duplicated, so repeating the copy with the same margin gives the same
          // prices.
          dtsDictionaries.INSPECTIONRow[] SourceRows = (dtsDictionaries.INSPECTIONRow[])m_dtInspections.Select("PRICE_TYPE_ID = " + _SourcePriceType_ID.ToString(), "INSPTYPE_ID, INSP_NAME");

          foreach (dtsDictionaries.INSPECTIONRow SRow in SourceRows)
          {
            string Filter = "INSP_ID = " + SRow.INSP_ID.ToString() + " AND PRICE_TYPE_ID = " + _DestPriceType_ID.ToString();

            dtsDictionaries.INSPECTIONRow[] DestRows = (dtsDictionaries.INSPECTIONRow[])m_dtInspections.Select(Filter);
            double Cost_Man = 0;
            double Cost_Woman = 0;

            // A null source cost is treated as zero, so the destination gets a zero price instead
            // of a null one.
            if (!SRow.IsNull("INSP_COST_MAN"))
              Cost_Man = SRow.INSP_COST_MAN;

            if (!SRow.IsNull("INSP_COST_WOMAN"))
              Cost_Woman = SRow.INSP_COST_WOMAN;

            if ((DestRows != null) && (DestRows.Length > 0))
            {
              // _MarginPercent is a fraction, not a percent: 0.1 adds ten percent, so a source
              // cost of 1000 becomes 1100 before rounding by _RoundType. A negative value lowers
              // prices; -1 gives zero.
              DestRows[0].INSP_COST_MAN = CClinicApp.Round(Cost_Man * (1 + _MarginPercent), _RoundType);
              DestRows[0].INSP_COST_WOMAN = CClinicApp.Round(Cost_Woman * (1 + _MarginPercent), _RoundType);
              DestRows[0].EndEdit();
            }
            else
            {
              // The new row carries the source's SERV_ID, so one service ends up with a row in
              // each price list, all sharing that SERV_ID. GetInspectionByID therefore returns
              // whichever row Select finds first.
              dtsDictionaries.INSPECTIONRow DestRow = m_dtInspections.NewINSPECTIONRow();
              DestRow.SERV_ID = SRow.SERV_ID;
              DestRow.INSP_ID = SRow.INSP_ID;
              DestRow.INSP_NAME = SRow.INSP_NAME;
              if (!SRow.IsNull("INSP_OFFICE"))
                DestRow.INSP_OFFICE = SRow.INSP_OFFICE;
              DestRow.INSPTYPE_ID = SRow.INSPTYPE_ID;
              DestRow.DOCT_ID = SRow.DOCT_ID;
              DestRow.PRICE_TYPE_ID = _DestPriceType_ID;
              DestRow.INSP_COST_MAN = CClinicApp.Round(Cost_Man * (1 + _MarginPercent), _RoundType);
              DestRow.INSP_COST_WOMAN = CClinicApp.Round(Cost_Woman * (1 + _MarginPercent), _RoundType);

              m_dtInspections.AddINSPECTIONRow(DestRow);
            }
          }
        }
        else
        {
          // With no source list given, the organisation's default price list is used only as a
          // template of services: missing rows are created with zero prices and existing
          // destination rows are left untouched.
          int nDefaultDestPriceTypeID = ProgramStart.ClinicApp.CurrentDB.Organizations.GetDefaultPriceTypeIDForMedOrganization(ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID);

          dtsDictionaries.INSPECTIONRow[] SourceRows = (dtsDictionaries.INSPECTIONRow[])m_dtInspections.Select("PRICE_TYPE_ID = " + nDefaultDestPriceTypeID.ToString(), "INSPTYPE_ID, INSP_NAME");

          foreach (dtsDictionaries.INSPECTIONRow SRow in SourceRows)
          {
            string Filter = "INSP_ID = " + SRow.INSP_ID.ToString() + " AND PRICE_TYPE_ID = " + _DestPriceType_ID.ToString();

            dtsDictionaries.INSPECTIONRow[] DestRows = (dtsDictionaries.INSPECTIONRow[])m_dtInspections.Select(Filter);

            
            if ((DestRows == null) || (DestRows.Length <= 0))
            {
                dtsDictionaries.INSPECTIONRow DestRow = m_dtInspections.NewINSPECTIONRow();
                DestRow.SERV_ID = SRow.SERV_ID;
                DestRow.INSP_ID = SRow.INSP_ID;
                DestRow.INSP_NAME = SRow.INSP_NAME;
                if (!SRow.IsNull("INSP_OFFICE"))
                    DestRow.INSP_OFFICE = SRow.INSP_OFFICE;
                DestRow.INSPTYPE_ID = SRow.INSPTYPE_ID;
                DestRow.DOCT_ID = SRow.DOCT_ID;
                DestRow.PRICE_TYPE_ID = _DestPriceType_ID;
                DestRow.INSP_COST_MAN = 0;
                DestRow.INSP_COST_WOMAN = 0;

                m_dtInspections.AddINSPECTIONRow(DestRow);
            }
          }
        }
      } // try
      catch (System.Exception e)
      {
        m_LastException = e;
        ProgramStart.ClinicApp.SaveExceptionToLog(e, GetType().Name);
        return false;
      }
      return true;
    } // public bool FillPrice(int _DestPriceType_ID, int _SourcePriceType_ID, double _MarginPercent, Options.DiscountRoundType _RoundType)

    /// <summary>
    /// Заполняет прайс по умной оптимизации
    /// </summary>
    public bool FillPrice(int _DestPriceType_ID, CalculationPriceOptimization _PriceOptimization)
    {
      try
      {
        // The result is discarded; the call only makes an unknown price list id fail through the
        // catch block before any row is changed, assuming the lookup throws for it.
        ProgramStart.ClinicApp.CurrentDB.PriceTypes.GetPriceTypeByID(_DestPriceType_ID);

        foreach (DataRowView r in _PriceOptimization.CreateDataView())
        {
          dtsCalculation.CalculationInspectionsRow SRow = (dtsCalculation.CalculationInspectionsRow)r.Row;

          // Only calculation rows with ORDER_TYPE 2 are written; all others are skipped. Prices
          // are taken as calculated, with no margin or rounding.
          if (SRow.ORDER_TYPE == 2)
          {
            // Here the destination row is matched by SERV_ID, not by INSP_ID as in the copy
            // between price lists.
            string Filter = "SERV_ID = " + SRow.SERV_ID.ToString() + " AND PRICE_TYPE_ID = " + _DestPriceType_ID.ToString();

            dtsDictionaries.INSPECTIONRow[] DestRows = (dtsDictionaries.INSPECTIONRow[])m_dtInspections.Select(Filter);
            double Cost_Man = 0;
            double Cost_Woman = 0;

            if (!SRow.IsNull("PRICE_VALUE_MAN"))
              Cost_Man = SRow.PRICE_VALUE_MAN;

            if (!SRow.IsNull("PRICE_VALUE_WOMAN"))
              Cost_Woman = SRow.PRICE_VALUE_WOMAN;

            if ((DestRows != null) && (DestRows.Length > 0))
            {
              DestRows[0].INSP_COST_MAN = Cost_Man;
              DestRows[0].INSP_COST_WOMAN = Cost_Woman;
              DestRows[0].EndEdit();
            }
            else
            {
              dtsDictionaries.INSPECTIONRow DestRow = m_dtInspections.NewINSPECTIONRow();
              DestRow.SERV_ID = SRow.SERV_ID;
              DestRow.INSP_ID = SRow.INSP_ID;
              DestRow.INSP_NAME = SRow.INSP_NAME;
              if (!SRow.IsNull("INSP_OFFICE"))
                DestRow.INSP_OFFICE = SRow.INSP_OFFICE;
              DestRow.INSPTYPE_ID = SRow.INSPTYPE_ID;
              DestRow.DOCT_ID = SRow.DOCT_ID;
              DestRow.PRICE_TYPE_ID = _DestPriceType_ID;
              DestRow.INSP_COST_MAN = Cost_Man;
              DestRow.INSP_COST_WOMAN = Cost_Woman;

              m_dtInspections.AddINSPECTIONRow(DestRow);
            }
          }
        }
      } // try
      catch (System.Exception e)
      {
        m_LastException = e;
        ProgramStart.ClinicApp.SaveExceptionToLog(e, GetType().Name);
        return false;
      }
      return true;
    } // public bool FillPrice(int _DestPriceType_ID, CalculationPriceOptimization _PriceOptimization)

    /// <summary>
    /// Закрывает / открывает прайс
    /// </summary>
    public bool SetPriceTypeObsolete(int _PriceType_ID, bool _bObsolete)
    {
      try
      {
        dtsDictionaries.INSPECTIONRow[] Rows = (dtsDictionaries.INSPECTIONRow[])m_dtInspections.Select("PRICE_TYPE_ID = " + _PriceType_ID.ToString(), "INSP_ID");
        
        foreach (dtsDictionaries.INSPECTIONRow Row in Rows)
        {
          if (Row.PRICE_TYPE_OBSOLETE != _bObsolete)
          {
            DataRowState OldRowState = Row.RowState;
            Row.PRICE_TYPE_OBSOLETE = _bObsolete;
            if (OldRowState == DataRowState.Unchanged)
              Row.AcceptChanges();
          }
        }
      } // try
      catch (System.Exception e)
      {
        m_LastException = e;
        ProgramStart.ClinicApp.SaveExceptionToLog(e, GetType().Name);
        return false;
      }
      return true;
    } // public bool SetPriceTypeObsolete(int _PriceType_ID, bool _bObsolete)
  } // internal class Inspections
} // namespace NorbeZa.Clinic.DataModel
