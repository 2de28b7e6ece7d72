using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;


namespace NorbeZa.Clinic.DataModel
{
    internal class Document
    {
        public enum MaterialRowType
        {
            Special = 0,
            Normal = 1
        }

        protected dtsDocuments m_dtsDocument;
        protected dtsDocuments.DOCUMENTRow m_DocumentRow;
        protected Exception m_LastException;


        // Наименование документа.
        // Будет формироваться единоразово в конструкторе и никуда не исчезнет
        protected string m_CommonName = "";
        // Для вычисления текущего номера документа
        protected string m_NumeratorName;


        // Person Этого документа.
        // Тот, к кому был оформлен документ, не обязательно пациент
        protected Person m_Person;

        // Учетная информапия по расходным материалам, которые будут учитываться
        // в документе
        public MaterialsStat MaterialsInfo { get; protected set; }

        // "Учетное" лицо в документе.
        public Person LegalPerson
        {
            get
            {
                // Если указано законное представительство, то "учетное лицо" - это законный
                // представитель
                if (m_LegalRepPerson != null)
                    return m_LegalRepPerson;

                // А если законного представительства нет, то  "учетное лицо" - ссылка на основное
                // лицо в документе.
                return m_Person;
            }
        }

        #region собственные легальные представители для ответственного лица, без учета фиксированных В данном документе

        // Person, представляющий "Законного представителя" "основного" лидо в документе.
        // "Основное") - это лицо, историю болезни которого мы ведем
        protected Person m_LegalRepPerson = null;

        //Признак того что матриал сдоставлен вручную 
        public bool IsMaterialTableManualModified { get; set; }

        #endregion
        
        // Вызывается при сохранении документа в базе данных
        public delegate bool CommitDelegate(Document _Document, ref Exception _Exception);
        public CommitDelegate OnCommitEvent = null;                 
        // Вызывается при "откате" изменений - т.е. не сохранении
        public delegate bool RollbackDelegate(Document _Document, ref Exception _Exception);
        public RollbackDelegate OnRollbackEvent = null;          
        // Был ли сохранен документ процедурой Commit()
        private bool m_Commited = false;


    
        // Объявлено для ReadOnly формы
        public bool ReadOnly { get; set; }

        #region Внешние Свойства

        // Ссылка на "строку со значениями полей для документа"
        public System.Data.DataRowView DefaultDataView
        {
            get
            {
                // Assumes the default view has at least one row; it throws if the DOCUMENT table
                // is empty.
                return m_dtsDocument.DOCUMENT.DefaultView[0];
            }
        }

        // Данные по последней ошибке, возникщей при работе с классом
        // может быть null, если по каким-то причинам трейсинг ошибки не
        // предусмотрен (например, вернулся false, в куске, где используется класс PipLine
        public Exception LastException
        {
            get
            {
                return m_LastException;
            }
        }

        // Тип созданного документа
        public DocType DocType
        {
            get
            {
                return (DocType)m_DocumentRow.DOCTYPE_ID;
            }
        }
        // Строка с информацией о документе
        public dtsDocuments.DOCUMENTRow DocumentInfo
        {
            get
            {
                return m_DocumentRow;
            }
        }
        // Прямая ссылка на датасет
        public dtsDocuments dtsDocuments
        {
            get
            {
                return m_dtsDocument;
            }
        }
        // person, оформленъ в текущий документ
        public Person Person
        {
            get
            {
                return m_Person;
            }
        }
        // вычисленная сумма документа "себестоимость + наценка"
        // без учета скидок
        public double DocumentSumm
        {
            // Despite the comment above, this returns DOC_SUM_DISCOUNT, the sum after discount and
            // rounding.
            get
            {
                return m_DocumentRow.DOC_SUM_DISCOUNT;
            }
        }
        // сумма поступлений по документу
        public double IncomeSumm
        {
            get
            {
                double dIncomeSumm = 0;
                foreach (System.Data.DataRow pRowItem in m_dtsDocument.PAY_DOCUMENTS.Select())
                {
                    dtsDocuments.PAY_DOCUMENTSRow pPayDoc = (dtsDocuments.PAY_DOCUMENTSRow)pRowItem;
                    dIncomeSumm += pPayDoc.INCOME_SUMM;
                }
                return dIncomeSumm;
            }
        }
        // сумма расходов по документу
        public double ExpenseSumm
        {
            get
            {
                double dExpenseSumm = 0;
                foreach (System.Data.DataRow pRowItem in m_dtsDocument.PAY_DOCUMENTS.Select())
                {
                    dtsDocuments.PAY_DOCUMENTSRow pPayDoc = (dtsDocuments.PAY_DOCUMENTSRow)pRowItem;
                    dExpenseSumm += pPayDoc.EXPENSE_SUMM;
                }
                return dExpenseSumm;
            }
        }
        // остаток/сдача по документу
        public double RestSumm
        {
            get
            {
                // Rest = discounted sum - income + expense. For example, 1000 - 1500 + 0 = -500,
                // which is change owed. The result is rounded to 2 decimals to absorb
                // floating-point drift.
                double dRestSumm = DocumentSumm;
                foreach (System.Data.DataRow pRowItem in m_dtsDocument.PAY_DOCUMENTS.Select())
                {
                    dtsDocuments.PAY_DOCUMENTSRow pPayDoc = (dtsDocuments.PAY_DOCUMENTSRow)pRowItem;
                    dRestSumm -= pPayDoc.INCOME_SUMM;
                    dRestSumm += pPayDoc.EXPENSE_SUMM;
                }
                return Math.Round(dRestSumm, 2);            
            }
        }

        #endregion

        #region Свойства и методы, определяющие фактическое расходование со склада расходных материалов

        // Класс учетной информаации по материалам. Абстрактный. Необходимость такого класса определена
        // в поиске наиболее эффективной процедуры вычисления количества вычисляемыех п/р расходных материалов
        // в данном документе.
        public abstract class MaterialsStat
        {
            //Ссылка на таблицу, хранящую список расходных материалов документа
            protected DataTable m_Materials;
            //  Метод вычисления количества разных записей в таблице
            protected abstract int CalculateMaterialCount();

            // Непосредственное определение количества разностей расходных материалов
            public int Count
            {
                get
                {
                    return CalculateMaterialCount();
                }
            }

            public MaterialsStat(DataTable _Materials)
            {
                m_Materials = _Materials;
            }
        }

        // Расчет списанных материалов самым простым способом (перебором по материалам)
        public class SimpleMaterialsStat : MaterialsStat
        {

            public SimpleMaterialsStat(DataTable _Materials)
                : base(_Materials)
            {
            }

