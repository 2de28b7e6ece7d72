/*
 * Loads, creates and saves documents of eight supported types, each in its own dtsDocuments
 * dataset. GetDocument fills the common tables, then the tables of the requested type.
 * CreateDocument builds a new DOCUMENT row from the user's options. Both hand the dataset to
 * CreateDocumentObject, which picks the document class and subscribes OnCommitDocument and
 * OnRollbackDocument. Saving or cancelling a document object therefore comes back to this class.
 * Errors are logged and kept in LastException, and callers get null or DocType.None.
 */
using System;
using NorbeZa.Clinic.dtsDocumentsTableAdapters;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Документы (CurrentDB.Documents): каждый документ загружается в собственный набор данных и сохраняется
    /// через обработчики этого класса; класс объекта - по типу документа
    /// </summary>
    partial class Documents
    {
        private Exception m_LastException;

        public Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// Строка документа для договора: "тип - подтип" (подтип, если его наименование отличается от типа)
        /// </summary>
        public static string GetDocumentStringForContract(int _DocType_ID, int _SubDocType_ID)
        {
            // An unknown type id gives an empty type name.
            dtsCodificators.DOCTYPERow docType = ProgramStart.ClinicApp.CurrentDB.Codificators.GetDocTypeByID(_DocType_ID);
            string result = docType == null ? "" : docType.DOCTYPE_NAME;
            string subDocType = new QueriesTableAdapter().GetSubDocTypeName(_SubDocType_ID);
            // For example, type A with subtype B gives "A - B". A subtype named like the type
            // gives just "A", and with no type name the subtype name stands alone.
            if (!string.IsNullOrEmpty(subDocType) && subDocType != result)
                result = result == "" ? subDocType : result + " - " + subDocType;
            return result;
        }

        /// <summary>
        /// Тип документа; DocType.None, если документа нет или при ошибке
        /// </summary>
        public DocType GetDocumentType(int _Doc_ID)
        {
            try
            {
                // The query returns a nullable value; no row gives DocType.None.
                int? docType = new QueriesTableAdapter().GetDocumentType(_Doc_ID);
                return docType.HasValue ? (DocType)docType.Value : DocType.None;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return DocType.None;
            }
        }

        /// <summary>
        /// Документ с его таблицами; лицо документа загружается, если не передано; null, если документа нет или при ошибке
        /// </summary>
        public Document GetDocument(DocType _DocType, int _Doc_ID, Person _Person = null)
        {
            try
            {
                dtsDocuments dts = new dtsDocuments();
                // DOCUMENT is filled first. An empty result throws, the catch below turns that
                // into null, and the remaining tables are not read.
                new DOCUMENTTableAdapter().Fill(dts.DOCUMENT, _Doc_ID);
                if (dts.DOCUMENT.Count == 0)
                    throw new ArgumentException("Документ с кодом " + _Doc_ID.ToString() + " не найден", "_Doc_ID");
                new DOCUMENT_MATERIALTableAdapter().Fill(dts.DOCUMENT_MATERIAL, _Doc_ID);
                new DOCUMENT_DIAGNOSISTableAdapter().Fill(dts.DOCUMENT_DIAGNOSIS, _Doc_ID);
                new PAY_DOCUMENTSTableAdapter().Fill(dts.PAY_DOCUMENTS, _Doc_ID);
                // The tables filled follow the passed type, not the DOCTYPE_ID stored in the row.
                // A type outside these cases gets only the common tables, and CreateDocumentObject
                // then rejects it.
                switch (_DocType)
                {
                    case DocType.Reception:
                        new RECEPTION_DOCUMENTTableAdapter().Fill(dts.RECEPTION_DOCUMENT, _Doc_ID);
                        new RECEPTION_DOCUMENT_CONTEXTTableAdapter().Fill(dts.RECEPTION_DOCUMENT_CONTEXT, _Doc_ID);
                        new RECEPTION_DOCUMENT_MATERIALTableAdapter().Fill(dts.RECEPTION_DOCUMENT_MATERIAL, _Doc_ID);
                        break;
                    case DocType.MedInspection:
                        new MED_INSPECTIONTableAdapter().Fill(dts.MED_INSPECTION, _Doc_ID);
                        new MED_INSPECTION_CONTEXTTableAdapter().Fill(dts.MED_INSPECTION_CONTEXT, _Doc_ID);
                        break;
                    case DocType.CommissionRef:
                        new MED_REFERENCE_COMMISSIONTableAdapter().Fill(dts.MED_REFERENCE_COMMISSION, _Doc_ID);
                        break;
                    case DocType.DriveRef:
                        new MED_REFERENCE_DRIVETableAdapter().Fill(dts.MED_REFERENCE_DRIVE, _Doc_ID);
                        // Transport categories and conditions are keyed by the first drive
                        // reference's MR_DRIVE_ID. They are filled only when such a row exists.
                        if (dts.MED_REFERENCE_DRIVE.Count > 0)
                        {
                            new MED_REF_DRIVE_TRANSPORT_CATEGORYTableAdapter().Fill(dts.MED_REF_DRIVE_TRANSPORT_CATEGORY, dts.MED_REFERENCE_DRIVE[0].MR_DRIVE_ID);
                            new MED_REF_DRIVE_TRANSPORT_MED_CONDITIONTableAdapter().Fill(dts.MED_REF_DRIVE_TRANSPORT_MED_CONDITION, dts.MED_REFERENCE_DRIVE[0].MR_DRIVE_ID);
                        }
                        break;
                    case DocType.GovernmentRef:
                        new MED_REFERENCE_GOVERNMENTTableAdapter().Fill(dts.MED_REFERENCE_GOVERNMENT, _Doc_ID);
                        break;
                    case DocType.MigrantRef:
                        new MED_REFERENCE_MIGRANTTableAdapter().Fill(dts.MED_REFERENCE_MIGRANT, _Doc_ID);
                        break;
                    case DocType.PoolRef:
                        new MED_REFERENCE_POOLTableAdapter().Fill(dts.MED_REFERENCE_POOL, _Doc_ID);
                        break;
                    case DocType.SportRef:
                        new MED_REFERENCE_SPORTTableAdapter().Fill(dts.MED_REFERENCE_SPORT, _Doc_ID);
                        break;
                }
                return CreateDocumentObject(_DocType, dts, _Person);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return null;
            }
        }

        /// <summary>
        /// Новый несохраненный документ на сегодня: поликлиника и мед. организация - из настроек пользователя,
        /// уровень цен - мед. организации (или основной), без скидки. Для лица документ сразу заполняет материалы
        /// и сумму по прейскуранту; номер выдается при сохранении. null при ошибке
        /// </summary>
        public Document CreateDocument(DocType _DocType, int _SubDocType_ID, Person _Person)
        {
            try
            {
                ClinicDB currentDB = ProgramStart.ClinicApp.CurrentDB;
                dtsDocuments dts = new dtsDocuments();
                dtsDocuments.DOCUMENTRow row = dts.DOCUMENT.NewDOCUMENTRow();
                // The id is drawn from the Document counter at creation, so a document that is
                // never saved still uses up a value.
                row.DOC_ID = currentDB.GetNewID("Document");
                row.DOCTYPE_ID = (int)_DocType;
                row.SUBDOCTYPE_ID = _SubDocType_ID;
                row.DOC_DATE = DateTime.Now.Date;
                row.MEDORG_ID = ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID;
                // A branch set in the options replaces the user's medical organization with the
                // branch's own, but only when the branch exists and is not itself unsaved.
                if (ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID != 0)
                {
                    Branch branch = currentDB.Branches.GetBranch(ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID);
                    if (branch != null && branch.BranchInfo.RowState != System.Data.DataRowState.Added)
                    {
                        row.BRA_ID = branch.BranchInfo.BRA_ID;
                        row.MEDORG_ID = branch.BranchInfo.MEDORG_ID;
                    }
                }
                // The price type is the organization's default or, when that is 0, an available
                // one from PriceTypes.
                int priceType_ID = currentDB.Organizations.GetDefaultPriceTypeIDForMedOrganization(row.MEDORG_ID);
                row.PRICE_TYPE_ID = priceType_ID != 0 ? priceType_ID : currentDB.PriceTypes.GetAvailablePriceTypeID();
                row.DISC_ID = Discounts.NoDiscount;
                // Without a person the person columns are not assigned here.
                if (_Person != null)
                {
                    row.PER_ID = _Person.PersonInfo.PER_ID;
                    row.PER_FIO = _Person.FIO;
                    row.PER_SEX = _Person.PersonInfo.PER_SEX;
                }
                row.DOC_AUTHOR = ProgramStart.ClinicApp.SecurityToken.User.F_IO;
                row.DOC_INPUT_DATE = DateTime.Now;
                // The row is added with RowState Added, so the first save inserts it.
                dts.DOCUMENT.AddDOCUMENTRow(row);
                return CreateDocumentObject(_DocType, dts, _Person);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return null;
            }
        }

        private Document CreateDocumentObject(DocType _DocType, dtsDocuments _dtsDocuments, Person _Person)
        {
            Document document;
            switch (_DocType)
            {
                case DocType.Reception: document = new ReceptionDocument(_dtsDocuments, _Person); break;
                case DocType.MedInspection: document = new MedInspectionDocument(_dtsDocuments, _Person); break;
                case DocType.CommissionRef: document = new CommissionRefDocument(_dtsDocuments, _Person); break;
                case DocType.DriveRef: document = new DriveRefDocument(_dtsDocuments, _Person); break;
                case DocType.GovernmentRef: document = new GovernmentRefDocument(_dtsDocuments, _Person); break;
                case DocType.MigrantRef: document = new MigrantRefDocument(_dtsDocuments, _Person); break;
                case DocType.PoolRef: document = new PoolRefDocument(_dtsDocuments, _Person); break;
                case DocType.SportRef: document = new SportRefDocument(_dtsDocuments, _Person); break;
                // Unlisted types throw here; both callers catch this and return null.
                default: throw new ArgumentException("Документы этого типа не ведутся: " + _DocType.ToString(), "_DocType");
            }
            // Subscribing here is what routes Commit and Rollback of every document built by this
            // class to the two handlers below.
            document.OnCommitEvent += new Document.CommitDelegate(OnCommitDocument);
            document.OnRollbackEvent += new Document.RollbackDelegate(OnRollbackDocument);
            return document;
        }

        /// <summary>
        /// Сохраняет документ и его таблицы в одной транзакции: документ, затем его разделы (новые коды
        /// разделов приема и справки на права переходят в их строки)
        /// </summary>
        public bool OnCommitDocument(Document _Document, ref Exception _Exception)
        {
            // The out exception is cleared first, so a successful save reports null.
            _Exception = null;
            dtsDocuments dts = _Document.dtsDocuments;
            try
            {
                // All sixteen tables are passed whatever the document type; those not filled for
                // this type stay empty.
                ClinicTableAdapterManager.UpdateInTransaction(
                    new DOCUMENTTableAdapter(), dts.DOCUMENT,
                    new DOCUMENT_MATERIALTableAdapter(), dts.DOCUMENT_MATERIAL,
                    new DOCUMENT_DIAGNOSISTableAdapter(), dts.DOCUMENT_DIAGNOSIS,
                    new MED_INSPECTIONTableAdapter(), dts.MED_INSPECTION,
                    new MED_INSPECTION_CONTEXTTableAdapter(), dts.MED_INSPECTION_CONTEXT,
                    new RECEPTION_DOCUMENTTableAdapter(), dts.RECEPTION_DOCUMENT,
                    new RECEPTION_DOCUMENT_CONTEXTTableAdapter(), dts.RECEPTION_DOCUMENT_CONTEXT,
                    new RECEPTION_DOCUMENT_MATERIALTableAdapter(), dts.RECEPTION_DOCUMENT_MATERIAL,
                    new MED_REFERENCE_COMMISSIONTableAdapter(), dts.MED_REFERENCE_COMMISSION,
                    new MED_REFERENCE_DRIVETableAdapter(), dts.MED_REFERENCE_DRIVE,
                    new MED_REF_DRIVE_TRANSPORT_CATEGORYTableAdapter(), dts.MED_REF_DRIVE_TRANSPORT_CATEGORY,
                    new MED_REF_DRIVE_TRANSPORT_MED_CONDITIONTableAdapter(), dts.MED_REF_DRIVE_TRANSPORT_MED_CONDITION,
                    new MED_REFERENCE_GOVERNMENTTableAdapter(), dts.MED_REFERENCE_GOVERNMENT,
                    new MED_REFERENCE_MIGRANTTableAdapter(), dts.MED_REFERENCE_MIGRANT,
                    new MED_REFERENCE_POOLTableAdapter(), dts.MED_REFERENCE_POOL,
                    new MED_REFERENCE_SPORTTableAdapter(), dts.MED_REFERENCE_SPORT);
            }
            catch (Exception ex)
            {
                // The error is kept both here and in the caller's ref argument, so the document
                // sees it too.
                m_LastException = ex;
                _Exception = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Отменяет несохраненные изменения документа
        /// </summary>
        public bool OnRollbackDocument(Document _Document, ref Exception _Exception)
        {
            _Exception = null;
            // RejectChanges reverts every table of the document's dataset, and the method always
            // reports success.
            _Document.dtsDocuments.RejectChanges();
            return true;
        }
    }
}
