using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Физическое лицо в собственном наборе данных: сведения, адреса проживания и регистрации,
    /// место работы, представители, дисконтные карты, полисы ДМС
    /// </summary>
    class Person
    {
        // Таблица разделов лица
        private dtsPersons m_dtsPersons;

        // Раздел лица
        private dtsPersons.PERSONRow m_PersonRow;

        // Текущее место работы
        private dtsPersons.POSTRow m_PostRow;

        // Адрес проживания и адрес регистрации
        private dtsPersons.ADDRESSRow m_LiveAddressRow;
        private dtsPersons.ADDRESSRow m_RegAddressRow;

        // Последняя ошибка при выполнении операций в этом классе
        private Exception m_LastException;

        // Совпадает ли адрес регистрации с адресом проживания
        public bool bRegAddressEqualLive;

        // Обработчик на событие - принять изменения
        public CommitDelegate OnCommitEvent;

        // Обработчик на событие - отменить изменения
        public RollbackDelegate OnRollbackEvent;

        /// <summary>
        /// Лицо из набора с одной строкой PERSON. У лица всегда есть строка места работы (при
        /// необходимости пустая) и отдельная строка адреса регистрации: если адреса совпадают, она
        /// пустая с ADDR_ID = -1 и получает код при сохранении, только если адреса разделят
        /// </summary>
        public Person(dtsPersons _dtsPersons)
        {
            m_dtsPersons = _dtsPersons;
            if (m_dtsPersons.PERSON.Count == 0)
                return;
            m_PersonRow = m_dtsPersons.PERSON[0];

            if (!m_PersonRow.IsNull("POST_ID"))
                m_PostRow = m_dtsPersons.POST.FindByPOST_ID(m_PersonRow.POST_ID);
            if (m_PostRow == null)
            {
                m_PostRow = m_dtsPersons.POST.NewPOSTRow();
                m_dtsPersons.POST.AddPOSTRow(m_PostRow);
                m_PersonRow.POST_ID = m_PostRow.POST_ID;
            }

            if (!m_PersonRow.IsNull("PER_LIVE_ADDR"))
                m_LiveAddressRow = m_dtsPersons.ADDRESS.FindByADDR_ID(m_PersonRow.PER_LIVE_ADDR);
            if (!m_PersonRow.IsNull("PER_REG_ADDR"))
                m_RegAddressRow = m_dtsPersons.ADDRESS.FindByADDR_ID(m_PersonRow.PER_REG_ADDR);
            bRegAddressEqualLive = m_LiveAddressRow != null && m_LiveAddressRow == m_RegAddressRow;
            if (m_RegAddressRow == null || bRegAddressEqualLive)
            {
                m_RegAddressRow = m_dtsPersons.ADDRESS.NewADDRESSRow();
                m_RegAddressRow.ADDR_ID = -1;
                m_dtsPersons.ADDRESS.AddADDRESSRow(m_RegAddressRow);
            }
        }

        public Exception LastException
        {
            get { return m_LastException; }
        }

        public dtsPersons dtsPersons
        {
            get { return m_dtsPersons; }
        }

        public dtsPersons.PERSONRow PersonInfo
        {
            get { return m_PersonRow; }
        }

        public dtsPersons.POSTRow PostInfo
        {
            get { return m_PostRow; }
        }

        /// <summary>
        /// Адрес проживания
        /// </summary>
        public DataRow LiveAddress
        {
            get { return m_LiveAddressRow; }
        }

        /// <summary>
        /// Фамилия Имя Отчество
        /// </summary>
        public string FIO
        {
            get { return (m_PersonRow["PER_SURNAME"] + " " + m_PersonRow["PER_NAME"] + " " + m_PersonRow["PER_PATRONIMIC"]).Trim(); }
        }

        /// <summary>
        /// Полное число лет на сегодня; 0, если дата рождения не указана
        /// </summary>
        public int FullAge
        {
            get
            {
                if (m_PersonRow.IsNull("PER_BORN_DATE"))
                    return 0;
                DateTime born = m_PersonRow.PER_BORN_DATE.Date;
                int age = DateTime.Today.Year - born.Year;
                if (born.AddYears(age) > DateTime.Today)
                    age--;
                return age;
            }
        }

        public DataView CreatePersonDataView()
        {
            return new DataView(m_dtsPersons.PERSON);
        }

        public DataView CreatePostDataView()
        {
            return new DataView(m_dtsPersons.POST);
        }

        public DataRowView GetLiveAddressDataView()
        {
            return GetAddressRowView(m_LiveAddressRow);
        }

        public DataRowView GetRegAddressDataView()
        {
            return GetAddressRowView(m_RegAddressRow);
        }

        private DataRowView GetAddressRowView(DataRow _Row)
        {
            foreach (DataRowView drv in m_dtsPersons.ADDRESS.DefaultView)
                if (drv.Row == _Row)
                    return drv;
            return null;
        }

        /// <summary>
        /// Новое место работы в организации _OrgRow (без организации, если null); прежнее уходит в
        /// историю мест работы
        /// </summary>
        /// <returns>Код новой строки места работы (до сохранения - временный)</returns>
        public int ChangeWorkPlace(DataRow _OrgRow)
        {
            if (m_PostRow.RowState != DataRowState.Added)
            {
                DataRow history = m_dtsPersons.POST_HISTORY.NewPOST_HISTORYRow();
                history["PER_ID"] = m_PersonRow.PER_ID;
                history["POST_ID"] = m_PostRow.POST_ID;
                history["POST_HIST_DATE"] = DateTime.Now;
                m_dtsPersons.POST_HISTORY.AddPOST_HISTORYRow((dtsPersons.POST_HISTORYRow)history);
            }
            m_PostRow = m_dtsPersons.POST.NewPOSTRow();
            if (_OrgRow != null)
                m_PostRow["ORG_ID"] = _OrgRow["ORG_ID"];
            m_dtsPersons.POST.AddPOSTRow(m_PostRow);
            m_PersonRow.POST_ID = m_PostRow.POST_ID;
            return m_PostRow.POST_ID;
        }

        /// <summary>
        /// Код лица - законного представителя по коду записи о представителе; 0, если записи нет
        /// </summary>
        public int GetLegalRepPerson_ID(int _LegalRep_ID)
        {
            dtsPersons.LEGAL_REPRESENTATIVERow row = m_dtsPersons.LEGAL_REPRESENTATIVE.FindByLEGAL_REP_ID(_LegalRep_ID);
            if (row == null)
                return 0;
            return row.LEGAL_REP_PER_ID;
        }

        /// <summary>
        /// Дисконтная карта с наибольшей скидкой; null, если карт нет
        /// </summary>
        public dtsPersons.DISCOUNT_CARDRow GetMaxDiscountCard()
        {
            dtsPersons.DISCOUNT_CARDRow result = null;
            double maxPercent = 0;
            foreach (dtsPersons.DISCOUNT_CARDRow row in m_dtsPersons.DISCOUNT_CARD.Select())
            {
                if (row.IsNull("DISC_ID"))
                    continue;
                double percent = ProgramStart.ClinicApp.CurrentDB.Discounts.GetDiscountPercent(row.DISC_ID);
                if (result == null || percent > maxPercent)
                {
                    result = row;
                    maxPercent = percent;
                }
            }
            return result;
        }

        /// <summary>
        /// Описание полиса ДМС для расчетного документа
        /// </summary>
        public string GetDMSPolicyInfo(int _DMSPol_ID)
        {
            dtsPersons.DMS_POLICYRow row = m_dtsPersons.DMS_POLICY.FindByDMS_POL_ID(_DMSPol_ID);
            if (row == null)
                return "";
            string s = "Полис ДМС";
            if (!row.IsNull("DMS_POL_SERIAL_NUMBER"))
                s += " № " + row["DMS_POL_SERIAL_NUMBER"];
            if (!row.IsNull("DMS_POL_DATE"))
                s += " от " + ((DateTime)row["DMS_POL_DATE"]).ToShortDateString();
            if (!row.IsNull("INSORG_NAME"))
                s += ", " + row["INSORG_NAME"];
            return s;
        }

        /// <summary>
        /// Загружает записи лица на прием: с даты _Date или все
        /// </summary>
        public bool FillReceptionRecords(DateTime _Date, bool _bOnlyActual)
        {
            try
            {
                dtsPersonsTableAdapters.RECEPTION_RECORDSTableAdapter ta = new dtsPersonsTableAdapters.RECEPTION_RECORDSTableAdapter();
                ta.Fill(m_dtsPersons.RECEPTION_RECORDS, m_PersonRow.PER_ID, _bOnlyActual ? (DateTime?)_Date.Date : null);
                // Услуги записи - одной строкой через запятую
                foreach (DataRow service in ta.GetServices(m_PersonRow.PER_ID).Rows)
                {
                    DataRow[] records = m_dtsPersons.RECEPTION_RECORDS.Select("REC_REC_ID = " + service["REC_REC_ID"].ToString());
                    if (records.Length == 0)
                        continue;
                    records[0]["SERV_NAMES"] = records[0].IsNull("SERV_NAMES") ? service["SERV_NAME"] : records[0]["SERV_NAMES"] + ", " + service["SERV_NAME"];
                }
                m_dtsPersons.RECEPTION_RECORDS.AcceptChanges();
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
        /// Лицо для пакета обмена
        /// </summary>
        public NorbeZa.Exchange.PackagePerson ToPackagePerson()
        {
            NorbeZa.Exchange.PackagePerson result = new NorbeZa.Exchange.PackagePerson();
            result.Surname = m_PersonRow["PER_SURNAME"] as string;
            result.Name = m_PersonRow["PER_NAME"] as string;
            result.Patronimic = m_PersonRow["PER_PATRONIMIC"] as string;
            result.Sex = m_PersonRow["PER_SEX"] as string;
            result.SNILS = m_PersonRow["PER_SNILS"] as string;
            if (!m_PersonRow.IsNull("PER_BORN_DATE"))
                result.BornDate = m_PersonRow.PER_BORN_DATE;
            return result;
        }

        /// <summary>
        /// Сохраняет изменения через обработчик OnCommitEvent. Отдельный адрес регистрации получает
        /// код, только если он не совпадает с адресом проживания
        /// </summary>
        public bool Commit()
        {
            try
            {
                // Адреса правятся через привязки формы так же, как лицо и место работы
                if (m_LiveAddressRow != null)
                    m_LiveAddressRow.EndEdit();
                m_RegAddressRow.EndEdit();
                if (bRegAddressEqualLive && m_LiveAddressRow != null)
                {
                    // Пустая строка адреса регистрации в БД не пишется
                    m_PersonRow.PER_REG_ADDR = m_LiveAddressRow.ADDR_ID;
                    if (m_RegAddressRow.RowState == DataRowState.Added)
                        m_RegAddressRow.Delete();
                }
                else if (m_RegAddressRow.ADDR_ID == -1)
                {
                    m_RegAddressRow.ADDR_ID = ProgramStart.ClinicApp.CurrentDB.GetNewID("Address");
                    m_PersonRow.PER_REG_ADDR = m_RegAddressRow.ADDR_ID;
                }
                m_PersonRow.EndEdit();
                m_PostRow.EndEdit();
                // Новые строки, в которых ничего не заполнено (пустая строка ввода списка), не сохраняются
                DeleteEmptyNewRows(m_dtsPersons.DISCOUNT_CARD, "DISC_ID", "DIS_CARD_TYPE_ID", "DIS_CARD_NUMBER");
                DeleteEmptyNewRows(m_dtsPersons.DMS_POLICY, "INSORG_ID", "DMS_POL_SERIAL_NUMBER", "DMS_POL_DATE", "DMS_POL_BEGIN_DATE", "DMS_POL_END_DATE");
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                return false;
            }

            bool result = true;
            if (OnCommitEvent != null)
                result = OnCommitEvent.Invoke(this, ref m_LastException);

            // Для дальнейшей правки снова нужна отдельная строка адреса регистрации
            if (m_RegAddressRow.RowState == DataRowState.Detached)
            {
                m_RegAddressRow = m_dtsPersons.ADDRESS.NewADDRESSRow();
                m_RegAddressRow.ADDR_ID = -1;
                m_dtsPersons.ADDRESS.AddADDRESSRow(m_RegAddressRow);
            }
            return result;
        }

        private static void DeleteEmptyNewRows(DataTable _Table, params string[] _Columns)
        {
            foreach (DataRow row in _Table.Select(null, null, DataViewRowState.Added))
            {
                bool empty = true;
                foreach (string column in _Columns)
                    empty = empty && (row.IsNull(column) || row[column].ToString() == "");
                if (empty)
                    row.Delete();
            }
        }

        /// <summary>
        /// Отменяет изменения через обработчик OnRollbackEvent
        /// </summary>
        public bool Rollback()
        {
            if (OnRollbackEvent == null)
                return true;
            return OnRollbackEvent.Invoke(this, ref m_LastException);
        }

        // Объявление - записать изменения лица в БД
        public delegate bool CommitDelegate(Person _Person, ref Exception _Exception);
        // Объявление - отменить изменения лица
        public delegate bool RollbackDelegate(Person _Person, ref Exception _Exception);
    }
}
