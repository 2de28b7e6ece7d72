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
            List<int> used = new List<int>();
            for (int i = 0; i < _Adapters.Length; i++)
                if (_Adapters[i] != null)
                    used.Add(i);
            if (used.Count == 0)
                return 0;

            List<DataRow> changedRows = new List<DataRow>();
            int result = 0;
            using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.clinicConnectionString))
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    foreach (int i in used)
                    {
                        _Adapters[i].Transaction = transaction;
                        _Adapters[i].AcceptChangesDuringUpdate = false;
                    }
                    DataViewRowState first = m_UpdateOrder == UpdateOrderOption.InsertUpdateDelete ? DataViewRowState.Added : DataViewRowState.ModifiedCurrent;
                    DataViewRowState second = m_UpdateOrder == UpdateOrderOption.InsertUpdateDelete ? DataViewRowState.ModifiedCurrent : DataViewRowState.Added;
                    // Строки выбираются до записи: вставленная строка, получив ключ из БД, может стать измененной
                    DataRow[][] firstRows = new DataRow[_Tables.Length][];
                    DataRow[][] secondRows = new DataRow[_Tables.Length][];
                    DataRow[][] deletedRows = new DataRow[_Tables.Length][];
                    foreach (int i in used)
                    {
                        firstRows[i] = _Tables[i].Select(null, null, first);
                        secondRows[i] = _Tables[i].Select(null, null, second);
                        deletedRows[i] = _Tables[i].Select(null, null, DataViewRowState.Deleted);
                    }
                    foreach (int i in used)
                        result += UpdateRows(_Adapters[i], firstRows[i], changedRows);
                    foreach (int i in used)
                        result += UpdateRows(_Adapters[i], secondRows[i], changedRows);
                    for (int k = used.Count - 1; k >= 0; k--)
                        result += UpdateRows(_Adapters[used[k]], deletedRows[used[k]], changedRows);
                    transaction.Commit();
                }
                catch
                {
                    // Строки остаются с несохраненными изменениями
                    transaction.Rollback();
                    throw;
                }
                finally
                {
                    foreach (int i in used)
                    {
                        _Adapters[i].Transaction = null;
                        _Adapters[i].Connection = null;
                        _Adapters[i].AcceptChangesDuringUpdate = true;
                    }
                }
            }
            foreach (DataRow row in changedRows)
                row.AcceptChanges();
            return result;
        }

        private static int UpdateRows(ClinicTableAdapter _Adapter, DataRow[] _Rows, List<DataRow> _ChangedRows)
        {
            if (_Rows.Length == 0)
                return 0;
            _ChangedRows.AddRange(_Rows);
            return _Adapter.UpdateRows(_Rows);
        }
    }
}
