using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Кабинеты
    /// </summary>
    class Cabinets
    {
        private dtsDictionaries.CABINETDataTable m_dtCabinets = null;
        /// <summary>
        /// Последняя ошибка из результатов работы методов класса
        /// </summary>
        System.Exception m_LastException;

        /// <summary>
        /// Последняя ошибка, если при работе были ошибки
        /// </summary>
        public System.Exception LastException
        {
            get
            {
                return m_LastException;
            }
        }

        /// <summary>
        /// Вьюшка таблицы кабинетов
        /// </summary>
        public DataView DefaultDataView
        {
            get { return m_dtCabinets.DefaultView; }
        }


        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="_dtCabinets"></param>
        public Cabinets(dtsDictionaries.CABINETDataTable _dtCabinets)
        {
            m_dtCabinets = _dtCabinets;
        }

        /// <summary>
        /// Перезагрузка таблицы кабинетов (предварительно вызываем Rollback)
        /// </summary>
        /// <param name="_ClearBeforeFill">Очищать или нет таблицу перед вставкой в нее данных</param>
        /// <returns>Если при перезагрузке произошли ошибки, то возвращаем false, ошибка в LastException</returns>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // Unsaved edits are discarded first; if this fails, the table is not reloaded.
            if (!Rollback()) return false;
            // Reload defaults to not clearing, unlike Load, so existing rows are merged with the
            // fetched data instead of being removed.
            return Load(_ClearBeforeFill);
        }
        /// <summary>
        /// Загрузка таблицы кабинетов
        /// </summary>
        /// <param name="_ClearBeforeFill">Очищать или нет таблицу перед вставкой в нее данных</param>
        /// <returns>Если при загрузке произошли ошибки, то возвращаем false, ошибка в LastException</returns>
        public bool Load(bool _ClearBeforeFill = true)
        {
            dtsDictionariesTableAdapters.CABINETTableAdapter taCabinets = new NorbeZa.Clinic.dtsDictionariesTableAdapters.CABINETTableAdapter();
            try
            {
                // With clearing off, fetched rows are merged into rows already in the table by
                // primary key instead of replacing them.
                taCabinets.ClearBeforeFill = _ClearBeforeFill;
                taCabinets.Fill(m_dtCabinets);
            }
            catch (System.Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Сохранение изменений в таблице кабинетов
        /// </summary>
        /// <returns>Если при сохранении произошли ошибки, то возвращаем false, ошибка в LastException</returns>
        public bool Save()
        {
            dtsDictionariesTableAdapters.CABINETTableAdapter taCabinets = new NorbeZa.Clinic.dtsDictionariesTableAdapters.CABINETTableAdapter();
            try
            {
                // Update writes the inserted, changed and deleted rows; an exception leaves the
                // table's unsaved changes in place.
                taCabinets.Update(m_dtCabinets);
            }
            catch (System.Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Отмена всех несохраненных изменений в таблице
        /// </summary>
        /// <returns>Если при отмене произошли ошибки, то возвращаем false, ошибка в LastException</returns>
        public bool Rollback()
        {
            try
            {
                // Unsaved edits, added rows and deletions are all undone to the last accepted
                // state.
                m_dtCabinets.RejectChanges();
            }
            catch (System.Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Создание новой вьюшки для таблицы кабинетов
        /// </summary>
        /// <returns></returns>
        public DataView CreateDataView()
        {
            DataView tab = new DataView(m_dtCabinets);
            return tab;
        }

        /// <summary>
        /// Получение ряда по заданному ID
        /// </summary>
        /// <param name="_ID"></param>
        /// <returns>Если ошибка, то вернется null</returns>
        public dtsDictionaries.CABINETRow GetByID(Int32 _ID)
        {
            try
            {
                // Returns null both when no row has this id and when the lookup throws.
                return m_dtCabinets.FindByCAB_ID(_ID);
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
