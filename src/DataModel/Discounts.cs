using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Класс для работы с таблицей "Скидки"
    /// </summary>
    class Discounts
    {
        /// <summary>
        /// Номер скидки - "нет скидки"
        /// </summary>
        public const int NoDiscount = 1; 

        #region private members
        /// <summary>
        /// Таблица скидок
        /// </summary>
        private dtsDictionaries.DISCOUNTDataTable m_dtDiscounts;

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
            // Shared default view; filters set here apply to every bound control.
            get { return m_dtDiscounts.DefaultView; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Создание объекта
        /// </summary>
        /// <param name="_dtDiscounts"></param>
        public Discounts(dtsDictionaries.DISCOUNTDataTable _dtDiscounts)
        {
            m_dtDiscounts = _dtDiscounts;
        }

        /// <summary>
        /// Перезагрузка данных из БД
        /// </summary>
        /// <param name="_ClearBeforeFill"></param>
        /// <returns></returns>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // Pending edits are discarded so the fill does not merge over them; a failed rollback
            // returns false.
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
            dtsDictionariesTableAdapters.DISCOUNTTableAdapter daDiscounts =
                new NorbeZa.Clinic.dtsDictionariesTableAdapters.DISCOUNTTableAdapter();

            try
            {
                // With false the existing rows are kept, so rows removed in the database stay
                // until a clearing load.
                daDiscounts.ClearBeforeFill = _ClearBeforeFill;

                daDiscounts.Fill(m_dtDiscounts);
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
            dtsDictionariesTableAdapters.DISCOUNTTableAdapter daDiscounts =
                new NorbeZa.Clinic.dtsDictionariesTableAdapters.DISCOUNTTableAdapter();

            try
            {
                // Writes all pending row changes; on failure they remain pending for a retry or a
                // rollback.
                daDiscounts.Update(m_dtDiscounts);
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
                // Reverts in memory only; the database is not touched.
                m_dtDiscounts.RejectChanges(); // откат изменений таблицы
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
             // An independent view so its filter and sort do not affect DefaultDataView.
             System.Data.DataView dvDiscounts = new System.Data.DataView(m_dtDiscounts);

             return dvDiscounts;
        }

        /// <summary>
        /// Получить скидку в % от стоимости
        /// </summary>
        /// <param name="_Disc_ID"></param>
        /// <returns></returns>
        public double GetDiscountPercent(int _Disc_ID)
        {
            // Only loaded rows are searched, so before Load every ID gives no row.
            dtsDictionaries.DISCOUNTRow discRow = m_dtDiscounts.FindByDISC_ID(_Disc_ID);
            // An unknown ID gives 0, the same as no discount, so a missing discount row is not
            // reported.
            if(discRow == null)
                return 0.0;
            // Returned as stored; for example a value of 10 means 10 percent, which the caller
            // applies to the price.
            return discRow.DISC_VALUE;
        }
        #endregion
    }
}
