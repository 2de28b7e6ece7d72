/*
 * Loads and stores the tables of one payment document. Each kind adapter appends a PAY_DOC_ID
 * filter to its own SELECT and loads through FillBy. The service and material adapters instead
 * list every line of a reception document and work out, per line, this payment's share, the rest
 * owed without it and whether the payment covers the line; their Save then replaces that payment's
 * lines. QueriesTableAdapter computes a person's account balance straight from PAY_DOCUMENT. Fill
 * and Save take the payment id as an argument, so for saving they need the id the database has
 * assigned.
 */
using System;

namespace NorbeZa.Clinic.dtsPayDocumentsTableAdapters
{
    // Адаптеры платежного документа: каждая таблица читается по платежному документу (PAY_DOC_ID).
    // Сохранять PAY_DOCUMENT первым: выданный БД ключ переходит в строку вида платежа

    public class PAY_DOCUMENTTableAdapter : ClinicTableAdapter<dtsPayDocuments.PAY_DOCUMENTDataTable>
    {
        /// <summary>
        /// NEG_PAY_DOC_SUMM is computed in the query as 0.0 - PAY_DOC_SUMM, so a stored 150.0 loads
        /// as -150.0.
        /// </summary>
        private const string Select = "SELECT PAY_DOC_ID, PAY_DOCTYPE_ID, PAY_OPER_ID, PAY_DOC_NUMBER, PAY_DOC_DATE, MEDORG_ID, PER_ID, DOC_ID, "
            + "PAY_DOC_SUMM, 0.0 - PAY_DOC_SUMM AS NEG_PAY_DOC_SUMM, PAY_FF_ID, PAY_DOC_REASON, PAY_DOC_COMMENT, PAY_DOC_SOURCE, PAY_DOC_SOURCE_DOCUMENT, "
            + "PAY_DOC_AUTHOR, PAY_DOC_INPUT_DATE FROM PAY_DOCUMENT";

        /// <summary>
        /// The column list leaves out NEG_PAY_DOC_SUMM, which exists only in the SELECT. This is
        /// the only adapter that passes true, matching the database-assigned key.
        /// </summary>
        public PAY_DOCUMENTTableAdapter()
            : base(Select, "PAY_DOCUMENT", "PAY_DOC_ID", true, "PAY_DOCTYPE_ID", "PAY_OPER_ID", "PAY_DOC_NUMBER", "PAY_DOC_DATE", "MEDORG_ID", "PER_ID",
                  "DOC_ID", "PAY_DOC_SUMM", "PAY_FF_ID", "PAY_DOC_REASON", "PAY_DOC_COMMENT", "PAY_DOC_SOURCE", "PAY_DOC_SOURCE_DOCUMENT", "PAY_DOC_AUTHOR",
                  "PAY_DOC_INPUT_DATE") { }

        /// <summary>
        /// The WHERE is appended to the shared SELECT, so only the document with that id is loaded.
        /// </summary>
        public int Fill(dtsPayDocuments.PAY_DOCUMENTDataTable _Table, int _PAY_DOC_ID)
        {
            return FillBy(_Table, Select + " WHERE PAY_DOC_ID = @PAY_DOC_ID", "@PAY_DOC_ID", _PAY_DOC_ID);
        }
    }

    public class PAY_DOC_ACCOUNTTableAdapter : ClinicTableAdapter<dtsPayDocuments.PAY_DOC_ACCOUNTDataTable>
    {
        private const string Select = "SELECT PAY_DOC_ID FROM PAY_DOC_ACCOUNT";

        /// <summary>
        /// The key is passed with false in this and every other kind adapter, because the id comes
        /// from the parent document.
        /// </summary>
        public PAY_DOC_ACCOUNTTableAdapter() : base(Select, "PAY_DOC_ACCOUNT", "PAY_DOC_ID", false) { }

        public int Fill(dtsPayDocuments.PAY_DOC_ACCOUNTDataTable _Table, int _PAY_DOC_ID)
        {
            return FillBy(_Table, Select + " WHERE PAY_DOC_ID = @PAY_DOC_ID", "@PAY_DOC_ID", _PAY_DOC_ID);
        }
    }

    public class PAY_DOC_CASHTableAdapter : ClinicTableAdapter<dtsPayDocuments.PAY_DOC_CASHDataTable>
    {
        private const string Select = "SELECT PAY_DOC_ID, PAY_CASH_ID, ORG_ID FROM PAY_DOC_CASH";

        public PAY_DOC_CASHTableAdapter() : base(Select, "PAY_DOC_CASH", "PAY_DOC_ID", false, "PAY_CASH_ID", "ORG_ID") { }

