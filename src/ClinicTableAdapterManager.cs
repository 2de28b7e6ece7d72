/*
 * Saves several tables of one data set in a single SQL Server transaction. UpdateAll gives every
 * adapter in use the same transaction with AcceptChangesDuringUpdate off. It writes inserts and
 * updates table by table in the listed order, writes deletes in reverse order, and then commits.
 * Rows are accepted only after the commit; on failure the transaction is rolled back, inserted
 * rows are made new again and the exception is rethrown. UpdateInTransaction is a shortcut that
 * takes adapter and table pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Общая основа TableAdapterManager: сохранение нескольких таблиц набора данных в одной транзакции.
    /// Вставки и изменения идут от родительских таблиц к подчиненным, удаления - от подчиненных к родительским.
    /// Сохраняются только таблицы, адаптеры которых заданы
    /// </summary>
    [DesignerCategory("code")]
    public class ClinicTableAdapterManager : Component
    {
        public enum UpdateOrderOption
        {
            InsertUpdateDelete = 0,
            UpdateInsertDelete = 1
        }

        private UpdateOrderOption m_UpdateOrder = UpdateOrderOption.InsertUpdateDelete;

        public UpdateOrderOption UpdateOrder
        {
            get { return m_UpdateOrder; }
            set { m_UpdateOrder = value; }
        }

        /// <summary>
        /// Сохранение таблиц; _Adapters[i] пишет _Tables[i], таблицы перечислены от родительских к подчиненным
        /// </summary>
        /// <returns>Число записанных строк</returns>
        protected int UpdateAll(ClinicTableAdapter[] _Adapters, DataTable[] _Tables)
        {
            // Tables whose adapter is null are skipped. If no adapter remains, no connection is
            // opened and 0 is returned.
            List<int> used = new List<int>();
            for (int i = 0; i < _Adapters.Length; i++)
                if (_Adapters[i] != null)
                    used.Add(i);
            if (used.Count == 0)
                return 0;

            List<DataRow> changedRows = new List<DataRow>();
            List<DataRow> addedRows = new List<DataRow>();
            int result = 0;
            using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.clinicConnectionString))
            {
                connection.Open();
                // Through its Transaction setter, every adapter is given this transaction's
                // connection, so all commands run on this one connection.
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    foreach (int i in used)
                    {
                        _Adapters[i].Transaction = transaction;
                        _Adapters[i].AcceptChangesDuringUpdate = false;
                    }
                    // Added rows are collected before anything is written, because writing may
                    // change their states and the rollback branch must still find them.
                    foreach (int i in used)
                        addedRows.AddRange(_Tables[i].Select(null, null, DataViewRowState.Added));
                    // UpdateInsertDelete only swaps the first two passes; deletes always come
                    // last.
                    DataViewRowState first = m_UpdateOrder == UpdateOrderOption.InsertUpdateDelete ? DataViewRowState.Added : DataViewRowState.ModifiedCurrent;
                    DataViewRowState second = m_UpdateOrder == UpdateOrderOption.InsertUpdateDelete ? DataViewRowState.ModifiedCurrent : DataViewRowState.Added;
                    foreach (int i in used)
                        result += UpdateRows(_Adapters[i], _Tables[i], first, changedRows);
                    foreach (int i in used)
                        result += UpdateRows(_Adapters[i], _Tables[i], second, changedRows);
                    // Deletes run from the last table back to the first, so dependent rows are
                    // removed before the rows they refer to.
                    for (int k = used.Count - 1; k >= 0; k--)
                        result += UpdateRows(_Adapters[used[k]], _Tables[used[k]], DataViewRowState.Deleted, changedRows);
                    transaction.Commit();
                }
                catch
                {
                    // Строки остаются с несохраненными изменениями; вставленные снова становятся новыми
                    transaction.Rollback();
                    foreach (DataRow row in addedRows)
                        if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Detached)
                        {
                            row.AcceptChanges();
                            row.SetAdded();
                        }
                    throw;
                }
                finally
                {
                    foreach (int i in used)
                    {
                        _Adapters[i].Transaction = null;
                        // Setting the connection to null detaches the adapters from the connection
                        // that is disposed at the end of using. Their next command then creates a
                        // connection of its own.
                        _Adapters[i].Connection = null;
                        _Adapters[i].AcceptChangesDuringUpdate = true;
                    }
                }
            }
            // Because AcceptChangesDuringUpdate was off, rows keep their pending changes until
            // this point, so a rollback leaves them ready to be saved again.
            foreach (DataRow row in changedRows)
                row.AcceptChanges();
            return result;
        }

        /// <summary>
        /// Сохранение таблиц в одной транзакции по парам: адаптер, таблица (от родительских таблиц к подчиненным)
        /// </summary>
        internal static int UpdateInTransaction(params object[] _AdaptersAndTables)
        {
            // The pair count is rounded down, so an unpaired last argument is ignored. For
            // example, (a1, t1, a2, t2) gives adapters a1, a2 and tables t1, t2.
            ClinicTableAdapter[] adapters = new ClinicTableAdapter[_AdaptersAndTables.Length / 2];
            DataTable[] tables = new DataTable[adapters.Length];
            for (int i = 0; i < adapters.Length; i++)
            {
                adapters[i] = (ClinicTableAdapter)_AdaptersAndTables[2 * i];
                tables[i] = (DataTable)_AdaptersAndTables[2 * i + 1];
            }
            return new ClinicTableAdapterManager().UpdateAll(adapters, tables);
        }

        private static int UpdateRows(ClinicTableAdapter _Adapter, DataTable _Table, DataViewRowState _State, List<DataRow> _ChangedRows)
        {
            // Вставленная строка, получив ключ из БД, становится измененной: повторно ее не пишем
            DataRow[] rows = Array.FindAll(_Table.Select(null, null, _State), r => !_ChangedRows.Contains(r));
            if (rows.Length == 0)
                return 0;
            _ChangedRows.AddRange(rows);
            // The rows go to the adapter's own Update, whose commands pick up the transaction set
            // in UpdateAll.
            return _Adapter.UpdateRows(rows);
        }
    }
}
