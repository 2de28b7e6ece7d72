/*
 * Reads, inserts, updates and deletes rows of the dbo.TIME_PERIOD table through one lazily built
 * SqlDataAdapter whose commands share a single SqlConnection and an optional SqlTransaction. The
 * Adapter, Connection and CommandCollection getters each build their object on first use, so
 * commands are created against whatever connection is current then. Fill and GetData run the one
 * SELECT command, and the Update overloads that take tables, data sets or rows leave change
 * tracking to the adapter. Delete, Insert and the scalar Update overloads instead set the adapter
 * commands' parameters by position and execute them directly, opening the connection for the call
 * only when it is closed.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace NorbeZa.Clinic.dtsDictionariesTableAdapters
{
    /// <summary>
    /// Адаптер справочника временных периодов (TIME_PERIOD)
    /// </summary>
    [Designer("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [HelpKeyword("vs.data.TableAdapter")]
    [DesignerCategory("code")]
    [DataObject(true)]
    [ToolboxItem(true)]
    public class TIME_PERIODTableAdapter : Component
    {
        /// <summary>
        /// Ends with "FROM " so that each caller appends a table name. The column order here
        /// matches the table mapping and the refresh SELECTs after INSERT and UPDATE.
        /// </summary>
        private const string SelectColumns = "SELECT TIME_PER_ID, TIME_PER_NAME, TIME_PER_BEGIN, TIME_PER_END, TIME_PER_PERSON_COUNT FROM ";

        private const string OriginalCondition = "(([TIME_PER_ID] = @Original_TIME_PER_ID) AND ((@IsNull_TIME_PER_NAME = 1 AND [TIME_PER_NAME] IS NULL) OR ([TIME_PER_NAME] = @Original_TIME_PER_NAME)) AND ((@IsNull_TIME_PER_BEGIN = 1 AND [TIME_PER_BEGIN] IS NULL) OR ([TIME_PER_BEGIN] = @Original_TIME_PER_BEGIN)) AND ((@IsNull_TIME_PER_END = 1 AND [TIME_PER_END] IS NULL) OR ([TIME_PER_END] = @Original_TIME_PER_END)) AND ((@IsNull_TIME_PER_PERSON_COUNT = 1 AND [TIME_PER_PERSON_COUNT] IS NULL) OR ([TIME_PER_PERSON_COUNT] = @Original_TIME_PER_PERSON_COUNT)))";

        /// <summary>
        /// Built by InitAdapter; it holds the delete, insert and update commands plus whichever
        /// select command Fill or GetData assigned last.
        /// </summary>
        private SqlDataAdapter _adapter;
        /// <summary>
        /// Stays null until first read, then is created from the clinicConnectionString setting
        /// unless a caller assigned a connection first.
        /// </summary>
        private SqlConnection _connection;
        /// <summary>
        /// Kept only so the getter can return it; the setter pushes the value into every command.
        /// </summary>
        private SqlTransaction _transaction;
        private SqlCommand[] _commandCollection;
        private bool _clearBeforeFill;

        public TIME_PERIODTableAdapter()
        {
            // Makes Fill replace rows rather than append them, unless a caller turns this off.
            ClearBeforeFill = true;
        }

        /// <summary>
        /// Never returns null, because the first read builds the adapter together with its delete,
        /// insert and update commands.
        /// </summary>
        protected internal SqlDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                    InitAdapter();
                return _adapter;
            }
        }

        internal SqlConnection Connection
        {
            get
            {
                if (_connection == null)
                    InitConnection();
                return _connection;
            }
            // The field is assigned before Adapter is read, so if the adapter does not exist yet,
            // InitAdapter builds its commands with this new connection. Afterwards every existing
            // command is repointed to it.
            set
            {
                _connection = value;
                if (Adapter.InsertCommand != null)
                    Adapter.InsertCommand.Connection = value;
                if (Adapter.DeleteCommand != null)
                    Adapter.DeleteCommand.Connection = value;
                if (Adapter.UpdateCommand != null)
                    Adapter.UpdateCommand.Connection = value;
                foreach (SqlCommand command in CommandCollection)
                {
                    if (command != null)
                        command.Connection = value;
                }
            }
        }

        internal SqlTransaction Transaction
        {
            get
            {
                return _transaction;
            }
            set
            {
                // Reading CommandCollection and Adapter here forces both to be built, so every
                // command carries the transaction, even those created by this setter.
                _transaction = value;
                foreach (SqlCommand command in CommandCollection)
                    command.Transaction = _transaction;
                if (Adapter != null && Adapter.DeleteCommand != null)
                    Adapter.DeleteCommand.Transaction = _transaction;
                if (Adapter != null && Adapter.InsertCommand != null)
                    Adapter.InsertCommand.Transaction = _transaction;
                if (Adapter != null && Adapter.UpdateCommand != null)
                    Adapter.UpdateCommand.Transaction = _transaction;
            }
        }

        protected SqlCommand[] CommandCollection
        {
            get
            {
                if (_commandCollection == null)
                    InitCommandCollection();
                return _commandCollection;
            }
        }

        /// <summary>
        /// When true, Fill empties the target table before loading. GetData always starts from a
        /// new empty table and ignores this flag.
        /// </summary>
        public bool ClearBeforeFill
        {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }

        #region Инициализация

        private static SqlParameter CreateParameter(string name, SqlDbType type, int size, string sourceColumn, DataRowVersion version, bool nullMapping)
        {
            return new SqlParameter(name, type, size, ParameterDirection.Input, 0, 0, sourceColumn, version, nullMapping, null, "", "", "");
        }

        private static void AddOriginalParameters(SqlParameterCollection parameters)
        {
            parameters.Add(CreateParameter("@Original_TIME_PER_ID", SqlDbType.Int, 0, "TIME_PER_ID", DataRowVersion.Original, false));
            parameters.Add(CreateParameter("@IsNull_TIME_PER_NAME", SqlDbType.Int, 0, "TIME_PER_NAME", DataRowVersion.Original, true));
            parameters.Add(CreateParameter("@Original_TIME_PER_NAME", SqlDbType.VarChar, 0, "TIME_PER_NAME", DataRowVersion.Original, false));
            parameters.Add(CreateParameter("@IsNull_TIME_PER_BEGIN", SqlDbType.Int, 0, "TIME_PER_BEGIN", DataRowVersion.Original, true));
            parameters.Add(CreateParameter("@Original_TIME_PER_BEGIN", SqlDbType.Int, 0, "TIME_PER_BEGIN", DataRowVersion.Original, false));
            parameters.Add(CreateParameter("@IsNull_TIME_PER_END", SqlDbType.Int, 0, "TIME_PER_END", DataRowVersion.Original, true));
            parameters.Add(CreateParameter("@Original_TIME_PER_END", SqlDbType.Int, 0, "TIME_PER_END", DataRowVersion.Original, false));
            parameters.Add(CreateParameter("@IsNull_TIME_PER_PERSON_COUNT", SqlDbType.Int, 0, "TIME_PER_PERSON_COUNT", DataRowVersion.Original, true));
            parameters.Add(CreateParameter("@Original_TIME_PER_PERSON_COUNT", SqlDbType.Int, 0, "TIME_PER_PERSON_COUNT", DataRowVersion.Original, false));
        }

        /// <summary>
        /// Adds the four new-value parameters in column order; in the update command they come
        /// first, at indexes 0 to 3.
        /// </summary>
        private static void AddCurrentParameters(SqlParameterCollection parameters)
        {
            parameters.Add(CreateParameter("@TIME_PER_NAME", SqlDbType.VarChar, 0, "TIME_PER_NAME", DataRowVersion.Current, false));
            parameters.Add(CreateParameter("@TIME_PER_BEGIN", SqlDbType.Int, 0, "TIME_PER_BEGIN", DataRowVersion.Current, false));
            parameters.Add(CreateParameter("@TIME_PER_END", SqlDbType.Int, 0, "TIME_PER_END", DataRowVersion.Current, false));
            parameters.Add(CreateParameter("@TIME_PER_PERSON_COUNT", SqlDbType.Int, 0, "TIME_PER_PERSON_COUNT", DataRowVersion.Current, false));
        }

        private void InitAdapter()
        {
            _adapter = new SqlDataAdapter();

            // Maps the default result set name "Table" onto the TIME_PERIOD data table, with
            // identical column names.
            DataTableMapping tableMapping = new DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "TIME_PERIOD";
            tableMapping.ColumnMappings.Add("TIME_PER_ID", "TIME_PER_ID");
            tableMapping.ColumnMappings.Add("TIME_PER_NAME", "TIME_PER_NAME");
            tableMapping.ColumnMappings.Add("TIME_PER_BEGIN", "TIME_PER_BEGIN");
            tableMapping.ColumnMappings.Add("TIME_PER_END", "TIME_PER_END");
            tableMapping.ColumnMappings.Add("TIME_PER_PERSON_COUNT", "TIME_PER_PERSON_COUNT");
            _adapter.TableMappings.Add(tableMapping);

            _adapter.DeleteCommand = new SqlCommand();
            _adapter.DeleteCommand.Connection = Connection;
            _adapter.DeleteCommand.CommandText = "DELETE FROM [dbo].[TIME_PERIOD] WHERE " + OriginalCondition;
            _adapter.DeleteCommand.CommandType = CommandType.Text;
            AddOriginalParameters(_adapter.DeleteCommand.Parameters);

            _adapter.InsertCommand = new SqlCommand();
            _adapter.InsertCommand.Connection = Connection;
            // The trailing SELECT rereads the inserted row by SCOPE_IDENTITY(), the identity
            // generated in this same scope. During an adapter update, this lets the new
            // TIME_PER_ID flow back into the DataRow.
            _adapter.InsertCommand.CommandText = "INSERT INTO [dbo].[TIME_PERIOD] ([TIME_PER_NAME], [TIME_PER_BEGIN], [TIME_PER_END], [TIME_PER_PERSON_COUNT]) VALUES (@TIME_PER_NAME, @TIME_PER_BEGIN, @TIME_PER_END, @TIME_PER_PERSON_COUNT);\r\n"
                + SelectColumns + "TIME_PERIOD WHERE (TIME_PER_ID = SCOPE_IDENTITY())";
            _adapter.InsertCommand.CommandType = CommandType.Text;
            AddCurrentParameters(_adapter.InsertCommand.Parameters);

            _adapter.UpdateCommand = new SqlCommand();
            _adapter.UpdateCommand.Connection = Connection;
            // The WHERE clause tests the original values, and the follow-up SELECT returns the row
            // by its current key to refresh the DataRow.
            _adapter.UpdateCommand.CommandText = "UPDATE [dbo].[TIME_PERIOD] SET [TIME_PER_NAME] = @TIME_PER_NAME, [TIME_PER_BEGIN] = @TIME_PER_BEGIN, [TIME_PER_END] = @TIME_PER_END, [TIME_PER_PERSON_COUNT] = @TIME_PER_PERSON_COUNT WHERE "
                + OriginalCondition + ";\r\n"
                + SelectColumns + "TIME_PERIOD WHERE (TIME_PER_ID = @TIME_PER_ID)";
            _adapter.UpdateCommand.CommandType = CommandType.Text;
            // This order yields fourteen parameters: indexes 0 to 3 hold the new values, 4 to 12
            // the original set, and 13 the current key read by the refresh SELECT.
            AddCurrentParameters(_adapter.UpdateCommand.Parameters);
            AddOriginalParameters(_adapter.UpdateCommand.Parameters);
            _adapter.UpdateCommand.Parameters.Add(CreateParameter("@TIME_PER_ID", SqlDbType.Int, 4, "TIME_PER_ID", DataRowVersion.Current, false));
        }

        private void InitConnection()
        {
            _connection = new SqlConnection();
            _connection.ConnectionString = Properties.Settings.Default.clinicConnectionString;
        }

        private void InitCommandCollection()
        {
            // Only one query exists: the unfiltered select of the whole table, at index 0.
            _commandCollection = new SqlCommand[1];
            _commandCollection[0] = new SqlCommand();
            _commandCollection[0].Connection = Connection;
            _commandCollection[0].CommandText = SelectColumns + "dbo.TIME_PERIOD";
            _commandCollection[0].CommandType = CommandType.Text;
        }

        #endregion

        #region Выборка и сохранение

        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(dtsDictionaries.TIME_PERIODDataTable dataTable)
        {
            // Assigned on every call, since the adapter has no select command until this happens.
            Adapter.SelectCommand = CommandCollection[0];
            if (ClearBeforeFill)
                dataTable.Clear();
            // Returns the number of rows the adapter added to or refreshed in the table.
            return Adapter.Fill(dataTable);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public virtual dtsDictionaries.TIME_PERIODDataTable GetData()
        {
            Adapter.SelectCommand = CommandCollection[0];
            dtsDictionaries.TIME_PERIODDataTable dataTable = new dtsDictionaries.TIME_PERIODDataTable();
            Adapter.Fill(dataTable);
            return dataTable;
        }

        public virtual int Update(dtsDictionaries.TIME_PERIODDataTable dataTable)
        {
            // The adapter runs an insert, update or delete for each changed row according to its
            // RowState and returns how many rows it saved. By the adapter's default behaviour, a
            // row that matches nothing in the database raises a concurrency exception.
            return Adapter.Update(dataTable);
        }

        public virtual int Update(dtsDictionaries dataSet)
        {
            // Saves only the table named TIME_PERIOD within the data set.
            return Adapter.Update(dataSet, "TIME_PERIOD");
        }

        public virtual int Update(DataRow dataRow)
        {
            // Wraps the single row in an array so it takes the same path as the row-array
            // overload.
            return Adapter.Update(new DataRow[] { dataRow });
        }

        public virtual int Update(DataRow[] dataRows)
        {
            return Adapter.Update(dataRows);
        }

        #endregion

        #region Прямые запросы

        private static object ToDbValue(object value)
        {
            return value ?? DBNull.Value;
        }

        private static void SetOriginal(SqlParameterCollection parameters, int index, object value)
        {
            parameters[index].Value = value == null ? 1 : 0;
            parameters[index + 1].Value = ToDbValue(value);
        }

        /// <summary>
        /// Leaves the connection as the caller had it. An already open connection stays open, and
        /// one that was closed is closed again, even if the command throws.
        /// </summary>
        private static int Execute(SqlCommand command)
        {
            ConnectionState previousState = command.Connection.State;
            if ((command.Connection.State & ConnectionState.Open) != ConnectionState.Open)
                command.Connection.Open();
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                if (previousState == ConnectionState.Closed)
                    command.Connection.Close();
            }
        }

        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_TIME_PER_ID, string Original_TIME_PER_NAME, int? Original_TIME_PER_BEGIN, int? Original_TIME_PER_END, int? Original_TIME_PER_PERSON_COUNT)
        {
            // Parameter 0 is the key, and the pairs start at 1, 3, 5 and 7 in the order laid down
            // by AddOriginalParameters. Returns 0 when no row still matches all original values.
            SqlParameterCollection parameters = Adapter.DeleteCommand.Parameters;
            parameters[0].Value = Original_TIME_PER_ID;
            SetOriginal(parameters, 1, Original_TIME_PER_NAME);
            SetOriginal(parameters, 3, Original_TIME_PER_BEGIN);
            SetOriginal(parameters, 5, Original_TIME_PER_END);
            SetOriginal(parameters, 7, Original_TIME_PER_PERSON_COUNT);
            return Execute(Adapter.DeleteCommand);
        }

        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public virtual int Insert(string TIME_PER_NAME, int? TIME_PER_BEGIN, int? TIME_PER_END, int? TIME_PER_PERSON_COUNT)
        {
            // Null arguments become DBNull, so those columns are stored as NULL. TIME_PER_ID is
            // not passed because the database assigns it.
            SqlParameterCollection parameters = Adapter.InsertCommand.Parameters;
            parameters[0].Value = ToDbValue(TIME_PER_NAME);
            parameters[1].Value = ToDbValue(TIME_PER_BEGIN);
            parameters[2].Value = ToDbValue(TIME_PER_END);
            parameters[3].Value = ToDbValue(TIME_PER_PERSON_COUNT);
            return Execute(Adapter.InsertCommand);
        }

        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual int Update(string TIME_PER_NAME, int? TIME_PER_BEGIN, int? TIME_PER_END, int? TIME_PER_PERSON_COUNT, int Original_TIME_PER_ID, string Original_TIME_PER_NAME, int? Original_TIME_PER_BEGIN, int? Original_TIME_PER_END, int? Original_TIME_PER_PERSON_COUNT, int TIME_PER_ID)
        {
            // Indexes follow the fourteen-parameter layout built in InitAdapter. Index 13 only
            // feeds the refresh SELECT, since the WHERE clause matches on the original key.
            SqlParameterCollection parameters = Adapter.UpdateCommand.Parameters;
            parameters[0].Value = ToDbValue(TIME_PER_NAME);
            parameters[1].Value = ToDbValue(TIME_PER_BEGIN);
            parameters[2].Value = ToDbValue(TIME_PER_END);
            parameters[3].Value = ToDbValue(TIME_PER_PERSON_COUNT);
            parameters[4].Value = Original_TIME_PER_ID;
            SetOriginal(parameters, 5, Original_TIME_PER_NAME);
            SetOriginal(parameters, 7, Original_TIME_PER_BEGIN);
            SetOriginal(parameters, 9, Original_TIME_PER_END);
            SetOriginal(parameters, 11, Original_TIME_PER_PERSON_COUNT);
            parameters[13].Value = TIME_PER_ID;
            return Execute(Adapter.UpdateCommand);
        }

        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual int Update(string TIME_PER_NAME, int? TIME_PER_BEGIN, int? TIME_PER_END, int? TIME_PER_PERSON_COUNT, int Original_TIME_PER_ID, string Original_TIME_PER_NAME, int? Original_TIME_PER_BEGIN, int? Original_TIME_PER_END, int? Original_TIME_PER_PERSON_COUNT)
        {
            // Passes the original key again as the current key, so callers that never change
            // TIME_PER_ID need not supply it twice.
            return Update(TIME_PER_NAME, TIME_PER_BEGIN, TIME_PER_END, TIME_PER_PERSON_COUNT, Original_TIME_PER_ID, Original_TIME_PER_NAME, Original_TIME_PER_BEGIN, Original_TIME_PER_END, Original_TIME_PER_PERSON_COUNT, Original_TIME_PER_ID);
        }

        #endregion
    }
}
