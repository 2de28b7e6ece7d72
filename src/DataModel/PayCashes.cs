using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Wraps the PAY_CASH table of the dictionaries dataset, keeping the last exception instead of
    /// throwing.
    /// </summary>
    class PayCashes
    {
        // Разделы таблицы:
        private dtsDictionaries.PAY_CASHDataTable m_dtPayCashes;

        // Последняя ошибка при выполнении операций в этом классе
        private System.Exception m_LastException;

        /// <summary>
        /// Возвращает последнюю ошибку при выполнении операций в этом классе
        /// </summary>
        public System.Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// Возвращает DataView таблицы разделов таблицы
        /// </summary>
        public DataView DefaultDataView
        {
            get { return m_dtPayCashes.DefaultView; }
        }

        // Конструктор
        public PayCashes(dtsDictionaries.PAY_CASHDataTable _dtPayCashes)
        {
            m_dtPayCashes = _dtPayCashes;
        }

        /// <summary>
        /// Discards unsaved edits before refilling. Unlike Load, it defaults to not clearing, so
        /// the fill merges into rows already present and pending changes are not carried into the
        /// merge.
        /// </summary>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // If rollback fails, no fill is attempted and LastException holds the rollback error.
            if (!Rollback())
                return false;
            return Load(_ClearBeforeFill);
        }

        /// <summary>
        /// Вычитать из БД таблицы с надлежащими условиями в динтересующих таблицах. 
        /// Заполняет m_dtPayCashes данными
        /// </summary>
        /// <returns></returns>
        public bool Load(bool _ClearBeforeFill = true)
        {
            dtsDictionariesTableAdapters.PAY_CASHTableAdapter PAY_CASHTableAdapter;

            PAY_CASHTableAdapter = new dtsDictionariesTableAdapters.PAY_CASHTableAdapter();

            try
            {
                // With false, Fill merges database rows into the existing ones by primary key
                // instead of emptying the table first.
                PAY_CASHTableAdapter.ClearBeforeFill = _ClearBeforeFill;
                PAY_CASHTableAdapter.Fill(m_dtPayCashes);
            }
            catch (System.Exception Exception)
            {
                m_LastException = Exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(Exception,
                    this.GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Записать таблицы в БД
        /// </summary>
        public bool Save()
        {
            dtsDictionariesTableAdapters.PAY_CASHTableAdapter PAY_CASHTableAdapter;

            PAY_CASHTableAdapter = new dtsDictionariesTableAdapters.PAY_CASHTableAdapter();

            try 
            {                
                PAY_CASHTableAdapter.Update(m_dtPayCashes);
            }
            catch (System.Exception Exception)
            {
                m_LastException = Exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(Exception,
                    this.GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Отменить все изменения в таблицах после их загрузки
        /// </summary>
        public bool Rollback()
        {
            try
            {
                m_dtPayCashes.RejectChanges();
            }
            catch (System.Exception Exception)
            {
                m_LastException = Exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(Exception,
                    this.GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Создает DataView на основе тап платежей
        /// </summary>
        /// <returns>null - если что-то не так. Иначе, DataView</returns>
        public DataView CreateDataView()
        {
            DataView dataView = new DataView(m_dtPayCashes);
            return dataView;
        }

        /// <summary>
        /// Returns null both when no row has this ID and when the lookup throws; the lookup error
        /// is not logged.
        /// </summary>
        public dtsDictionaries.PAY_CASHRow FindByID(int _ID)
        {
            try
            {
                dtsDictionaries.PAY_CASHRow payCashRow = m_dtPayCashes.FindByPAY_CASH_ID(_ID);
                return payCashRow;
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
