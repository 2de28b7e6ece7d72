/*
 * Builds the data adapters for the clinic's dictionaries and price lists, and adds scalar price
 * and usage queries. Most adapters pass ClinicTableAdapter a SELECT, then the table name, its key
 * column, the flag true and the non-key columns, and add nothing else. PriceValuesTableAdapter
 * backs views that pair every position with every price type. Its Update walks the changed rows
 * and writes the separate price row itself, choosing insert, update or delete by whether the price
 * key is set. QueriesTableAdapter picks one price by sex and degree, or counts the references that
 * point at a doctor and the doctor's services.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic.dtsDictionariesTableAdapters
{
    /// <summary>
    /// Sorted by DOCT_NAME. After the SQL come the table DOCTOR, its key DOCT_ID, the flag true and
    /// the two non-key columns, the same argument pattern the SERVICE, MATERIAL_NORMS,
    /// PRICE_SERVICE and PRICE_INSPECTION adapters use.
    /// </summary>
    public class DOCTORTableAdapter : ClinicTableAdapter<dtsDictionaries.DOCTORDataTable>
    {
        public DOCTORTableAdapter() : base("SELECT DOCT_ID, DOCT_NAME, DOCT_FOR_MEDINSPECTION FROM DOCTOR ORDER BY DOCT_NAME", "DOCTOR", "DOCT_ID", true, "DOCT_NAME", "DOCT_FOR_MEDINSPECTION") { }
    }

    public class SERVICETableAdapter : ClinicTableAdapter<dtsDictionaries.SERVICEDataTable>
    {
        /// <summary>
        /// Rows come back ordered by SERV_ID, not by name. The column list repeats every selected
        /// column except the key SERV_ID.
        /// </summary>
        public SERVICETableAdapter() : base("SELECT SERV_ID, SERV_NAME, SERV_CODE, SERV_TYPE_ID, DOCT_ID, SERV_FOR_MEDINSPECTION, SERV_DURATION FROM SERVICE ORDER BY SERV_ID",
            "SERVICE", "SERV_ID", true, "SERV_NAME", "SERV_CODE", "SERV_TYPE_ID", "DOCT_ID", "SERV_FOR_MEDINSPECTION", "SERV_DURATION") { }
    }

    public class MATERIAL_NORMSTableAdapter : ClinicTableAdapter<dtsDictionaries.MATERIAL_NORMSDataTable>
    {
        /// <summary>
        /// Ordering by SERV_ID and then MAT_NORM_NUMBER keeps each service's norms together in
        /// their numbered order.
        /// </summary>
        public MATERIAL_NORMSTableAdapter() : base("SELECT MAT_NORM_ID, SERV_ID, MAT_ID, MAT_NORM_COUNT, MAT_NORM_NUMBER, MAT_NORM_USE_SUM FROM MATERIAL_NORMS ORDER BY SERV_ID, MAT_NORM_NUMBER",
            "MATERIAL_NORMS", "MAT_NORM_ID", true, "SERV_ID", "MAT_ID", "MAT_NORM_COUNT", "MAT_NORM_NUMBER", "MAT_NORM_USE_SUM") { }
    }

    /// <summary>
    /// Материалы; без отображаемого названия показывается название
    /// </summary>
    public class MATERIALTableAdapter : ClinicTableAdapter<dtsDictionaries.MATERIALDataTable>
    {
        /// <summary>
        /// Only the SELECT text reaches the base constructor, without the table, key and column
        /// arguments the neighbouring adapters pass. MAT_DISPLAY_NAME is computed by ISNULL in the
        /// query rather than read as stored.
        /// </summary>
        public MATERIALTableAdapter() : base("SELECT MAT_ID, MAT_NAME, ISNULL(MAT_DISPLAY_NAME, MAT_NAME) AS MAT_DISPLAY_NAME, MAT_COST, MEAS_ID, MAT_GROUP_ID FROM MATERIAL ORDER BY MAT_NAME") { }
    }

    public class PRICE_SERVICETableAdapter : ClinicTableAdapter<dtsDictionaries.PRICE_SERVICEDataTable>
    {
        /// <summary>
        /// The inner join to PRICE_TYPE brings in PRICE_TYPE_OBSOLETE and drops any price row whose
        /// type has no PRICE_TYPE row. PRICE_TYPE_OBSOLETE is selected but left out of the column
        /// list after the key, which names only PRICE_SERVICE columns.
        /// </summary>
        public PRICE_SERVICETableAdapter() : base("SELECT P.PRICE_SERV_ID, P.SERV_ID, P.PRICE_TYPE_ID, P.DEG_ID, P.PRICE_SERV_VALUE_MAN, P.PRICE_SERV_VALUE_WOMAN, T.PRICE_TYPE_OBSOLETE " +
            "FROM PRICE_SERVICE P INNER JOIN PRICE_TYPE T ON T.PRICE_TYPE_ID = P.PRICE_TYPE_ID ORDER BY P.PRICE_TYPE_ID, P.SERV_ID, P.DEG_ID",
            "PRICE_SERVICE", "PRICE_SERV_ID", true, "SERV_ID", "PRICE_TYPE_ID", "DEG_ID", "PRICE_SERV_VALUE_MAN", "PRICE_SERV_VALUE_WOMAN") { }
    }

    /// <summary>
    /// Представление "позиция в каждом прайсе" с ценой из отдельной таблицы цен. Строка без ключа цены (NULL)
    /// добавляет цену в БД (если задана хоть одна из цен) и получает ее ключ, строка с ключом меняет цену,
    /// удаленная строка удаляет цену. Перед этим выполняется _SaveRowSql - запись полей самой позиции.
    /// Параметры запросов - столбцы _Columns (две последние - мужская и женская цены) и ключ цены
    /// </summary>
    public class PriceValuesTableAdapter<TTable> : ClinicTableAdapter<TTable> where TTable : DataTable, new()
    {
        /// <summary>
        /// Name of the price-key column. DBNull in it means this position has no price row yet for
        /// the row's price type.
        /// </summary>
        private readonly string m_ValueKey;
        /// <summary>
        /// Statement that writes the position's own fields before the price is written. When it is
        /// null, that step is skipped, as in PRICE_SERVICE_SIMPLETableAdapter.
        /// </summary>
        private readonly string m_SaveRowSql;
        /// <summary>
        /// Update appends "; SELECT SCOPE_IDENTITY()" to this INSERT so that the new key comes back
        /// in the same call.
        /// </summary>
        private readonly string m_InsertSql;
        private readonly string m_UpdateSql;
        private readonly string m_DeleteSql;
        /// <summary>
        /// Parameter columns in order. The last two must be the men's and women's prices, because
        /// Update tests exactly those two before inserting.
        /// </summary>
        private readonly string[] m_Columns;

        /// <summary>
        /// Protected, so only the subclasses below supply the SQL set. Only the SELECT goes to the
        /// base constructor; the write statements stay in these fields.
        /// </summary>
        protected PriceValuesTableAdapter(string _SelectCommand, string _ValueKey, string _SaveRowSql, string _InsertSql, string _UpdateSql, string _DeleteSql, params string[] _Columns)
            : base(_SelectCommand)
        {
            m_ValueKey = _ValueKey;
            m_SaveRowSql = _SaveRowSql;
            m_InsertSql = _InsertSql;
            m_UpdateSql = _UpdateSql;
            m_DeleteSql = _DeleteSql;
            m_Columns = _Columns;
        }

        /// <summary>
        /// Handles rows one by one and returns how many deleted, added or modified rows it
        /// processed. Unchanged and detached rows are skipped and not counted. A processed row
        /// counts even when no price SQL ran for it, for example a deleted row without a price key,
        /// or a new row whose two prices are both null.
        /// </summary>
        public override int Update(DataRow[] _Rows)
        {
            int count = 0;
            foreach (DataRow row in _Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    // A deleted row's current values cannot be read, so the key comes from the
                    // Original version.
                    object key = row[m_ValueKey, DataRowVersion.Original];
                    // With no key the price never reached the database, so nothing is deleted and
                    // the row is only accepted below.
                    if (key != DBNull.Value)
                        ExecuteNonQuery(m_DeleteSql, "@" + m_ValueKey, key);
                }
                else if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    // Holds name/value pairs for every column plus one pair for the key. With the
                    // four columns of PRICE_SERVICE_SIMPLE the array has 10 entries: "@SERV_ID" at
                    // 0 and its value at 1, and the key name and value last at 8 and 9.
                    object[] parameters = new object[m_Columns.Length * 2 + 2];
                    for (int i = 0; i < m_Columns.Length; i++)
                    {
                        parameters[2 * i] = "@" + m_Columns[i];
                        parameters[2 * i + 1] = row[m_Columns[i]];
                    }
                    // The same array, key pair included, goes to the save, update and insert
                    // statements, so each statement uses whichever names it needs.
                    parameters[parameters.Length - 2] = "@" + m_ValueKey;
                    parameters[parameters.Length - 1] = row[m_ValueKey];

                    // Runs before any price statement, so the position's fields are written even
                    // when no price SQL follows.
                    if (m_SaveRowSql != null)
                        ExecuteNonQuery(m_SaveRowSql, parameters);
                    // An existing key always leads to UPDATE, even when both prices are now null.
                    // Without a key, a price row is inserted only if at least one price is set.
                    // SCOPE_IDENTITY returns the new key, which is converted to int and stored in
                    // the row, so a later Update of that row takes the UPDATE path.
                    if (!row.IsNull(m_ValueKey))
                        ExecuteNonQuery(m_UpdateSql, parameters);
                    else if (!row.IsNull(m_Columns[m_Columns.Length - 2]) || !row.IsNull(m_Columns[m_Columns.Length - 1]))
                        row[m_ValueKey] = Convert.ToInt32(ExecuteScalar(m_InsertSql + "; SELECT SCOPE_IDENTITY()", parameters));
                }
                else
                    continue;
                // Reached only for deleted, added and modified rows, because every other state hit
                // continue above.
                count++;
                // Each row is accepted right after its own statements. If a later row throws, the
                // rows before it stay accepted and are not sent again. Accepting a deleted row
                // removes it from the table.
                if (AcceptChangesDuringUpdate)
                    row.AcceptChanges();
            }
            return count;
        }
    }

    /// <summary>
    /// Каждая услуга в каждом прайсе и ее простая цена (PRICE_SERVICE, DEG_ID = 0)
    /// </summary>
    public class PRICE_SERVICE_SIMPLETableAdapter : PriceValuesTableAdapter<dtsDictionaries.PRICE_SERVICE_SIMPLEDataTable>
    {
        /// <summary>
        /// The cross join yields one row for each service and price type. The left join leaves
        /// PRICE_SERV_ID and both prices DBNull where no simple price exists, which is the case
        /// Update treats as a possible insert. The save statement is null, so the service's own
        /// fields are never written from this view. The INSERT fixes DEG_ID at 0 to match the join
        /// condition.
        /// </summary>
        public PRICE_SERVICE_SIMPLETableAdapter() : base(
            "SELECT S.SERV_ID, S.SERV_NAME, S.SERV_FOR_MEDINSPECTION, S.SERV_TYPE_ID, D.DOCT_NAME, T.PRICE_TYPE_ID, P.PRICE_SERV_ID, P.PRICE_SERV_VALUE_MAN, P.PRICE_SERV_VALUE_WOMAN " +
            "FROM SERVICE S LEFT JOIN DOCTOR D ON D.DOCT_ID = S.DOCT_ID CROSS JOIN PRICE_TYPE T " +
            "LEFT JOIN PRICE_SERVICE P ON P.SERV_ID = S.SERV_ID AND P.PRICE_TYPE_ID = T.PRICE_TYPE_ID AND P.DEG_ID = 0 ORDER BY T.PRICE_TYPE_ID, D.DOCT_NAME, S.SERV_NAME",
            "PRICE_SERV_ID", null,
            "INSERT INTO PRICE_SERVICE (SERV_ID, PRICE_TYPE_ID, DEG_ID, PRICE_SERV_VALUE_MAN, PRICE_SERV_VALUE_WOMAN) VALUES (@SERV_ID, @PRICE_TYPE_ID, 0, @PRICE_SERV_VALUE_MAN, @PRICE_SERV_VALUE_WOMAN)",
            "UPDATE PRICE_SERVICE SET PRICE_SERV_VALUE_MAN = @PRICE_SERV_VALUE_MAN, PRICE_SERV_VALUE_WOMAN = @PRICE_SERV_VALUE_WOMAN WHERE PRICE_SERV_ID = @PRICE_SERV_ID",
            "DELETE FROM PRICE_SERVICE WHERE PRICE_SERV_ID = @PRICE_SERV_ID",
            "SERV_ID", "PRICE_TYPE_ID", "PRICE_SERV_VALUE_MAN", "PRICE_SERV_VALUE_WOMAN") { }
    }

    /// <summary>
    /// Осмотры приказа 302н в каждом прайсе; цена осмотра - простая цена его услуги, кабинет - у осмотра
    /// </summary>
    public class INSPECTIONTableAdapter : PriceValuesTableAdapter<dtsDictionaries.INSPECTIONDataTable>
    {
        /// <summary>
        /// Same cross-join shape for inspections, with the prices aliased as INSP_COST_MAN and
        /// INSP_COST_WOMAN, so the parameters and the price SQL use those names. The save statement
        /// rewrites INSP_OFFICE for every changed row, so an inspection shown under three price
        /// types has its office written up to three times in one Update. The price is matched by
        /// the inspection's SERV_ID, so two inspections of the same service show and edit one
        /// shared price row.
        /// </summary>
        public INSPECTIONTableAdapter() : base(
            "SELECT I.INSP_ID, I.SERV_ID, I.INSP_NAME, I.INSP_OFFICE, I.INSPTYPE_ID, S.DOCT_ID, T.PRICE_TYPE_ID, T.PRICE_TYPE_OBSOLETE, P.PRICE_SERV_ID, " +
            "P.PRICE_SERV_VALUE_MAN AS INSP_COST_MAN, P.PRICE_SERV_VALUE_WOMAN AS INSP_COST_WOMAN " +
            "FROM INSPECTION I INNER JOIN SERVICE S ON S.SERV_ID = I.SERV_ID CROSS JOIN PRICE_TYPE T " +
            "LEFT JOIN PRICE_SERVICE P ON P.SERV_ID = I.SERV_ID AND P.PRICE_TYPE_ID = T.PRICE_TYPE_ID AND P.DEG_ID = 0 ORDER BY T.PRICE_TYPE_ID, I.INSPTYPE_ID, I.INSP_NAME",
            "PRICE_SERV_ID",
            "UPDATE INSPECTION SET INSP_OFFICE = @INSP_OFFICE WHERE INSP_ID = @INSP_ID",
            "INSERT INTO PRICE_SERVICE (SERV_ID, PRICE_TYPE_ID, DEG_ID, PRICE_SERV_VALUE_MAN, PRICE_SERV_VALUE_WOMAN) VALUES (@SERV_ID, @PRICE_TYPE_ID, 0, @INSP_COST_MAN, @INSP_COST_WOMAN)",
            "UPDATE PRICE_SERVICE SET PRICE_SERV_VALUE_MAN = @INSP_COST_MAN, PRICE_SERV_VALUE_WOMAN = @INSP_COST_WOMAN WHERE PRICE_SERV_ID = @PRICE_SERV_ID",
            "DELETE FROM PRICE_SERVICE WHERE PRICE_SERV_ID = @PRICE_SERV_ID",
            "INSP_ID", "INSP_OFFICE", "SERV_ID", "PRICE_TYPE_ID", "INSP_COST_MAN", "INSP_COST_WOMAN") { }
    }

    /// <summary>
    /// Осмотры для фильтра и строка INSP_ID = 0 "Все осмотры"
    /// </summary>
    public class INSPECTION_FOR_FILTERTableAdapter : ClinicTableAdapter<dtsDictionaries.INSPECTION_FOR_FILTERDataTable>
    {
        /// <summary>
        /// No SELECT is given here; the Fill override below supplies the query.
        /// </summary>
        public INSPECTION_FOR_FILTERTableAdapter() : base(null) { }

        public override int Fill(dtsDictionaries.INSPECTION_FOR_FILTERDataTable _Table)
        {
            return FillBy(_Table, "SELECT 0 AS INSP_ID, @ALL AS INSP_NAME, 0 AS INSPTYPE_ID UNION ALL SELECT INSP_ID, INSP_NAME, INSPTYPE_ID FROM INSPECTION ORDER BY INSPTYPE_ID, INSP_NAME",
                "@ALL", "<Все осмотры>");
        }
    }

    /// <summary>
    /// Позиции прайса документов в каждом прайсе; цена - в таблице PRICE_VALUE, название - у позиции (PRICE)
    /// </summary>
    public class PRICETableAdapter : PriceValuesTableAdapter<dtsDictionaries.PRICEDataTable>
    {
        /// <summary>
        /// PRICE_VALUE has no degree column, so the join matches on position and price type only.
        /// The save statement writes PRICE_NAME from every changed row, once for each price type
        /// shown for the same position.
        /// </summary>
        public PRICETableAdapter() : base(
            "SELECT P.PRICE_ID, T.PRICE_TYPE_ID, P.DOCTYPE_ID, P.SUBDOCTYPE_ID, P.PRICE_NAME, V.PRICE_VALUE_ID, V.PRICE_VALUE_MAN, V.PRICE_VALUE_WOMAN " +
            "FROM PRICE P CROSS JOIN PRICE_TYPE T LEFT JOIN PRICE_VALUE V ON V.PRICE_ID = P.PRICE_ID AND V.PRICE_TYPE_ID = T.PRICE_TYPE_ID " +
            "ORDER BY T.PRICE_TYPE_ID, P.DOCTYPE_ID, P.SUBDOCTYPE_ID",
            "PRICE_VALUE_ID",
            "UPDATE PRICE SET PRICE_NAME = @PRICE_NAME WHERE PRICE_ID = @PRICE_ID",
            "INSERT INTO PRICE_VALUE (PRICE_ID, PRICE_TYPE_ID, PRICE_VALUE_MAN, PRICE_VALUE_WOMAN) VALUES (@PRICE_ID, @PRICE_TYPE_ID, @PRICE_VALUE_MAN, @PRICE_VALUE_WOMAN)",
            "UPDATE PRICE_VALUE SET PRICE_VALUE_MAN = @PRICE_VALUE_MAN, PRICE_VALUE_WOMAN = @PRICE_VALUE_WOMAN WHERE PRICE_VALUE_ID = @PRICE_VALUE_ID",
            "DELETE FROM PRICE_VALUE WHERE PRICE_VALUE_ID = @PRICE_VALUE_ID",
            "PRICE_ID", "PRICE_NAME", "PRICE_TYPE_ID", "PRICE_VALUE_MAN", "PRICE_VALUE_WOMAN") { }
    }

    public class PRICE_INSPECTIONTableAdapter : ClinicTableAdapter<dtsDictionaries.PRICE_INSPECTIONDataTable>
    {
        /// <summary>
        /// Ordered by PRICE_ID and then PRICE_INSP_ID, so each position's inspection lines stay
        /// together.
        /// </summary>
        public PRICE_INSPECTIONTableAdapter() : base("SELECT PRICE_INSP_ID, PRICE_ID, SERV_ID, PRICE_INSP_SEX, LIM_AGE_TYPE, PRICE_INSP_AGE FROM PRICE_INSPECTION ORDER BY PRICE_ID, PRICE_INSP_ID",
            "PRICE_INSPECTION", "PRICE_INSP_ID", true, "PRICE_ID", "SERV_ID", "PRICE_INSP_SEX", "LIM_AGE_TYPE", "PRICE_INSP_AGE") { }
    }

    /// <summary>
    /// Запросы цен и врачей
    /// </summary>
    public partial class QueriesTableAdapter
    {
        /// <summary>
        /// Цена документа данного типа и подтипа в прайсе: для женщин - женская, иначе мужская
        /// </summary>
        public void GetPriceForDocument(int? _DOCTYPE_ID, int? _SUBDOCTYPE_ID, int? _PRICE_TYPE_ID, string _Sex, ref double _Price)
        {
            // When several positions share the type and subtype, TOP 1 with ORDER BY P.PRICE_ID
            // takes the one with the lowest PRICE_ID. The sex test runs in SQL against SexWoman,
            // and any other value gets the men's price.
            object price = ExecuteScalar("SELECT TOP 1 CASE WHEN @SEX = @WOMAN THEN V.PRICE_VALUE_WOMAN ELSE V.PRICE_VALUE_MAN END FROM PRICE P " +
                "INNER JOIN PRICE_VALUE V ON V.PRICE_ID = P.PRICE_ID WHERE P.DOCTYPE_ID = @DOCTYPE_ID AND P.SUBDOCTYPE_ID = @SUBDOCTYPE_ID AND V.PRICE_TYPE_ID = @PRICE_TYPE_ID ORDER BY P.PRICE_ID",
                "@SEX", _Sex, "@WOMAN", SexWoman, "@DOCTYPE_ID", _DOCTYPE_ID, "@SUBDOCTYPE_ID", _SUBDOCTYPE_ID, "@PRICE_TYPE_ID", _PRICE_TYPE_ID);
            // When no row is found, _Price keeps the value the caller passed in, so that value is
            // the fallback.
            if (price != null)
                _Price = Convert.ToDouble(price);
        }

        /// <summary>
        /// Цена услуги в прайсе для ученой степени; нет цены для степени - простая цена (DEG_ID = 0)
        /// </summary>
        public void GetPriceForService(int? _SERV_ID, int? _PRICE_TYPE_ID, int? _DEG_ID, string _Sex, ref double _Price)
        {
            // The row for the requested degree and the DEG_ID 0 row can both match, and ORDER BY
            // CASE puts the exact degree first. Example: with rows for DEG_ID 2 and 0 and _DEG_ID
            // 2, the degree-2 price is returned; with only the 0 row, the simple price. With
            // _DEG_ID 0 both conditions select the same row.
            object price = ExecuteScalar("SELECT TOP 1 CASE WHEN @SEX = @WOMAN THEN PRICE_SERV_VALUE_WOMAN ELSE PRICE_SERV_VALUE_MAN END FROM PRICE_SERVICE " +
                "WHERE SERV_ID = @SERV_ID AND PRICE_TYPE_ID = @PRICE_TYPE_ID AND (DEG_ID = @DEG_ID OR DEG_ID = 0) ORDER BY CASE WHEN DEG_ID = @DEG_ID THEN 0 ELSE 1 END",
                "@SEX", _Sex, "@WOMAN", SexWoman, "@SERV_ID", _SERV_ID, "@PRICE_TYPE_ID", _PRICE_TYPE_ID, "@DEG_ID", _DEG_ID);
            // As in GetPriceForDocument, finding no row leaves the caller's _Price unchanged.
            if (price != null)
                _Price = Convert.ToDouble(price);
        }

        /// <summary>
        /// Число ссылок на врача (специальности работников, приемы) и на его услуги (осмотры, документы, заявки,
        /// расписания, акции, зарплата)
        /// </summary>
        public int? IsDoctorUsing(int? _DOCT_ID)
        {
            // The first two counts look for direct references to the doctor. The loop then adds
            // one subquery per entry of DoctorServicesUsers, counting rows that point at any
            // service with this DOCT_ID. With the eleven tables listed, the statement adds up
            // thirteen counts, and a zero total means none of these tables refers to the doctor.
            string sql = "SELECT (SELECT COUNT(*) FROM WORKER_DOCTOR WHERE DOCT_ID = @DOCT_ID) + (SELECT COUNT(*) FROM RECEPTION_DOCUMENT WHERE DOCT_ID = @DOCT_ID)";
            foreach (string table in DoctorServicesUsers)
                sql += " + (SELECT COUNT(*) FROM " + table + " WHERE SERV_ID IN (SELECT SERV_ID FROM SERVICE WHERE DOCT_ID = @DOCT_ID))";
            // The single @DOCT_ID parameter serves every subquery in the sum.
            return ToInt(ExecuteScalar(sql, "@DOCT_ID", _DOCT_ID));
        }

        /// <summary>
        /// Таблицы, ссылающиеся на услуги
        /// </summary>
        private static readonly string[] DoctorServicesUsers = { "INSPECTION", "PRICE_INSPECTION", "DOCUMENT_MATERIAL", "MED_INSPECTION_CONTEXT", "RECEPTION_DOCUMENT_CONTEXT",
            "MI_PREREQUEST_INSPECTIONS", "SHEDULED_INSPECTION", "WORKER_SCHEDULE", "WORKER_SCHEDULE_TEMPLATE_CONTEXT", "PROMOTION_CONTEXT", "SalaryParameter" };

        /// <summary>
        /// Пол "женский" (PER_SEX)
        /// </summary>
        private const string SexWoman = "Жен";
    }
}
