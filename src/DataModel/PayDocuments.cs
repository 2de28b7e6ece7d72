/*
 * Creates and loads payment documents and gives a person's account rest. Each payment gets its own
 * dtsPayDocuments. CreatePayDocument starts one empty, while GetPayDocument fills the main row and
 * every kind table, then loads the person and source document. Both pass through
 * CreatePayDocumentObject, which picks the subclass from the payment kind. On failure, methods
 * store the exception in LastException, log it and return null.
 */
using System;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Платежные документы: создание и загрузка платежа (у каждого свой набор данных), остаток лицевого счета лица
    /// </summary>
    internal class PayDocuments
    {
        /// <summary>
        /// Holds the most recent caught exception; a later success does not clear it.
        /// </summary>
        private Exception m_LastException;

        public Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// Остаток лицевого счета лица на дату _Date (поступления на счет минус списания с него) без платежного документа
        /// _ExcludedPayDoc_ID (0 - без исключения)
        /// </summary>
        public double GetPersonAccountRest(int _Per_ID, DateTime _Date, int _ExcludedPayDoc_ID)
        {
            // The exclusion keeps a payment being edited from counting against its own rest.
            dtsPayDocumentsTableAdapters.QueriesTableAdapter taQueries = new dtsPayDocumentsTableAdapters.QueriesTableAdapter();
            // The database query computes the figure; failures are neither caught nor logged here.
            return taQueries.GetPersonAccountRest(_Per_ID, _Date, _ExcludedPayDoc_ID);
        }

        /// <summary>
        /// Создает новый платеж вида _PayDocType лица _Person (может быть null) по документу _ParentDocument
        /// (null - без документа); null при ошибке
        /// </summary>
        public PayDocument CreatePayDocument(PayDocType _PayDocType, Person _Person, Document _ParentDocument)
        {
            try
            {
                // A new empty dataset is passed, so the constructor creates the new PAY_DOCUMENT
                // row.
                PayDocument pPayDocument = CreatePayDocumentObject(_PayDocType, new dtsPayDocuments(), _Person, _ParentDocument);
                // The kind is written on the row after construction so that the stored kind
                // matches the chosen subclass.
                pPayDocument.PayDocumentInfo.PAY_DOCTYPE_ID = (int)_PayDocType;
                return pPayDocument;
            }
            catch (Exception E)
            {
                m_LastException = E;
                ProgramStart.ClinicApp.SaveExceptionToLog(E, GetType().Name, "");
                return null;
            }
        }

        /// <summary>
        /// Загружает платеж с его лицом и документом-основанием; null, если его нет или при ошибке
        /// </summary>
        public PayDocument GetPayDocument(int _PayDoc_ID)
        {
            try
            {
                dtsPayDocuments dtsPayDocument = new dtsPayDocuments();
                new dtsPayDocumentsTableAdapters.PAY_DOCUMENTTableAdapter().Fill(dtsPayDocument.PAY_DOCUMENT, _PayDoc_ID);
                // An unknown code throws into the catch below, so the caller gets null.
                if (dtsPayDocument.PAY_DOCUMENT.Count == 0)
                    throw new ArgumentException("Нет платежного документа " + _PayDoc_ID.ToString(), "_PayDoc_ID");
                // All five kind tables are filled; only the table for this payment's kind is
                // expected to have rows.
                new dtsPayDocumentsTableAdapters.PAY_DOC_ACCOUNTTableAdapter().Fill(dtsPayDocument.PAY_DOC_ACCOUNT, _PayDoc_ID);
                new dtsPayDocumentsTableAdapters.PAY_DOC_CASHTableAdapter().Fill(dtsPayDocument.PAY_DOC_CASH, _PayDoc_ID);
                new dtsPayDocumentsTableAdapters.PAY_DOC_CREDITCARDTableAdapter().Fill(dtsPayDocument.PAY_DOC_CREDITCARD, _PayDoc_ID);
                new dtsPayDocumentsTableAdapters.PAY_DOC_DMSTableAdapter().Fill(dtsPayDocument.PAY_DOC_DMS, _PayDoc_ID);
                new dtsPayDocumentsTableAdapters.PAY_DOC_ORGANIZATIONTableAdapter().Fill(dtsPayDocument.PAY_DOC_ORGANIZATION, _PayDoc_ID);

                dtsPayDocuments.PAY_DOCUMENTRow rowPayDocument = dtsPayDocument.PAY_DOCUMENT[0];
                Person pPerson = null;
                if (!rowPayDocument.IsNull("PER_ID"))
                {
                    // The person is loaded before the source document, because that document is
                    // loaded with it.
                    pPerson = ProgramStart.ClinicApp.CurrentDB.Persons.GetPerson(rowPayDocument.PER_ID);
                    if (pPerson == null)
                        throw new InvalidOperationException("Не загружено лицо платежного документа", ProgramStart.ClinicApp.CurrentDB.Persons.LastException);
                }
                Document pParentDocument = null;
                if (!rowPayDocument.IsNull("DOC_ID"))
                {
                    Documents pDocuments = ProgramStart.ClinicApp.CurrentDB.Documents;
                    pParentDocument = pDocuments.GetDocument(pDocuments.GetDocumentType(rowPayDocument.DOC_ID), rowPayDocument.DOC_ID, pPerson);
                    if (pParentDocument == null)
                        throw new InvalidOperationException("Не загружен документ-основание платежного документа", pDocuments.LastException);
                }
                // The stored kind chooses the subclass, and its constructor fills the payment
                // details from the loaded source document.
                return CreatePayDocumentObject((PayDocType)rowPayDocument.PAY_DOCTYPE_ID, dtsPayDocument, pPerson, pParentDocument);
            }
            catch (Exception E)
            {
                m_LastException = E;
                ProgramStart.ClinicApp.SaveExceptionToLog(E, GetType().Name, "");
                return null;
            }
        }

        private static PayDocument CreatePayDocumentObject(PayDocType _PayDocType, dtsPayDocuments _dtsPayDocument, Person _Person, Document _ParentDocument)
        {
            switch (_PayDocType)
            {
                case PayDocType.Account:
                    return new AccountPayDocument(_dtsPayDocument, _Person, _ParentDocument);
                case PayDocType.Cash:
                    return new CashPayDocument(_dtsPayDocument, _Person, _ParentDocument);
                case PayDocType.CreditCard:
                    return new CreditCardPayDocument(_dtsPayDocument, _Person, _ParentDocument);
                case PayDocType.DMS:
                    return new DMSPayDocument(_dtsPayDocument, _Person, _ParentDocument);
                case PayDocType.Organization:
                    return new OrganizationPayDocument(_dtsPayDocument, _Person, _ParentDocument);
            }
            // A kind with no matching case throws; both callers catch it, log it and return null.
            throw new ArgumentException("Нет вида платежного документа " + _PayDocType.ToString(), "_PayDocType");
        }
    }
}
