/*
 * Loads, creates and deletes medical inspection requests, each held in its own dtsRequests
 * dataset, and saves or reverts them when the request object raises its commit or rollback event.
 * GetRequest and CreateRequest both go through CreateRequestObject. It picks NominalRequest or
 * Prerequest by type and subscribes OnCommitRequest and OnRollbackRequest, so saving only happens
 * through those handlers. On failure the loading, creating, deleting and saving methods log the
 * error, keep it in LastException and return null or false instead of throwing.
 */
using System;
using NorbeZa.Clinic.dtsRequestsTableAdapters;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Заявки на медосмотр (CurrentDB.Requests): каждая заявка загружается в собственный набор данных и
    /// сохраняется через обработчики этого класса; класс объекта - по типу заявки
    /// </summary>
    partial class Requests
    {
        /// <summary>
        /// Set by every failing method except OnRollbackRequest and never cleared on success, so it
        /// can describe an earlier call.
        /// </summary>
        private Exception m_LastException;

        public Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// Заявка с ее списками; null, если ее нет или при ошибке
        /// </summary>
        public Request GetRequest(int _MI_REQ_ID)
        {
            try
            {
                dtsRequests dts = new dtsRequests();
                new POSTDOCUMENTTableAdapter().Fill(dts.POSTDOCUMENT, _MI_REQ_ID);
                new MEDINSPECTION_REQUESTTableAdapter().Fill(dts.MEDINSPECTION_REQUEST, _MI_REQ_ID);
                // Only the request row decides whether the request exists; the ArgumentException
                // lands in the catch, so the caller gets null and LastException holds it.
                if (dts.MEDINSPECTION_REQUEST.Count == 0)
                    throw new ArgumentException("Заявка с кодом " + _MI_REQ_ID.ToString() + " не найдена", "_MI_REQ_ID");
                new REQUEST_CHILD_DOCUMENTS_INFOTableAdapter().Fill(dts.REQUEST_CHILD_DOCUMENTS_INFO, _MI_REQ_ID);
                // The type on the first request row selects the context tables: a prerequest loads
                // its context, hazards and inspections, and any other type loads only the nominal
                // context.
                if ((RequestType)dts.MEDINSPECTION_REQUEST[0].MI_REQ_TYPE_ID == RequestType.Prerequest)
                {
                    new MEDINSPECTION_PREREQ_CONTEXTTableAdapter().Fill(dts.MEDINSPECTION_PREREQ_CONTEXT, _MI_REQ_ID);
                    new MI_PREREQUEST_HAZARDSTableAdapter().Fill(dts.MI_PREREQUEST_HAZARDS, _MI_REQ_ID);
                    new MI_PREREQUEST_INSPECTIONSTableAdapter().Fill(dts.MI_PREREQUEST_INSPECTIONS, _MI_REQ_ID);
                }
                else
                    new MEDINSPECTION_REQ_CONTEXTTableAdapter().Fill(dts.MEDINSPECTION_REQ_CONTEXT, _MI_REQ_ID);
                // A type other than NominalRequest or Prerequest makes CreateRequestObject throw,
                // which also ends in null.
                return CreateRequestObject((RequestType)dts.MEDINSPECTION_REQUEST[0].MI_REQ_TYPE_ID, dts);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return null;
            }
        }

        /// <summary>
        /// Новая несохраненная поименная или предварительная заявка с сопроводительным документом (код заявки
        /// и документа выдаются сразу); null при ошибке
        /// </summary>
        public Request CreateRequest(RequestType _RequestType)
        {
            try
            {
                dtsRequests dts = new dtsRequests();
                dtsRequests.POSTDOCUMENTRow postDocument = dts.POSTDOCUMENT.NewPOSTDOCUMENTRow();
                // The document code is taken from the database now, so the new request has it
                // before anything is saved.
                postDocument.POSTDOC_ID = ProgramStart.ClinicApp.CurrentDB.GetNewID("PostDocument");
                // Only the date part is kept, without the time.
                postDocument.POSTDOC_DATE = DateTime.Now.Date;
                postDocument.POSTDOC_AUTHOR = ProgramStart.ClinicApp.SecurityToken.User.F_IO;
                dts.POSTDOCUMENT.AddPOSTDOCUMENTRow(postDocument);
                // Only the document row exists at this point; no MEDINSPECTION_REQUEST row is
                // added before the dataset goes to the request constructor.
                return CreateRequestObject(_RequestType, dts);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return null;
            }
        }

        /// <summary>
        /// Both request types are built here, so every request returned by this class has its
        /// commit and rollback events wired to this instance.
        /// </summary>
        private Request CreateRequestObject(RequestType _RequestType, dtsRequests _dtsRequests)
        {
            Request request;
            if (_RequestType == RequestType.NominalRequest)
                request = new NominalRequest(_dtsRequests);
            else if (_RequestType == RequestType.Prerequest)
                request = new Prerequest(_dtsRequests);
            else
                throw new ArgumentException("Тип заявки не задан", "_RequestType");
            request.OnCommitEvent += new Request.CommitDelegate(OnCommitRequest);
            request.OnRollbackEvent += new Request.RollbackDelegate(OnRollbackRequest);
            return request;
        }

        /// <summary>
        /// Удаляет заявку с ее списками, расчетом, графиком и сопроводительными документами. Заявку, по которой
        /// созданы документы медосмотров, удалить нельзя
        /// </summary>
        public bool DeleteRequest(int _MI_REQ_ID)
        {
            try
            {
                dtsRequests dts = new dtsRequests();
                // Any linked medical inspection document blocks deletion; the
                // InvalidOperationException is caught and the method returns false.
                new REQUESTS_MEDINSPECTION_DOCUMENTSTableAdapter().Fill(dts.REQUESTS_MEDINSPECTION_DOCUMENTS, _MI_REQ_ID);
                if (dts.REQUESTS_MEDINSPECTION_DOCUMENTS.Count > 0)
                    throw new InvalidOperationException("По заявке созданы документы медосмотров, ее нельзя удалить");
                // The request and its dependent rows are removed by a single stored function call.
                new StoredFunctionTableAdapter().DeleteRequest(_MI_REQ_ID);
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
        /// Сохраняет заявку в одной транзакции: сопроводительный документ, заявку, лиц поименной заявки, строки
        /// предварительной заявки (их новые коды переходят в вредности строк), вредности и особые осмотры
        /// </summary>
        public bool OnCommitRequest(Request _Request, ref Exception _Exception)
        {
            _Exception = null;
            // The dataset is reached through the request's info row, so that row must belong to a
            // dtsRequests table; this line runs before the try, so a failure here is not caught.
            dtsRequests dts = (dtsRequests)_Request.RequestInfo.Table.DataSet;
            try
            {
                // Both request types pass all six tables; the context tables of the other type
                // simply stay empty in its dataset.
                ClinicTableAdapterManager.UpdateInTransaction(
                    new POSTDOCUMENTTableAdapter(), dts.POSTDOCUMENT,
                    new MEDINSPECTION_REQUESTTableAdapter(), dts.MEDINSPECTION_REQUEST,
                    new MEDINSPECTION_REQ_CONTEXTTableAdapter(), dts.MEDINSPECTION_REQ_CONTEXT,
                    new MEDINSPECTION_PREREQ_CONTEXTTableAdapter(), dts.MEDINSPECTION_PREREQ_CONTEXT,
                    new MI_PREREQUEST_HAZARDSTableAdapter(), dts.MI_PREREQUEST_HAZARDS,
                    new MI_PREREQUEST_INSPECTIONSTableAdapter(), dts.MI_PREREQUEST_INSPECTIONS);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                // The error also goes back through the ref parameter so the request object can
                // report it.
                _Exception = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Отменяет несохраненные изменения заявки
        /// </summary>
        public bool OnRollbackRequest(Request _Request, ref Exception _Exception)
        {
            _Exception = null;
            // RejectChanges reverts every table of the dataset, including the document row; rows
            // added since the last save, as in a new request, are removed.
            _Request.RequestInfo.Table.DataSet.RejectChanges();
            return true;
        }
    }
}
