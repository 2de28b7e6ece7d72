/*
 * Loads one clinic worker by code into a fresh dtsWorker dataset and wraps it in Worker. On any
 * failure it logs the error, keeps it in LastException and returns null instead of throwing.
 */
using System;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Работники клиники: каждый загружается в собственный набор данных
    /// </summary>
    class Workers
    {
        /// <summary>
        /// Holds the last failure and is not cleared by a later successful call.
        /// </summary>
        private Exception m_LastException;

        public Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// Работник со специальностями и шаблоном графика; null, если его нет или при ошибке
        /// </summary>
        public Worker GetWorker(int _Work_ID)
        {
            try
            {
                dtsWorker dts = new dtsWorker();
                new dtsWorkerTableAdapters.WORKERTableAdapter().Fill(dts.WORKER, _Work_ID);
                // The Worker constructor reads WORKER[0], so this check must come first; a missing
                // worker ends in the catch and the caller gets null.
                if (dts.WORKER.Count == 0)
                    throw new ArgumentException("Работник с кодом " + _Work_ID.ToString() + " не найден", "_Work_ID");
                new dtsWorkerTableAdapters.WORKER_DOCTORTableAdapter().Fill(dts.WORKER_DOCTOR, _Work_ID);
                // Without template rows, ScheduleTemplate.IsTemplateExist is false and WeeksCount
                // is 0.
                new dtsWorkerTableAdapters.WORKER_SCHEDULE_TEMPLATETableAdapter().Fill(dts.WORKER_SCHEDULE_TEMPLATE, _Work_ID);
                new dtsWorkerTableAdapters.WORKER_SCHEDULE_TEMPLATE_CONTEXTTableAdapter().Fill(dts.WORKER_SCHEDULE_TEMPLATE_CONTEXT, _Work_ID);
                return new Worker(dts);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return null;
            }
        }
    }
}
