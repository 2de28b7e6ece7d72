using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// График периодических осмотров по заявке над набором данных заявки (Request.GetShedule). Новый график
    /// получает код своего сопроводительного документа, его дату как период и всех лиц заявки в один день;
    /// Commit сохраняет график и сообщает о нем заявке (OnCommitEvent)
    /// </summary>
    class Shedule
    {
        public delegate bool CommitDelegate(Shedule _Shedule, ref Exception _Exception);
        public delegate bool RollbackDelegate(Shedule _Shedule, ref Exception _Exception);
        public CommitDelegate OnCommitEvent;
        public RollbackDelegate OnRollbackEvent;

        private dtsShedule m_dtsShedule;
        private dtsShedule.SHEDULERow m_SheduleRow;
        private Exception m_LastException;

        public Shedule(dtsShedule _dtsShedule, Request _Request)
        {
            m_dtsShedule = _dtsShedule;
            if (m_dtsShedule.SHEDULE.Count > 0)
            {
                m_SheduleRow = m_dtsShedule.SHEDULE[0];
                return;
            }

            dtsShedule.POSTDOCUMENTRow postDocument = m_dtsShedule.POSTDOCUMENT[0];
            m_SheduleRow = m_dtsShedule.SHEDULE.NewSHEDULERow();
            m_SheduleRow.SHED_ID = postDocument.POSTDOC_ID;
            m_SheduleRow.MI_REQ_ID = _Request.RequestInfo.MI_REQ_ID;
            m_SheduleRow.SHED_BEGIN_DATE = postDocument.POSTDOC_DATE;
            m_SheduleRow.SHED_END_DATE = postDocument.POSTDOC_DATE;
            if (m_dtsShedule.RequestInfo.Count > 0)
                m_SheduleRow.SHED_PERSON_COUNT = m_dtsShedule.RequestInfo[0].COUNT_MAN + m_dtsShedule.RequestInfo[0].COUNT_WOMAN;
            m_dtsShedule.SHEDULE.AddSHEDULERow(m_SheduleRow);
        }

        /// <summary>
        /// График (SHED_ID - код сопроводительного документа)
        /// </summary>
        public dtsShedule.SHEDULERow SheduleInfo { get { return m_SheduleRow; } }

        public Exception LastException { get { return m_LastException; } }

        public bool IsNew()
        {
            return m_SheduleRow.RowState == DataRowState.Added;
        }

        /// <summary>
        /// Сохраняет сопроводительный документ и график в одной транзакции, затем вызывает OnCommitEvent
        /// </summary>
        public bool Commit()
        {
            try
            {
                ClinicTableAdapterManager.UpdateInTransaction(
                    new dtsSheduleTableAdapters.POSTDOCUMENTTableAdapter(), m_dtsShedule.POSTDOCUMENT,
                    new dtsSheduleTableAdapters.SHEDULETableAdapter(), m_dtsShedule.SHEDULE);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }

            if (OnCommitEvent == null)
                return true;
            return OnCommitEvent(this, ref m_LastException);
        }

        /// <summary>
        /// Отменяет несохраненные изменения графика
        /// </summary>
        public bool Rollback()
        {
            m_dtsShedule.RejectChanges();
            if (OnRollbackEvent == null)
                return true;
            return OnRollbackEvent(this, ref m_LastException);
        }
    }
}
