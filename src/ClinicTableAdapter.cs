/*
 * Runs SQL Server commands for typed tables. The non-generic base owns the connection, an optional
 * transaction, and helpers that build parameterised commands and fill tables. The generic adapter
 * generates INSERT, UPDATE and DELETE commands from a table name, a key and a column list, and
 * hands them to SqlDataAdapter. ClinicTableAdapterManager sets Transaction and
 * AcceptChangesDuringUpdate before writing and resets them afterwards. Each command takes the
 * connection and transaction that are current when it is created.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Общая основа адаптеров: соединение, транзакция и выполнение запросов с параметрами.
    /// Параметры передаются парами: имя ("@NAME"), значение (null - NULL)
    /// </summary>
    [DesignerCategory("code")]
    public class ClinicTableAdapter : Component
    {
        private SqlConnection m_Connection;
        private SqlTransaction m_Transaction;
        private bool m_AcceptChangesDuringUpdate = true;

        internal SqlConnection Connection
        {
            get
            {
                // The connection is created lazily from the configured connection string. After it
                // is reset to null, the next command gets a fresh one.
                if (m_Connection == null)
                    m_Connection = new SqlConnection(Properties.Settings.Default.clinicConnectionString);
                return m_Connection;
            }
            set { m_Connection = value; }
        }

        internal SqlTransaction Transaction
        {
            get { return m_Transaction; }
            set
            {
                m_Transaction = value;
                // A command must use its transaction's own connection, so setting a transaction
                // also switches the adapter to that connection. Setting null leaves the connection
                // unchanged.
                if (value != null)
                    m_Connection = value.Connection;
            }
        }

        /// <summary>
        /// false - записанные строки остаются измененными (их принимает TableAdapterManager после фиксации транзакции)
        /// </summary>
        internal bool AcceptChangesDuringUpdate
        {
            get { return m_AcceptChangesDuringUpdate; }
            set { m_AcceptChangesDuringUpdate = value; }
        }

        /// <summary>
        /// Запись строк в БД (для TableAdapterManager)
        /// </summary>
        internal virtual int UpdateRows(DataRow[] _Rows)
        {
            throw new NotSupportedException(GetType().Name);
        }

        protected SqlCommand CreateCommand(string _SQL, object[] _Parameters)
        {
            SqlCommand command = new SqlCommand(_SQL, Connection, Transaction);
            // Arguments are read in pairs and an odd trailing element is ignored. For example,
            // ("@ID", 5, "@NAME", null) adds @ID = 5 and @NAME = DBNull.
            for (int i = 0; i + 1 < _Parameters.Length; i += 2)
                command.Parameters.AddWithValue((string)_Parameters[i], _Parameters[i + 1] ?? DBNull.Value);
            return command;
        }

        /// <summary>
        /// Первое значение первой строки запроса; null, если строк нет или значение NULL
        /// </summary>
        protected object ExecuteScalar(string _SQL, params object[] _Parameters)
        {
            SqlCommand command = CreateCommand(_SQL, _Parameters);
            // The connection is opened only when it is not already open, and only then closed
            // again in finally. A connection that is already open for a transaction therefore
            // stays open.
            bool open = command.Connection.State != ConnectionState.Open;
            if (open)
                command.Connection.Open();
            try
            {
                object result = command.ExecuteScalar();
                // DBNull is turned into null, so callers see an empty result and a NULL value the
                // same way.
                return result == DBNull.Value ? null : result;
            }
            finally
            {
                if (open)
                    command.Connection.Close();
            }
        }

        protected int ExecuteNonQuery(string _SQL, params object[] _Parameters)
        {
            SqlCommand command = CreateCommand(_SQL, _Parameters);
            bool open = command.Connection.State != ConnectionState.Open;
            if (open)
                command.Connection.Open();
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                if (open)
                    command.Connection.Close();
            }
        }

        protected int FillTable(DataTable _Table, bool _ClearBeforeFill, string _SQL, params object[] _Parameters)
        {
            if (_ClearBeforeFill)
                _Table.Clear();
            // SqlDataAdapter.Fill opens a closed connection itself and closes it again when it is
            // done.
            return new SqlDataAdapter(CreateCommand(_SQL, _Parameters)).Fill(_Table);
        }
    }

    /// <summary>
    /// Адаптер одной таблицы: выборка по тексту запроса, сохранение строк в таблицу БД по ключу
    /// и записываемым столбцам. Ключ identity возвращается из БД после вставки
    /// </summary>
    public class ClinicTableAdapter<TTable> : ClinicTableAdapter where TTable : DataTable, new()
    {
        private readonly string m_SelectCommand;
        private readonly string m_TableName;
        private readonly string m_Key;
        private readonly bool m_Identity;
        private readonly string[] m_Columns;

        /// <param name="_SelectCommand">Запрос Fill и GetData</param>
        /// <param name="_TableName">Таблица БД, в которую пишет Update (null - только чтение)</param>
        /// <param name="_Key">Ключевой столбец</param>
        /// <param name="_Identity">Ключ назначает БД</param>
        /// <param name="_Columns">Записываемые столбцы, кроме ключа</param>
        protected ClinicTableAdapter(string _SelectCommand, string _TableName = null, string _Key = null, bool _Identity = false, params string[] _Columns)
        {
            m_SelectCommand = _SelectCommand;
            m_TableName = _TableName;
            m_Key = _Key;
            m_Identity = _Identity;
            m_Columns = _Columns;
            // By default Fill replaces the table's rows. With ClearBeforeFill false, the loaded
            // rows are added to the rows already there.
            ClearBeforeFill = true;
        }

        public bool ClearBeforeFill { get; set; }

        public virtual int Fill(TTable _Table)
        {
            return FillBy(_Table, m_SelectCommand);
        }

        public virtual TTable GetData()
        {
            TTable table = new TTable();
            // A newly created table is empty, so clearing is skipped.
            FillTable(table, false, m_SelectCommand);
            return table;
        }

        /// <summary>
        /// Заполнение таблицы запросом с параметрами (для методов FillByX)
        /// </summary>
        protected int FillBy(TTable _Table, string _SQL, params object[] _Parameters)
        {
            return FillTable(_Table, ClearBeforeFill, _SQL, _Parameters);
        }

        public virtual int Update(TTable _Table)
        {
            // Unchanged rows are left out. Deleted rows are included so that DeleteCommand can
            // remove them.
            return Update(_Table.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted));
        }

        public virtual int Update(DataRow[] _Rows)
        {
            if (m_TableName == null)
                throw new InvalidOperationException(GetType().Name + ": таблица только для чтения");

            // An identity key is left to the database. Otherwise the key is written with the other
            // columns, as the last insert column.
            string[] insertColumns = m_Identity ? m_Columns : Append(m_Columns, m_Key);
            string[] values = new string[insertColumns.Length];
            string[] sets = new string[m_Columns.Length];
            for (int i = 0; i < insertColumns.Length; i++)
                values[i] = "@" + insertColumns[i];
            for (int i = 0; i < m_Columns.Length; i++)
                sets[i] = m_Columns[i] + " = @" + m_Columns[i];

            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.AcceptChangesDuringUpdate = AcceptChangesDuringUpdate;
            // Example: with table T, key ID, identity on and columns NAME and CODE, the commands
            // become INSERT INTO T (NAME, CODE) VALUES (@NAME, @CODE); SELECT SCOPE_IDENTITY() AS
            // ID, then UPDATE T SET NAME = @NAME, CODE = @CODE WHERE ID = @Original_ID, and DELETE
            // FROM T WHERE ID = @Original_ID.
            adapter.InsertCommand = CreateUpdateCommand("INSERT INTO " + m_TableName + " (" + string.Join(", ", insertColumns) + ") VALUES (" + string.Join(", ", values) + ")"
                + (m_Identity ? "; SELECT SCOPE_IDENTITY() AS " + m_Key : ""), insertColumns);
            // FirstReturnedRecord copies the returned ID column into the DataRow, replacing its
            // temporary negative key.
            adapter.InsertCommand.UpdatedRowSource = m_Identity ? UpdateRowSource.FirstReturnedRecord : UpdateRowSource.None;
            adapter.UpdateCommand = CreateUpdateCommand("UPDATE " + m_TableName + " SET " + string.Join(", ", sets) + " WHERE " + m_Key + " = @Original_" + m_Key, m_Columns);
            adapter.UpdateCommand.UpdatedRowSource = UpdateRowSource.None;
            adapter.DeleteCommand = CreateUpdateCommand("DELETE FROM " + m_TableName + " WHERE " + m_Key + " = @Original_" + m_Key, new string[0]);
            return adapter.Update(_Rows);
        }

        internal override int UpdateRows(DataRow[] _Rows)
        {
            return Update(_Rows);
        }

        private SqlCommand CreateUpdateCommand(string _SQL, string[] _Columns)
        {
            SqlCommand command = new SqlCommand(_SQL, Connection, Transaction);
            foreach (string column in _Columns)
                command.Parameters.Add(new SqlParameter("@" + column, null) { SourceColumn = column, SourceVersion = DataRowVersion.Current });
            // The key parameter reads the Original version of the row. An UPDATE that changes the
            // key still finds the row by its old value, and a DELETE works on a deleted row, which
            // has only an Original version.
            if (_SQL.Contains("@Original_"))
                command.Parameters.Add(new SqlParameter("@Original_" + m_Key, null) { SourceColumn = m_Key, SourceVersion = DataRowVersion.Original });
            return command;
        }

        private static string[] Append(string[] _Items, string _Item)
        {
            string[] result = new string[_Items.Length + 1];
            _Items.CopyTo(result, 0);
            result[_Items.Length] = _Item;
            return result;
        }
    }
}