            protected override int CalculateMaterialCount()
            {

                // Counts distinct materials, not rows. Only Normal rows with a positive count are
                // used; Special header rows and zero-quantity rows are ignored. The cast of
                // Select() to the typed row array needs the table to be a DOCUMENT_MATERIAL table.
                var query = from row in (dtsDocuments.DOCUMENT_MATERIALRow[])m_Materials.Select()
                            where row.ROW_TYPE == (int)MaterialRowType.Normal && row.DOC_MAT_COUNT > 0
                            group row by row.MAT_ID into res
                            select new { MatID = res.Key, MaterialsCount = res.Count() };


                return query.Count();
            }

        }

        #endregion

        #region Конструкторы и деструкторы

        public Document(dtsDocuments _dtsDocument, Person _Person)
        {

            m_dtsDocument = _dtsDocument;
            // The dataset must already hold the document row at index 0; an empty DOCUMENT table
            // throws here.
            m_DocumentRow = (dtsDocuments.DOCUMENTRow)(m_dtsDocument.DOCUMENT.Rows[0]);

            // современный метод "определения" person.
            // Метод учитывает варианты для "пустых строк" и "новых строк".
            // Т.е. если документ пустой, то как метод IsNull("PER_ID"),
            // так и не пустой результат будет возвращен верный, что нельзя сказать
            // о методе  m_DocumentRow.PER_ID != 0 (для новой записи PER_ID - 0, 
            // но отговорка IsNull("PER_ID") - вернет true, т.к. документ новый и там NULL
            if (_Person != null)
                m_Person = _Person;
            else if ((m_DocumentRow.IsNull("PER_ID") == false))
                m_Person = ProgramStart.ClinicApp.CurrentDB.Persons.GetPerson((int)m_DocumentRow["PER_ID"]);
            else
                m_Person = null;

            // A legal representative can only be resolved through a person, so without m_Person it
            // stays null even if LEGAL_REP_ID is set.
            if ((m_DocumentRow.IsNull("LEGAL_REP_ID") == false) && (m_Person != null))
            {
                int iPerID = m_Person.GetLegalRepPerson_ID(m_DocumentRow.LEGAL_REP_ID);
                m_LegalRepPerson = ProgramStart.ClinicApp.CurrentDB.Persons.GetPerson(iPerID);
            }
            else
                m_LegalRepPerson = null;

            // Only a new document created for a known person gets its standard services and price
            // filled. Loading an existing document must not overwrite its saved materials and
            // sums.
            if ((IsNew() == true) && (_Person != null))
            {
                // сформируем фиксированные входящие в данный тип документа сервисы с материалами
                RefillMaterials();
                RefreshSum();
            }
            else if ((IsNew() == false) && (m_dtsDocument.DOCUMENT_MATERIAL.Rows.Count > 0))
            {
                // A saved document's material rows carry no Special header rows, so one header is
                // rebuilt per distinct service. A NULL SERV_ID maps to 0, which gives the
                // "Добавлено вручную" header for hand-added materials.
                var Servs = (from row in m_dtsDocument.DOCUMENT_MATERIAL.AsEnumerable()
                             select new { serv_id = row.IsNull("SERV_ID") == false ? row.SERV_ID : 0 }).Distinct().ToList();
                foreach (var s in Servs)
                    InsertSpecialRowForService(s.serv_id);

                // Sorting afterwards places each header before its service's material rows,
                // because Special is 0 and sorts ahead of Normal.
                SortMaterialRows();
                              
            }

            // Built after the material table is filled so that Count reflects the final rows. The
            // count is recomputed on each read.
            MaterialsInfo = new SimpleMaterialsStat(m_dtsDocument.DOCUMENT_MATERIAL);

            ReadOnly = false;
        }

        #endregion

        #region Общие методы
        public bool IsNew()
        {
            return (m_DocumentRow.RowState == System.Data.DataRowState.Added);
        }

        // Был ли сохранен документ процедурой Commit
        public bool IsCommited()
        {
            return m_Commited;
        }

        /// <summary>
        /// Сохраняет документ в базу
        /// </summary>
        /// <remarks>
        /// Здесь(!) при необходимости генерируется возможный номер документа
        /// 
        /// </remarks>
        public virtual bool Commit()
        {
            // A document without a number takes the next free one here, at save time. A document
            // that already has a number instead moves the numerator up to it, so later documents
            // are not numbered below it.
            if (m_DocumentRow.IsNull("DOC_NUMBER"))
            {
                if (!GenerateDocNumber())
                    return false;
            }
            else
            {
                // Compares boxed objects by reference, not by value, so this is true whenever both
                // versions exist as separate boxes. In practice a saved document moves the
                // numerator forward on every commit, even when its number did not change.
                if (IsNew() || (m_DocumentRow["DOC_NUMBER", DataRowVersion.Current] != m_DocumentRow["DOC_NUMBER", DataRowVersion.Original]))
                    ChangeCurrentNumeratorValue();
            }

            if (!m_DocumentRow.IsNull("DOC_CONT_NUMBER"))
            {
                // Same reference comparison of boxed values as for DOC_NUMBER, so the contract
                // numerator is pushed on nearly every commit of a saved document that has a
                // contract number.
                if (IsNew() || (m_DocumentRow["DOC_CONT_NUMBER", DataRowVersion.Current] != m_DocumentRow["DOC_CONT_NUMBER", DataRowVersion.Original]))
                    ChangeContractNumeratorValue();
            }

            // Номерация диагнозов
            int iDiagNumber = 1;
            // Diagnoses are renumbered 1, 2, 3… in their current DOC_DIAG_NUMBER order, closing
            // gaps left by deletions. For example, numbers 1, 3, 7 become 1, 2, 3. Deleted rows
            // are skipped so they don't take a number.
            foreach (DataRow rowItem in m_dtsDocument.DOCUMENT_DIAGNOSIS.Select("", "DOC_DIAG_NUMBER"))
            {
                dtsDocuments.DOCUMENT_DIAGNOSISRow rowDiag = (dtsDocuments.DOCUMENT_DIAGNOSISRow)rowItem;
                if (rowDiag.RowState == DataRowState.Deleted)
                    continue;

                // New diagnosis rows may not yet carry the document key; they take this document's
                // DOC_ID before saving.
                if (rowDiag.IsNull("DOC_ID"))
                    rowDiag["DOC_ID"] = this.m_DocumentRow.DOC_ID;

                // The field is written only when it differs, so rows already numbered correctly
                // are not marked as modified.
                if (rowDiag.IsNull("DOC_DIAG_NUMBER") || (rowDiag.DOC_DIAG_NUMBER != iDiagNumber))
                    rowDiag.DOC_DIAG_NUMBER = iDiagNumber;

                iDiagNumber++;
            }

            // просто устанавливаем commited, поскольку CommitDelegate может и не быть
            if (this.OnCommitEvent == null)
                m_Commited = true;
            else
                m_Commited = OnCommitEvent(this, ref m_LastException);

            return m_Commited;
        }
        /// <summary>
        /// Отменяет внесенные в документ изменения
        /// </summary>
        public virtual bool Rollback()
        {
            // ничего не сделали. Обработчика просто нет
            if (OnRollbackEvent == null)
                return true;

            return OnRollbackEvent(this, ref m_LastException);
        }
        /// <summary>
        /// Возвращает объект DataView для документа. Использовать в дочерних классах для отображения
        /// введенных данных
        /// </summary>
        /// <returns></returns>
        public System.Data.DataView CreateDocumentDataView()
        {
            DataView pView = new DataView(m_dtsDocument.DOCUMENT);
            return pView;
        }

