/*
 * Finds the act's organization from the header row's Org_ID and caches it in m_Organization. The
 * getter throws the cache away whenever the row's Org_ID no longer matches the cached ORG_ID, so
 * it stays correct after the row changes. ChangeOrganization updates the row and the cache
 * together, and clears Cont_ID on every successful change. FillHazardNames supplies the body of
 * the partial method declared in the main FinalAct file: it writes the person's hazard names for a
 * post into HAZ_NAMES.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Заключительный акт: организация акта и вредные факторы должностей ее работников
    /// </summary>
    partial class FinalAct
    {
        private Organization m_Organization;

        /// <summary>
        /// Организация акта или null
        /// </summary>
        public Organization Organization
        {
            get
            {
                // Returns null, without any lookup, when no act has been created or loaded yet, or
                // when the act has no organization.
                if (m_FinalActRow == null || m_FinalActRow.IsNull("Org_ID"))
                    return null;
                // Org_ID can change after the cache was filled, for example through a Rollback. A
                // mismatch forces a fresh lookup below.
                if (m_Organization != null && m_Organization.OrganizationInfo.ORG_ID != m_FinalActRow.Org_ID)
                    m_Organization = null;
                if (m_Organization == null)
                    m_Organization = ProgramStart.ClinicApp.CurrentDB.Organizations.GetOrganization(OrgType.Other, m_FinalActRow.Org_ID);
                return m_Organization;
            }
        }

        public bool ChangeOrganization(int _Org_ID)
        {
            try
            {
                // 0 means "no organization". The row stores DBNull, so the getter then returns
                // null.
                if (_Org_ID == 0)
                {
                    m_FinalActRow["Org_ID"] = DBNull.Value;
                    m_Organization = null;
                }
                else
                {
                    Organization org = ProgramStart.ClinicApp.CurrentDB.Organizations.GetOrganization(OrgType.Other, _Org_ID);
                    // On a failed lookup the repository's LastException is copied so the caller
                    // can read the reason. The row keeps its old Org_ID and Cont_ID.
                    if (org == null)
                    {
                        m_LastException = ProgramStart.ClinicApp.CurrentDB.Organizations.LastException;
                        return false;
                    }
                    m_Organization = org;
                    m_FinalActRow.Org_ID = _Org_ID;
                }
                // Runs on both branches, so after any change of organization the contract has to
                // be chosen again.
                m_FinalActRow["Cont_ID"] = DBNull.Value;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }
            return true;
        }

        partial void FillHazardNames(DataRow _Row, int _Per_ID, int _Post_ID, int _HazardNamesMode)
        {
            _Row["HAZ_NAMES"] = ProgramStart.ClinicApp.CurrentDB.Persons.GetPersonsHazNames(_Per_ID, _Post_ID, _HazardNamesMode);
        }
    }
}
