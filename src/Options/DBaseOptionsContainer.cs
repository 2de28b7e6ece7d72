/*
 * Keeps option groups in the database table OPTIONS, with one row per value, keyed by the group's
 * KeyName and the value's Name. Load reads the whole table once and indexes it by "KEY\NAME". It
 * fills each group's defaults and then overrides them with the values that have text in the
 * database. Save reads the same table, adds rows for values that are missing and changes only the
 * fields that differ, then writes everything with one adapter Update. OptionText converts between
 * the typed values and the stored text. TableSettings keeps TABLE_SETTINGS in one dataset for both
 * its Load and its Save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Win32;
using NorbeZa.Clinic.Options.DBSettings;

namespace NorbeZa.Clinic.Options
{
    /// <summary>
    /// Системные опции в таблице БД OPTIONS: строка на значение (подраздел, имя, значение, тип)
    /// </summary>
    class DBaseOptionsContainer : OptionsContainer
    {
        /// <summary>
        /// An empty OPTIONS table counts as no container at all, even when the table itself exists.
        /// </summary>
        public override bool IsContainerExists()
        {
            return new dtsOptionsTableAdapters.OPTIONSTableAdapter().Count() > 0;
        }

        public override void Delete()
        {
            new dtsOptionsTableAdapters.OPTIONSTableAdapter().DeleteAll();
        }

        /// <summary>
        /// Значения, которых нет в БД, получают значения по умолчанию
        /// </summary>
        public override void Load(ArrayList _Options)
        {
            // The table is read once for all groups rather than once per option.
            Dictionary<string, dtsOptions.OPTIONSRow> rows = ReadRows(new dtsOptions().OPTIONS);
            foreach (IBaseOptions o in _Options)
            {
                // Defaults come first, so a value with no row, or with a NULL OPT_VALUE, keeps its
                // default.
                o.FillDefaults();
                SKeyOptValue[] values = o.GetOptions();
                for (int i = 0; i < values.Length; i++)
                {
                    dtsOptions.OPTIONSRow row;
                    // The key is built with the same backslash separator as in ReadRows. The
                    // conversion uses the value's declared type rather than OPT_TYPE, and text
                    // that int.Parse rejects for a DWord value throws and stops Load.
                    if (rows.TryGetValue(o.KeyName() + "\\" + values[i].Name, out row) && !row.IsNull("OPT_VALUE"))
                        values[i].Value = OptionText.FromText(row.OPT_VALUE, values[i].Type);
                }
                // The merged values reach the options object only through this call.
                o.SetOptions(values);
            }
        }

        public override void Save(ArrayList _Options)
        {
            dtsOptions.OPTIONSDataTable table = new dtsOptions().OPTIONS;
            // The dictionary holds the same row objects as the table, so edits made through it are
            // picked up by the Update at the end.
            Dictionary<string, dtsOptions.OPTIONSRow> rows = ReadRows(table);
            foreach (IBaseOptions o in _Options)
            {
                foreach (SKeyOptValue value in o.GetOptions())
                {
                    dtsOptions.OPTIONSRow row;
                    if (!rows.TryGetValue(o.KeyName() + "\\" + value.Name, out row))
                    {
                        row = table.NewOPTIONSRow();
                        row.OPT_KEY = o.KeyName();
                        row.OPT_NAME = value.Name;
                        table.AddOPTIONSRow(row);
                    }
                    string text = OptionText.ToText(value.Value, value.Type);
                    // Assigning only when the text differs keeps unchanged rows from being marked
                    // modified, so Update does not write them again.
                    if (row.IsNull("OPT_VALUE") || row.OPT_VALUE != text)
                        row.OPT_VALUE = text;
                    // The RegistryValueKind is stored as its integer value.
                    if (row.IsNull("OPT_TYPE") || row.OPT_TYPE != (int)value.Type)
                        row.OPT_TYPE = (int)value.Type;
                }
            }
            // A single Update inserts the new rows and updates the changed ones; no row is deleted
            // here.
            new dtsOptionsTableAdapters.OPTIONSTableAdapter().Update(table);
        }

        /// <summary>
        /// If two rows share a key, the later one replaces the earlier in the dictionary. For
        /// example, group "GeneralOptions" and value "nCheckUpdate" give the key
        /// "GeneralOptions\nCheckUpdate".
        /// </summary>
        private static Dictionary<string, dtsOptions.OPTIONSRow> ReadRows(dtsOptions.OPTIONSDataTable _Table)
        {
            new dtsOptionsTableAdapters.OPTIONSTableAdapter().Fill(_Table);
            Dictionary<string, dtsOptions.OPTIONSRow> rows = new Dictionary<string, dtsOptions.OPTIONSRow>();
            foreach (dtsOptions.OPTIONSRow row in _Table.Rows)
                rows[row.OPT_KEY + "\\" + row.OPT_NAME] = row;
            return rows;
        }
    }

    /// <summary>
    /// Ширина столбцов таблиц компонентов в таблице БД TABLE_SETTINGS
    /// </summary>
    class TableSettings
    {
        /// <summary>
        /// One dataset per instance means Save writes back the same rows that Load filled.
        /// </summary>
        private dtsOptions m_dtsOptions = new dtsOptions();

        public bool Load()
        {
            try
            {
                new dtsOptionsTableAdapters.TABLE_SETTINGSTableAdapter().Fill(m_dtsOptions.TABLE_SETTINGS);
            }
            catch (Exception _ex)
            {
                // The failure is logged under the class name and reported as false instead of
                // being thrown.
                ProgramStart.ClinicApp.SaveExceptionToLog(_ex, GetType().Name);
                return false;
            }
            return true;
        }

        public bool Save()
        {
            try
            {
                new dtsOptionsTableAdapters.TABLE_SETTINGSTableAdapter().Update(m_dtsOptions.TABLE_SETTINGS);
            }
            catch (Exception _ex)
            {
                ProgramStart.ClinicApp.SaveExceptionToLog(_ex, GetType().Name);
                return false;
            }
            return true;
        }
    }
}

namespace NorbeZa.Clinic.Options.DBSettings
{
    /// <summary>
    /// Значение опции в текстовом виде для БД: числа десятичные, двоичные значения шестнадцатеричные
    /// </summary>
    static class OptionText
    {
        public static string ToText(object _Value, RegistryValueKind _Type)
        {
            if (_Type == RegistryValueKind.Binary)
                return StringConverter.ByteToHexString((byte[])_Value);
            // Invariant culture writes numbers the same way under any locale; for example, int 365
            // becomes "365".
            return Convert.ToString(_Value, CultureInfo.InvariantCulture);
        }

        public static object FromText(string _Text, RegistryValueKind _Type)
        {
            if (_Type == RegistryValueKind.Binary)
                return StringConverter.HexStringToByte(_Text);
            // "365" parses to int 365, and any other kind, including strings, is returned as the
            // text itself.
            if (_Type == RegistryValueKind.DWord)
                return int.Parse(_Text, CultureInfo.InvariantCulture);
            return _Text;
        }
    }
}