        // Строка информации о документе, с одной неизменяемой частью - это не общий
        // тип документа, а тип, соответствующий дату документа (например, "Стоматологическое отделение"
        // во времена, когда это был офтальмологический центр (к сожалению, данные во всех таблицах
        // будут одинаково называться "Стоматологическое отделеня"
        // вторая неизменяемая часть - это дата документа
        // пример результата "Форма № 024/у-88, №15 от 15.08.06"
        public virtual string GetDocumentsString()
        {
            // будет, возможно, переопределено
            string strRes = m_CommonName;

            // для полного наименования документа по-прежанму свои параметры...
            var docType = ProgramStart.ClinicApp.CurrentDB.Codificators.GetDocTypeByID((int)this.DocType);
            if (docType != null)
                strRes = docType.DOCTYPE_NAME;

            if (m_DocumentRow.IsNull("DOC_NUMBER") == false)
                strRes += " №" + m_DocumentRow.DOC_NUMBER.ToString() + " от " + m_DocumentRow.DOC_DATE.ToShortDateString();
            else
                strRes += " от " + m_DocumentRow.DOC_DATE.ToShortDateString();

            return strRes;
        }

        // Строка полной информации о документе
        // высчитывается так: "<полное наименование типа документа> №<номер> от <дата>"
        // строка будет использована при формировании документов
        public virtual string GetFullDocumentsString()
        {
            string strRes = m_CommonName;

            // для полного наименования документа по-прежанму свои параметры...
            var docType = ProgramStart.ClinicApp.CurrentDB.Codificators.GetDocTypeByID((int)this.DocType);
            if (docType != null)
                strRes = docType.DOCTYPE_NAME_FULL;

            if (m_DocumentRow.IsNull("DOC_NUMBER") == false)
                strRes += " №" + m_DocumentRow.DOC_NUMBER.ToString() + " от " + m_DocumentRow.DOC_DATE.ToShortDateString();
            else
                strRes += " от " + m_DocumentRow.DOC_DATE.ToShortDateString();

            return strRes;
        }

        public virtual string GetAuthorInformationString()
        {
            string strAuthorInfo = "";
            if (m_DocumentRow.IsNull("DOC_AUTHOR") == false)
                strAuthorInfo = m_DocumentRow.DOC_AUTHOR;
            if (m_DocumentRow.IsNull("DOC_INPUT_DATE") == false)
                strAuthorInfo += " (" + m_DocumentRow.DOC_INPUT_DATE.ToShortDateString() + ")";

            return strAuthorInfo;
        }

        // Строка информации о документе, используется для отображения в договоре
        // например, "Наряд" - "Работы по восстановлению"
        public virtual string GetDocumentStringForContract()
        {
            return Documents.GetDocumentStringForContract(m_DocumentRow.DOCTYPE_ID, m_DocumentRow.SUBDOCTYPE_ID);
        }

        #endregion

        #region Методы работы с номерами документов и договоров

        /// <summary>
        ///  Заполняет поля – номер договора, данные договора, в соответствии с датой документа и значениями Параметров учета
        ///  Если у документа уже указан номер договора, то ничего не происходит
        /// </summary>
        /// <returns></returns>
        /// <remarks>Заполняет поля – номер договора, данные договора, в соответствии с датой документа и значениями Параметров учета
        /// Если у документа уже указан номер договора, то ничего не происходит
        /// </remarks>
        public virtual bool FillContract()
        {
            // Еси номер договора уже установлен, то ничего делать не надо
            if (!m_DocumentRow.IsNull("DOC_CONT_NUMBER"))
                return true;

            bool bRes = true;

            try
            {
                m_DocumentRow.DOC_CONT_DATE = m_DocumentRow.DOC_DATE;
                // The contract runs from the document date for the configured default period. For
                // example, a period of 365 from 10.01 ends 10.01 of the next year, or 09.01 in a
                // leap year span.
                m_DocumentRow.DOC_CONT_DATE_END = m_DocumentRow.DOC_DATE.AddDays(ProgramStart.ClinicApp.Options.PersonContractOptions.nDefaultPeriod);

                bRes = GenerateContractNumber();
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                bRes = false;
            }

            return bRes;
        }
        /// <summary>
        /// Проверяет на пересечение указанного номера договора с номерами других договоров текущего документа.
        /// </summary>
        /// <param name="_Testing_Number">Номер для проверки</param>
        /// <returns></returns>
        /// <remarks>
        /// МЕТОД ТОЛЬКО ДЛЯ ДОГОВОРОВ!
        /// Возвращает результат проверки номера на пересечение с датой документа и медорг
        /// <para>- true - номер свободен, его можно сохранять (устанавливать на документ)</para>
        /// <para>- false - номер занят, сохранять (устанавливать) его нельзя</para>
        /// </remarks>
        public virtual bool ValidateContractNumber(int _Testing_Number)
        {
            bool bRes = true;

            try
            {
                int iRes = ProgramStart.ClinicApp.CurrentDB.ValidateNumber( _Testing_Number, 
                                                                            m_DocumentRow.DOC_ID, 
                                                                            "ContractNumber",
                                                                            m_DocumentRow.DOC_DATE,
                                                                            m_DocumentRow.MEDORG_ID.ToString(), 
                                                                            "-----",
                                                                            "-----");
                // если результат не 0 (нумерация не пуста, нет уже заполненными номерами), и не документ, для которого
                // проверяем (изменяемый документ уже может иметь номер, т.е. не будет нулевым), 
                // то - номер занят
                if ( (iRes != 0) && (iRes != m_DocumentRow.DOC_ID) )
                {
                    bRes = false;
                }
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                bRes = false;
            }
            
            return bRes;
        }
        /// <summary>
        /// Определяет следующий номер договора и устанавливает его на документ
        /// </summary>
        /// <returns></returns>
        /// <remarks>Определяет следующий номер договора и устанавливает его на документ
        /// Если в договоре уже определен номер договора, то ничего не происходит.
        /// </remarks>
        public virtual bool GenerateContractNumber()
        {
            // Ели номер договора уже установлен, то ничего делать не надо
            if (!m_DocumentRow.IsNull("DOC_CONT_NUMBER"))
                return true;

            bool bRes = true;
            // Заполним следующим доступным номером
            try
            {
                // Contract numbering is keyed by date and medical organisation only. The fixed
                // "-----" fills the unused key parts, and these must match the strings used in
                // ValidateNumber and SetNextNumber, or the same counter is not found.
                m_DocumentRow.DOC_CONT_NUMBER = ProgramStart.ClinicApp.CurrentDB.GetNextNumber("ContractNumber",
                                                                                                m_DocumentRow.DOC_DATE,
                                                                                                m_DocumentRow.MEDORG_ID.ToString(),
                                                                                                "-----",
                                                                                                "-----");
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                bRes = false;
                return bRes;
            }

            return true;
        }

