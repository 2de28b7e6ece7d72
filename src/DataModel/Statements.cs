/*
 * Wraps a STATEMENT table that is passed in from outside, offering load, save, rollback and
 * filtered views over it. Load and Save each build their own table adapter. On failure, each of
 * Load, Save and Rollback stores the exception in m_LastException, logs it and returns false
 * instead of throwing. Reload runs Rollback and then Load, so pending edits are discarded before
 * the refill, and a failed rollback skips the load.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Справочник заявлений
    /// </summary>
    class Statements
    {
        // Таблица справочника заявлений
        dtsDictionaries.STATEMENTDataTable m_dtStatements;
        // Последняя ошибка при работе со справочником
        private Exception m_LastException;

        public Exception LastException
        {
            get { return m_LastException; }
        }

        public DataView DefaultDataView
        {
            get { return m_dtStatements.DefaultView; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="_dtStatements">Таблица со справочником заявлений</param>
        public Statements(dtsDictionaries.STATEMENTDataTable _dtStatements)
        {
            m_dtStatements = _dtStatements;
        }

        /// <summary>
        /// Перезагрузка данных
        /// </summary>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // The defaults differ: Reload passes false, while Load on its own defaults to true.
            // With false, Fill adds to the table's current rows instead of emptying the table
            // first.
            if (!Rollback())
                return false;
            return Load(_ClearBeforeFill);
        }


        /// <summary>
        /// Заполнение таблицы данными
        /// </summary>
        /// <returns>Результат выполнения</returns>
        public bool Load(bool _ClearBeforeFill = true)
        {
            dtsDictionariesTableAdapters.STATEMENTTableAdapter adapStatement =
                new NorbeZa.Clinic.dtsDictionariesTableAdapters.STATEMENTTableAdapter();
            try
            {
                adapStatement.ClearBeforeFill = _ClearBeforeFill;
                adapStatement.Fill(m_dtStatements);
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
        /// Сохранение данных
        /// </summary>
        /// <returns>Результат выполнения</returns>
        public bool Save()
        {
            dtsDictionariesTableAdapters.STATEMENTTableAdapter adapStatement =
                new NorbeZa.Clinic.dtsDictionariesTableAdapters.STATEMENTTableAdapter();
            try
            {
                // Update sends each added, modified or deleted row through the adapter's commands
                // and accepts that row's changes. Rows sent before an exception stay accepted.
                adapStatement.Update(m_dtStatements);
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
        /// Откат внесенных в данные изменений
        /// </summary>
        /// <returns>Результат выполнения</returns>
        public bool Rollback()
        {
            try
            {
                // RejectChanges restores modified and deleted rows and removes added ones,
                // returning the table to its last accepted state.
                m_dtStatements.RejectChanges();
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
        /// Создание представления данных для данного справочника
        /// </summary>
        public DataView CreateDataView(StatementType _StatementType)
        {
            // The filter is built from the enum's int value; a type with value 3 gives
            // "STATEMENT_TYPE_ID = 3". Each call returns a separate view, so its filter leaves
            // DefaultDataView unchanged.
            return new DataView(m_dtStatements)
            {
                RowFilter = "STATEMENT_TYPE_ID = " + ((int)_StatementType).ToString()
            };
        }
    }
}
