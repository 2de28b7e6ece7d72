using System;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Класс с данными о Временной отметке
    /// </summary>
    class TimePeriodInfo
    {
        /// <summary>
        /// Идентификатор Временной отметки
        /// </summary>
        public int ID;
 
        /// <summary>
        /// Наименование
        /// </summary>
        public string Name;

        /// <summary>
        /// Начальный час
        /// </summary>
        public int StartHour;

        /// <summary>
        /// Конечный час
        /// </summary>
        public int EndHour;

        /// <summary>
        /// Число записываемых персон
        /// </summary>
        public int MaxPersonCount;

        /// <summary>
        /// Создать новый объект без данных
        /// </summary>
        public TimePeriodInfo()
        {
            // All numeric fields start at 0, and a new object has no database identity until ID is
            // assigned.
            ID = 0;
            Name = "";
            StartHour = 0;
            EndHour = 0;
            MaxPersonCount = 0;
        }

        /// <summary>
        /// Создать объект, подгрузив данные из строки дата-сета
        /// </summary>
        /// <param name="_Row"></param>
        public TimePeriodInfo(dtsDictionaries.TIME_PERIODRow _Row)
        {
            // ID, hours and person count are cast directly, so a DBNull in any of them throws
            // InvalidCastException; only the name may be null.
            ID = (int)_Row["TIME_PER_ID"];
            // A null name leaves Name unset by this constructor, so it stays null rather than the
            // empty string the other constructor uses.
            if ( !_Row.IsNull("TIME_PER_NAME") )
                Name = (string)_Row["TIME_PER_NAME"];
            StartHour = (int)_Row["TIME_PER_BEGIN"];
            EndHour = (int)_Row["TIME_PER_END"];
            MaxPersonCount = (int)_Row["TIME_PER_PERSON_COUNT"];
        }
    }

    /// <summary>
    /// Класс для работы со справочником Временных отметок
    /// </summary>
    class TimePeriods
    {
        #region private members
        /// <summary>
        /// Таблица с Временными отметками
        /// </summary>
        private dtsDictionaries.TIME_PERIODDataTable m_dtTimePeriods;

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
            get { return m_dtTimePeriods.DefaultView; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Создание объекта
        /// </summary>
        /// <param name="_dtTimePeriods">Таблица Временных отметок</param>
        public TimePeriods(dtsDictionaries.TIME_PERIODDataTable _dtTimePeriods)
        {
            m_dtTimePeriods = _dtTimePeriods;
        }

        /// <summary>
        /// Перезагрузка данных из БД
        /// </summary>
        /// <param name="_ClearBeforeFill"></param>
        /// <returns></returns>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // Unsaved edits are rejected first so the following fill does not merge database
            // values over them; a failed rollback returns false without loading.
            if (!Rollback())
                return false;

            // Defaults to not clearing, so existing rows are refreshed by key and bindings to the
            // table stay intact.
            return Load(_ClearBeforeFill);
        }

        /// <summary>
        /// Загрузка данных из БД
        /// </summary>
        /// <param name="_ClearBeforeFill"></param>
        /// <returns></returns>
        public bool Load(bool _ClearBeforeFill = true)
        {
            dtsDictionariesTableAdapters.TIME_PERIODTableAdapter daTimePeriods =
                new NorbeZa.Clinic.dtsDictionariesTableAdapters.TIME_PERIODTableAdapter();

            try
            {
                // With false, rows already present stay in the table even if they are gone from
                // the database.
                daTimePeriods.ClearBeforeFill = _ClearBeforeFill;

                // On failure the table may hold part of the data; callers get false and the cause
                // in LastException.
                daTimePeriods.Fill(m_dtTimePeriods);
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
            dtsDictionariesTableAdapters.TIME_PERIODTableAdapter daTimePeriods =
                new NorbeZa.Clinic.dtsDictionariesTableAdapters.TIME_PERIODTableAdapter();

            try
            {
                // All pending inserts, updates and deletes are written; on failure they remain
                // pending for a retry or a rollback.
                daTimePeriods.Update(m_dtTimePeriods);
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
                // Restores the table to the last loaded or saved state in memory only.
                m_dtTimePeriods.RejectChanges();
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
            // An independent view so its sorting and filtering stay separate from DefaultDataView.
            System.Data.DataView dvTimePeriods = new System.Data.DataView(m_dtTimePeriods);

            return dvTimePeriods;
        }
        #endregion
    }
}