        public int Fill(dtsPayDocuments.PAY_DOC_CASHDataTable _Table, int _PAY_DOC_ID)
        {
            return FillBy(_Table, Select + " WHERE PAY_DOC_ID = @PAY_DOC_ID", "@PAY_DOC_ID", _PAY_DOC_ID);
        }
    }

    public class PAY_DOC_CREDITCARDTableAdapter : ClinicTableAdapter<dtsPayDocuments.PAY_DOC_CREDITCARDDataTable>
    {
        private const string Select = "SELECT PAY_DOC_ID, PAY_TERM_ID FROM PAY_DOC_CREDITCARD";

        public PAY_DOC_CREDITCARDTableAdapter() : base(Select, "PAY_DOC_CREDITCARD", "PAY_DOC_ID", false, "PAY_TERM_ID") { }

        public int Fill(dtsPayDocuments.PAY_DOC_CREDITCARDDataTable _Table, int _PAY_DOC_ID)
        {
            return FillBy(_Table, Select + " WHERE PAY_DOC_ID = @PAY_DOC_ID", "@PAY_DOC_ID", _PAY_DOC_ID);
        }
    }

    public class PAY_DOC_DMSTableAdapter : ClinicTableAdapter<dtsPayDocuments.PAY_DOC_DMSDataTable>
    {
        private const string Select = "SELECT PAY_DOC_ID, DMS_POL_ID FROM PAY_DOC_DMS";

        public PAY_DOC_DMSTableAdapter() : base(Select, "PAY_DOC_DMS", "PAY_DOC_ID", false, "DMS_POL_ID") { }

        public int Fill(dtsPayDocuments.PAY_DOC_DMSDataTable _Table, int _PAY_DOC_ID)
        {
            return FillBy(_Table, Select + " WHERE PAY_DOC_ID = @PAY_DOC_ID", "@PAY_DOC_ID", _PAY_DOC_ID);
        }
    }

    public class PAY_DOC_ORGANIZATIONTableAdapter : ClinicTableAdapter<dtsPayDocuments.PAY_DOC_ORGANIZATIONDataTable>
    {
        private const string Select = "SELECT PAY_DOC_ID, ORG_ID FROM PAY_DOC_ORGANIZATION";

        public PAY_DOC_ORGANIZATIONTableAdapter() : base(Select, "PAY_DOC_ORGANIZATION", "PAY_DOC_ID", false, "ORG_ID") { }

        public int Fill(dtsPayDocuments.PAY_DOC_ORGANIZATIONDataTable _Table, int _PAY_DOC_ID)
        {
            return FillBy(_Table, Select + " WHERE PAY_DOC_ID = @PAY_DOC_ID", "@PAY_DOC_ID", _PAY_DOC_ID);
        }
    }

    /// <summary>
    /// Оплата услуг приема (документ _DOC_ID) платежом _PAY_DOC_ID: стоимость услуги (количество на цену), сумма
    /// платежа и остаток без него (приходы других платежей уменьшают, расходы увеличивают его)
    /// </summary>
    public class PAY_DOC_SERVICES_DATATableAdapter : ClinicTableAdapter<dtsPayDocuments.PAY_DOC_SERVICES_DATADataTable>
    {
        /// <summary>
        /// A missing count is taken as 1 and a missing price as 0.0. A line with count 3 and price
        /// 500 costs 1500, and a line with no count costs its price.
        /// </summary>
        private const string Cost = "ISNULL(C.REC_DOC_CONT_COUNT, 1) * ISNULL(C.REC_DOC_CONT_COST, 0.0)";
        /// <summary>
        /// PAY_DOC_SERV_SUMM sums this payment's rows for the line. SERV_REST_SUMM subtracts the
        /// net of the other payments: income counts as paid and any other operation takes it back.
        /// For example, cost 1500 with another income of 1000 and an expense of 200 gives 1500 -
        /// (1000 - 200) = 700. USING is 1 when this payment has any row for the line. The LEFT JOIN
        /// keeps lines whose service is missing, with a null name.
        /// </summary>
        private const string Select = "SELECT C.REC_DOC_CONT_ID, S.SERV_NAME, " + Cost + " AS SERV_SUMM, "
            + "ISNULL((SELECT SUM(P.PAY_DOC_SERV_SUMM) FROM PAY_DOC_SERVICE P WHERE P.REC_DOC_CONT_ID = C.REC_DOC_CONT_ID AND P.PAY_DOC_ID = @PAY_DOC_ID), 0.0) AS PAY_DOC_SERV_SUMM, "
            + Cost + " - ISNULL((SELECT SUM(CASE WHEN D.PAY_OPER_ID = @INCOME THEN P.PAY_DOC_SERV_SUMM ELSE 0.0 - P.PAY_DOC_SERV_SUMM END) FROM PAY_DOC_SERVICE P "
            + "INNER JOIN PAY_DOCUMENT D ON D.PAY_DOC_ID = P.PAY_DOC_ID WHERE P.REC_DOC_CONT_ID = C.REC_DOC_CONT_ID AND P.PAY_DOC_ID <> @PAY_DOC_ID), 0.0) AS SERV_REST_SUMM, "
            + "CASE WHEN EXISTS (SELECT 1 FROM PAY_DOC_SERVICE P WHERE P.REC_DOC_CONT_ID = C.REC_DOC_CONT_ID AND P.PAY_DOC_ID = @PAY_DOC_ID) THEN 1 ELSE 0 END AS [USING] "
            + "FROM RECEPTION_DOCUMENT_CONTEXT C INNER JOIN RECEPTION_DOCUMENT R ON R.REC_DOC_ID = C.REC_DOC_ID LEFT JOIN SERVICE S ON S.SERV_ID = C.SERV_ID "
            + "WHERE R.DOC_ID = @DOC_ID ORDER BY C.REC_DOC_CONT_ID";

