using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Класс для работы с таблицей "Группы диспансерного учета"
    /// </summary>
    class DispensaryGroups
    {
        #region private members
        /// <summary>
        /// Таблица групп диспансерного учета
        /// </summary>
        private dtsDictionaries.DISPENSARYGROUPDataTable m_dtDispensaryGroups;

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
            // The shared default view; filters set here apply to every control bound to it.
            get { return m_dtDispensaryGroups.DefaultView; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Создание объекта
        /// </summary>
        /// <param name="_dtDispensaryGroups">Таблица Групп диспансерного учета</param>
        public DispensaryGroups(dtsDictionaries.DISPENSARYGROUPDataTable _dtDispensaryGroups)
        {
            m_dtDispensaryGroups = _dtDispensaryGroups;
            m_LastException = null;
        }

        /// <summary>
        /// Перезагрузка данных из БД
        /// </summary>
        /// <param name="_ClearBeforeFill"></param>
        /// <returns></returns>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // Pending edits are discarded first so that a fill without clearing cannot merge
            // database values over unsaved local changes; a failed rollback stops the reload.
            if (!Rollback())
                return false;

            // A reload defaults to not clearing, so rows are refreshed by key in place and
            // controls bound to the table keep their data source.
            return Load(_ClearBeforeFill);
        }

        /// <summary>
        /// Загрузка данных из БД
        /// </summary>
        /// <param name="_ClearBeforeFill"></param>
        /// <returns></returns>
        public bool Load(bool _ClearBeforeFill = true)
        {
            dtsDictionariesTableAdapters.DISPENSARYGROUPTableAdapter daDispensaryGroups =
                new NorbeZa.Clinic.dtsDictionariesTableAdapters.DISPENSARYGROUPTableAdapter();

            try
            {
                // When false, rows already in the table are kept, so rows removed from the
                // database stay until a clearing load.
                daDispensaryGroups.ClearBeforeFill = _ClearBeforeFill;

                // A failed fill may leave the table partly loaded; the result is false and the
                // cause is kept in LastException.
                daDispensaryGroups.Fill(m_dtDispensaryGroups);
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
            dtsDictionariesTableAdapters.DISPENSARYGROUPTableAdapter daDispensaryGroups =
                new NorbeZa.Clinic.dtsDictionariesTableAdapters.DISPENSARYGROUPTableAdapter();

            try
            {
                // Inserts, updates and deletes are all sent from the row states; after a failure
                // those states stay pending.
                daDispensaryGroups.Update(m_dtDispensaryGroups);
            }
            catch (Exception Ex)
            {
                m_LastException = Ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(Ex, this.GetType().Name, "");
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
                // Only the in-memory table is restored to its last accepted state; the database is
                // untouched.
                m_dtDispensaryGroups.RejectChanges(); // откат изменений таблицы
            }
            catch (Exception exp)
            {
                m_LastException = exp;
                ProgramStart.ClinicApp.SaveExceptionToLog(exp, this.GetType().Name, "");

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
            // A separate view so its filter or sort does not affect the shared DefaultDataView.
            System.Data.DataView disGroupsTable = new System.Data.DataView(m_dtDispensaryGroups);
            return disGroupsTable;
        }

        /// <summary>
        /// Поиск группы D.У. по ID
        /// </summary>
        /// <param name="_ID"></param>
        /// <returns></returns>
        public dtsDictionaries.DISPENSARYGROUPRow GetByID(int _ID)
        {
            // Looks up only rows already loaded into the table and returns null when the key is
            // absent; it does not query the database.
            return m_dtDispensaryGroups.FindByDISGRP_ID(_ID);
        }
        #endregion
    }
}
