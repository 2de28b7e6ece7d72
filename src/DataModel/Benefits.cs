/*
 * Keeps a caller-supplied typed BENEFIT table in step with the database through a
 * BENEFITTableAdapter. Load fills it, Save writes pending changes back, and Rollback discards
 * them. Reload runs Rollback and then Load. Every failure is stored in LastException, logged, and
 * reported as false instead of being thrown.
 */
using System;

namespace NorbeZa.Clinic.DataModel
{
    class Benefits
    {
        #region Fields
        /// <summary>
        /// Supplied by the caller and never replaced, so views made earlier stay bound to the same
        /// table across reloads.
        /// </summary>
        dtsDictionaries.BENEFITDataTable m_dtBenefits;
        /// <summary>
        /// Holds only the latest failure; a later success does not clear it.
        /// </summary>
        Exception m_LastException;
        #endregion

        #region Properties
        public Exception LastException
        {
            get
            {
                return m_LastException;
            }
        }

        public System.Data.DataView DefaultDataView
        {
            get
            {
                // The table's shared DefaultView: a sort or filter set here affects every user of
                // it, whereas CreateDataView returns a separate view.
                return m_dtBenefits.DefaultView;
            }
        }
        #endregion

        #region Constructor
        public Benefits(dtsDictionaries.BENEFITDataTable _dtBenefits)
        {
            m_dtBenefits = _dtBenefits;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Pending edits are rejected first, so a fill without clearing refreshes the rows in place
        /// on a table with no local changes. If the rollback fails, nothing is loaded. Note that
        /// the default here is false, while Load defaults to true.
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
            NorbeZa.Clinic.dtsDictionariesTableAdapters.BENEFITTableAdapter taBenefit = new NorbeZa.Clinic.dtsDictionariesTableAdapters.BENEFITTableAdapter();
            try
            {
                // True empties the table before filling; false merges the loaded rows into those
                // already present.
                taBenefit.ClearBeforeFill = _ClearBeforeFill;
                taBenefit.Fill(m_dtBenefits);
            }
            catch (Exception Ex)
            {
                m_LastException = Ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(Ex, this.GetType().Name, "");
                return false;
            }

            return true;
        }

        public bool Save()
        {
            NorbeZa.Clinic.dtsDictionariesTableAdapters.BENEFITTableAdapter taBenefit = new NorbeZa.Clinic.dtsDictionariesTableAdapters.BENEFITTableAdapter();
            try
            {
                // Writes added, modified and deleted rows; on failure the exception is kept and
                // the rows keep their pending state.
                taBenefit.Update(m_dtBenefits);
            }
            catch (Exception Ex)
            {
                m_LastException = Ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(Ex, this.GetType().Name, "");
                return false;
            }
            return true;
        }

        public bool Rollback()
        {
            try
            {
                // Removes added rows and restores modified and deleted rows to their last accepted
                // values.
                m_dtBenefits.RejectChanges();
            }
            catch (Exception Ex)
            {
                m_LastException = Ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(Ex, this.GetType().Name, "");
                return false;
            }
            return true;
        }

        public System.Data.DataView CreateDataView()
        {
            System.Data.DataView dvr = new System.Data.DataView(m_dtBenefits);
            return dvr;
        }

        #endregion

    }
}