        /// <summary>
        /// Only the query is given to the base; rows are written by Save.
        /// </summary>
        public PAY_DOC_SERVICES_DATATableAdapter() : base(Select) { }

        /// <summary>
        /// For a payment not yet in the database, the id matches no PAY_DOC_SERVICE row. Every line
        /// then loads with sum 0, USING 0 and a rest reduced by all existing payments.
        /// </summary>
        public int Fill(dtsPayDocuments.PAY_DOC_SERVICES_DATADataTable _Table, int _DOC_ID, int _PAY_DOC_ID)
        {
            return FillBy(_Table, Select, "@DOC_ID", _DOC_ID, "@PAY_DOC_ID", _PAY_DOC_ID, "@INCOME", (int)DataModel.PayOperation.Income);
        }

        /// <summary>
        /// Записывает оплату услуг, отмеченных USING
        /// </summary>
        public void Save(dtsPayDocuments.PAY_DOC_SERVICES_DATADataTable _Table, int _PAY_DOC_ID)
        {
            // Deleting first makes Save replace the payment's whole set. Lines unticked since Fill
            // lose their rows, and ticked lines are written again with their edited sums instead
            // of being added to the old ones.
            ExecuteNonQuery("DELETE FROM PAY_DOC_SERVICE WHERE PAY_DOC_ID = @PAY_DOC_ID", "@PAY_DOC_ID", _PAY_DOC_ID);
            // Select with USING = true skips rows whose USING is false or null.
            foreach (dtsPayDocuments.PAY_DOC_SERVICES_DATARow row in _Table.Select("USING = true"))
                ExecuteNonQuery("INSERT INTO PAY_DOC_SERVICE (PAY_DOC_ID, REC_DOC_CONT_ID, PAY_DOC_SERV_SUMM) VALUES (@PAY_DOC_ID, @REC_DOC_CONT_ID, @SUMM)",
                    "@PAY_DOC_ID", _PAY_DOC_ID, "@REC_DOC_CONT_ID", row.REC_DOC_CONT_ID, "@SUMM", row.PAY_DOC_SERV_SUMM);
        }
    }

    /// <summary>
    /// Оплата материалов приема, как оплата услуг
    /// </summary>
    public class PAY_DOC_MATERIALS_DATATableAdapter : ClinicTableAdapter<dtsPayDocuments.PAY_DOC_MATERIALS_DATADataTable>
    {
        /// <summary>
        /// This uses the same defaults as for services: no count means 1.0 and no price means 0.0.
        /// </summary>
        private const string Cost = "ISNULL(M.REC_DOC_MAT_COUNT, 1.0) * ISNULL(M.REC_DOC_MAT_COST, 0.0)";
        /// <summary>
        /// The name is MAT_DISPLAY_NAME when it is set, otherwise MAT_NAME. The sums and USING
        /// follow the service query over PAY_DOC_MATERIAL.
        /// </summary>
        private const string Select = "SELECT M.REC_DOC_MAT_ID, ISNULL(MT.MAT_DISPLAY_NAME, MT.MAT_NAME) AS MAT_NAME, " + Cost + " AS MAT_SUMM, "
            + "ISNULL((SELECT SUM(P.PAY_DOC_MAT_SUMM) FROM PAY_DOC_MATERIAL P WHERE P.REC_DOC_MAT_ID = M.REC_DOC_MAT_ID AND P.PAY_DOC_ID = @PAY_DOC_ID), 0.0) AS PAY_DOC_MAT_SUMM, "
            + Cost + " - ISNULL((SELECT SUM(CASE WHEN D.PAY_OPER_ID = @INCOME THEN P.PAY_DOC_MAT_SUMM ELSE 0.0 - P.PAY_DOC_MAT_SUMM END) FROM PAY_DOC_MATERIAL P "
            + "INNER JOIN PAY_DOCUMENT D ON D.PAY_DOC_ID = P.PAY_DOC_ID WHERE P.REC_DOC_MAT_ID = M.REC_DOC_MAT_ID AND P.PAY_DOC_ID <> @PAY_DOC_ID), 0.0) AS MAT_REST_SUMM, "
            + "CASE WHEN EXISTS (SELECT 1 FROM PAY_DOC_MATERIAL P WHERE P.REC_DOC_MAT_ID = M.REC_DOC_MAT_ID AND P.PAY_DOC_ID = @PAY_DOC_ID) THEN 1 ELSE 0 END AS [USING] "
            + "FROM RECEPTION_DOCUMENT_MATERIAL M INNER JOIN RECEPTION_DOCUMENT R ON R.REC_DOC_ID = M.REC_DOC_ID LEFT JOIN MATERIAL MT ON MT.MAT_ID = M.MAT_ID "
            + "WHERE R.DOC_ID = @DOC_ID ORDER BY M.REC_DOC_MAT_ID";

