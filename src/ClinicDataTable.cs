/*
 * Provides base classes for hand-written typed DataTables and rows. Derived tables declare their
 * columns and primary key through Column and Key. DataTable calls back into GetRowType,
 * NewRowFromBuilder and CreateInstance to build rows of type TRow and empty tables of the derived
 * type. Rows read typed values through Get, which rejects NULL.
 */
using System;
using System.Data;
using System.Reflection;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Основа типизированных таблиц, написанных без генератора: тип строки, создание строк
    /// и копий таблицы, поиск по ключу
    /// </summary>
    [Serializable]
    public class ClinicDataTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        protected ClinicDataTable(string _TableName)
        {
            TableName = _TableName;
        }

        protected ClinicDataTable(DataTable _Table)
        {
            // Only table-level settings are copied here; the source table's columns and rows are
            // not.
            TableName = _Table.TableName;
            CaseSensitive = _Table.CaseSensitive;
            Locale = _Table.Locale;
            Namespace = _Table.Namespace;
            Prefix = _Table.Prefix;
            MinimumCapacity = _Table.MinimumCapacity;
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        public TRow this[int _Index]
        {
            get { return (TRow)Rows[_Index]; }
        }

        /// <summary>
        /// Для InitVars наборов данных
        /// </summary>
        internal void InitVars()
        {
        }

        protected DataColumn Column(string _Name, Type _Type)
        {
            return Columns.Add(_Name, _Type);
        }

        /// <summary>
        /// Первичный ключ; у identity-ключа новые строки получают временные отрицательные значения
        /// </summary>
        protected DataColumn Key(string _Name, Type _Type, bool _AutoIncrement = false)
        {
            DataColumn column = Column(_Name, _Type);
            column.AllowDBNull = false;
            if (_AutoIncrement)
            {
                column.AutoIncrement = true;
                // A seed and step of -1 give new rows the keys -1, -2, -3 and so on, until a saved
                // row receives its real value.
                column.AutoIncrementSeed = -1;
                column.AutoIncrementStep = -1;
            }
            // Each call replaces the primary key, so the table ends up with a single-column key
            // from the last Key call.
            PrimaryKey = new DataColumn[] { column };
            return column;
        }

        protected TRow Find(params object[] _Key)
        {
            return (TRow)Rows.Find(_Key);
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder _Builder)
        {
            // The NonPublic binding lets TRow keep a protected constructor that takes a
            // DataRowBuilder, as ClinicDataRow does.
            return (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { _Builder }, null);
        }

        protected override DataTable CreateInstance()
        {
            // The true argument allows a non-public parameterless constructor. DataTable uses this
            // method when it needs a new empty table of the same derived type, for example in
            // Clone.
            return (DataTable)Activator.CreateInstance(GetType(), true);
        }
    }

    /// <summary>
    /// Основа типизированных строк: значение NULL в типизированном свойстве - StrongTypingException
    /// </summary>
    public class ClinicDataRow : DataRow
    {
        protected ClinicDataRow(DataRowBuilder _Builder)
            : base(_Builder)
        {
        }

        protected T Get<T>(string _Column)
        {
            object value = this[_Column];
            if (value == DBNull.Value)
                throw new StrongTypingException("The value for column '" + _Column + "' in table '" + Table.TableName + "' is DBNull.", null);
            // The cast is an unboxing, so T must match the stored type exactly: reading an int
            // column as long throws InvalidCastException.
            return (T)value;
        }
    }
}
