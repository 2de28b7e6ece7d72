/*
 * Fills a caller-supplied MATERIAL data table through its table adapter and looks materials up by
 * key in it. Load reports failure as false, logging the exception and keeping it instead of
 * throwing.
 */
using System;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Материалы (CurrentDB.Materials)
    /// </summary>
    internal class Materials
    {
        private dtsDictionaries.MATERIALDataTable m_dtMaterials;
        private Exception m_LastException;

        public Exception LastException
        {
            get { return m_LastException; }
        }

        public Materials(dtsDictionaries.MATERIALDataTable _dtMaterials)
        {
            m_dtMaterials = _dtMaterials;
        }

        public bool Load()
        {
            try
            {
                new dtsDictionariesTableAdapters.MATERIALTableAdapter().Fill(m_dtMaterials);
            }
            catch (Exception _exc)
            {
                // Kept so a caller that got false can read the cause from LastException; a later
                // successful Load does not clear it.
                m_LastException = _exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(_exc, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Материал по идентификатору; null, если его нет
        /// </summary>
        public dtsDictionaries.MATERIALRow GetMaterialByID(int _Mat_ID)
        {
            return m_dtMaterials.FindByMAT_ID(_Mat_ID);
        }
    }
}
