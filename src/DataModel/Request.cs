using System;
using System.Collections.Generic;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Заявка на медосмотр
    /// </summary>
    abstract class Request
    {
        /// <summary>
        /// Делегат вызывающийся при вызове метода Commit для заявки
        /// </summary>
        /// <param name="_Request">Текущий объект передающий событие</param>
        /// <param name="_Exception">Сохранение исключения при ошибке</param>
        /// <returns>True - событие закончилось успешно</returns>
        public delegate bool CommitDelegate(Request _Request, ref System.Exception _Exception);

        /// <summary>
        /// Делегат вызывающийся при вызове метода Rollback для заявки
        /// </summary>
        /// <param name="_Request">Текущий объект передающий событие</param>
        /// <param name="_Exception">Сохранение исключения при ошибке</param>
        /// <returns>True - событие закончилось успешно</returns>
        public delegate bool RollbackDelegate(Request _Request, ref System.Exception _Exception);

        /// <summary>
        /// Each request owns its calculation and schedule datasets. GetCalculation and GetShedule
        /// refill these same instances, so objects returned by earlier calls share them.
        /// </summary>
        protected dtsCalculation m_dtsCalculation; // Расчет стоимости
        protected dtsShedule m_dtsShedule; // График периодических осмотров
        protected dtsRequests m_dtsRequest; // Текущая заявка
        protected dtsRequests.MEDINSPECTION_REQUESTRow m_RequestRow; // Строка представляющая текущую заявку
        protected dtsRequests.POSTDOCUMENTRow m_PostDocumentRow; // Сопроводительный докумет
        protected dtsRequests.REQUEST_CHILD_DOCUMENTS_INFORow m_RequestChildDocumentsRow; // Имеющиеся дочерние сопроводительные документы

        protected RequestType m_RequestType; // Тип

        protected System.Exception m_LastException; // Последнее исключение, суть ошибки

        protected Organization m_Organization; // Организация, для которой производится расчет

        public CommitDelegate OnCommitEvent; // Событие - вызывается при попытке сохранения объекта
        public RollbackDelegate OnRollbackEvent; // Событие - вызывается при попытке отката объекта
                

        /// <summary>
        /// Перегружаемый метод для загрузки данных в группы
        /// </summary>
        /// <param name="_GroupType">HashSet типов подгрупп, которые будут загружены в данные</param>
        /// <param name="_bUseDepartments">True - загружать Departments, которые хоть как-то задействованы в ходе медосмотров</param>
        /// <returns>Коллекция с группами исследований или null при ошибке. После возврата результата для получения причины ошибки необходимо использовать свойство LastException</returns>
        public abstract List<RequestItemsGroup> GetRequestItemsGroups(HashSet<RequestItemsGroupType> _GroupType, bool _bUseDepartments);

        /// <summary>
        /// Создает представление по данным Контекста заявки (для обертки фильтрации и сортировки)
        /// </summary>
        public abstract System.Data.DataView CreateRequestContextDataView();


        /// <summary>
        /// Таблица по умолчанию
        /// </summary>
        public System.Data.DataView DefaultDataView { get { return m_dtsRequest.MEDINSPECTION_REQUEST.DefaultView; } }

        /// <summary>
        /// Последнее исключение, суть ошибки
        /// </summary>
        public Exception LastException { get { return m_LastException; } }

        /// <summary>
        /// Тип
        /// </summary>
        public RequestType RequestType { get { return m_RequestType; } }

        /// <summary>
        /// Сопроводительный документ
        /// </summary>
        public dtsRequests.POSTDOCUMENTRow PostDocumentInfo { get { return m_PostDocumentRow; } }

        /// <summary>
        /// Заявка
        /// </summary>
        public dtsRequests.MEDINSPECTION_REQUESTRow RequestInfo { get { return m_RequestRow; } }


        /// <summary>
        /// Возвращает True - если расчет присутсвует в базе
        /// </summary>
        public bool IsCalculationExist { get { return !m_RequestChildDocumentsRow.IsCALC_IDNull(); } }

        /// <summary>
        /// Возвращает True - если в базе присутствует график периодических осмотров
        /// </summary>
        public bool IsSheduleExist { get { return !m_RequestChildDocumentsRow.IsSHED_IDNull(); } }

        /// <summary>
        /// Заключительный акт заявки
        /// </summary>
        public bool IsFinalActExist { get { return !m_RequestChildDocumentsRow.IsACT_IDNull(); } }

        /// <summary>
        /// Иденификатор сопроводительного документа Расчета или 0
        /// </summary>
        public int CALC_ID
        {
            get
            {
                if (IsCalculationExist) return m_RequestChildDocumentsRow.CALC_ID;
                return 0;
            }
        }

        /// <summary>
        /// Иденификатор сопроводительного документа Графика или 0
        /// </summary>
        public int SHED_ID
        {
            get
            {
                if (IsSheduleExist) return m_RequestChildDocumentsRow.SHED_ID;
                return 0;
            }
        }

        /// <summary>
        /// Иденификатор сопроводительного документа Заключительного акта или 0
        /// </summary>
        public int ACT_ID
        {
            get
            {
                if (IsFinalActExist) return m_RequestChildDocumentsRow.ACT_ID;
                return 0;
            }
        }

        /// <summary>
        /// Информация о заключительном акте или ""
        /// </summary>
        public string FinalActInfo
        {
            get
            {
                if (!IsFinalActExist) return "";

                string Info = "Заключительный акт №" + m_RequestChildDocumentsRow.ACT_NUMBER.ToString() +
                              " от " + m_RequestChildDocumentsRow.ACT_DATE.ToShortDateString() +
                              " По заявке №" + m_RequestRow.MI_REQ_NUMBER.ToString() + " от " + m_RequestRow.MI_REQ_DATE.ToShortDateString();
                return Info;
            }
        }

        /// <summary>
        /// Возвращает организацию связанную с данной заявкой || null
        /// </summary>
        public Organization Organization
        {
            get
            {
                if (m_RequestRow.IsNull("ORG_ID")) return null;

                // The cached organization is dropped when ORG_ID has changed since it was loaded,
                // so the next line fetches the current one.
                if (m_Organization != null && m_RequestRow.ORG_ID != m_Organization.OrganizationInfo.ORG_ID) m_Organization = null;
                if (m_Organization == null) m_Organization = ProgramStart.ClinicApp.CurrentDB.Organizations.GetOrganization(OrgType.Other, m_RequestRow.ORG_ID);
                return m_Organization;
            }
        }

        /// <summary>
        /// Вернет ID прайс-листа или 0
        /// </summary>
        public int PriceType_ID
        {
            get
            {
                // Organization returns null when ORG_ID is DBNull, and this line would then throw;
                // ORG_ID must be set before the price list is read.
                Contract Contract_ = m_RequestRow.IsNull("CONT_ID") ? null : Organization.GetContractByID(m_RequestRow.CONT_ID);
                // With no contract for the request, the price list falls back to the default one
                // for the medical organization in the user options.
                if (Contract_ == null) return ProgramStart.ClinicApp.CurrentDB.Organizations.GetDefaultPriceTypeIDForMedOrganization(ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID);
                return Contract_.ContractInfo.PRICE_TYPE_ID;
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="_dtsRequest">Набор данных заявки</param>
        public Request(dtsRequests _dtsRequest)
        {
            m_Organization = null;

            m_dtsCalculation = new dtsCalculation();
            m_dtsShedule = new dtsShedule();

            m_RequestType = RequestType.None; // Тип
            
            m_dtsRequest = _dtsRequest;
            // The dataset must already hold a POSTDOCUMENT row; with an empty table this line
            // throws.
            m_PostDocumentRow = (dtsRequests.POSTDOCUMENTRow)m_dtsRequest.POSTDOCUMENT.Rows[0];

            // Если заявка новая
            if (m_dtsRequest.MEDINSPECTION_REQUEST.Rows.Count == 0)
            {
                m_RequestRow = m_dtsRequest.MEDINSPECTION_REQUEST.NewMEDINSPECTION_REQUESTRow();
                // New requests get their ID from the database generator straight away, so child
                // rows and the child-documents row can reference it before the first save.
                m_RequestRow["MI_REQ_ID"] = ProgramStart.ClinicApp.CurrentDB.GetNewID("Request");
                m_RequestRow["POSTDOC_ID"] = m_PostDocumentRow["POSTDOC_ID"];
                m_RequestRow["MI_TYPE_ID"] = MedInspectionType.Periodic;
                m_RequestRow["MI_REQ_DATE"] = System.DateTime.Now.Date;
                m_RequestRow.MI_REQ_TYPE_ID = (int)RequestType.None;

                m_dtsRequest.MEDINSPECTION_REQUEST.Rows.Add(m_RequestRow);
            }
            else
            {
                m_RequestRow = (dtsRequests.MEDINSPECTION_REQUESTRow)m_dtsRequest.MEDINSPECTION_REQUEST.Rows[0];
            }

            // The child-documents row is created locally when missing so that the Is*Exist and
            // *_ID properties always have a row to read. A new row has null CALC_ID, SHED_ID and
            // ACT_ID, so all three documents read as absent.
            if (m_dtsRequest.REQUEST_CHILD_DOCUMENTS_INFO.Rows.Count == 0)
            {
                m_RequestChildDocumentsRow = m_dtsRequest.REQUEST_CHILD_DOCUMENTS_INFO.NewREQUEST_CHILD_DOCUMENTS_INFORow();
                m_RequestChildDocumentsRow["MI_REQ_ID"] = m_RequestRow["MI_REQ_ID"];
                m_dtsRequest.REQUEST_CHILD_DOCUMENTS_INFO.Rows.Add(m_RequestChildDocumentsRow);
            }
            else
            {
                m_RequestChildDocumentsRow = (dtsRequests.REQUEST_CHILD_DOCUMENTS_INFORow)m_dtsRequest.REQUEST_CHILD_DOCUMENTS_INFO.Rows[0];
            }
        }

        /// <summary>
        /// Вовразает информацию о том кто и когда создал заявку
        /// </summary>
        public virtual string GetAuthorInformationString()
        {
            string Info = "";

            if (!m_PostDocumentRow.IsNull("POSTDOC_AUTHOR")) Info = m_PostDocumentRow.POSTDOC_AUTHOR;
            if (!m_PostDocumentRow.IsNull("POSTDOC_DATE")) Info += " (" + m_PostDocumentRow.POSTDOC_DATE.ToShortDateString() + ")";

            return Info;
        }

        /// <summary>
        /// Перезагружает сведения о дочерних документах заявки
        /// </summary>
        public bool RefreshChildDocuments()
        {
            try
            {
                dtsRequestsTableAdapters.REQUEST_CHILD_DOCUMENTS_INFOTableAdapter REQUEST_CHILD_DOCUMENTS_INFOTA = new dtsRequestsTableAdapters.REQUEST_CHILD_DOCUMENTS_INFOTableAdapter();
                // Fill replaces the locally created placeholder with what the database now holds.
                // If nothing is found, a fresh placeholder is added again below.
                REQUEST_CHILD_DOCUMENTS_INFOTA.Fill(m_dtsRequest.REQUEST_CHILD_DOCUMENTS_INFO, m_RequestRow.MI_REQ_ID);

                if (m_dtsRequest.REQUEST_CHILD_DOCUMENTS_INFO.Rows.Count == 0)
                {
                    m_RequestChildDocumentsRow = m_dtsRequest.REQUEST_CHILD_DOCUMENTS_INFO.NewREQUEST_CHILD_DOCUMENTS_INFORow();
                    m_RequestChildDocumentsRow["MI_REQ_ID"] = m_RequestRow["MI_REQ_ID"];
                    m_dtsRequest.REQUEST_CHILD_DOCUMENTS_INFO.Rows.Add(m_RequestChildDocumentsRow);
                }
                else
                {
                    m_RequestChildDocumentsRow = (dtsRequests.REQUEST_CHILD_DOCUMENTS_INFORow)m_dtsRequest.REQUEST_CHILD_DOCUMENTS_INFO.Rows[0];
                }
            }
            catch (System.Exception ex)
            {
                this.m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Вызывает внешний делегат при его наличии
        /// </summary>
        public virtual bool Commit()
        {
            if (OnCommitEvent == null) return true;

            // The handler gets the exception field by reference, so whatever it stores becomes
            // LastException.
            return OnCommitEvent(this, ref m_LastException);
        }

        /// <summary>
        /// Вызывает внешний делегат при его наличии
        /// </summary>
        public virtual bool Rollback()
        {
            if (OnRollbackEvent == null) return true;

            return OnRollbackEvent(this, ref m_LastException);
        }

        /// <summary>
        /// Представление для сопроводительного документа
        /// </summary>
        public System.Data.DataView CreatePostDocumentDataView()
        {
            System.Data.DataView DView = new System.Data.DataView(m_dtsRequest.POSTDOCUMENT);

            return DView;
        }

        /// <summary>
        /// Представление для заявки
        /// </summary>
        public System.Data.DataView CreateRequestDataView()
        {
            System.Data.DataView DView = new System.Data.DataView(m_dtsRequest.MEDINSPECTION_REQUEST);

            return DView;
        }

        /// <summary>
        /// Изменяет организацию (метод не сохраняет связанные с заявкой документы в базу)
        /// </summary>
        /// <param name="_Org_ID">Идентификатор новой организации</param>
        /// <returns>True - в случае удачного сохранения</returns>
        public virtual bool ChangeOrganization(int _Org_ID)
        {
            try
            {
                m_RequestRow.ORG_ID = _Org_ID;

                // After the organization changes, the contract is chosen again from the medical
                // organization, inspection type and request date. If no contract fits, CONT_ID
                // becomes DBNull and PriceType_ID falls back to the default price list.
                Contract Contract_ = Organization.GetProperContract(m_RequestRow.MEDORG_ID, (MedInspectionType)m_RequestRow.MI_TYPE_ID, m_RequestRow.MI_REQ_DATE);
                if (Contract_ != null) m_RequestRow.CONT_ID = Contract_.ContractInfo.CONT_ID;
                else m_RequestRow["CONT_ID"] = System.DBNull.Value;
            }
            catch (System.Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Заполняет объект данными из базы
        /// </summary>
        bool FillCalculation()
        {
            try
            {
                // Constraints are off while the tables are filled one by one, so rows arriving
                // before their parents do not fail.
                m_dtsCalculation.EnforceConstraints = false;

                dtsCalculationTableAdapters.CALCULATIONTableAdapter CalculationTA = new dtsCalculationTableAdapters.CALCULATIONTableAdapter();
                dtsCalculationTableAdapters.CALCULATION_CONTEXTTableAdapter CalculationContextTA = new dtsCalculationTableAdapters.CALCULATION_CONTEXTTableAdapter();
                dtsCalculationTableAdapters.POSTDOCUMENTTableAdapter PostDocumentTA = new dtsCalculationTableAdapters.POSTDOCUMENTTableAdapter();
                dtsCalculationTableAdapters.SHEDULED_INSPECTIONTableAdapter SheduledInspectionTA = new dtsCalculationTableAdapters.SHEDULED_INSPECTIONTableAdapter();
                dtsCalculationTableAdapters.RequestSpecialInspectionsTableAdapter RequestSpecialInspectionsTA = new dtsCalculationTableAdapters.RequestSpecialInspectionsTableAdapter();
                dtsCalculationTableAdapters.RequestInfoTableAdapter RequestInfoTA = new dtsCalculationTableAdapters.RequestInfoTableAdapter();
                

                int MI_REQ_ID = (int)m_RequestRow["MI_REQ_ID"];
                // Stays 0 when the request has no contract, and the special-inspection query then
                // gets price type 0, not the default price list that PriceType_ID would return.
                int PriceType_ID = 0;

                // Throws when ORG_ID is DBNull, because Organization is then null; the catch below
                // turns that into a false result.
                Contract Contract_ = m_RequestRow.IsNull("CONT_ID") ? null : this.Organization.GetContractByID(m_RequestRow.CONT_ID);
                if (Contract_ != null) PriceType_ID = Contract_.ContractInfo.PRICE_TYPE_ID;

                RequestInfoTA.Fill(m_dtsCalculation.RequestInfo, MI_REQ_ID);
                PostDocumentTA.Fill(m_dtsCalculation.POSTDOCUMENT, MI_REQ_ID);
                CalculationTA.Fill(m_dtsCalculation.CALCULATION, MI_REQ_ID);
                // The hazard-name display mode from the system options is passed to the
                // calculation context query.
                CalculationContextTA.Fill(m_dtsCalculation.CALCULATION_CONTEXT, ProgramStart.ClinicApp.Options.GeneralSystemOptions.nHazardNames_Mode, MI_REQ_ID);
                RequestSpecialInspectionsTA.Fill(m_dtsCalculation.RequestSpecialInspections, MI_REQ_ID, PriceType_ID);
                SheduledInspectionTA.Fill(m_dtsCalculation.SHEDULED_INSPECTION, MI_REQ_ID);
            }
            catch (System.Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Заполняет график данными из базы
        /// </summary>
        bool FillShedule()
        {
            try
            {
                m_dtsShedule.EnforceConstraints = false;

                dtsSheduleTableAdapters.SHEDULETableAdapter SheduleTA = new dtsSheduleTableAdapters.SHEDULETableAdapter();
                dtsSheduleTableAdapters.POSTDOCUMENTTableAdapter PostDocumentTA = new dtsSheduleTableAdapters.POSTDOCUMENTTableAdapter();
                dtsSheduleTableAdapters.RequestInfoTableAdapter RequestInfoTA = new dtsSheduleTableAdapters.RequestInfoTableAdapter();

                PostDocumentTA.Fill(m_dtsShedule.POSTDOCUMENT, (int)m_RequestRow["MI_REQ_ID"]);
                SheduleTA.Fill(m_dtsShedule.SHEDULE, (int)m_RequestRow["MI_REQ_ID"]);
                RequestInfoTA.Fill(m_dtsShedule.RequestInfo, (int)m_RequestRow["MI_REQ_ID"]);
            }
            catch (System.Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Вернет расчет для текущей заявки или Null при ошибке
        /// </summary>
        /// <returns>Расчет для текущей заявки или Null при ошибке</returns>
        public Calculation GetCalculation()
        {
            // Tables are refilled from the database on every call, so unsaved edits in an earlier
            // Calculation over the same dataset are overwritten.
            if (!FillCalculation()) return null;

            // Если документ не существует
            if (!IsCalculationExist)
            {                
                // Создаем новый расчет
                dtsCalculation.POSTDOCUMENTRow PostDocumentRow = m_dtsCalculation.POSTDOCUMENT.NewPOSTDOCUMENTRow();
                // A new calculation only gets its postdocument row here. CALC_ID on the request is
                // recorded when the calculation is committed, through OnCommitCalculation.
                PostDocumentRow.POSTDOC_ID = ProgramStart.ClinicApp.CurrentDB.GetNewID("PostDocument");
                PostDocumentRow.POSTDOC_DATE = System.DateTime.Now.Date;
                PostDocumentRow.POSTDOC_TYPE_ID = (int)DocType.Calculation;
                PostDocumentRow.POSTDOC_AUTHOR = ProgramStart.ClinicApp.SecurityToken.User.F_IO;
                m_dtsCalculation.POSTDOCUMENT.Rows.Add(PostDocumentRow);
            }

            Calculation Result = new Calculation(m_dtsCalculation, this);
            // Subscribing to these events links a commit back to this request's child-documents
            // row.
            Result.OnCommitEvent += OnCommitCalculation;
            Result.OnRollbackEvent += OnRollbackCalculation;
            return Result;
        }

        /// <summary>
        /// Вернет график периодических осмотров для текущей заявки или Null при ошибке
        /// </summary>
        /// <returns>График для текущей заявки или Null при ошибке</returns>
        public Shedule GetShedule()
        {

            if (!FillShedule()) return null;

            // Если документ не существует
            if (!IsSheduleExist)
            {
                // Создаем новый график
                dtsShedule.POSTDOCUMENTRow PostDocumentRow = m_dtsShedule.POSTDOCUMENT.NewPOSTDOCUMENTRow();
                PostDocumentRow.POSTDOC_ID = ProgramStart.ClinicApp.CurrentDB.GetNewID("PostDocument");
                PostDocumentRow.POSTDOC_DATE = System.DateTime.Now.Date;
                PostDocumentRow.POSTDOC_TYPE_ID = (int)DocType.Shedule;
                PostDocumentRow.POSTDOC_AUTHOR = ProgramStart.ClinicApp.SecurityToken.User.F_IO;
                m_dtsShedule.POSTDOCUMENT.Rows.Add(PostDocumentRow);
            }

            Shedule Result = new Shedule(m_dtsShedule, this);
            Result.OnCommitEvent += OnCommitShedule;
            Result.OnRollbackEvent += OnRollbackShedule;
            return Result;
        }

        /// <summary>
        /// Возвращает результаты исследований для текущей заявки
        /// </summary>
        public MedInspectionResults GetMedInspectionResults()
        {
            MedInspectionResults Result = new MedInspectionResults(m_dtsRequest);
            // On failure the reason is copied from the results object, so the caller reads it from
            // this request's LastException.
            if (!Result.FillByRequest(m_RequestRow.MI_REQ_ID))
            {
                m_LastException = Result.LastException;
                return null;
            }

            return Result;
        }

        /// <summary>
        /// Метод вызывается при сохранении расчета, корректирует идентификатор
        /// </summary>
        public bool OnCommitCalculation(Calculation _Calculation, ref System.Exception _Exception)
        {
            _Exception = null;
            // Only the cached row changes here; the request itself must be saved for the link to
            // reach the database.
            m_RequestChildDocumentsRow["CALC_ID"] = _Calculation.CalculationInfo["CALC_ID"];

            return true;
        }

        /// <summary>
        /// Метод вызывается при сохранении графика, корректирует идентификатор
        /// </summary>
        public bool OnCommitShedule(Shedule _Shedule, ref System.Exception _Exception)
        {
            _Exception = null;
            m_RequestChildDocumentsRow["SHED_ID"] = _Shedule.SheduleInfo["SHED_ID"];

            return true;
        }

        /// <summary>
        /// Метод вызывается при откате расчета
        /// </summary>
        public bool OnRollbackCalculation(Calculation _Calculation, ref System.Exception _Exception)
        {
            _Exception = null;
            return true;
        }

        /// <summary>
        /// Метод вызывается при откате графика
        /// </summary>
        public bool OnRollbackShedule(Shedule _Shedule, ref System.Exception _Exception)
        {
            _Exception = null;
            return true;
        }

        /// <summary>
        /// Удаляет расчет
        /// </summary>
        public bool DeleteCalculation()
        {
            // Returns success when there is nothing to delete.
            if (!IsCalculationExist) return true;//ничего делать не надо. расчета и так нет

            bool Result = true;

            try
            {
                dtsRequestsTableAdapters.StoredFunctionTableAdapter StoredFunctionTA = new dtsRequestsTableAdapters.StoredFunctionTableAdapter();
                // The database row is deleted first; CALC_ID is cleared only if that call
                // succeeds, so a failure leaves the link in place.
                StoredFunctionTA.DeleteCalculation(m_RequestChildDocumentsRow.CALC_ID);

                // Once cleared, IsCalculationExist is false, so the next GetCalculation creates a
                // new postdocument.
                m_RequestChildDocumentsRow["CALC_ID"] = DBNull.Value;
            }
            catch (System.Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                Result = false;
            }

            return Result;
        }

        /// <summary>
        /// Удаляет график
        /// </summary>
        public bool DeleteShedule()
        {
            if (!IsSheduleExist) return true;//ничего делать не надо. графика и так нет

            bool Result = true;

            try
            {
                dtsRequestsTableAdapters.StoredFunctionTableAdapter StoredFunctionTA = new dtsRequestsTableAdapters.StoredFunctionTableAdapter();
                // Same order as DeleteCalculation: the database delete runs first, then SHED_ID is
                // cleared locally.
                StoredFunctionTA.DeleteShedule(m_RequestChildDocumentsRow.SHED_ID);

                m_RequestChildDocumentsRow["SHED_ID"] = DBNull.Value;
            }
            catch (System.Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                Result = false;
            }

            return Result;
        }
    }
}
