/*
 * Moves a final act between the dtsFinalActData data set and the database, and runs the lookups
 * used to fill one in. The header row lives in FINAL_ACT. GetMaps pairs each list table of the
 * data set with a database table and, where several lists share one database table, with a kind
 * column and value that keep them apart. Fill and Save walk that same map list and build SQL from
 * the data set's column names, so database columns must carry identical names. Save writes
 * everything in one transaction, replacing each list wholesale; the other queries return loose
 * tables or ID lists and build their IN lists through InList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace NorbeZa.Clinic.dtsFinalActDataTableAdapters
{
    /// <summary>
    /// Заключительный акт в БД: шапка FINAL_ACT и ее списки; чтение данных для заполнения акта.
    /// Столбцы таблиц БД называются так же, как столбцы таблиц dtsFinalActData
    /// </summary>
    public class FinalActTableAdapter : ClinicTableAdapter
    {
        /// <summary>
        /// Таблица набора данных, таблица БД и значение столбца-признака (LIST_TYPE или PARAGRAPH)
        /// </summary>
        private class TableMap
        {
            public DataTable Table;
            public string DBTable;
            /// <summary>
            /// Null when the database table holds only one list; then Fill and Save add no kind
            /// filter to their SQL, and Kind has no effect.
            /// </summary>
            public string KindColumn;
            public int Kind;
            public TableMap(DataTable _Table, string _DBTable, string _KindColumn, int _Kind)
            {
                Table = _Table;
                DBTable = _DBTable;
                KindColumn = _KindColumn;
                Kind = _Kind;
            }
        }

        /// <summary>
        /// Builds a fresh map list bound to the given data set's tables, so a list table added here
        /// is read, saved and cleared without further changes. FINAL_ACT_PERSON, FINAL_ACT_ILLNESS
        /// and FINAL_ACT_RECOMMENDATION each hold several lists, told apart by LIST_TYPE 0 to 4 or
        /// by PARAGRAPH 14/15 and 17/18. Every other database table appears once and needs no kind.
        /// </summary>
        private static List<TableMap> GetMaps(dtsFinalActData _Data)
        {
            List<TableMap> maps = new List<TableMap>();
            maps.Add(new TableMap(_Data.MedInspectionFinished, "FINAL_ACT_PERSON", "LIST_TYPE", 0));
            maps.Add(new TableMap(_Data.MedInspectionNotFinished, "FINAL_ACT_PERSON", "LIST_TYPE", 1));
            maps.Add(new TableMap(_Data.MedInspectionNotExist, "FINAL_ACT_PERSON", "LIST_TYPE", 2));
            maps.Add(new TableMap(_Data.WorkersWithProfIllness, "FINAL_ACT_PERSON", "LIST_TYPE", 3));
            maps.Add(new TableMap(_Data.Annex, "FINAL_ACT_PERSON", "LIST_TYPE", 4));
            maps.Add(new TableMap(_Data.P_Data, "FINAL_ACT_P_DATA", null, 0));
            maps.Add(new TableMap(_Data.P12_RowData, "FINAL_ACT_P12", null, 0));
            maps.Add(new TableMap(_Data.ChronicSomaticIllness, "FINAL_ACT_ILLNESS", "PARAGRAPH", 14));
            maps.Add(new TableMap(_Data.ProfIllness, "FINAL_ACT_ILLNESS", "PARAGRAPH", 15));
            maps.Add(new TableMap(_Data.P16_RowData, "FINAL_ACT_P16", null, 0));
            maps.Add(new TableMap(_Data.P17_RowData, "FINAL_ACT_RECOMMENDATION", "PARAGRAPH", 17));
            maps.Add(new TableMap(_Data.P18_RowData, "FINAL_ACT_RECOMMENDATION", "PARAGRAPH", 18));
            maps.Add(new TableMap(_Data.MedInspRejectionData, "FINAL_ACT_REJECTION", null, 0));
            maps.Add(new TableMap(_Data.Commission, "FINAL_ACT_COMMISSION", null, 0));
            return maps;
        }

        /// <summary>
        /// Returns names in the data set table's column order; they are pasted into SQL as
        /// identifiers, so each must exist under the same name in the database table.
        /// </summary>
        private static List<string> ColumnNames(DataTable _Table)
        {
            List<string> names = new List<string>();
            foreach (DataColumn column in _Table.Columns)
                names.Add(column.ColumnName);
            return names;
        }

        /// <summary>
        /// Очищает таблицы акта (шапку и списки); таблицы названий строк остаются
        /// </summary>
        public static void ClearAct(dtsFinalActData _Data)
        {
            _Data.FinalAct.Clear();
            foreach (TableMap map in GetMaps(_Data))
                map.Table.Clear();
        }

        /// <summary>
        /// Читает акт _Act_ID со всеми списками в очищенные таблицы
        /// </summary>
        public void Fill(dtsFinalActData _Data, int _Act_ID)
        {
            FillTable(_Data.FinalAct, true, "SELECT " + string.Join(", ", ColumnNames(_Data.FinalAct)) +
                " FROM FINAL_ACT WHERE Act_ID = @ACT_ID", "@ACT_ID", _Act_ID);
            foreach (TableMap map in GetMaps(_Data))
            {
                // Example: the MedInspectionNotFinished map yields SELECT <its columns> FROM
                // FINAL_ACT_PERSON WHERE ACT_ID = @ACT_ID AND LIST_TYPE = @KIND with @KIND = 1, so
                // only that list's rows land in that table.
                string sql = "SELECT " + string.Join(", ", ColumnNames(map.Table)) + " FROM " + map.DBTable + " WHERE ACT_ID = @ACT_ID";
                if (map.KindColumn != null)
                    sql += " AND " + map.KindColumn + " = @KIND";
                FillTable(map.Table, false, sql, "@ACT_ID", _Act_ID, "@KIND", map.Kind);
            }
        }

        /// <summary>
        /// Сохраняет акт в одной транзакции: шапку (вставка или изменение), затем списки целиком
        /// (прежние строки акта удаляются, текущие вставляются)
        /// </summary>
        public void Save(dtsFinalActData _Data, bool _bNew)
        {
            // Precondition: FinalAct holds the header as its first row. Its Act_ID keys the update
            // and every list delete and insert below.
            dtsFinalActData.FinalActRow header = _Data.FinalAct[0];
            int nAct_ID = header.Act_ID;
            // Open sits outside the try, so a failed Open reaches the caller without the rollback
            // or Close below.
            Connection.Open();
            try
            {
                Transaction = Connection.BeginTransaction();
                List<string> columns = ColumnNames(_Data.FinalAct);
                // A new act inserts every FinalAct column, Act_ID included, so the key comes from
                // the data set and not from the database.
                if (_bNew)
                    InsertRow("FINAL_ACT", header, columns, null, 0);
                else
                {
                    // Every column becomes a parameter, but Act_ID is kept out of SET so that it
                    // only selects the row. For example, columns Act_ID and Act_Number give UPDATE
                    // FINAL_ACT SET Act_Number = @Act_Number WHERE Act_ID = @Act_ID.
                    List<string> sets = new List<string>();
                    List<object> parameters = new List<object>();
                    foreach (string column in columns)
                    {
                        parameters.Add("@" + column);
                        parameters.Add(header[column]);
                        if (column != "Act_ID")
                            sets.Add(column + " = @" + column);
                    }
                    ExecuteNonQuery("UPDATE FINAL_ACT SET " + string.Join(", ", sets) + " WHERE Act_ID = @Act_ID", parameters.ToArray());
                }

                foreach (TableMap map in GetMaps(_Data))
                {
                    // Delete-then-insert makes the stored list equal the data set table, so
                    // removed rows vanish and edited ones are written anew. The kind filter stops,
                    // say, the LIST_TYPE 1 pass from deleting the LIST_TYPE 0 rows just inserted
                    // into the same FINAL_ACT_PERSON.
                    string sql = "DELETE FROM " + map.DBTable + " WHERE ACT_ID = @ACT_ID";
                    if (map.KindColumn != null)
                        sql += " AND " + map.KindColumn + " = @KIND";
                    ExecuteNonQuery(sql, "@ACT_ID", nAct_ID, "@KIND", map.Kind);
                    List<string> rowColumns = ColumnNames(map.Table);
                    foreach (DataRow row in map.Table.Rows)
                    {
                        // Reading current values of a deleted DataRow throws, so such rows are
                        // skipped; their old database rows were already removed by the DELETE.
                        if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                            continue;
                        InsertRow(map.DBTable, row, rowColumns, map.KindColumn, map.Kind);
                    }
                }
                Transaction.Commit();
            }
            catch
            {
                // Checked because BeginTransaction itself may have thrown before Transaction was
                // set.
                if (Transaction != null)
                    Transaction.Rollback();
                throw;
            }
            finally
            {
                Transaction = null;
                Connection.Close();
            }
        }

        private void InsertRow(string _DBTable, DataRow _Row, List<string> _Columns, string _KindColumn, int _Kind)
        {
            // Copied because Save reuses one column list for every row of a table; appending the
            // kind column to it would grow that list once per row.
            List<string> names = new List<string>(_Columns);
            List<object> parameters = new List<object>();
            foreach (string column in _Columns)
            {
                parameters.Add("@" + column);
                parameters.Add(_Row[column]);
            }
            if (_KindColumn != null)
            {
                names.Add(_KindColumn);
                parameters.Add("@" + _KindColumn);
                parameters.Add(_Kind);
            }
            ExecuteNonQuery("INSERT INTO " + _DBTable + " (" + string.Join(", ", names) + ") VALUES (@" + string.Join(", @", names) + ")",
                parameters.ToArray());
        }

        /// <summary>
        /// Другой акт (не _Act_ID) с номером _Number в той же области нумерации нумератора _Numerator
        /// (год и мед. организация разделяют нумерацию по флагам нумератора) или 0
        /// </summary>
        public int FindActByNumber(int _Number, int _Act_ID, string _Numerator, DateTime _Date, int _MedOrg_ID)
        {
            // The NUMERATOR join only supplies flags, so an unknown numerator name returns no row
            // and gives 0. With NUM_BY_YEAR 0 the year test drops out; otherwise only acts dated
            // in _Date's year clash. NUM_BY_MEDORG works the same way for _MedOrg_ID. ORDER BY
            // returns the lowest clashing Act_ID.
            object result = ExecuteScalar("SELECT TOP 1 A.Act_ID FROM FINAL_ACT A INNER JOIN NUMERATOR N ON N.NUM_NAME = @NUM_NAME " +
                "WHERE A.Act_ID <> @ACT_ID AND A.Act_Number = @NUMBER AND (N.NUM_BY_YEAR = 0 OR YEAR(A.Act_Date) = @YEAR) " +
                "AND (N.NUM_BY_MEDORG = 0 OR A.MedOrg_ID = @MEDORG_ID) ORDER BY A.Act_ID",
                "@NUM_NAME", _Numerator, "@ACT_ID", _Act_ID, "@NUMBER", _Number, "@YEAR", _Date.Year, "@MEDORG_ID", _MedOrg_ID);
            return result == null ? 0 : Convert.ToInt32(result);
        }

        /// <summary>
        /// Последний (по дате) акт с номером _Number или 0
        /// </summary>
        public int GetLastActByNumber(int _Number)
        {
            // Ties on Act_Date go to the higher Act_ID.
            object result = ExecuteScalar("SELECT TOP 1 Act_ID FROM FINAL_ACT WHERE Act_Number = @NUMBER ORDER BY Act_Date DESC, Act_ID DESC",
                "@NUMBER", _Number);
            return result == null ? 0 : Convert.ToInt32(result);
        }

        /// <summary>
        /// Первая мед. организация (0, если их нет)
        /// </summary>
        public int GetFirstMedOrganization()
        {
            object result = ExecuteScalar("SELECT TOP 1 MEDORG_ID FROM MEDICALORGANIZATION ORDER BY MEDORG_ID");
            return result == null ? 0 : Convert.ToInt32(result);
        }

        /// <summary>
        /// Заявка на медосмотр: номер, дата, организация, договор, мед. организация, поликлиника
        /// </summary>
        public DataTable GetRequest(int _MI_REQ_ID)
        {
            DataTable table = new DataTable("MEDINSPECTION_REQUEST");
            FillTable(table, true, "SELECT MI_REQ_ID, MI_REQ_NUMBER, MI_REQ_DATE, ORG_ID, CONT_ID, MEDORG_ID, BRA_ID " +
                "FROM MEDINSPECTION_REQUEST WHERE MI_REQ_ID = @MI_REQ_ID", "@MI_REQ_ID", _MI_REQ_ID);
            return table;
        }

        /// <summary>
        /// Работники организации (лица с должностью в ней): пол, дата рождения, инвалидность, число вредных
        /// факторов (HAZTYPE_ID 1) и работ (HAZTYPE_ID 2) должности
        /// </summary>
        public DataTable GetOrganizationWorkers(int _Org_ID)
        {
            DataTable table = new DataTable("WORKERS");
            // The inner join keeps only persons whose post belongs to the organization, so persons
            // without a post are dropped. Each count is a correlated subquery over the post's
            // hazards of one HAZTYPE_ID, and a post with none gives 0.
            FillTable(table, true, "SELECT P.PER_ID, P.PER_SEX, P.PER_BORN_DATE AS PER_BIRTHDAY, P.DIS_ID AS DISABILITY_ID, " +
                "(SELECT COUNT(*) FROM POST_HAZARDS PH INNER JOIN HAZARD H ON H.HAZ_ID = PH.HAZ_ID WHERE PH.POST_ID = P.POST_ID AND H.HAZTYPE_ID = 1) AS HAZARD_COUNT, " +
                "(SELECT COUNT(*) FROM POST_HAZARDS PH INNER JOIN HAZARD H ON H.HAZ_ID = PH.HAZ_ID WHERE PH.POST_ID = P.POST_ID AND H.HAZTYPE_ID = 2) AS WORK_COUNT " +
                "FROM PERSON P INNER JOIN POST PO ON PO.POST_ID = P.POST_ID WHERE PO.ORG_ID = @ORG_ID", "@ORG_ID", _Org_ID);
            return table;
        }

        /// <summary>
        /// Сведения о лицах: ФИО, пол, дата рождения, должность, подразделение, инвалидность
        /// </summary>
        public DataTable GetPersons(List<int> _Per_IDs)
        {
            DataTable table = new DataTable("PERSONS");
            table.Columns.Add("PER_ID", typeof(int));
            table.Columns.Add("PER_FIO", typeof(string));
            table.Columns.Add("PER_SEX", typeof(string));
            table.Columns.Add("PER_BORN_DATE", typeof(DateTime));
            table.Columns.Add("POST_ID", typeof(int));
            table.Columns.Add("POST_NAME", typeof(string));
            table.Columns.Add("POST_DEPARTMENT", typeof(string));
            table.Columns.Add("DIS_ID", typeof(int));
            // An empty ID list returns the declared columns with no rows and sends no empty IN ()
            // to the server.
            if (_Per_IDs.Count == 0)
                return table;
            List<object> parameters = new List<object>();
            string list = InList("@PER", _Per_IDs, parameters);
            // The LEFT JOIN keeps persons without a post, with null post columns. A missing
            // patronymic becomes an empty string, so such a name ends in a trailing space.
            FillTable(table, true, "SELECT P.PER_ID, CONCAT(P.PER_SURNAME, ' ', P.PER_NAME, ' ', ISNULL(P.PER_PATRONIMIC, '')) AS PER_FIO, " +
                "P.PER_SEX, P.PER_BORN_DATE, P.POST_ID, PO.POST_NAME, PO.POST_DEPARTMENT, P.DIS_ID " +
                "FROM PERSON P LEFT JOIN POST PO ON PO.POST_ID = P.POST_ID WHERE P.PER_ID IN (" + list + ")", parameters.ToArray());
            return table;
        }

        /// <summary>
        /// Впервые выявленные заболевания по документам медосмотров: класс МКБ-10 и число лиц;
        /// _bProf - профессиональные (MI_DIAG_TYPE_ID 2), иначе общие (1)
        /// </summary>
        public DataTable GetFirstIllnessClasses(List<int> _Doc_IDs, bool _bProf)
        {
            DataTable table = new DataTable("ILLNESS");
            table.Columns.Add("ILL_CLASS", typeof(string));
            table.Columns.Add("PERSON_COUNT", typeof(int));
            if (_Doc_IDs.Count == 0)
                return table;
            List<object> parameters = new List<object>();
            string list = InList("@DOC", _Doc_IDs, parameters);
            // Added after InList filled the @DOC pairs, so the array keeps its name/value order.
            parameters.Add("@MI_DIAG_TYPE_ID");
            parameters.Add(_bProf ? 2 : 1);
            // класс заболеваний - глава МКБ-10 (родитель блока кода), для кода без блока - сам код
            const string IllClass = "CASE WHEN C.MKB_CLASS_CODE IS NULL THEN MD.MKB_ID " +
                "ELSE CONCAT(ISNULL(P.MKB_CLASS_CODE, C.MKB_CLASS_CODE), ' ', ISNULL(P.MKB_CLASS_NAME, C.MKB_CLASS_NAME)) END";
            // Only first-time diagnoses of the chosen type count. COUNT DISTINCT counts a person
            // once per class, however many documents or diagnoses fall in it. A class with no
            // parent row is labelled with its own code and name. GROUP BY and ORDER BY repeat the
            // same CASE, so each output row is one class label.
            FillTable(table, true, "SELECT " + IllClass + " AS ILL_CLASS, COUNT(DISTINCT D.PER_ID) AS PERSON_COUNT " +
                "FROM MED_INSPECTION_DIAGNOSIS MD INNER JOIN MED_INSPECTION MI ON MI.MED_INSP_ID = MD.MED_INSP_ID " +
                "INNER JOIN DOCUMENT D ON D.DOC_ID = MI.DOC_ID LEFT JOIN MKB10 M ON M.MKB_ID = MD.MKB_ID " +
                "LEFT JOIN MKB10_CLASSES C ON C.MKB_CLASS_CODE = M.MKB_CLASS_CODE LEFT JOIN MKB10_CLASSES P ON P.MKB_CLASS_CODE = C.MKB_CLASS_PARENT_CODE " +
                "WHERE MI.DOC_ID IN (" + list + ") AND MD.MI_DIAG_TYPE_ID = @MI_DIAG_TYPE_ID AND MD.MED_INSP_DIAG_FIRST = 1 " +
                "GROUP BY " + IllClass + " ORDER BY " + IllClass, parameters.ToArray());
            return table;
        }

        /// <summary>
        /// Документы медосмотров из списка, в которых есть диагноз профзаболевания (MI_DIAG_TYPE_ID 2)
        /// </summary>
        public List<int> GetProfIllnessDocuments(List<int> _Doc_IDs)
        {
            List<int> result = new List<int>();
            if (_Doc_IDs.Count == 0)
                return result;
            List<object> parameters = new List<object>();
            string list = InList("@DOC", _Doc_IDs, parameters);
            DataTable table = new DataTable("DOCUMENTS");
            // DISTINCT lists each document once even with several such diagnoses; documents
            // without one are absent from the result.
            FillTable(table, true, "SELECT DISTINCT MI.DOC_ID FROM MED_INSPECTION_DIAGNOSIS MD " +
                "INNER JOIN MED_INSPECTION MI ON MI.MED_INSP_ID = MD.MED_INSP_ID " +
                "WHERE MI.DOC_ID IN (" + list + ") AND MD.MI_DIAG_TYPE_ID = 2", parameters.ToArray());
            foreach (DataRow row in table.Rows)
                result.Add(Convert.ToInt32(row["DOC_ID"]));
            return result;
        }

        private static string InList(string _Prefix, List<int> _Values, List<object> _Parameters)
        {
            List<string> names = new List<string>();
            for (int i = 0; i < _Values.Count; i++)
            {
                names.Add(_Prefix + i.ToString());
                _Parameters.Add(_Prefix + i.ToString());
                _Parameters.Add(_Values[i]);
            }
            return string.Join(", ", names);
        }
    }
}
