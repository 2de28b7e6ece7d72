using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Класс работы со страховыми организациями
    /// </summary>
    class InsOrganization: Organization
    {       
        // Раздел организации из таблицы страховых ораганизаций
        private dtsOrganization.INSURANCEORGANIZATIONRow m_InsOrganizationRow;

        /// <summary>
        /// Возвращает последнюю ошибку при выполнении операций в этом классе
        /// </summary>
        public new System.Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// Возвращает раздел организации из таблицы страховых ораганизаций
        /// </summary>
        public dtsOrganization.INSURANCEORGANIZATIONRow InsOrganizationInfo
        {
            get { return m_InsOrganizationRow; }
        }
        
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="_dtsOrganization">Таблица разделов</param>
         public InsOrganization(dtsOrganization _dtsOrganization)
            : base (_dtsOrganization)
        {
            // Runs after the base constructor, so it overrides the Other type set there.
            m_OrgType = OrgType.Insurance;

            // Загрузить часть страховой информации 
            if (m_dtsOrganization.INSURANCEORGANIZATION.Rows.Count == 0)
            {
                //Если раздела организации нет - создать его
                m_InsOrganizationRow = m_dtsOrganization.INSURANCEORGANIZATION.NewINSURANCEORGANIZATIONRow();
                m_InsOrganizationRow["ORG_ID"] = m_OrganizationRow.ORG_ID;
                m_dtsOrganization.INSURANCEORGANIZATION.AddINSURANCEORGANIZATIONRow(m_InsOrganizationRow);
            }
            else
            {
                // Only the first insurance row is used, in step with the single organization row.
                m_InsOrganizationRow = (dtsOrganization.INSURANCEORGANIZATIONRow)
                    m_dtsOrganization.INSURANCEORGANIZATION.Rows[0];
            }
        }

        /// <summary>
        /// Создает DataView на основе таблицы страховых
        /// </summary>
        /// <returns>null - если что-то не так. Иначе, DataView</returns>
        public DataView CreateInsOrganizationDataView()
        {
            DataView dataView = new DataView(m_dtsOrganization.INSURANCEORGANIZATION);
            return dataView;
        }

        /// <summary>
        /// Сохраняет результаты операций 
        /// </summary>
        /// <returns></returns>
        public override bool Commit()
        {
            // The insurance name copies the organization name so the two stay the same. A null
            // ORG_NAME makes the typed getter throw before the base commit runs.
            m_InsOrganizationRow.INSORG_NAME = m_OrganizationRow.ORG_NAME;
            // Ends any pending edit on the insurance row so bound edits reach the row before the
            // commit handler saves it.
            m_InsOrganizationRow.EndEdit();

            return base.Commit();
        }

        /// <summary>
        /// Отменяет результаты операций 
        /// </summary>
        /// <returns></returns>
        public override bool Rollback()
        {
            return base.Rollback();
        }

    }
}
