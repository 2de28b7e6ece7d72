/*
 * Base class for one payment document; the subclasses chosen by PayDocuments add the row for their
 * payment kind. The constructor takes the first PAY_DOCUMENT row of the dataset or creates a new
 * incoming-payment row, then fills payment details when there is a source document. For a
 * reception, FillDetailPaymentData loads its service and material lines, and RefreshSum turns the
 * marked lines into the payment total. ChangePerson and ChangeParentDocument swap the linked
 * objects and fill the details again. Commit numbers the payment, writes every table in one
 * transaction, accepts the changes and refreshes the source document. On failure, methods store
 * the exception in LastException and return false.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Платежный документ: оплата документа-основания лицом (приход) или выплата по нему (расход), либо движение
    /// по лицевому счету лица. Набор данных хранит один платежный документ: строку PAY_DOCUMENT и строку его
    /// вида, которую создает класс вида; у платежа по приему - оплату каждой его услуги и материала
    /// </summary>
    internal class PayDocument
    {
        /// <summary>
        /// Each payment has its own dataset, and this object owns it.
        /// </summary>
        protected dtsPayDocuments m_dtsPayDocument;
        /// <summary>
        /// This row belongs to the dataset, so writing to its fields changes the dataset that
        /// Commit saves.
        /// </summary>
        protected dtsPayDocuments.PAY_DOCUMENTRow m_PayDocumentRow;
        protected Exception m_LastException;

        // Наименование вида платежа
        protected string m_CommonName = "";
        // Нумератор вида платежа
        protected string m_NumeratorName;

        // Лицо, которое платит (владелец лицевого счета)
        protected Person m_Person;
        // Документ-основание (null - платеж без документа)
        protected Document m_ParentDocument;

        /// <summary>
        /// The constructor calls the virtual FillDetailPaymentData, so an override runs before the
        /// body of the subclass constructor.
        /// </summary>
        public PayDocument(dtsPayDocuments _dtsPayDocument, Person _Person, Document _ParentDocument)
        {
            m_dtsPayDocument = _dtsPayDocument;
            m_Person = _Person;
            m_ParentDocument = _ParentDocument;

            // Загруженный платеж - первая строка набора, новому строка создается здесь: приход на текущую дату
            // от лица по документу-основанию, медорганизация - документа или пользователя
            if (m_dtsPayDocument.PAY_DOCUMENT.Rows.Count > 0)
                m_PayDocumentRow = m_dtsPayDocument.PAY_DOCUMENT[0];
            else
            {
                m_PayDocumentRow = m_dtsPayDocument.PAY_DOCUMENT.NewPAY_DOCUMENTRow();
                // A new payment starts as an incoming payment; the Operation setter changes this,
                // but it does not recalculate the sum.
                m_PayDocumentRow.PAY_OPER_ID = (int)PayOperation.Income;
                m_PayDocumentRow.PAY_DOC_DATE = DateTime.Now;
                // The user's default medical organization applies only when it is not 0, and the
                // source document's own value replaces it further down.
                if (ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID != 0)
                    m_PayDocumentRow.MEDORG_ID = ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID;
                if (m_Person != null)
                {
                    m_PayDocumentRow.PER_ID = m_Person.PersonInfo.PER_ID;
                    m_PayDocumentRow.PAY_DOC_SOURCE = m_Person.FIO;
                }
                // Only the document code and its medical organization are copied here; the payment
                // details are filled after the row is added.
                if (m_ParentDocument != null)
                {
                    m_PayDocumentRow.DOC_ID = m_ParentDocument.DocumentInfo.DOC_ID;
                    if (!m_ParentDocument.DocumentInfo.IsNull("MEDORG_ID"))
                        m_PayDocumentRow.MEDORG_ID = m_ParentDocument.DocumentInfo.MEDORG_ID;
                }
                m_PayDocumentRow.PAY_DOC_AUTHOR = ProgramStart.ClinicApp.SecurityToken.User.F_IO;
                m_PayDocumentRow.PAY_DOC_INPUT_DATE = DateTime.Now;
                // The row stays in the Added state, so IsNew() stays true until Commit accepts the
                // changes.
                m_dtsPayDocument.PAY_DOCUMENT.AddPAY_DOCUMENTRow(m_PayDocumentRow);
            }

            // Runs for both new and loaded payments; a failure shows only through LastException.
            if (m_ParentDocument != null)
                FillDetailPaymentData();
        }

        public Exception LastException
        {
            get { return m_LastException; }
        }

        public dtsPayDocuments.PAY_DOCUMENTRow PayDocumentInfo
        {
            get { return m_PayDocumentRow; }
        }

        public Document ParentDocument
        {
            get { return m_ParentDocument; }
        }

        public Person Person
        {
            get { return m_Person; }
        }

        public PayOperation Operation
        {
            get { return (PayOperation)m_PayDocumentRow.PAY_OPER_ID; }
            set { m_PayDocumentRow.PAY_OPER_ID = (int)value; }
        }

        public bool IsNew()
        {
            // A loaded row is not Added, and a new one stops being Added after Commit's
            // AcceptChanges.
            return m_PayDocumentRow.RowState == DataRowState.Added;
        }

        // Строка платежа: "<вид платежа> №<номер> от <дата>"
        public virtual string GetDocumentsString()
        {
            string strRes = m_CommonName;
            // A new payment has no number until Commit, so the result is then just "<name> от
            // <date>"; with a number it becomes "<name> №12 от <date>".
            if (!m_PayDocumentRow.IsNull("PAY_DOC_NUMBER"))
                strRes += " №" + m_PayDocumentRow.PAY_DOC_NUMBER.ToString();
            return strRes + " от " + m_PayDocumentRow.PAY_DOC_DATE.ToShortDateString();
        }

        public DataView CreatePayDocumentServicesDataView()
        {
            // The view sits on the live detail table, so changes made through it to USING or to
            // line sums are what RefreshSum adds up.
            return new DataView(m_dtsPayDocument.PAY_DOC_SERVICES_DATA);
        }

        public DataView CreatePayDocumentMaterialsDataView()
        {
            return new DataView(m_dtsPayDocument.PAY_DOC_MATERIALS_DATA);
        }

        /// <summary>
        /// Устанавливает сумму платежа. Отрицательной она бывает только у корректировки остатка; выплата по
        /// документу-основанию возвращает переплату по нему и не может быть больше ее
        /// </summary>
        public bool SetSum(double _Sum)
        {
            try
            {
                // A negative sum is rejected for every operation except RestCorrection.
                if (_Sum < 0 && Operation != PayOperation.RestCorrection)
                    throw new ArgumentException("Сумма платежа не может быть отрицательной", "_Sum");
                // A negative rest on the source document, computed without this payment, means an
                // overpayment; for example, a rest of -150 lets a payout be at most 150, so 200 is
                // rejected.
                if (Operation == PayOperation.Debet && m_ParentDocument != null && _Sum > -m_ParentDocument.GetRestSumm(m_PayDocumentRow.PAY_DOC_ID))
                    throw new ArgumentException("Сумма выплаты больше переплаты по документу " + m_ParentDocument.GetDocumentsString(), "_Sum");
                // A rejected sum leaves the old value and is not logged; an accepted sum is
                // rounded to two decimals.
                m_PayDocumentRow.PAY_DOC_SUMM = Math.Round(_Sum, 2);
            }
            catch (Exception E)
            {
                m_LastException = E;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Заполняет оплату по документу-основанию. Платеж по приему оплачивает его услуги и материалы: новый -
        /// весь их остаток, сохраненный - как сохранено. Новому платежу по другому документу предлагается
        /// остаток к оплате (выплате - переплата) по документу
        /// </summary>
        protected virtual bool FillDetailPaymentData()
        {
            try
            {
                // The tables are cleared first so that moving away from a reception, or to no
                // document, leaves no old lines behind.
                m_dtsPayDocument.PAY_DOC_SERVICES_DATA.Clear();
                m_dtsPayDocument.PAY_DOC_MATERIALS_DATA.Clear();
                if (m_ParentDocument == null)
                    return true;

                if (m_ParentDocument.DocType == DocType.Reception)
                {
                    // The lines are fetched for the source document together with this payment's
                    // code, so a saved payment gets back the amounts it paid.
                    new dtsPayDocumentsTableAdapters.PAY_DOC_SERVICES_DATATableAdapter().Fill(m_dtsPayDocument.PAY_DOC_SERVICES_DATA,
                        m_ParentDocument.DocumentInfo.DOC_ID, m_PayDocumentRow.PAY_DOC_ID);
                    new dtsPayDocumentsTableAdapters.PAY_DOC_MATERIALS_DATATableAdapter().Fill(m_dtsPayDocument.PAY_DOC_MATERIALS_DATA,
                        m_ParentDocument.DocumentInfo.DOC_ID, m_PayDocumentRow.PAY_DOC_ID);
                    // A loaded payment keeps its saved marks and line sums, and its total is not
                    // recalculated.
                    if (!IsNew())
                        return true;
                    // New payment: only lines with something left to pay are marked; for example,
                    // rests of 500, 0 and -20 mark the first line only, and RefreshSum(true) then
                    // pays 500.
                    foreach (dtsPayDocuments.PAY_DOC_SERVICES_DATARow rowServ in m_dtsPayDocument.PAY_DOC_SERVICES_DATA.Select())
                        rowServ.USING = rowServ.SERV_REST_SUMM > 0;
                    foreach (dtsPayDocuments.PAY_DOC_MATERIALS_DATARow rowMat in m_dtsPayDocument.PAY_DOC_MATERIALS_DATA.Select())
                        rowMat.USING = rowMat.MAT_REST_SUMM > 0;
                    return RefreshSum(true);
                }

                // For other document kinds only a new payment gets a suggested sum; a loaded one
                // keeps its saved sum.
                if (IsNew())
                {
                    // The source document's payments are refreshed first so the rest counts
                    // payments saved elsewhere in the meantime.
                    if (!m_ParentDocument.RefreshPayDocuments())
                    {
                        m_LastException = m_ParentDocument.LastException;
                        return false;
                    }
                    double dRestSumm = m_ParentDocument.GetRestSumm(m_PayDocumentRow.PAY_DOC_ID);
                    // A rest of 300 gives 300 for a receipt and 0 for a payout; a rest of -120
                    // gives 120 for a payout and 0 for a receipt.
                    m_PayDocumentRow.PAY_DOC_SUMM = Math.Max(Operation == PayOperation.Debet ? -dRestSumm : dRestSumm, 0);
                }
            }
            catch (Exception E)
            {
                m_LastException = E;
                ProgramStart.ClinicApp.SaveExceptionToLog(E, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Пересчитывает сумму платежа по приему: сумма оплаты отмеченных услуг и материалов; с пересчетом оплаты
        /// - каждая отмеченная услуга и материал оплачивается на свой остаток. Сумма другого платежа вводится
        /// </summary>
        public virtual bool RefreshSum(bool _bRecalculateServiceSum = false)
        {
            try
            {
                // Only reception payments are totalled from lines; any other payment keeps the sum
                // entered through SetSum.
                if (m_ParentDocument == null || m_ParentDocument.DocType != DocType.Reception)
                    return true;

                double dSumm = 0;
                foreach (dtsPayDocuments.PAY_DOC_SERVICES_DATARow rowServ in m_dtsPayDocument.PAY_DOC_SERVICES_DATA.Select())
                {
                    if (_bRecalculateServiceSum)
                        rowServ.PAY_DOC_SERV_SUMM = rowServ.USING ? Math.Max(rowServ.SERV_REST_SUMM, 0) : 0;
                    if (rowServ.USING)
                        dSumm += rowServ.PAY_DOC_SERV_SUMM;
                }
                foreach (dtsPayDocuments.PAY_DOC_MATERIALS_DATARow rowMat in m_dtsPayDocument.PAY_DOC_MATERIALS_DATA.Select())
                {
                    if (_bRecalculateServiceSum)
                        rowMat.PAY_DOC_MAT_SUMM = rowMat.USING ? Math.Max(rowMat.MAT_REST_SUMM, 0) : 0;
                    if (rowMat.USING)
                        dSumm += rowMat.PAY_DOC_MAT_SUMM;
                }
                // Only marked lines count: marked services of 100.1 and 200 plus a marked material
                // of 49.9 give 350, and unmarked lines add nothing.
                m_PayDocumentRow.PAY_DOC_SUMM = Math.Round(dSumm, 2);
            }
            catch (Exception E)
            {
                m_LastException = E;
                ProgramStart.ClinicApp.SaveExceptionToLog(E, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Меняет лицо платежа (0 - без лица); плательщиком становится лицо
        /// </summary>
        public virtual bool ChangePerson(int _Per_ID)
        {
            try
            {
                // Choosing the current person again changes nothing and does not refill the
                // details.
                if (m_Person != null && m_Person.PersonInfo.PER_ID == _Per_ID)
                    return true;

                if (_Per_ID == 0)
                {
                    m_Person = null;
                    // Clearing the person leaves PAY_DOC_SOURCE as it was.
                    m_PayDocumentRow["PER_ID"] = DBNull.Value;
                }
                else
                {
                    // If the person cannot be loaded, the payment is left unchanged and the
                    // loader's exception is passed on.
                    Person pPerson = ProgramStart.ClinicApp.CurrentDB.Persons.GetPerson(_Per_ID);
                    if (pPerson == null)
                    {
                        m_LastException = ProgramStart.ClinicApp.CurrentDB.Persons.LastException;
                        return false;
                    }
                    m_Person = pPerson;
                    m_PayDocumentRow.PER_ID = _Per_ID;
                    m_PayDocumentRow.PAY_DOC_SOURCE = m_Person.FIO;
                }
                // The details are refilled with the new person; with no source document, this only
                // clears the detail tables.
                return FillDetailPaymentData();
            }
            catch (Exception E)
            {
                m_LastException = E;
                ProgramStart.ClinicApp.SaveExceptionToLog(E, GetType().Name, "");
                return false;
            }
        }

        /// <summary>
        /// Перечитывает лицо платежа из БД (после изменения его данных)
        /// </summary>
        public virtual bool RefreshPerson()
        {
            try
            {
                // With no person code on the row, the person object is dropped.
                if (m_PayDocumentRow.IsNull("PER_ID"))
                {
                    m_Person = null;
                    return true;
                }
                // A freshly loaded person replaces the old object; the row itself is not changed.
                Person pPerson = ProgramStart.ClinicApp.CurrentDB.Persons.GetPerson(m_PayDocumentRow.PER_ID);
                if (pPerson == null)
                {
                    m_LastException = ProgramStart.ClinicApp.CurrentDB.Persons.LastException;
                    return false;
                }
                m_Person = pPerson;
            }
            catch (Exception E)
            {
                m_LastException = E;
                ProgramStart.ClinicApp.SaveExceptionToLog(E, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Меняет документ-основание (0 - без документа) и заполняет оплату по нему
        /// </summary>
        public virtual bool ChangeParentDocument(int _Doc_ID)
        {
            try
            {
                // With code 0 the document link is removed but MEDORG_ID is kept;
                // FillDetailPaymentData then empties the detail tables.
                if (_Doc_ID == 0)
                {
                    m_ParentDocument = null;
                    m_PayDocumentRow["DOC_ID"] = DBNull.Value;
                }
                else
                {
                    Documents pDocuments = ProgramStart.ClinicApp.CurrentDB.Documents;
                    // The document kind is looked up first, then the document is loaded with the
                    // current person, which may be null.
                    Document pDocument = pDocuments.GetDocument(pDocuments.GetDocumentType(_Doc_ID), _Doc_ID, m_Person);
                    if (pDocument == null)
                    {
                        m_LastException = pDocuments.LastException;
                        return false;
                    }
                    m_ParentDocument = pDocument;
                    m_PayDocumentRow.DOC_ID = _Doc_ID;
                    // The new source document's medical organization replaces the current one when
                    // it has one.
                    if (!pDocument.DocumentInfo.IsNull("MEDORG_ID"))
                        m_PayDocumentRow.MEDORG_ID = pDocument.DocumentInfo.MEDORG_ID;
                }
                return FillDetailPaymentData();
            }
            catch (Exception E)
            {
                m_LastException = E;
                ProgramStart.ClinicApp.SaveExceptionToLog(E, GetType().Name, "");
                return false;
            }
        }

        /// <summary>
        /// Сохраняет платеж. Номер новому платежу выдает нумератор вида платежа (по году и медорганизации),
        /// номер, введенный вручную, поднимает нумератор до себя. Все таблицы пишутся в одной транзакции из копии
        /// набора данных: при ошибке набор остается несохраненным
        /// </summary>
        public virtual bool Commit()
        {
            try
            {
                // The same dash string fills the medical organization key when there is none and
                // also fills both unused key parts.
                string strMedOrg = m_PayDocumentRow.IsNull("MEDORG_ID") ? "-----" : m_PayDocumentRow.MEDORG_ID.ToString();
                if (m_PayDocumentRow.IsNull("PAY_DOC_NUMBER"))
                    m_PayDocumentRow.PAY_DOC_NUMBER = ProgramStart.ClinicApp.CurrentDB.GetNextNumber(m_NumeratorName, m_PayDocumentRow.PAY_DOC_DATE, strMedOrg, "-----", "-----");
                else if (IsNew() || !Equals(m_PayDocumentRow["PAY_DOC_NUMBER", DataRowVersion.Current], m_PayDocumentRow["PAY_DOC_NUMBER", DataRowVersion.Original]))
                    ProgramStart.ClinicApp.CurrentDB.SetNextNumber(m_PayDocumentRow.PAY_DOC_NUMBER, m_NumeratorName, m_PayDocumentRow.PAY_DOC_DATE, strMedOrg, "-----", "-----");

                // The save works on a merged copy, because Update accepts changes on the rows it
                // writes; the live dataset stays pending until the transaction commits.
                dtsPayDocuments dtsChanges = new dtsPayDocuments();
                dtsChanges.Merge(m_dtsPayDocument);
                using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.clinicConnectionString))
                {
                    connection.Open();
                    SqlTransaction transaction = connection.BeginTransaction();
                    try
                    {
                        dtsPayDocumentsTableAdapters.PAY_DOCUMENTTableAdapter taPayDocument = new dtsPayDocumentsTableAdapters.PAY_DOCUMENTTableAdapter();
                        dtsPayDocumentsTableAdapters.PAY_DOC_ACCOUNTTableAdapter taAccount = new dtsPayDocumentsTableAdapters.PAY_DOC_ACCOUNTTableAdapter();
                        dtsPayDocumentsTableAdapters.PAY_DOC_CASHTableAdapter taCash = new dtsPayDocumentsTableAdapters.PAY_DOC_CASHTableAdapter();
                        dtsPayDocumentsTableAdapters.PAY_DOC_CREDITCARDTableAdapter taCreditCard = new dtsPayDocumentsTableAdapters.PAY_DOC_CREDITCARDTableAdapter();
                        dtsPayDocumentsTableAdapters.PAY_DOC_DMSTableAdapter taDMS = new dtsPayDocumentsTableAdapters.PAY_DOC_DMSTableAdapter();
                        dtsPayDocumentsTableAdapters.PAY_DOC_ORGANIZATIONTableAdapter taOrganization = new dtsPayDocumentsTableAdapters.PAY_DOC_ORGANIZATIONTableAdapter();
                        dtsPayDocumentsTableAdapters.PAY_DOC_SERVICES_DATATableAdapter taServices = new dtsPayDocumentsTableAdapters.PAY_DOC_SERVICES_DATATableAdapter();
                        dtsPayDocumentsTableAdapters.PAY_DOC_MATERIALS_DATATableAdapter taMaterials = new dtsPayDocumentsTableAdapters.PAY_DOC_MATERIALS_DATATableAdapter();
                        taPayDocument.Transaction = transaction;
                        taAccount.Transaction = transaction;
                        taCash.Transaction = transaction;
                        taCreditCard.Transaction = transaction;
                        taDMS.Transaction = transaction;
                        taOrganization.Transaction = transaction;
                        taServices.Transaction = transaction;
                        taMaterials.Transaction = transaction;

                        // The payment row is written first, and its key issued by the database is
                        // read back from the copy after the kind tables have been written.
                        taPayDocument.Update(dtsChanges.PAY_DOCUMENT);
                        taAccount.Update(dtsChanges.PAY_DOC_ACCOUNT);
                        taCash.Update(dtsChanges.PAY_DOC_CASH);
                        taCreditCard.Update(dtsChanges.PAY_DOC_CREDITCARD);
                        taDMS.Update(dtsChanges.PAY_DOC_DMS);
                        taOrganization.Update(dtsChanges.PAY_DOC_ORGANIZATION);
                        int iPayDoc_ID = dtsChanges.PAY_DOCUMENT[0].PAY_DOC_ID;
                        if (m_ParentDocument != null && m_ParentDocument.DocType == DocType.Reception)
                        {
                            // Service and material payments are saved only when the source
                            // document is a reception, using the new payment key.
                            taServices.Save(dtsChanges.PAY_DOC_SERVICES_DATA, iPayDoc_ID);
                            taMaterials.Save(dtsChanges.PAY_DOC_MATERIALS_DATA, iPayDoc_ID);
                        }
                        transaction.Commit();
                        // ключ нового платежа, выданный БД, переходит в строку вида платежа
                        m_PayDocumentRow.PAY_DOC_ID = iPayDoc_ID;
                    }
                    catch
                    {
                        // Rollback undoes every table, and the rethrow reaches the outer catch,
                        // which logs and returns false.
                        transaction.Rollback();
                        throw;
                    }
                }
                // Accepting changes only after the commit makes IsNew() false and lets the next
                // Commit write only later edits.
                m_dtsPayDocument.AcceptChanges();

                // документ-основание видит платеж в своих поступлениях и выплатах
                if (m_ParentDocument != null && !m_ParentDocument.RefreshPayDocuments())
                {
                    // The payment is already saved even when this refresh fails and false is
                    // returned.
                    m_LastException = m_ParentDocument.LastException;
                    return false;
                }
            }
            catch (Exception E)
            {
                m_LastException = E;
                ProgramStart.ClinicApp.SaveExceptionToLog(E, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Отменяет несохраненные изменения загруженного платежа (новый платеж в БД не записан)
        /// </summary>
        public virtual bool Rollback()
        {
            // A new row is not rejected, because RejectChanges would remove it from the table and
            // leave this object with a detached row.
            if (!IsNew())
                m_dtsPayDocument.RejectChanges();
            return true;
        }
    }
}
