/*
 * Turns a reception booking into an unsaved reception document. It creates a Reception document
 * through CreateDocument and copies the date, branch, sales channel, referral, worker and doctor
 * from the booking. Then it adds one context row per non-deleted booked service, priced from the
 * price table, and raises the document sum by their total. Any failure is logged, kept in
 * LastException and returns null; nothing is written to the database here.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    partial class Documents
    {
        /// <summary>
        /// Новый несохраненный прием специалиста по записи на прием: дата, филиал, канал продаж (с направившим
        /// работником), работник, специальность и направление - записи; услуги записи - по ценам уровня цен документа
        /// (их стоимость добавляется к сумме документа). null при ошибке
        /// </summary>
        public ReceptionDocument CreateReceptionDocumentFromReceptionRecord(ReceptionRecord _ReceptionRecord, Person _Person)
        {
            // The subtype is 0. The cast holds because CreateDocumentObject builds a
            // ReceptionDocument for DocType.Reception.
            ReceptionDocument document = (ReceptionDocument)CreateDocument(DocType.Reception, 0, _Person);
            if (document == null)
                return null;
            try
            {
                dtsReceptionRecords.RECEPTION_RECORDRow record = _ReceptionRecord.ReceptionRecordRow;
                // The booking time is dropped by .Date, and the branch changes only when the
                // booking has one. A Change method returning false rethrows the document's own
                // exception so the catch below records it.
                if (!document.ChangeDate(record.REC_REC_DATE.Date) || (!record.IsNull("BRA_ID") && !document.ChangeBranch(record.BRA_ID)))
                    throw document.LastException;
                if (!record.IsNull("SAL_CHAN_TYPE_ID"))
                {
                    if (!document.ChangeSalesChannelType((SalesChannelType)record.SAL_CHAN_TYPE_ID))
                        throw document.LastException;
                    // These fields are copied through the untyped indexer, so null values pass as
                    // DBNull, and only when the booking has a sales channel type.
                    document.DocumentInfo["SAL_CHAN_ID"] = record["SAL_CHAN_ID"];
                    document.DocumentInfo["DIR_WORK_ID"] = record["DIR_WORK_ID"];
                    document.DocumentInfo["DIR_WORK_FIO"] = record["DIR_WORK_FIO"];
                }

                dtsDocuments.RECEPTION_DOCUMENTRow receptionRow = document.ReceptionDocumentRow;
                receptionRow.REC_REC_ID = record.REC_REC_ID;
                receptionRow["MED_DIR_ID"] = record["MED_DIR_ID"];
                receptionRow["WORK_ID"] = record["WORK_ID"];
                receptionRow["DOCT_ID"] = record["DOCT_ID"];

                // Цена услуги - для степени работника и пола пациента
                int deg_ID = _ReceptionRecord.Worker != null ? _ReceptionRecord.Worker.WorkerInfo.DEG_ID : (int)Degree.Any;
                string sex = _Person != null ? _Person.PersonInfo.PER_SEX : "Муж";
                dtsDictionariesTableAdapters.QueriesTableAdapter prices = new dtsDictionariesTableAdapters.QueriesTableAdapter();
                double servicesSumm = 0;
                foreach (dtsReceptionRecords.RECEPTION_RECORD_SERVICESRow service in record.GetRECEPTION_RECORD_SERVICESRows())
                {
                    // Fields of deleted rows cannot be read, so such services are skipped.
                    if (service.RowState == DataRowState.Deleted)
                        continue;
                    double price = 0;
                    // The price starts at 0 and holds whatever GetPriceForService writes back for
                    // the document's price type, degree and sex.
                    prices.GetPriceForService(service.SERV_ID, document.DocumentInfo.PRICE_TYPE_ID, deg_ID, sex, ref price);
                    dtsDocuments.RECEPTION_DOCUMENT_CONTEXTRow contextRow = document.dtsDocuments.RECEPTION_DOCUMENT_CONTEXT.NewRECEPTION_DOCUMENT_CONTEXTRow();
                    contextRow.REC_DOC_ID = receptionRow.REC_DOC_ID;
                    contextRow.SERV_ID = service.SERV_ID;
                    contextRow.SERV_NAME = service.SERV_NAME;
                    contextRow.REC_DOC_CONT_COUNT = service.REC_REC_COUNT;
                    contextRow.REC_DOC_CONT_COST = price;
                    document.dtsDocuments.RECEPTION_DOCUMENT_CONTEXT.AddRECEPTION_DOCUMENT_CONTEXTRow(contextRow);
                    // The cost is price times count; for example, 500 for 2 services adds 1000.
                    servicesSumm += price * service.REC_REC_COUNT;
                }
                // The sum changes only when services add something. For example, DOC_SUM 300 plus
                // 1000 becomes 1300, and a refused change rethrows the document's exception.
                if (servicesSumm != 0 && !document.ChangeDocumentSumm(document.DocumentInfo.DOC_SUM + servicesSumm))
                    throw document.LastException;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return null;
            }
            return document;
        }
    }
}
