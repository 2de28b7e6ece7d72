using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Failures are reported as a false return, with the exception kept in LastException.
    /// LastException is not cleared on success, so it can hold an older error.
    /// </summary>
    class SalesChannels
    {
        /// <summary>
        /// Тип канала
        /// 1 - сторонний рабочий
        /// 2 - рабочий иностранец
        /// 3 - самообращение
        /// 
        /// Затраты: Сторонний и иностранец - по проекту, самообращение - по пользователю
        /// 
        /// Сторонний работает по договору, клиент - по договору
        /// Иностранец работает по трудовому договору, клиент - по договору
        /// Резидент имеет трудовой договор с клиникой, проект (контракт) с иностранцем, выполняет работу иностранца
        /// Самооюращение - имеет трудовой договор с клиникой, проект с клиникой по работе с клиентом
        /// </summary>
        public static int SalesChannelWorker        = 1;
        public static int SalesChannelForeignWorker = 2;
        public static int SalesChannelSelf          = 3;

        private dtsDictionaries.SALES_CHANNELDataTable m_dtSalesChannels;

        private Exception m_LastException;
        public Exception LastException
        {
            get { return m_LastException; }
        }
        public System.Data.DataView DefaultDataView
        {
            get { return m_dtSalesChannels.DefaultView; }
        }

        public SalesChannels(dtsDictionaries.SALES_CHANNELDataTable _dtSalesChannels)
        {
            m_dtSalesChannels = _dtSalesChannels;
        }

        /// <summary>
        /// Unsaved edits are discarded first. If that fails, nothing is loaded. By default the
        /// table is not cleared, so rows already held stay, including ones since removed from the
        /// database.
        /// </summary>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            if (!Rollback()) return false;
            return Load(_ClearBeforeFill);
        }

        /// <summary>
        /// Unlike Reload, this clears the table by default, so pending edits in it are lost.
        /// </summary>
        public bool Load(bool _ClearBeforeFill = true)
        {
            dtsDictionariesTableAdapters.SALES_CHANNELTableAdapter ta = new dtsDictionariesTableAdapters.SALES_CHANNELTableAdapter();

            try
            {
                ta.ClearBeforeFill = _ClearBeforeFill;
                ta.Fill(m_dtSalesChannels);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                // Logged under the class name as the source.
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }

            return true;
        }

        public bool Save()
        {
            dtsDictionariesTableAdapters.SALES_CHANNELTableAdapter ta = new dtsDictionariesTableAdapters.SALES_CHANNELTableAdapter();

            try
            {
                // Sends the table's pending inserts, edits and deletes to the database.
                ta.Update(m_dtSalesChannels);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }

            return true;
        }

        public bool Rollback()
        {
            try
            {
                // Returns every row to its last accepted state. Added rows go away and deleted
                // rows come back.
                m_dtSalesChannels.RejectChanges();
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Создает вью из таблицы типов
        /// </summary>
        /// <param name="_ChannelType">тип</param>
        /// <param name="_bShowObsolete">Отображать устаревшие</param>
        /// <returns>Вью</returns>
        public System.Data.DataView CreateDataView(SalesChannelType _ChannelType = 0, bool _bShowObsolete = false, int _SalChan_ID = 0)
        {
            System.Data.DataView dw = new System.Data.DataView(m_dtSalesChannels);
            // With _ChannelType None and obsolete rows shown, the filter stays empty and the view
            // shows every row.
            string straFilter = "";

            if (_ChannelType != SalesChannelType.None)
                straFilter = "SAL_CHAN_TYPE_ID = " + ((int)_ChannelType).ToString();

            if (!_bShowObsolete)
            {
                if (!string.IsNullOrEmpty(straFilter))
                    straFilter += " AND ";
                // The given id stays visible even when obsolete, so a channel already chosen still
                // appears. For type 2 and id 5 the filter is "SAL_CHAN_TYPE_ID = 2 AND
                // (SAL_CHAN_OBSOLETE = 0 OR SAL_CHAN_ID = 5)".
                straFilter += "(SAL_CHAN_OBSOLETE = 0 OR SAL_CHAN_ID = " + _SalChan_ID.ToString() +")";
            }
            
            dw.RowFilter = straFilter;
            return dw;
        }

        /// <summary>
        /// Поиск строки по ID
        /// </summary>
        /// <param name="_ID">ID строки</param>
        /// <returns>Найденная строка или null, если не найдена</returns>
        public dtsDictionaries.SALES_CHANNELRow GetByID(int _ID)
        {
            try
            {
                // Returns null when no row has this id. Any exception also turns into null.
                return this.m_dtSalesChannels.FindBySAL_CHAN_ID(_ID);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
