using System;
using System.Data;
using NorbeZa.Clinic.dtsDictionariesTableAdapters;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Shared data source for Pay Terminals
    /// </summary>
    internal class PayTerminals
    {
        private dtsDictionaries.PAY_TERMINALDataTable m_dtPayTerminals;

        #region Exceptions

        /// <summary>
        /// Keeps only the last failure and is not reset on success, so it is meaningful only after
        /// a call has returned false.
        /// </summary>
        private Exception m_LastException;
        /// <summary>
        /// Last occured exception
        /// </summary>
        public Exception LastException
        {
            get { return m_LastException; }
        }

        #endregion

        /// <summary>
        /// Default data view
        /// </summary>
        public DataView DefaultDataView
        {
            // Shared view: a sort or filter set here is seen by every control bound to it.
            get { return m_dtPayTerminals.DefaultView; }
        }

        /// <summary>
        /// Constructor - create container for sharing data
        /// </summary>
        /// <param name="_dtPayTerminals">Reference to Pay Terminals table in dtsDictionaries</param>
        public PayTerminals(dtsDictionaries.PAY_TERMINALDataTable _dtPayTerminals)
        {
            // Held by reference; the table belongs to the dictionaries dataset.
            m_dtPayTerminals = _dtPayTerminals;
        }

        /// <summary>
        /// Reload data from DB
        /// </summary>
        /// <param name="_ClearBeforeFill">Clear table before fill</param>
        /// <returns>true if success</returns>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // Local edits are discarded before loading. If rejecting fails, the reload is skipped
            // and false is returned.
            if (!Rollback())
            {
                return false;
            }
            // Reload keeps rows by default, unlike Load, which clears by default.
            return Load(_ClearBeforeFill);
        }

        /// <summary>
        /// Load data
        /// </summary>
        /// <param name="_ClearBeforeFill">Clear table before fill</param>
        /// <returns>true if success</returns>
        public bool Load(bool _ClearBeforeFill = true)
        {
            PAY_TERMINALTableAdapter DbDAdapter = new PAY_TERMINALTableAdapter();
            try
            {
                DbDAdapter.ClearBeforeFill = _ClearBeforeFill;
                // Failures are logged and reported as false instead of being thrown; callers check
                // the result and LastException.
                DbDAdapter.Fill(m_dtPayTerminals);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Commit data. Write to Database.
        /// </summary>
        /// <returns>true if success</returns>
        public bool Save()
        {
            PAY_TERMINALTableAdapter DbDAdapter = new PAY_TERMINALTableAdapter();
            try
            {
                // Writes only added, changed or deleted rows. A failure part way leaves earlier
                // rows already stored.
                DbDAdapter.Update(m_dtPayTerminals);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rollback all changes
        /// </summary>
        /// <returns>true if success</returns>
        public bool Rollback()
        {
            try
            {
                // Restores the last accepted state; newly added rows disappear.
                m_dtPayTerminals.RejectChanges();
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Create new data view
        /// </summary>
        /// <returns>Reference to new data view</returns>
        public DataView CreateDataView()
        {
            // A separate view, so its sort and filter do not affect DefaultDataView.
            DataView newView = new DataView(m_dtPayTerminals);
            return newView;
        }

        /// <summary>
        /// Find row by ID
        /// </summary>
        /// <param name="_ID">ID value</param>
        /// <returns>Reference to row if found or null</returns>
        public dtsDictionaries.PAY_TERMINALRow FindByID(int _ID)
        {
            try
            {
                // Returns null when no row has this ID. The catch also turns any exception into
                // null without setting LastException, so null means either case.
                dtsDictionaries.PAY_TERMINALRow row = m_dtPayTerminals.FindByPAY_TERM_ID(_ID);
                return row;
            }
            catch (Exception)
            {// пустой результат выборки
                return null;
            }
        }
    }
}
