/*
 * Keeps the dictionary of payment workplaces together with its PAY_WORKPLACE_TERMINAL table inside
 * the dictionaries dataset passed to the constructor. Load fills both tables from the database
 * through table adapters, Save writes the pending changes of both through a TableAdapterManager,
 * and Rollback discards edits by loading again. Each failure is stored in LastException, logged
 * and reported as false.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    // Класс, обеспечивающий ведение словаря рабочих мест для оплаты
    internal class PayWorkplaces
    {
        // Набор данных, обеспечивающий доступ к данным словаря
        private dtsDictionaries m_dtsDictionaries;

        // Последняя выброшенная модулем функционирования словаря исключительная ситуация
        private Exception m_LastException;
        public Exception LastException
        {
            get
            {
                return m_LastException;
            }
        }

        // Представление таблицы записей словаря, заданное по умолчанию 
        public DataView DefaultDataView
        {
            get
            {
                // CreateDataView returns a separate view, whose filter and sort do not affect this
                // default one.
                return m_dtsDictionaries.PAY_WORKPLACE.DefaultView;
            }
        }

        public PayWorkplaces(dtsDictionaries _dtsDictionaries)
        {
            m_dtsDictionaries = _dtsDictionaries;
        }

        /// <summary>
        /// Rollback already reloads with clearing, so the Load that follows refills on top of the
        /// fresh rows without clearing them when the default false is used.
        /// </summary>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            if (!Rollback())
            {
                return false;
            }
            return Load(_ClearBeforeFill);
        }

        public bool Load(bool _ClearBeforeFill = true)
        {
            dtsDictionariesTableAdapters.PAY_WORKPLACETableAdapter _PAY_WORKPLACETableAdapter = new dtsDictionariesTableAdapters.PAY_WORKPLACETableAdapter();
            dtsDictionariesTableAdapters.PAY_WORKPLACE_TERMINALTableAdapter _PAY_WORKPLACE_TERMINALTableAdapter = new dtsDictionariesTableAdapters.PAY_WORKPLACE_TERMINALTableAdapter();
            try
            {
                // Terminal rows are always cleared and reloaded, while the workplace table is
                // cleared only when _ClearBeforeFill is true.
                m_dtsDictionaries.PAY_WORKPLACE_TERMINAL.Clear();
                _PAY_WORKPLACETableAdapter.ClearBeforeFill = _ClearBeforeFill;
                _PAY_WORKPLACETableAdapter.Fill(m_dtsDictionaries.PAY_WORKPLACE);
                _PAY_WORKPLACE_TERMINALTableAdapter.Fill(m_dtsDictionaries.PAY_WORKPLACE_TERMINAL);
            }
            catch (Exception _exc)
            {
                m_LastException = _exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(_exc, GetType().Name, "");
                return false;
            }
            return true;
        }


        public bool Save()
        {
            dtsDictionariesTableAdapters.PAY_WORKPLACETableAdapter _PAY_WORKPLACETableAdapter = new dtsDictionariesTableAdapters.PAY_WORKPLACETableAdapter();
            dtsDictionariesTableAdapters.PAY_WORKPLACE_TERMINALTableAdapter _PAY_WORKPLACE_TERMINALTableAdapter = new dtsDictionariesTableAdapters.PAY_WORKPLACE_TERMINALTableAdapter();
            dtsDictionariesTableAdapters.TableAdapterManager _TableAdapterManager = new dtsDictionariesTableAdapters.TableAdapterManager();

            try
            {
                // UpdateAll sends the changes of both tables in one call, and the manager orders
                // inserts, updates and deletes across related tables.
                _TableAdapterManager.PAY_WORKPLACETableAdapter = _PAY_WORKPLACETableAdapter;
                _TableAdapterManager.PAY_WORKPLACE_TERMINALTableAdapter = _PAY_WORKPLACE_TERMINALTableAdapter;
                _TableAdapterManager.UpdateAll(m_dtsDictionaries);
            }
            catch (Exception _exc)
            {
                m_LastException = _exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(_exc, GetType().Name, "");
                return false;
            }
            return true;
        }


        public bool Rollback()
        {
            try
            {
                // This reloads with clearing, so unsaved edits in the workplace table are replaced
                // by the database contents.
                return Load();
            }
            catch (Exception _exc)
            {
                m_LastException = _exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(_exc, GetType().Name, "");
                return false;
            }
        }

        // Метод для создания специализированного представления словаря
        public DataView CreateDataView()
        {
            DataView dv = new DataView(m_dtsDictionaries.PAY_WORKPLACE);
            return dv;
        }
    }
}
