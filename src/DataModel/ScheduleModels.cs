/*
 * Wraps a caller-supplied typed SCHEDULE_MODEL table and moves its rows to and from the database.
 * Load fills the table through a new table adapter, Save writes its pending changes back, Rollback
 * discards unsaved edits, and Reload runs Rollback and then Load. Every method catches its own
 * exceptions, keeps the exception in LastException, logs it under the class name, and reports
 * failure as false, or as null for the lookup.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    class ScheduleModels
    {
        #region Поля и свойства класса

        dtsDictionaries.SCHEDULE_MODELDataTable m_dtScheduleModels = null;
        /// <summary>
        /// Set by whichever method failed most recently and never cleared on success, so it only
        /// means something right after a false or null result.
        /// </summary>
        Exception m_LastException = null;
        public Exception LastException
        {
            get
            {
                return m_LastException;
            }
        }
        public DataView DefaultDataView
        {
            // This is the table's shared default view, so sorting or filtering it changes what
            // every other user of this view sees, unlike a view from CreateDataView.
            get { return m_dtScheduleModels.DefaultView; }
        }
        #endregion Поля и свойства класса

        #region Конструкторы и деструктор класса

        public ScheduleModels(dtsDictionaries.SCHEDULE_MODELDataTable _dtScheduleModels)
        {
            m_dtScheduleModels = _dtScheduleModels;
        }

        #endregion Конструкторы и деструктор класса

        #region Методы класса

        /// <summary>
        /// Обновление данных
        /// </summary>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // With the default false, Reload refills without clearing the table first, unlike a
            // direct Load call, whose default is true.
            if (!this.Rollback())
                return false;

            return this.Load(_ClearBeforeFill);
        }

        /// <summary>
        /// Загрузка данных из БД
        /// </summary>
        public bool Load(bool _ClearBeforeFill = true)
        {
            // A fresh adapter is made on each call, so no adapter state carries over between Load
            // and Save.
            NorbeZa.Clinic.dtsDictionariesTableAdapters.SCHEDULE_MODELTableAdapter
                dtScheduleModels = new NorbeZa.Clinic.dtsDictionariesTableAdapters.SCHEDULE_MODELTableAdapter();

            try
            {
                dtScheduleModels.ClearBeforeFill = _ClearBeforeFill;
                dtScheduleModels.Fill(m_dtScheduleModels);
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
        /// Сохранение в БД
        /// </summary>
        public bool Save()
        {
            NorbeZa.Clinic.dtsDictionariesTableAdapters.SCHEDULE_MODELTableAdapter
                dtScheduleModels = new NorbeZa.Clinic.dtsDictionariesTableAdapters.SCHEDULE_MODELTableAdapter();
            try
            {
                // Sends the table's added, modified and deleted rows to the database through the
                // adapter's update commands.
                dtScheduleModels.Update(m_dtScheduleModels);
            }
            catch (Exception exp)
            {
                m_LastException = exp;
                ProgramStart.ClinicApp.SaveExceptionToLog(exp, GetType().Name, "");
                return false;
            }
            return true;
        }

        public bool Rollback()
        {
            try
            {
                //Отменить все изменения и вернуться к последним сохраненным данным
                m_dtScheduleModels.RejectChanges();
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
        /// Создание представления моделей расписания
        /// </summary>
        public DataView CreateDataView()
        {
            // A separate view over the same rows, so its sort and filter leave DefaultDataView
            // untouched.
            DataView dvFormulations = new DataView(m_dtScheduleModels);
            return dvFormulations;
        }

        public dtsDictionaries.SCHEDULE_MODELRow GetScheduleModelByID(int _Sched_Mod_ID)
        {
            try
            {
                // Returns null when no row has this key, and the catch also returns null, so a
                // null result alone doesn't tell which case happened.
                return m_dtScheduleModels.FindBySCHED_MOD_ID(_Sched_Mod_ID);
            }
            catch (Exception exp)
            {
                m_LastException = exp;
                ProgramStart.ClinicApp.SaveExceptionToLog(exp, GetType().Name, "");
                return null;
            }
        }

        #endregion Методы класса
    }
}
