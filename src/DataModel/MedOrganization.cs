using System;

namespace NorbeZa.Clinic.DataModel
{
    // Факт того, что у нас есть класс MedOrganization не является аргументом для сокращения класса Organization => все необходимое должно оставаться в классе Organization
    // все дополнительные поля м/о, необходимо помещать в класс MedOrganization (см. настоящий класс)
    // иначе будем иметь кучу проблем в дальнейшем в виде дублирования полей

    internal class MedOrganization:Organization
    {
        private dtsOrganization.MEDICALORGANIZATIONRow m_MedOrganizationRow;
        
        public Exception LastException
        {
            get { return m_LastException; }
        }
        public dtsOrganization.MEDICALORGANIZATIONRow MedOrganizationInfo
        {
            get { return m_MedOrganizationRow; }
        }

        /// <summary>
        /// The base constructor must run first because it sets m_OrganizationRow, whose ORG_ID
        /// links the medical record to the organization.
        /// </summary>
        public MedOrganization(dtsOrganization _dtsOrganization):base(_dtsOrganization)
        {
            m_OrgType = OrgType.Medical;
            // Only one medical record is kept per dataset: an empty table gets a new default row,
            // otherwise the first row is used.
            if (m_dtsOrganization.MEDICALORGANIZATION.Rows.Count == 0)
            {
                m_MedOrganizationRow = m_dtsOrganization.MEDICALORGANIZATION.NewMEDICALORGANIZATIONRow();
                m_MedOrganizationRow["ORG_ID"] = m_OrganizationRow.ORG_ID;
                // A non-positive ID means no price type is available, and then PRICE_TYPE_ID is
                // left unset.
                int priceTypeID = ProgramStart.ClinicApp.CurrentDB.PriceTypes.GetAvailablePriceTypeID();
                if (priceTypeID > 0)
                    m_MedOrganizationRow.PRICE_TYPE_ID = priceTypeID;
                m_MedOrganizationRow.PRICE_CALC_TYPE_ID = 1;
                m_dtsOrganization.MEDICALORGANIZATION.AddMEDICALORGANIZATIONRow(m_MedOrganizationRow);
            }
            else
            {
                m_MedOrganizationRow = (dtsOrganization.MEDICALORGANIZATIONRow)m_dtsOrganization.MEDICALORGANIZATION.Rows[0];
            }   
        }

        public System.Data.DataView CreateMedOrganizationDataView()
        {
            System.Data.DataView dataView = new System.Data.DataView(m_dtsOrganization.MEDICALORGANIZATION);

            return dataView;
        }

        /// <summary>
        /// The medical name is copied from the organization name on each commit, so it always
        /// matches the name being saved; EndEdit must precede base.Commit so the pending edit is
        /// included.
        /// </summary>
        public override bool Commit()
        {            
            m_MedOrganizationRow.MEDORG_NAME = m_OrganizationRow.ORG_NAME;            
            m_MedOrganizationRow.EndEdit();

            return base.Commit();
        }

        public override bool Rollback()
        {
            return base.Rollback();
        }
    }
}