        public PAY_DOC_MATERIALS_DATATableAdapter() : base(Select) { }

        public int Fill(dtsPayDocuments.PAY_DOC_MATERIALS_DATADataTable _Table, int _DOC_ID, int _PAY_DOC_ID)
        {
            // @INCOME is the enum's integer value, compared with PAY_OPER_ID of each other payment
            // to choose the sign of its sum.
            return FillBy(_Table, Select, "@DOC_ID", _DOC_ID, "@PAY_DOC_ID", _PAY_DOC_ID, "@INCOME", (int)DataModel.PayOperation.Income);
        }

        /// <summary>
        /// Записывает оплату материалов, отмеченных USING
        /// </summary>
        public void Save(dtsPayDocuments.PAY_DOC_MATERIALS_DATADataTable _Table, int _PAY_DOC_ID)
        {
            // This is the same replace-all as for services. A material that had a sum before but
            // is no longer marked USING loses its row.
            ExecuteNonQuery("DELETE FROM PAY_DOC_MATERIAL WHERE PAY_DOC_ID = @PAY_DOC_ID", "@PAY_DOC_ID", _PAY_DOC_ID);
            foreach (dtsPayDocuments.PAY_DOC_MATERIALS_DATARow row in _Table.Select("USING = true"))
                ExecuteNonQuery("INSERT INTO PAY_DOC_MATERIAL (PAY_DOC_ID, REC_DOC_MAT_ID, PAY_DOC_MAT_SUMM) VALUES (@PAY_DOC_ID, @REC_DOC_MAT_ID, @SUMM)",
                    "@PAY_DOC_ID", _PAY_DOC_ID, "@REC_DOC_MAT_ID", row.REC_DOC_MAT_ID, "@SUMM", row.PAY_DOC_MAT_SUMM);
        }
    }

    /// <summary>
    /// Запросы платежных документов
    /// </summary>
    public class QueriesTableAdapter : ClinicTableAdapter
    {
        /// <summary>
        /// Остаток лицевого счета лица на дату: поступления на счет минус списания с него по документам вида "лицевой
        /// счет", без документа _ExcludedPayDoc_ID. Операция документа - со стороны клиники, как у других платежей:
        /// расход (например, переплата по документу, выплаченная на счет) пополняет счет, приход (оплата со счета)
        /// списывает с него; корректировка остатка хранит введенную поправку NEG_PAY_DOC_SUMM с обратным знаком и
        /// списывается, как приход
        /// </summary>
        public double GetPersonAccountRest(int _Per_ID, DateTime _Date, int _ExcludedPayDoc_ID)
        {
            // Only account-kind documents of the person dated on or before _Date are counted.
            // _ExcludedPayDoc_ID leaves out the document being edited so its old sum is not
            // counted twice; an id that matches no row leaves out nothing. Debet documents add and
            // all others subtract: Debet 500 with two others of 200 and 50 gives 250.
            object result = ExecuteScalar("SELECT SUM(CASE WHEN PAY_OPER_ID = @DEBET THEN PAY_DOC_SUMM ELSE 0.0 - PAY_DOC_SUMM END) FROM PAY_DOCUMENT "
                + "WHERE PAY_DOCTYPE_ID = @ACCOUNT AND PER_ID = @PER_ID AND PAY_DOC_DATE <= @DATE AND PAY_DOC_ID <> @PAY_DOC_ID",
                "@PER_ID", _Per_ID, "@DATE", _Date, "@PAY_DOC_ID", _ExcludedPayDoc_ID,
                "@ACCOUNT", (int)DataModel.PayDocType.Account, "@DEBET", (int)DataModel.PayOperation.Debet);
            // The double sum is rounded to two decimal places, so a total such as
            // 249.99999999999997 comes back as 250.
            return result == null ? 0.0 : Math.Round(Convert.ToDouble(result), 2);
        }
    }
}
