/*
 * Keeps an in-memory PROJECT dictionary table in step with the database through a table adapter.
 * Load fills the table, Save writes pending changes back, and Rollback discards them. Reload
 * chains Rollback and then Load. GetByID looks up rows by key, and GetBSOSerial reads the serial
 * from that row. Failures are logged and stored in LastException, and the method returns false or
 * null instead of throwing.
 */
using System;

namespace NorbeZa.Clinic.DataModel
{
    internal class Projects
    {
        private dtsDictionaries.PROJECTDataTable m_dtProjects;
        private Exception m_LastException;

        public Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// This is the table's single shared view, so a sort or filter set here is seen by every
        /// user of it. CreateDataView gives a separate view instead.
        /// </summary>
        public System.Data.DataView DefaultDataView
        {
            get { return m_dtProjects.DefaultView; }
        }

        public Projects(dtsDictionaries.PROJECTDataTable _dtProjects)
        {
            m_dtProjects = _dtProjects;
        }

        /// <summary>
        /// Pending edits are discarded first so the refill is not mixed with unsaved changes. If
        /// the rollback fails, nothing is loaded.
        /// </summary>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            if (!Rollback())
                return false;

            return Load(_ClearBeforeFill);
        }

        /// <summary>
        /// With the default of true the table is emptied before filling. Reload passes false, so
        /// fetched rows are merged into the existing ones by primary key.
        /// </summary>
        public bool Load(bool _ClearBeforeFill = true)
        {
            NorbeZa.Clinic.dtsDictionariesTableAdapters.PROJECTTableAdapter taProject = new NorbeZa.Clinic.dtsDictionariesTableAdapters.PROJECTTableAdapter();

            try
            {
                taProject.ClearBeforeFill = _ClearBeforeFill;
                taProject.Fill(m_dtProjects);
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
            NorbeZa.Clinic.dtsDictionariesTableAdapters.PROJECTTableAdapter taProject = new NorbeZa.Clinic.dtsDictionariesTableAdapters.PROJECTTableAdapter();

            try
            {
                // Sends every added, changed and deleted row to the database in one call.
                taProject.Update(m_dtProjects);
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
                m_dtProjects.RejectChanges();
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }

            return true;
        }

        public System.Data.DataView CreateDataView()
        {
            System.Data.DataView dataView = new System.Data.DataView(m_dtProjects);

            return dataView;
        }

        /// <summary>
        /// Returns an empty string both when the project does not exist and when its serial is
        /// null, so callers always get a string.
        /// </summary>
        public string GetBSOSerial(int _ID)
        {
            dtsDictionaries.PROJECTRow projectRow = GetByID(_ID);
            if (projectRow == null || projectRow.IsNull("PRJ_BSO_SERIAL"))
                return "";

            return projectRow.PRJ_BSO_SERIAL;  
        }

        public dtsDictionaries.PROJECTRow GetByID(int _ID)
        {
            try
            {
                // Gives null when no row has this key, which is the same result as when the lookup
                // throws.
                return m_dtProjects.FindByPRJ_ID(_ID);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return null;
            }
        }
    }
}
