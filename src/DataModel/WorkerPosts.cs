using System;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Класс для работы со справочником Должностей Персонала
    /// </summary>
    class WorkerPosts
    {
        #region private members
        /// <summary>
        /// Таблица Должностей Персонала
        /// </summary>
        private dtsDictionaries.WORKER_POSTDataTable m_dtWorkerPosts;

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
            // DefaultView is one shared instance, so a filter or sort set through it shows in
            // every control bound to it.
            get { return m_dtWorkerPosts.DefaultView; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Создание объекта
        /// </summary>
        /// <param name="_dtWorkerPosts">Таблица Должностей Персонала</param>
        public WorkerPosts(dtsDictionaries.WORKER_POSTDataTable _dtWorkerPosts)
        {
            m_dtWorkerPosts = _dtWorkerPosts;
        }

        /// <summary>
        /// Перезагрузка данных из БД
        /// </summary>
        /// <param name="_ClearBeforeFill"></param>
        /// <returns></returns>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // Pending edits are discarded first so that a fill into a non-cleared table does not
            // merge database rows over unsaved local changes; if the rollback fails nothing is
            // loaded.
            if (!Rollback())
                return false;

            // The default here is false, unlike Load, so a reload refreshes existing rows in place
            // by primary key instead of emptying the table that grids are bound to.
            return Load(_ClearBeforeFill);
        }

        /// <summary>
        /// Загрузка данных из БД
        /// </summary>
        /// <param name="_ClearBeforeFill"></param>
        /// <returns></returns>
        public bool Load(bool _ClearBeforeFill = true)
        {
            dtsDictionariesTableAdapters.WORKER_POSTTableAdapter daWorkerPosts =
                new NorbeZa.Clinic.dtsDictionariesTableAdapters.WORKER_POSTTableAdapter();

            try
            {
                // With ClearBeforeFill false the adapter keeps rows already in the table, and rows
                // deleted in the database stay visible until a clearing load.
                daWorkerPosts.ClearBeforeFill = _ClearBeforeFill;

                // On failure the table may be partly filled; the caller only sees false and reads
                // the cause from LastException.
                daWorkerPosts.Fill(m_dtWorkerPosts);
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
            dtsDictionariesTableAdapters.WORKER_POSTTableAdapter daWorkerPosts =
                new NorbeZa.Clinic.dtsDictionariesTableAdapters.WORKER_POSTTableAdapter();

            try
            {
                // Update sends every added, modified and deleted row; on failure the rows keep
                // their pending state, so a later Save retries them or Rollback discards them.
                daWorkerPosts.Update(m_dtWorkerPosts);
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
                // RejectChanges drops added rows, restores modified and deleted rows to their last
                // accepted values, and does not touch the database.
                m_dtWorkerPosts.RejectChanges(); // откат изменений таблицы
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
            // A new view over the same table gives a caller its own filter and sort without
            // changing DefaultDataView, which other grids may share.
            System.Data.DataView dvWorkerPosts = new System.Data.DataView(m_dtWorkerPosts);
            return dvWorkerPosts;
        }
        #endregion
    }
}
