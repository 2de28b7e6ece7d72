using System;
using System.Data;
using System.Linq;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Класс работы с обрабатываемой организацией
    /// </summary>
    class Organization
    {
        // Тип организации
        protected OrgType m_OrgType;

        // Последняя ошибка при выполнении операций в этом классе
        protected System.Exception m_LastException;

        // Разделы таблицы:
        protected dtsOrganization m_dtsOrganization;

        // Раздел организации из таблицы разделов
        protected dtsOrganization.ORGANIZATIONRow m_OrganizationRow;

        // Раздел адреса юридического местонахождения из таблицы адресов разделов
        protected dtsOrganization.ADDRESSRow m_LegalAddressRow;

        // Раздел адреса доставки корреспонденции из таблицы адресов разделов
        protected dtsOrganization.ADDRESSRow m_PostAddressRow;

        // Совпадает ли адрес доставки корреспонденции с юридическим адресом организации.
        public bool bPostAddressEqualLegal;


        // Обработчик на событие - принять изменения
        public CommitDelegate OnCommitEvent;

        // Обработчик на событие - отменить изменения
        public RollbackDelegate OnRollbackEvent;

        /// <summary>
        /// Возвращает Тип организации
        /// </summary>
        public OrgType OrgType
        {
            get { return m_OrgType; }
        }

        /// <summary>
        /// Возвращает последнюю ошибку при выполнении операций в этом классе
        /// </summary>
        public System.Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// Возвращает таблицу разделов
        /// </summary>
        public dtsOrganization dtsOrganization
        {
            get { return m_dtsOrganization; }
        }

        /// <summary>
        /// Возвращает раздел организации из таблицы разделов
        /// </summary>
        public dtsOrganization.ORGANIZATIONRow OrganizationInfo
        {
            get { return m_OrganizationRow; }
        }

        /// <summary>
        /// Возвращает раздел адреса юридического местонахождения из таблицы адресов разделов
        /// </summary>
        public dtsOrganization.ADDRESSRow LegalAddress
        {
            get { return m_LegalAddressRow; }
        }

        /// <summary>
        /// Возвращает раздел адреса доставки корреспонденции из таблицы адресов разделов
        /// </summary>
        public dtsOrganization.ADDRESSRow PostAddress
        {
            get { return m_PostAddressRow; }
        }

        /// <summary>
        /// Название организации вместе с внуренним ID
        /// </summary>
        public string NameWithID
        {
            get
            {
                string s = "";
                if (!m_OrganizationRow.IsNull("ORG_NAME"))
                    s = m_OrganizationRow.ORG_NAME;
                if (!m_OrganizationRow.IsNull("ORG_ID"))
                    s = s + " (ID=" + m_OrganizationRow.ORG_ID.ToString() + ")";
                return s;
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="_dtsOrganization">Таблица разделов</param>
        public Organization(dtsOrganization _dtsOrganization)
        {
            // Base organization type; derived classes overwrite it after this constructor runs.
            m_OrgType = OrgType.Other;

            m_dtsOrganization = _dtsOrganization;

            // The dataset is expected to hold exactly one organization; only row 0 is used. With
            // an empty table the row stays null and the next lines throw.
            if (m_dtsOrganization.ORGANIZATION.Rows.Count > 0)
                m_OrganizationRow = (dtsOrganization.ORGANIZATIONRow)
                    m_dtsOrganization.ORGANIZATION.Rows[0];

            m_LegalAddressRow = m_OrganizationRow.ADDRESSRowByFK_ORGANIZA_ORG_LEGAL_ADDRESS;
            m_PostAddressRow = m_OrganizationRow.ADDRESSRowByFK_ORGANIZA_ORG_POST__ADDRESS;

            // When the legal and post address IDs match, a separate blank post row with ADDR_ID -1
            // is added so the form can edit a post address apart from the legal one. Commit later
            // either drops it or gives it a real ID. An organization with no post address gets it too.
            if (m_OrganizationRow.IsNull("ORG_POST_ADDR") || Equals(m_OrganizationRow["ORG_LEGAL_ADDR"], m_OrganizationRow["ORG_POST_ADDR"]))
            {
                m_PostAddressRow = m_dtsOrganization.ADDRESS.NewADDRESSRow();
                m_PostAddressRow.ADDR_ID = -1;
                m_dtsOrganization.ADDRESS.AddADDRESSRow(m_PostAddressRow);
            }

            // The flag tracks the loaded state with null checks; the user may change it before
            // Commit.
            if (!m_OrganizationRow.IsNull("ORG_LEGAL_ADDR")
                && !m_OrganizationRow.IsNull("ORG_POST_ADDR")
                && (int)m_OrganizationRow["ORG_LEGAL_ADDR"]
                == (int)m_OrganizationRow["ORG_POST_ADDR"])
                bPostAddressEqualLegal = true;
            else
                bPostAddressEqualLegal = false;

        }

        /// <summary>
        /// Создает DataView на основе таблицы организации 
        /// </summary>
        /// <returns>null - если что-то не так. Иначе, DataView</returns>
        public DataView CreateOrganizationDataView()
        {
            DataView dataView = new DataView(m_dtsOrganization.ORGANIZATION);
            return dataView;
        }

        /// <summary>
        /// Создает DataView на основе таблицы договоров 
        /// </summary>
        /// <returns>null - если что-то не так. Иначе, DataView</returns>
        public DataView CreateContractsDataView(int _MedOrg_ID = 0)
        {
            DataView dataView = new DataView(m_dtsOrganization.CONTRACT);
            // Zero means no filter, so every contract of the dataset is shown.
            if (_MedOrg_ID != 0)
                dataView.RowFilter = "MEDORG_ID = " + _MedOrg_ID.ToString();
            return dataView;
        }       

        /// <summary>
        /// Возвращает DataRowView юридического адреса организации
        /// </summary>
        /// <returns>null - если адрес не найден</returns>
        public DataRowView GetLegalAddressDataView()
        {
            // A linear scan is needed because the default view has no sort key to look the row up
            // by; null means the row is filtered out of the view or missing.
            foreach (DataRowView drv in m_dtsOrganization.ADDRESS.DefaultView)
            {
                if (drv.Row == m_LegalAddressRow)
                {
                    return drv;
                }
            }

            return null;
        }


        /// <summary>
        /// Возвращает DataRowView адреса доставки корреспонденции
        /// </summary>
        /// <returns>null - если адрес не найден</returns>
        public DataRowView GetPostAddressDataView()
        {
            foreach (DataRowView drv in m_dtsOrganization.ADDRESS.DefaultView)
            {
                if (drv.Row == m_PostAddressRow)
                {
                    return drv;
                }
            }

            return null;
        }


        /// <summary>
        /// Информация об авторе организации
        /// </summary>
        /// <returns></returns>
        public virtual string GetAuthorInformationString()
        {
            string s = "";
            if (!m_OrganizationRow.IsNull("ORG_AUTHOR"))
                s = m_OrganizationRow.ORG_AUTHOR;

            if (!m_OrganizationRow.IsNull("ORG_INPUT_DATE"))
                s = s + " (" + m_OrganizationRow.ORG_INPUT_DATE.ToShortDateString() + ")";
            return s;
        }

        public virtual bool UpdateFromExchangePackageSender(NorbeZa.Exchange.PackageSender _SenderInfo)
        {
            try
            {
                OrganizationInfo.ORG_INN = _SenderInfo.INN;
                OrganizationInfo.ORG_KPP = _SenderInfo.KPP;
                OrganizationInfo.ORG_OGRN = _SenderInfo.OGRN;
                OrganizationInfo.ORG_OKPO = _SenderInfo.OKPO;
                OrganizationInfo.ORG_OKVED = _SenderInfo.OKVED;
                OrganizationInfo.ORG_FORM = _SenderInfo.Form;
                OrganizationInfo.ORG_NAME = _SenderInfo.Name;
                // The full name is overwritten with the short name as well, since the sender
                // carries only one name.
                OrganizationInfo.ORG_FULLNAME = _SenderInfo.Name;
                // Without an address in the package, the stored legal address is left unchanged.
                if (_SenderInfo.LegalAddress != null)
                {
                    LegalAddress.ADDR_REGION = _SenderInfo.LegalAddress.Region;
                    LegalAddress.ADDR_AREA = _SenderInfo.LegalAddress.Area;
                    LegalAddress.ADDR_TOWN = _SenderInfo.LegalAddress.Town;
                    // An empty town falls back to the settlement name, so the town column is never
                    // left blank when the place is known.
                    if (_SenderInfo.LegalAddress.Town == "")
                        LegalAddress.ADDR_TOWN = _SenderInfo.LegalAddress.Place;
                    LegalAddress.ADDR_STREET = _SenderInfo.LegalAddress.Street;
                    LegalAddress.ADDR_HOUSE = _SenderInfo.LegalAddress.House;
                    LegalAddress.ADDR_CORPS = _SenderInfo.LegalAddress.Corp;
                    LegalAddress.ADDR_FLAT = _SenderInfo.LegalAddress.Flat;
                    LegalAddress.ADDR_PHONE = _SenderInfo.LegalAddress.Phone;
                }
            }
            catch (System.Exception Exception)
            {
                m_LastException = Exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(Exception,
                    this.GetType().Name, "");
                return false;
            }
            return true;
        }

        public virtual NorbeZa.Exchange.PackageSender ToPackageSender()
        {
            NorbeZa.Exchange.PackageSender result = new NorbeZa.Exchange.PackageSender();
            if (!OrganizationInfo.IsNull("ORG_FULLNAME"))
                result.Name = OrganizationInfo.ORG_FULLNAME;
            if (!OrganizationInfo.IsNull("ORG_OGRN"))
                result.OGRN = OrganizationInfo.ORG_OGRN;
            if (!OrganizationInfo.IsNull("ORG_FORM"))
                result.Form = OrganizationInfo.ORG_FORM;
            if (!OrganizationInfo.IsNull("ORG_INN"))
                result.INN = OrganizationInfo.ORG_INN;
            if (!OrganizationInfo.IsNull("ORG_KPP"))
                result.KPP = OrganizationInfo.ORG_KPP;
            if (!OrganizationInfo.IsNull("ORG_OKPO"))
                result.OKPO = OrganizationInfo.ORG_OKPO;
            if (!OrganizationInfo.IsNull("ORG_OKVED"))
                result.OKVED = OrganizationInfo.ORG_OKVED;
            // LegalAddress stays null when no legal address is linked, and only then is it omitted
            // from the package.
            if (m_LegalAddressRow != null)
            {
                result.LegalAddress = new NorbeZa.Exchange.Address();
                if (!LegalAddress.IsNull("ADDR_INDEX"))
                    result.LegalAddress.Index = LegalAddress.ADDR_INDEX;
                if (!LegalAddress.IsNull("ADDR_REGION"))
                    result.LegalAddress.Region = LegalAddress.ADDR_REGION;
                if (!LegalAddress.IsNull("ADDR_AREA"))
                    result.LegalAddress.Area = LegalAddress.ADDR_AREA;
                if (!LegalAddress.IsNull("ADDR_TOWN"))
                    result.LegalAddress.Town = LegalAddress.ADDR_TOWN;
                if (!LegalAddress.IsNull("ADDR_STREET"))
                    result.LegalAddress.Street = LegalAddress.ADDR_STREET;
                if (!LegalAddress.IsNull("ADDR_HOUSE"))
                    result.LegalAddress.House = LegalAddress.ADDR_HOUSE;
                if (!LegalAddress.IsNull("ADDR_CORPS"))
                    result.LegalAddress.Corp = LegalAddress.ADDR_CORPS;
                if (!LegalAddress.IsNull("ADDR_FLAT"))
                    result.LegalAddress.Flat = LegalAddress.ADDR_FLAT;
                if (!LegalAddress.IsNull("ADDR_PHONE"))
                    result.LegalAddress.Phone = LegalAddress.ADDR_PHONE;
            }
            return result;
        }

        /// <summary>
        /// The receiver carries only name, OGRN, INN and KPP; form, OKPO, OKVED and address are not
        /// exported.
        /// </summary>
        public virtual NorbeZa.Exchange.PackageReciever ToPackageReceiver()
        {
            NorbeZa.Exchange.PackageReciever result = new NorbeZa.Exchange.PackageReciever();
            if (!OrganizationInfo.IsNull("ORG_FULLNAME"))
                result.Name = OrganizationInfo.ORG_FULLNAME;
            if (!OrganizationInfo.IsNull("ORG_OGRN"))
                result.OGRN = OrganizationInfo.ORG_OGRN;
            if (!OrganizationInfo.IsNull("ORG_INN"))
                result.INN = OrganizationInfo.ORG_INN;
            if (!OrganizationInfo.IsNull("ORG_KPP"))
                result.KPP = OrganizationInfo.ORG_KPP;
            return result;
        }

        /// <summary>
        /// Сохраняет результаты операций 
        /// </summary>
        /// <returns></returns>
        public virtual bool Commit()
        {
            // When the post address equals the legal one, the organization points at the legal
            // row. The placeholder row is deleted only if it was never saved; a loaded row is
            // kept.
            if (bPostAddressEqualLegal)
            {
                m_OrganizationRow["ORG_POST_ADDR"] = m_LegalAddressRow.ADDR_ID;
                if (m_PostAddressRow.RowState == DataRowState.Added)
                    m_PostAddressRow.Delete();
            }
            else if (m_PostAddressRow.ADDR_ID == -1)
            {
                m_PostAddressRow.ADDR_ID = ProgramStart.ClinicApp.CurrentDB.GetNewID("Address");
                m_OrganizationRow["ORG_POST_ADDR"] = m_PostAddressRow.ADDR_ID;
            }
            // A missing full name is filled from the short name, so saved rows always have one
            // when a name exists.
            if (m_OrganizationRow.IsNull("ORG_FULLNAME"))
                m_OrganizationRow["ORG_FULLNAME"] = m_OrganizationRow["ORG_NAME"];

            // Вызвать пользовательский обработчик
            if (OnCommitEvent == null)
                return true;
            // The handler can replace m_LastException through the ref argument; its result becomes
            // the Commit result.
            return OnCommitEvent.Invoke(this, ref m_LastException);
        }

        /// <summary>
        /// Отменяет результаты операций 
        /// </summary>
        /// <returns></returns>
        public virtual bool Rollback()
        {
            // Вызвать пользовательский обработчик
            if (OnRollbackEvent == null)
                return true;
            return OnRollbackEvent.Invoke(this, ref m_LastException);
        }

        private DataRowView GetRowViewForContract(dtsOrganization.CONTRACTRow _ContractRow)
        {
            // Найти подходящий DataRowView
            foreach (DataRowView drv in m_dtsOrganization.CONTRACT.DefaultView)
                if (drv.Row == _ContractRow)
                    return drv;
            return null;
        }

        /// <summary>
        /// Возвращает объект договора с заполенным данными по умолчанию
        /// </summary>
        /// <param name="_Cont_Name">Имя договора юр. лица</param>
        /// <returns></returns>
        public Contract CreateContract(string _Cont_Name)
        {
            try
            {
                dtsOrganization.CONTRACTRow contractRow;

                // Создать новую строку
                contractRow = m_dtsOrganization.CONTRACT.NewCONTRACTRow();
                // ORG_ID is set before the defaults so the new row is linked to this organization.
                contractRow.ORG_ID = m_OrganizationRow.ORG_ID;

                // Defaults come first, so the caller's name always overrides them. A failure here
                // is logged but ignored, and the row is added with partial defaults.
                FillDefaultForNewContract(contractRow);

                contractRow.CONT_NAME = _Cont_Name;

                // The row has to be in the table before a view row exists for it, otherwise
                // GetRowViewForContract returns null.
                m_dtsOrganization.CONTRACT.AddCONTRACTRow(contractRow);

                Contract contract = new Contract(this, contractRow, GetRowViewForContract(contractRow));

                return contract;
            }
            catch (System.Exception Exception)
            {
                m_LastException = Exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(Exception,
                    this.GetType().Name, "");
                return null;
            }
        }

        /// <summary>
        /// Заполнить строку договора значениями по умолчанию
        /// </summary>
        /// <param name="_ContractRow"></param>
        /// <returns></returns>
        public bool FillDefaultForNewContract(dtsOrganization.CONTRACTRow _ContractRow)
        {
            try
            {
                _ContractRow.CONT_ID = ProgramStart.ClinicApp.CurrentDB.GetNewID("Contract");
                _ContractRow.MEDORG_ID = ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID;
                _ContractRow.MI_TYPE_ID = (int)MedInspectionType.Any;
                // Contract defaults: all inspection types (0), price calculation type 1, not
                // default. The price type is set only when the medical organization has one
                // configured (ID > 0).
                _ContractRow.PRICE_CALC_TYPE_ID = 1;
                int nPriceTypeID = ProgramStart.ClinicApp.CurrentDB.Organizations.GetDefaultPriceTypeIDForMedOrganization(_ContractRow.MEDORG_ID);
                if (nPriceTypeID > 0)
                    _ContractRow.PRICE_TYPE_ID = nPriceTypeID;
                _ContractRow.CONT_DEFAULT = false;
            }
            catch (System.Exception Exception)
            {
                m_LastException = Exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(Exception,
                    this.GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Создает объект со всей информацией о договоре
        /// </summary>
        /// <param name="_Cont_ID">Уникальный идентификатор договора</param>
        /// <returns></returns>
        public Contract GetContractByID(int _Cont_ID)
        {
            try
            {
                dtsOrganization.CONTRACTRow[] contractRows;
                contractRows = (dtsOrganization.CONTRACTRow[])m_dtsOrganization.CONTRACT.Select("CONT_ID = " + _Cont_ID.ToString());
                if (contractRows.Length == 0)
                    return null;

                Contract contract = new Contract(this, contractRows[0], GetRowViewForContract(contractRows[0]));

                return contract;
            }
            catch (System.Exception Exception)
            {
                m_LastException = Exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(Exception,
                    this.GetType().Name, "");
                return null;
            }
        }


        /// <summary>
        /// Создает объект со всей информацией о договоре
        /// </summary>
        /// <param name="_ContractRow">строка из таблицы документации"</param>
        /// <returns></returns>
        public Contract GetContract(dtsOrganization.CONTRACTRow _ContractRow, DataRowView _ContractRowView)
        {
            try
            {

                Contract contract = new Contract(this, _ContractRow, _ContractRowView);

                return contract;
            }
            catch (System.Exception Exception)
            {
                m_LastException = Exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(Exception,
                    this.GetType().Name, "");
                return null;
            }
        }

        /// <summary>
        /// Получить нужный соответствующий договор, Согласно правилам программы
        /// </summary>
        /// <returns></returns>
        public Contract GetProperContract(int _MedOrg_ID, MedInspectionType _MedInspectionType, DateTime _Date)
        {
            // Найти соответствующие строки
            try
            {
                string sFilter = "MEDORG_ID = " + _MedOrg_ID.ToString();

                if (_MedInspectionType != MedInspectionType.Any)
                    sFilter += " AND (MI_TYPE_ID = 0 OR MI_TYPE_ID = "
                        + ((int)_MedInspectionType).ToString() + ")";

                Contract contract = null;

                dtsOrganization.CONTRACTRow[] contractRows;
                contractRows = (dtsOrganization.CONTRACTRow[])m_dtsOrganization.CONTRACT.Select(sFilter);

                if (contractRows.Length == 0)
                    return null;

                // A single match is still checked against its dates, and its type is not
                // re-checked.
                if (contractRows.Length == 1)
                {
                    if (!contractRows[0].IsNull("CONT_DATE_BEGIN")
                        && contractRows[0].CONT_DATE_BEGIN > _Date)
                        return null;

                    if (!contractRows[0].IsNull("CONT_DATE_END")
                        && contractRows[0].CONT_DATE_END < _Date)
                        return null;

                    contract = new Contract(this, contractRows[0],
                        GetRowViewForContract(contractRows[0]));

                    return contract;
                }

                // Среди строк, соответствующих выборке есть несколько!
                // 1. Попытка выбрать договор подходящий по типу осмотра,ec-
                //    ли не получилось
                // 2. Пытаемся подсунуть контракт для "все осмотры", если не получилось
                // 3. В результате получаем null - такто!

                dtsOrganization.CONTRACTRow subcontractFirst = null;
                dtsOrganization.CONTRACTRow subcontractSecond = null;

                // For example, given type 3 with rows (type 3, default), (type 0) and (type 3),
                // the first row is returned. Without it, the last row of that type is returned, else
                // the first "all inspections" row.
                foreach (dtsOrganization.CONTRACTRow _subcontractRow in contractRows)
                {
                    // Пропускаем разные варианты просроченных договоров
                    if (!_subcontractRow.IsNull("CONT_DATE_BEGIN")
                        && _subcontractRow.CONT_DATE_BEGIN > _Date)
                        continue;

                    if (!_subcontractRow.IsNull("CONT_DATE_END")
                        && _subcontractRow.CONT_DATE_END < _Date)
                        continue;

                    // Строка договора соответствует типу осмотра и является договором по умолчанию
                    if (_subcontractRow.MI_TYPE_ID == (int)_MedInspectionType
                        && _subcontractRow.CONT_DEFAULT)
                    {
                        subcontractFirst = _subcontractRow;
                        continue;
                    }

                    // Строка договора соответствует типу осмотра, но не является договором по умолчанию
                    if (_subcontractRow.MI_TYPE_ID == (int)_MedInspectionType)
                    {
                        subcontractSecond = _subcontractRow;
                        continue;
                    }
                    // Строка договора соответствует "ВСЕ ОСМОТРЫ"
                    if (_subcontractRow.MI_TYPE_ID == (int)MedInspectionType.Any && subcontractSecond == null)
                    {
                        subcontractSecond = _subcontractRow;
                        continue;
                    }
                }

                if (subcontractFirst != null)
                {
                    contract = new Contract(this, subcontractFirst,
                        GetRowViewForContract(subcontractFirst));
                }
                else if (subcontractSecond != null)
                {
                    contract = new Contract(this, subcontractSecond,
                        GetRowViewForContract(subcontractSecond));
                }

                return contract;
            }
            catch (System.Exception Exception)
            {
                m_LastException = Exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(Exception,
                    this.GetType().Name, "");
                return null;
            }
        }

        /// <summary>
        /// Получить данные о договоре по ID
        /// </summary>
        /// <param name="_Cont_ID"></param>
        /// <returns></returns>
        public string GetContractInfo(int _Cont_ID, bool _bShowMedOrganization = false)
        {
            try
            {
                Contract cont = GetContractByID(_Cont_ID);
                // A missing contract gives this marker text instead of null, so callers can show
                // the result directly.
                if (cont == null)
                    return "<Договор не найден>";

                return cont.GetContractInfo(_bShowMedOrganization);
            }
            catch (System.Exception Exception)
            {
                m_LastException = Exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(Exception,
                    this.GetType().Name, "");
                return "<Нет информации>";
            }
        }

        // Объявление - обратиться к ProgramStart и записать изменения из оперативного хранилища в БД
        public delegate bool CommitDelegate(Organization _Org, ref System.Exception _Exception);
        // Объявление - обратиться к ProgramStart и отменить изменения в оперативном хранилище
        public delegate bool RollbackDelegate(Organization _Org, ref System.Exception _Exception);
    }
}