        /// <summary>
        /// Устанавливает текущий счетчик на указанный документ. 
        /// </summary>
        /// <remarks>
        /// Устанавливает текущий счетчик на указанный документ. 
        /// Это мероприятие предназначено для того, чтобы можно было увеличивать счетчик
        /// документов, т.к. текущим никак не может быть меньше, чем номер данного
        /// документа
        /// </remarks>
        public virtual bool ChangeContractNumeratorValue()
        {
            int iLastNumber = 0;
            bool bRes = false;
            try
            {
                iLastNumber = 0;
                {
                    // Reading DOC_CONT_NUMBER throws when it is NULL. Here that ends in the outer
                    // catch, so the method returns false and logs the error.
                    iLastNumber = m_DocumentRow.DOC_CONT_NUMBER;
                }

                bRes = ProgramStart.ClinicApp.CurrentDB.SetNextNumber( iLastNumber,
                                                                       "ContractNumber", 
                                                                       m_DocumentRow.DOC_DATE,
                                                                       m_DocumentRow.MEDORG_ID.ToString(),
                                                                       "-----",
                                                                       "-----");
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                bRes = false;
            }

            return bRes;

        }

        /// <summary>
        /// Проверяет на пересечение указанного номера документа с номерами других документов текущего документа.
        /// </summary>
        /// <param name="_Testing_Number">Номер для проверки</param>
        /// <returns></returns>
        /// <remarks>
        /// Возвращает результат проверки номера на пересечение с датой документа, медорг и подтипом документа
        /// <para>- true - номер свободен, его можно сохранять (устанавливать на документ)</para>
        /// <para>- false - номер занят, сохранять (устанавливать) его нельзя</para>
        /// </remarks>
        public virtual bool ValidateDocNumber(int _Testing_Number)
        {
            bool bRes = true;

            try
            {
                int iRes = ProgramStart.ClinicApp.CurrentDB.ValidateNumber( _Testing_Number, 
                                                                            m_DocumentRow.DOC_ID, 
                                                                            m_NumeratorName,
                                                                            m_DocumentRow.DOC_DATE,
                                                                            m_DocumentRow.MEDORG_ID.ToString(), 
                                                                            m_DocumentRow.SUBDOCTYPE_ID.ToString(), 
                                                                            "-----");
                // если результат не 0 (нумерация не пуста, нет уже заполненными номерами), и не документ, для которого
                // проверяем (изменяемый документ уже может иметь номер, т.е. не будет нулевым), 
                // то - номер занят
                if ( (iRes != 0) && (iRes != m_DocumentRow.DOC_ID) )
                {
                    bRes = false;
                }
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                bRes = false;
            }
            return bRes;
        }
        /// <summary>
        /// Определяет следующий номер документа и устанавливает его на документ, если в документе
        /// не указан номер документа
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// Определяет следующий номер документа и устанавливает его на документ, если в документе
        /// не указан номер документа
        /// </remarks>
        public virtual bool GenerateDocNumber()
        {
            bool bRes = true;

            try
            {
                // Document numbering is keyed by numerator name, date, medical organisation and
                // subtype. The arguments must stay in the same order as in ValidateDocNumber and
                // ChangeCurrentNumeratorValue.
                m_DocumentRow.DOC_NUMBER = ProgramStart.ClinicApp.CurrentDB.GetNextNumber(m_NumeratorName,
                                                                                        m_DocumentRow.DOC_DATE,
                                                                                        m_DocumentRow.MEDORG_ID.ToString(),
                                                                                        m_DocumentRow.SUBDOCTYPE_ID.ToString(),
                                                                                        "-----");
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                bRes = false;
                return bRes;
            }

            return true;

        }
        /// <summary>
        /// Устанавливает текущий счетчик на указанный документ. 
        /// </summary>
        /// <remarks>
        /// Устанавливает текущий счетчик на указанный документ. 
        /// Это мероприятие предназначено для того, чтобы можно было увеличивать счетчик
        /// документов, т.к. текущим никак не может быть меньше, чем номер данного
        /// документа
        /// </remarks>
        public virtual bool ChangeCurrentNumeratorValue()
        {
            int iLastNumber = 0;
            bool bRes = false;
            try
            {
                iLastNumber = 0;
                // If DOC_NUMBER is NULL the typed getter throws; the error is swallowed and the
                // numerator is sent 0.
                try
                {
                    // для считывания значения из строки таблицы DataSet
                    iLastNumber = (int)m_DocumentRow.DOC_NUMBER;
                }
                catch (Exception) { }

                bRes = ProgramStart.ClinicApp.CurrentDB.SetNextNumber(  iLastNumber, 
                                                                        m_NumeratorName, 
                                                                        m_DocumentRow.DOC_DATE,
                                                                        m_DocumentRow.MEDORG_ID.ToString(),
                                                                        m_DocumentRow.SUBDOCTYPE_ID.ToString(),
                                                                        "-----");
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                bRes = false;
            }

            return bRes;
        }

        #endregion

