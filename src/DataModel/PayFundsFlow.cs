using System;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Класс для работы с направлениями поступления ср-в в кассу.
    /// </summary>
    class PayFundsFlow
    {
        #region private members
        /// <summary>
        /// Таблица с данными о направ-ях поступления ср-в в кассу.
        /// </summary>
        private dtsDictionaries.PAY_FUNDS_FLOWDataTable m_dtPayFundsFlow;

        /// <summary>
        /// Объект последнего Exception
        /// </summary>
        private Exception m_LastException = null;
        #endregion

        #region public accessors
        /// <summary>
        /// Получить объект последнего Exception
        /// </summary>
        public Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// Вид для привязки к DataSource GridControl-а
        /// </summary>
        public System.Data.DataView DefaultDataView
        {
            // Shared default view; filters set here show in every control bound to it.
            get { return m_dtPayFundsFlow.DefaultView; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Создание объекта
        /// </summary>
        /// <param name="_dtPayFundsFlow">Таблица направ-й поступления ср-в в кассу.</param>
        public PayFundsFlow(dtsDictionaries.PAY_FUNDS_FLOWDataTable _dtPayFundsFlow)
        {
            m_dtPayFundsFlow = _dtPayFundsFlow;
        }

        /// <summary>
        /// Перезагрузка данных из БД
        /// </summary>
        /// <param name="_ClearBeforeFill"></param>
        /// <returns></returns>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // Unsaved changes are rejected first so the fill does not merge database values over
            // them; a failed rollback returns false.
            if (!Rollback())
                return false;

            return Load(_ClearBeforeFill);
        }

        /// <summary>
        /// Загрузка данных из БД
        /// </summary>
        /// <param name="_ClearBeforeFill"></param>
        /// <returns></returns>
        public bool Load(bool _ClearBeforeFill = true)
        {
            dtsDictionariesTableAdapters.PAY_FUNDS_FLOWTableAdapter daPayFundsFlow =
                new NorbeZa.Clinic.dtsDictionariesTableAdapters.PAY_FUNDS_FLOWTableAdapter();

            try
            {
                // When false, rows already in the table are kept even if deleted in the database.
                daPayFundsFlow.ClearBeforeFill = _ClearBeforeFill;
                daPayFundsFlow.Fill(m_dtPayFundsFlow);
            }
            catch (Exception E)
            {
                m_LastException = E;

                ProgramStart.ClinicApp.SaveExceptionToLog(E, this.GetType().Name, "");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Сохранение измененных данных в БД
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            dtsDictionariesTableAdapters.PAY_FUNDS_FLOWTableAdapter daPayFundsFlow =
                new NorbeZa.Clinic.dtsDictionariesTableAdapters.PAY_FUNDS_FLOWTableAdapter();

            try
            {
                // Writes all pending inserts, updates and deletes; on failure they stay pending.
                daPayFundsFlow.Update(m_dtPayFundsFlow);
            }
            catch (Exception E)
            {
                m_LastException = E;
                ProgramStart.ClinicApp.SaveExceptionToLog(E, this.GetType().Name, "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Откат изменений
        /// </summary>
        /// <returns></returns>
        public bool Rollback()
        {
            try
            {
                // Restores the in-memory table to its last accepted state; the database is
                // untouched.
                m_dtPayFundsFlow.RejectChanges();
            }
            catch (Exception E)
            {
                m_LastException = E;
                ProgramStart.ClinicApp.SaveExceptionToLog(E, this.GetType().Name, "");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Создание вида DataView для вывода данных в GridControl
        /// </summary>
        /// <returns></returns>
        public System.Data.DataView CreateDataView()
        {
            // A separate view so its filter and sort do not change the shared DefaultDataView.
            System.Data.DataView dvPayFundsFlow = new System.Data.DataView(m_dtPayFundsFlow);

            return dvPayFundsFlow;
        }

        /// <summary>
        /// Найти направление поступления ср-в в кассу по ID
        /// </summary>
        /// <param name="_ID"></param>
        /// <returns></returns>
        public dtsDictionaries.PAY_FUNDS_FLOWRow FindByID(int _ID)
        {
            try
            {
                // Only loaded rows are searched; an absent key returns null.
                dtsDictionaries.PAY_FUNDS_FLOWRow ffRow = m_dtPayFundsFlow.FindByPAY_FF_ID(_ID);
                return ffRow;
            }
            catch (Exception)
            {
                // Any exception also gives null without logging or setting LastException, so
                // callers cannot tell a failure from a missing row.
                return null;
            }

        }
        #endregion
    }
}
