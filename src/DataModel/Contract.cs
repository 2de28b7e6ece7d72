using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Класс с информацией об Договоре с мед.организацией
    /// </summary>
    class Contract
    {
        /// <summary>
        /// Информация о договоре из БД
        /// </summary>
        private dtsOrganization.CONTRACTRow m_ContractRow;

        /// <summary>
        /// View Договора от имени таблицы CONTRACT
        /// </summary>
        private DataRowView m_ContractRowView;

        /// <summary>
        /// Информация об организации, с которой заключен договор
        /// </summary>
        public dtsOrganization.CONTRACTRow ContractInfo
        {
            get { return m_ContractRow; }
        }

        /// <summary>
        /// Объект организации, с которой заключен договор
        /// </summary>
        public Organization Organization { get; private set; }

        /// <summary>
        /// Последнее исключение, вызванное методом класса
        /// </summary>
        protected Exception m_LastException = null;

        /// <summary>
        /// Получить последнее исключение, вызванное методом класса
        /// </summary>
        public Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// View Договора от имени таблицы CONTRACT
        /// </summary>
        public DataRowView RowView
        {
            get { return m_ContractRowView; }
        }

        /// <summary>
        /// Наименование договора
        /// </summary>
        public string ContractName
        {
            get 
            {
                // CONT_NAME is checked with IsNull first because the typed property throws on a
                // DBNull value.
                if (!ContractInfo.IsNull("CONT_NAME"))
                    return ContractInfo.CONT_NAME;
                else
                    return "<Наименование не задано>";
            }
        }

        /// <summary>
        /// Создание нового объекта
        /// </summary>
        /// <param name="_Organization"></param>
        /// <param name="_ContractRow"></param>
        /// <param name="_ContractRowView"></param>
        public Contract(Organization _Organization, dtsOrganization.CONTRACTRow _ContractRow, DataRowView _ContractRowView)
        {
            this.Organization = _Organization;
            m_ContractRow = _ContractRow;
            m_ContractRowView = _ContractRowView;
        }

        /// <summary>
        /// Подтверждение изменений данных договора
        /// </summary>
        /// <returns></returns>
        public bool Commit()
        {
            try
            {
                // Ends an edit begun on the row; the change is accepted in the table but not
                // written to the database here.
                m_ContractRow.EndEdit();
            }
            catch (Exception E)
            {
                m_LastException = E;
                ProgramStart.ClinicApp.SaveExceptionToLog(E, this.GetType().Name, "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Откат изменений данных договора
        /// </summary>
        /// <returns></returns>
        public bool Rollback()
        {
            try
            {
                // Reverts only the current BeginEdit on this row; edits already ended are not
                // undone.
                m_ContractRow.CancelEdit();
            }
            catch (Exception E)
            {
                m_LastException = E;
                ProgramStart.ClinicApp.SaveExceptionToLog(E, this.GetType().Name, "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Получить информацию о договоре
        /// </summary>
        /// <returns></returns>
        public string GetContractInfo(bool _bShowMedOrganization = false)
        {
            try
            {
                string strInfo = "";

                // Organization text comes first so it precedes the price information in the
                // result.
                if (_bShowMedOrganization)
                {
                    // вывести наименование мед. организации, если необходимо
                    dtsOrganization.MEDICALORGANIZATIONSRow MedOrg =
                        ProgramStart.ClinicApp.CurrentDB.Organizations.GetMedOrganizationByID(ContractInfo.MEDORG_ID);

                    // A missing medical organization makes MedOrg null, which throws here and
                    // sends the whole result to the fallback text.
                    strInfo = strInfo + "Мед.организация: <" + MedOrg.MEDORG_NAME + ">. ";
                }

                dtsDictionaries.PRICE_TYPERow priceType =
                    ProgramStart.ClinicApp.CurrentDB.PriceTypes.GetPriceTypeByID(ContractInfo.PRICE_TYPE_ID);
                // A missing price type is skipped, so the result may start with ", вариант расчета
                // цен" or be empty.
                if (priceType != null)
                    strInfo = strInfo + "Уровень цен: <" + priceType.PRICE_TYPE_NAME + ">";

                dtsCodificators.PRICE_CALCULATION_TYPERow priceCalcType =
                    ProgramStart.ClinicApp.CurrentDB.Codificators.GetPriceCalculationTypeByID(ContractInfo.PRICE_CALC_TYPE_ID);
                
                if(priceCalcType != null)
                    strInfo = strInfo + ", вариант расчета цен: <" + priceCalcType.PRICE_CALC_TYPE_NAME + ">";

                return strInfo;
            }
            catch (Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");

                // Any failure returns fixed placeholder text instead of throwing, with the cause
                // in LastException.
                return "<Нет информации>";
            }
        }
    }
}
