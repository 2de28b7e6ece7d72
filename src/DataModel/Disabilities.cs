using System;
using System.Data;
using NorbeZa.Clinic.dtsDictionariesTableAdapters;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Разделяемые данные - классификатор отводов от предварительных осмотров
    /// </summary>
    internal class Disabilities
    {
        private dtsDictionaries.DISABILITYDataTable m_dtDisabilities;

        #region Exceptions

        /// <summary>
        /// Holds only the most recent failure and is never cleared by a later success, so read it
        /// only right after a call returns false.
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
            // The default view is shared by everyone bound to it, so a sort or filter set here
            // affects all of them. Use CreateDataView for a private view.
            get { return m_dtDisabilities.DefaultView; }
        }

        /// <summary>
        /// Constructor - create container for sharing data
        /// </summary>
        /// <param name="_dtDisabilies">Reference to disabilities table in dtsDictionaries</param>
        public Disabilities(dtsDictionaries.DISABILITYDataTable _dtDisabilies)
        {
            // The table is kept by reference, so edits made through this class show in the owning
            // dataset and the reverse.
            m_dtDisabilities    = _dtDisabilies;
        }

        /// <summary>
        /// Reload data from DB
        /// </summary>
        /// <param name="_ClearBeforeFill">Clear table before fill</param>
        /// <returns>true if success</returns>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // Pending edits are rejected first, so the reload starts from the last accepted state.
            // If that fails, nothing is loaded.
            if (!Rollback())
            {
                return false;
            }
            // Reload keeps existing rows by default, while Load clears them by default.
            return Load(_ClearBeforeFill);
        }

        /// <summary>
        /// Load data
        /// </summary>
        /// <param name="_ClearBeforeFill">Clear table before fill</param>
        /// <returns>true if success</returns>
        public bool Load(bool _ClearBeforeFill = true)
        {
            DISABILITYTableAdapter DbDAdapter = new DISABILITYTableAdapter();
            try
            {
                DbDAdapter.ClearBeforeFill = _ClearBeforeFill;
                DbDAdapter.Fill(m_dtDisabilities);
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
            DISABILITYTableAdapter DbDAdapter = new DISABILITYTableAdapter();
            try
            {
                // Update sends only rows with pending changes. If a row fails, rows already
                // written are not undone here.
                DbDAdapter.Update(m_dtDisabilities);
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
                // Reverts every row to its last accepted values; rows added since then are
                // removed.
                m_dtDisabilities.RejectChanges();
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
            // Each call returns a new, independent view over the same shared rows.
            DataView newView = new DataView(m_dtDisabilities);
            return newView;
        }
    }
}