        #region Методы изменения данных в документе
        // Согласование цены, типа
        // Метод не вызывается внутри метода изменения цены / скидки потому, что
        // работает только с общей суммой, что не всегда удобно - в кассе, например,
        // при операции "частичная оплата" касса заполняет поле оплаченной суммы, исходя
        // из остатка, вычисленного в методе Document::Recalc()
        public bool CalculateSumDiscount()
        {
            try
            {
                // Вычислим сумму со скидкой
                double DocumentSum = m_DocumentRow.DOC_SUM;

                double dblPercent = ProgramStart.ClinicApp.CurrentDB.Discounts.GetDiscountPercent(m_DocumentRow.DISC_ID);

                // Discount is applied with banker's rounding to cents. For example, 1234.50 at 10%
                // gives 1111.05. The result is then rounded again by the configured rounding type.
                double dblSumWithDiscount = Math.Round(DocumentSum * (100.0 - dblPercent) / 100.0,
                                                                2,
                                                                MidpointRounding.ToEven);

                double dblSumWithDiscountRounded = CClinicApp.Round(dblSumWithDiscount, ProgramStart.ClinicApp.Options.GeneralSystemOptions.nDiscountRoundType);

                {
                    // Writes only on change, so an unchanged sum does not mark the row as modified
                    // or fire change events.
                    if (m_DocumentRow.DOC_SUM_DISCOUNT != dblSumWithDiscountRounded)
                        m_DocumentRow.DOC_SUM_DISCOUNT = dblSumWithDiscountRounded;


                }
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Устанавливает скидку на документ, исходя из максимальной карты скидок Person
        /// </summary>
        /// <param name="_Person"></param>
        /// <returns></returns>
        public bool SetDiscountOnTheBasisOfDiscountCard(Person _Person)
        {
            try
            {
                dtsPersons.DISCOUNT_CARDRow pMaxDiscountCard = _Person.GetMaxDiscountCard();
                return ChangeDiscountCard(pMaxDiscountCard);

            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                return false;
            }
        }

        // Изменения в документе, из-за которых
        // скидка и сумма пересчитываются
        public virtual bool ChangeDocumentSumm(double _DocSumm)
        {
            m_DocumentRow.DOC_SUM = _DocSumm;
            return CalculateSumDiscount();
        }
        public virtual bool ChangeDiscountCard(dtsPersons.DISCOUNT_CARDRow _DiscountCardRow)
        {
            try
            {
                if (_DiscountCardRow == null)
                {
                    // No card means no discount. ChangeDiscount(0) maps to DISC_ID 1, and the
                    // document loses its card.
                    m_DocumentRow["DIS_CARD_ID"] = DBNull.Value;
                    return ChangeDiscount(0);
                }

                m_DocumentRow.DIS_CARD_ID = _DiscountCardRow.DIS_CARD_ID;
                return ChangeDiscount(_DiscountCardRow.DISC_ID);
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                return false;
            }
        }
        public virtual bool ChangeDiscount(int _Disc_ID)
        {
            try
            {
                // Сменим скидку для документа
                if (_Disc_ID != 0)
                    m_DocumentRow.DISC_ID = _Disc_ID;
                else
                    m_DocumentRow.DISC_ID = Discounts.NoDiscount; // Скидки "нет"

                return CalculateSumDiscount();
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                return false;
            }
        }
        public virtual bool ChangePriceType(int _PriceType_ID)
        {
            m_DocumentRow.PRICE_TYPE_ID = _PriceType_ID;
            return RefreshSum();
        }
        /// <summary>
        /// Устанавливает SUBDOCTYPE_ID в документе, перезаполняет материалы и пересчитывает сумму
        /// </summary>
        /// <param name="_SubDocType_ID"></param>
        /// <returns></returns>
        public virtual bool ChangeSubDocType(int _SubDocType_ID)
        {
            m_DocumentRow.SUBDOCTYPE_ID = _SubDocType_ID;
            // A subtype change can alter both the service list and the base price, so the
            // materials are refilled before the sum is recomputed from them.
            if (!RefillMaterials())
                return false;
            return RefreshSum();
        }
        /// <summary>
        /// Устанавливает дату документа
        /// </summary>
        /// <param name="_Date"></param>
        /// <returns></returns>
        public virtual bool ChangeDate(DateTime _Date)
        {
            m_DocumentRow.DOC_DATE = _Date;
            return true;
        }

        /// <summary>
        /// Устанавливает результат осмотра в документ
        /// </summary>
        /// <param name="_Result"></param>
        /// <returns></returns>
        public virtual bool ChangeMedCommissionResult(MedCommissionResult _Result)
        {
            try
            {
                {
                    // Сменим реузльтат осмотра для документа
                    if (m_DocumentRow.IsNull("MED_COM_RES_ID") || m_DocumentRow.MED_COM_RES_ID != (int)_Result)
                        m_DocumentRow.MED_COM_RES_ID = (int)_Result;
                }
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                return false;
            }
            return true;
        }

        public virtual bool ChangeBranch(int _Branch_ID)
        {
            try
            {

                Branch pBranch = ProgramStart.ClinicApp.CurrentDB.Branches.GetBranch(_Branch_ID);
                // A missing branch is reported as an exception so the shared catch logs it and
                // returns false. Neither BRA_ID nor MEDORG_ID is changed in that case.
                if (pBranch == null)
                    throw new Exception("Филиал не найден");

                m_DocumentRow.BRA_ID = pBranch.BranchInfo.BRA_ID;
                m_DocumentRow.MEDORG_ID = pBranch.BranchInfo.MEDORG_ID;

            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                return false;
            }
            return true;
        }

        public bool ChangeSalesChannelType(SalesChannelType _ChannelType)
        {
            // Re-selecting the current channel returns early, so the director fields are not
            // cleared.
            if (!m_DocumentRow.IsNull("SAL_CHAN_TYPE_ID")
                && m_DocumentRow.SAL_CHAN_TYPE_ID == (int)_ChannelType)
                return true;

            try
            {
                // Switching channel always clears the referring worker, because the old one may
                // not belong to the new channel.
                m_DocumentRow.DIR_WORK_FIO = "";
                m_DocumentRow["DIR_WORK_ID"] = DBNull.Value;

                switch (_ChannelType)
                {
                    case SalesChannelType.Worker:
                        m_DocumentRow.SAL_CHAN_ID = SalesChannels.SalesChannelWorker;
                        break;
                    case SalesChannelType.ForeignWorker:
                        m_DocumentRow.SAL_CHAN_ID = SalesChannels.SalesChannelForeignWorker;
                        break;
                    case SalesChannelType.Self:
                        m_DocumentRow.SAL_CHAN_ID = SalesChannels.SalesChannelSelf;
                        break;
                    case SalesChannelType.Other:
                        m_DocumentRow["SAL_CHAN_ID"] = DBNull.Value;
                        break;
                    case SalesChannelType.None:
                        m_DocumentRow["SAL_CHAN_ID"] = DBNull.Value;
                        break;
                }

                if (_ChannelType != SalesChannelType.None)
                {
                    m_DocumentRow.SAL_CHAN_TYPE_ID = (int)_ChannelType;
                }
                else
                {
                    m_DocumentRow["SAL_CHAN_TYPE_ID"] = DBNull.Value;
                }
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                return false;
            }
            return true;
        }
        #endregion

        #region Изменение человека в документе, обновление данных о человеке в случае изменения в базе

        public virtual bool ChangePerson(int _Per_ID)
        {
            try
            {
                // проверим, если человек тот же, то ничего не делаем
                if (m_Person != null)
                {
                    // Selecting the same person is a no-op, which keeps the legal representative
                    // and materials as they are.
                    if (_Per_ID == m_Person.PersonInfo.PER_ID)
                        return true;
                }

                // Для Процедуры ChangeLegalRep
                int Per_ID = 0;
                if (m_Person != null)
                    Per_ID = m_Person.PersonInfo.PER_ID;

                // The person is loaded before the row is written. If GetPerson returns null, the
                // next access to FIO throws and the catch returns false with only m_Person
                // changed.
                m_Person = ProgramStart.ClinicApp.CurrentDB.Persons.GetPerson(_Per_ID);
                m_DocumentRow["PER_ID"] = _Per_ID;
                m_DocumentRow["PER_FIO"] = m_Person.FIO;
                m_DocumentRow["PER_SEX"] = m_Person.PersonInfo["PER_SEX"];

                // В случае, если мы меняем person в документе, то законный представитель сбрасывается
                if (Per_ID != m_Person.PersonInfo.PER_ID)
                    ChangeLegalRep(0);

                // Materials depend on the person (through GetInspectionsForDocument), so they are
                // refilled before the price is recomputed.
                this.RefreshMaterials();
                return RefreshSum();
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                return false;
            }
        }
        public virtual bool ChangeLegalRep(int _LegalRep_ID)
        {
            try
            {
                // проверим, если лицо то же, то ничего не делаем
                if (!m_DocumentRow.IsNull("LEGAL_REP_ID") && m_DocumentRow.LEGAL_REP_ID == _LegalRep_ID)
                    return true;

                // значит, законного представителя в документе нет
                if (_LegalRep_ID == 0)
                {
                    m_DocumentRow["LEGAL_REP_ID"] = System.DBNull.Value;
                    m_LegalRepPerson = null;
                    return true;
                }

                m_DocumentRow["LEGAL_REP_ID"] = _LegalRep_ID;
                // вернем ID person из таблицы
                int iPerID = m_Person.GetLegalRepPerson_ID(m_DocumentRow.LEGAL_REP_ID);
                // и получим сами данные
                m_LegalRepPerson = ProgramStart.ClinicApp.CurrentDB.Persons.GetPerson(iPerID);
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                return false;
            }
            return true;
        }
        #endregion
        #region Возврат сведений о тех или иных параметрах документа

        virtual public bool IsNeedDocNumberRegenerate(DateTime _NewDate, int _NewMedOrg_ID, int _NewSubDoc_ID)
        {

            // A document without a number has nothing to regenerate.
            if (m_DocumentRow.IsNull("DOC_NUMBER"))
                return false;

            bool bIsNewYear = _NewDate.Year != m_DocumentRow.DOC_DATE.Year;
            bool bIsNewMedOrg = _NewMedOrg_ID != m_DocumentRow.MEDORG_ID;
            bool bIsNewSubDoc = _NewSubDoc_ID != m_DocumentRow.SUBDOCTYPE_ID;

            // Which of the year, organisation or subtype changes forces a new number is decided by
            // the numerator's settings.
            return ProgramStart.ClinicApp.CurrentDB.IsNumberMustBeChanged(m_NumeratorName,
                                                                          bIsNewYear,    
                                                                          bIsNewMedOrg,
                                                                          bIsNewSubDoc,
                                                                          false);
        }

        /// <summary>
        /// Вычисляет оставшуюся сумму. Как правило, сдачу, в кассе и на кассе.
        /// Вычисляет, исключая указанный платежный документ
        /// </summary>
        /// <param name="_ExcludedPayDoc_ID"></param>
        /// <returns></returns>
        public virtual double GetRestSumm(int _ExcludedPayDoc_ID)
        {
            // 0 means nothing is excluded. The loop leaves out one payment so that, while editing
            // that payment, the rest is shown as if it were not yet entered.
            if (_ExcludedPayDoc_ID == 0)
                return RestSumm;

            // если нужно получить оставшуюся сумму для редактирования уже введенной записи
            // кассы
            double dRestSumm = DocumentSumm;
            foreach (System.Data.DataRow pRowItem in m_dtsDocument.PAY_DOCUMENTS.Select())
            {
                dtsDocuments.PAY_DOCUMENTSRow pPayDoc = (dtsDocuments.PAY_DOCUMENTSRow)pRowItem;
                if (pPayDoc.PAY_DOC_ID != _ExcludedPayDoc_ID)
                {
                    dRestSumm -= pPayDoc.INCOME_SUMM;
                    dRestSumm += pPayDoc.EXPENSE_SUMM;
                }
            }

            return Math.Round(dRestSumm, 2);
        }
        #endregion

        #region Повторное вычисление данных по документу

        public virtual bool RefreshSum()
        {
            try
            {
                // Определимся с полом person
                string strPerSex = "Муж";
                if (m_Person != null)
                    strPerSex = m_Person.PersonInfo.PER_SEX;

                // посчитаем сумму по материалам.
                double dMaterialCost = CalculateMaterialCost();

                // Total = price-list price for type, subtype, sex and price type + material cost.
                // For example, 2000 + 2 × 150 = 2300. The discounted sum is then derived from it.
                m_DocumentRow.DOC_SUM = ProgramStart.ClinicApp.CurrentDB.Price.GetPriceForDocument(DocType,
                                                                                         m_DocumentRow.SUBDOCTYPE_ID,
                                                                                         strPerSex,
                                                                                         m_DocumentRow.PRICE_TYPE_ID) + dMaterialCost;
                // Its return value is ignored; on failure DOC_SUM is still updated and the
                // discounted sum stays stale.
                CalculateSumDiscount();
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                return false;
            }
            return true;
        }

        public virtual bool RefreshPerson()
        {
            try
            {
                if (m_Person == null)
                    return true;

                m_DocumentRow.PER_FIO = m_Person.FIO;
                m_DocumentRow.PER_SEX = m_Person.PersonInfo.PER_SEX;

            }
            catch (Exception pError)
            {
                m_LastException = pError;
                // сохраним ошибку в файле ошибок
                ProgramStart.ClinicApp.SaveExceptionToLog(pError, this.GetType().Name, "");
                return false;
            }

            return true;
        }

        #endregion

        #region Общие методы для работы с расходными материалами
        // служебный мероприятие создания "фиктивной" строки для услуг без расходных материалов,
        // для включения сервисов в документ
        protected dtsDocuments.DOCUMENT_MATERIALRow InsertSpecialRowForService(int _Serv_ID = 0)
        {
            dtsDictionaries.SERVICERow pServiceRow = null;
            if (_Serv_ID != 0)
                pServiceRow = ProgramStart.ClinicApp.CurrentDB.Services.GetServiceByID(_Serv_ID);
            return InsertSpecialRowForService(pServiceRow);
        }
        protected dtsDocuments.DOCUMENT_MATERIALRow InsertSpecialRowForService(dtsDictionaries.SERVICERow _ServiceRow)
        {
            // The Special row is a group header, so its material fields are zeroed and it is never
            // costed or counted.
            dtsDocuments.DOCUMENT_MATERIALRow rowMat = m_dtsDocument.DOCUMENT_MATERIAL.NewDOCUMENT_MATERIALRow();

            rowMat.DOC_ID = m_DocumentRow.DOC_ID;
            if (_ServiceRow != null)
            {
                rowMat.SERV_ID = _ServiceRow.SERV_ID;
                rowMat.SERV_NAME = _ServiceRow.SERV_NAME;

                rowMat.ROW_HEADER = _ServiceRow.SERV_NAME;
                rowMat.SERV_TYPE_ID = _ServiceRow.SERV_TYPE_ID;
                rowMat.DOC_MAT_COUNT = 0;
            }
            else
            {
                rowMat["SERV_ID"] = DBNull.Value;
                rowMat.SERV_NAME = "Добавлено вручную";

                rowMat.ROW_HEADER = "Добавлено вручную";
                // Hand-added materials get service type 100 so that they sort by SERV_TYPE_ID into
                // their own group.
                rowMat.SERV_TYPE_ID = 100;
                rowMat.DOC_MAT_COUNT = 0;
            }

            // реально, заполнить этиполя не нужно
            rowMat.MAT_ID = 0;
            rowMat.MAT_NAME = "";
            rowMat.DOC_MAT_NORM = 0;
            rowMat.DOC_MAT_NUMBER = 0;
            rowMat.DOC_MAT_COST = 0;
            rowMat.ROW_TYPE = (int)MaterialRowType.Special;

            m_dtsDocument.DOCUMENT_MATERIAL.AddDOCUMENT_MATERIALRow(rowMat);
            // Accepted immediately so the header row reads as Unchanged rather than Added, and it
            // will not be inserted on save. ClearMaterials and DeleteMaterialsForService remove it
            // physically by ROW_TYPE.
            rowMat.AcceptChanges();
            return rowMat;
        }

        /// <summary>
        /// Добавляет расходные материалы по сервису в документ.
        /// </summary>
        /// <param name="_Serv_ID"></param>
        /// <returns></returns>
        protected bool AddMaterialsForService(int _Serv_ID)
        {
            dtsDictionaries.SERVICERow pServiceRow = ProgramStart.ClinicApp.CurrentDB.Services.GetServiceByID(_Serv_ID);
            if (pServiceRow == null)
                return true;

            return AddMaterialsForService(pServiceRow);
        }

        protected bool AddMaterialsForService(dtsDictionaries.SERVICERow _ServiceRow)
        {
            dtsDocuments.DOCUMENT_MATERIALRow rowMat = null;
            foreach (dtsDictionaries.MATERIAL_NORMSRow pNormRow in _ServiceRow.GetMATERIAL_NORMSRows())
            {
                // Assumes every norm references an existing material; a null result throws at
                // MAT_DISPLAY_NAME.
                dtsDictionaries.MATERIALRow pMatRow = ProgramStart.ClinicApp.CurrentDB.Materials.GetMaterialByID(pNormRow.MAT_ID);

                rowMat = m_dtsDocument.DOCUMENT_MATERIAL.NewDOCUMENT_MATERIALRow();

                rowMat.DOC_ID = m_DocumentRow.DOC_ID;
                rowMat.SERV_ID = _ServiceRow.SERV_ID;
                rowMat.SERV_NAME = _ServiceRow.SERV_NAME;
                rowMat.SERV_TYPE_ID = _ServiceRow.SERV_TYPE_ID;
                rowMat.MAT_ID = pNormRow.MAT_ID;
                rowMat.MAT_NAME = pMatRow.MAT_DISPLAY_NAME;
                rowMat.DOC_MAT_NORM = pNormRow.MAT_NORM_COUNT;
                rowMat.DOC_MAT_NUMBER = pNormRow.MAT_NORM_NUMBER;

                // The norm decides whether the material is billed. Unbilled materials get cost 0
                // but are still counted as written off.
                if (pNormRow.MAT_NORM_USE_SUM)
                    rowMat.DOC_MAT_COST = pMatRow.MAT_COST;
                else
                    rowMat.DOC_MAT_COST = 0;

                rowMat.DOC_MAT_COUNT = pNormRow.MAT_NORM_COUNT;

                rowMat.ROW_TYPE = (int)MaterialRowType.Normal;
                rowMat.ROW_HEADER = "";

                m_dtsDocument.DOCUMENT_MATERIAL.AddDOCUMENT_MATERIALRow(rowMat);
            }

            return true;
        }

        protected virtual bool AddFullMaterialsForService(int _Serv_ID)
        {
            try
            {
                dtsDictionaries.SERVICERow pServiceRow = ProgramStart.ClinicApp.CurrentDB.Services.GetServiceByID(_Serv_ID);
                if (pServiceRow == null)
                    return true;

                // Services without material norms add no rows, not even a header, so they do not
                // appear in the material table.
                if (pServiceRow.GetMATERIAL_NORMSRows().Length == 0)
                    return true;

                InsertSpecialRowForService(pServiceRow);
                AddMaterialsForService(pServiceRow);
            }
            catch (Exception pError)
            {
                m_LastException = pError;
                return false;
            }

            return true;
        }
        protected virtual bool DeleteMaterialsForService(int _Serv_ID)
        {
            System.Data.DataRow[] pDeletedRows = m_dtsDocument.DOCUMENT_MATERIAL.Select("SERV_ID = " + _Serv_ID.ToString());
            foreach (System.Data.DataRow pRowItem in pDeletedRows)
            {
                // Added rows were never saved, so removing them is enough. Saved Normal rows must
                // be marked Deleted so that the save removes them from the database.
                if (pRowItem.RowState == DataRowState.Added)
                    m_dtsDocument.DOCUMENT_MATERIAL.Rows.Remove(pRowItem);
                else if (pRowItem.RowState == DataRowState.Deleted)
                    continue;
                else
                {
                    if ((int)pRowItem["ROW_TYPE"] == (int)MaterialRowType.Special)
                        m_dtsDocument.DOCUMENT_MATERIAL.Rows.Remove(pRowItem);
                    else
                        pRowItem.Delete();
                }
            }
            return true;
        }
        /// <summary>
        /// Created 17:12 31.03.08
        /// Перезаполняет расходные материалы, исходя из типа доумента и прейскуранта,
        /// указанного в документе
        /// </summary>
        /// <returns></returns>
        public virtual bool RefillMaterials()
        {
            try
            {
                // Если нужно заполнить материалы, то заполним материалы,
                // поскольку, некоторые документы на производстве не проводятся по
                // материалам
                if (!ProgramStart.ClinicApp.Options.MaterialsOptions.IsUseMaterialsForDocument((DocType)m_DocumentRow.DOCTYPE_ID))
                    return true;

                // чистка материалов.
                ClearMaterials();

                List<int> pListServiceRowsInfo = ProgramStart.ClinicApp.CurrentDB.Price.GetInspectionsForDocument((DocType)m_DocumentRow.DOCTYPE_ID, m_DocumentRow.SUBDOCTYPE_ID, m_Person);

                foreach (int serv_id in pListServiceRowsInfo)
                {
                    AddFullMaterialsForService(serv_id);
                }

            }
            catch (Exception pError)
            {
                m_LastException = pError;

                return false;
            }

            return true;
        }

        /// <summary>
        /// Загружает привязанные к документу платежи
        /// </summary>
        /// <returns></returns>
        public virtual bool RefreshPayDocuments()
        {
            try
            {
                NorbeZa.Clinic.dtsDocumentsTableAdapters.PAY_DOCUMENTSTableAdapter tb = new dtsDocumentsTableAdapters.PAY_DOCUMENTSTableAdapter();
                tb.Fill(this.m_dtsDocument.PAY_DOCUMENTS, m_DocumentRow.DOC_ID);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Обновляет данные в таблице материалов, используется в дочерних классах
        /// </summary>
        /// <returns></returns>
        public virtual bool RefreshMaterials()
        {
            return RefillMaterials();
        }

        /// <summary>
        /// Добавляет расходный материальчик в одноименную таблицу
        /// Используется при проведении подбора линз
        /// </summary>
        /// <param name="_Mat_ID"></param>
        /// <param name="_Count"></param>
        /// <returns></returns>
        public virtual System.Data.DataRow AddMaterial(int _Mat_ID, double _Count = 1)
        {
            try
            {
                // Признак ручного изменения таблицы материалов
                IsMaterialTableManualModified = true;

                // Найдем строку, содержащую услуги, введенные вручную в документ
                System.Data.DataRow Row = null;
                // Reuses the single "Добавлено вручную" header if there is one, so that all
                // hand-added materials fall under one group.
                System.Data.DataRow[] pFindRows = m_dtsDocument.DOCUMENT_MATERIAL.Select("ROW_HEADER = 'Добавлено вручную'");
                if (pFindRows.Length > 0)
                    Row = pFindRows[0];
                else
                    Row = InsertSpecialRowForService(0);

                int index = m_dtsDocument.DOCUMENT_MATERIAL.Rows.IndexOf(Row);
                dtsDictionaries.MATERIALRow pMatRow = ProgramStart.ClinicApp.CurrentDB.Materials.GetMaterialByID(_Mat_ID);

                dtsDocuments.DOCUMENT_MATERIALRow rowMat = m_dtsDocument.DOCUMENT_MATERIAL.NewDOCUMENT_MATERIALRow();

                rowMat.DOC_ID = m_DocumentRow.DOC_ID;
                rowMat["SERV_ID"] = DBNull.Value;
                rowMat.SERV_NAME = "";
                rowMat.MAT_ID = _Mat_ID;
                rowMat.MAT_NAME = pMatRow.MAT_DISPLAY_NAME;
                rowMat.DOC_MAT_NORM = 0;
                rowMat.DOC_MAT_NUMBER = 0;
                rowMat.DOC_MAT_COST = pMatRow.MAT_COST;
                rowMat.DOC_MAT_COUNT = _Count;

                rowMat.ROW_TYPE = (int)MaterialRowType.Normal;
                rowMat.ROW_HEADER = "";

                // добавляем строчку с расходным материалом так, чтобы она была бы за первой
                // строчкой, и в результате работы метода SortMaterialRows была бы выше других
                // услуг
                m_dtsDocument.DOCUMENT_MATERIAL.Rows.InsertAt(rowMat, index + 1);

                return rowMat;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                return null;
            }
        }

        /// <summary>
        /// Приватный метод производит полную очистку материалов из таблицы
        /// </summary>
        protected virtual void ClearMaterials()
        {
            System.Data.DataRow[] pAllMaterials = m_dtsDocument.DOCUMENT_MATERIAL.Select();
            foreach (System.Data.DataRow pRowItem in pAllMaterials)
            {
                // если строка добавлена - инсёрт не проводится, поэтому
                // просто удалим из таблицы
                if (pRowItem.RowState == DataRowState.Added)
                    m_dtsDocument.DOCUMENT_MATERIAL.Rows.Remove(pRowItem);
                else if (pRowItem.RowState == DataRowState.Deleted)
                    continue;
                else
                {
                    // если запись - главная то просто удалим её
                    if ((int)pRowItem["ROW_TYPE"] == (int)MaterialRowType.Special)
                        m_dtsDocument.DOCUMENT_MATERIAL.Rows.Remove(pRowItem);
                    else// а если обычная строка - это не удалит, просто пометит строчку к удалению
                        pRowItem.Delete();
                }
            }
        }

        // 2012-05-20
        // производит сортировку записей услуг с материалами, которые могут
        // быть введены вручную пользователем. Т.е. если в документе введены грязные данные,
        // то с помощью этого метода они могут быть отсортированны по услугам и 
        // заголовкам услуг "Добавлено вручную"
        protected virtual void SortMaterialRows()
        {
            if (m_dtsDocument.DOCUMENT_MATERIAL.Count == 0)
                return;

            // создадим таблицу, по структуре копирующую исходную 
            DataTable dt = m_dtsDocument.DOCUMENT_MATERIAL.Select("", "SERV_TYPE_ID, SERV_NAME, ROW_TYPE, DOC_MAT_NUMBER").CopyToDataTable();

            m_dtsDocument.DOCUMENT_MATERIAL.Clear();
            m_dtsDocument.DOCUMENT_MATERIAL.Merge(dt);
        }

        // вычисляет стоимость по материалам
        protected virtual double CalculateMaterialCost()
        {
            double res = 0;
            // Deleted rows are skipped because reading their fields would throw. Header rows are
            // skipped because they have no cost.
            foreach (dtsDocuments.DOCUMENT_MATERIALRow rowMat in m_dtsDocument.DOCUMENT_MATERIAL.Rows)
            {
                if (rowMat.RowState == DataRowState.Deleted)
                    continue;

                if (rowMat.ROW_TYPE == (int)MaterialRowType.Special)
                    continue;

                res += (rowMat.DOC_MAT_COST * rowMat.DOC_MAT_COUNT);
            }
            return res;
        }
        #endregion
    }
}
