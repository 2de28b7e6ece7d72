/*
 * Moves medical-record data between SQL Server tables and the typed tables of dtsMedicalRecords by
 * passing SQL text and parameters to the ClinicTableAdapter base. The plural-named adapters read
 * joined lists that carry display columns such as the doctor name and the worker's full name. The
 * singular-named adapters also pass a target table, a key and a column list to the base. Most Fill
 * methods take one id and add a WHERE clause to a shared Select constant. QueriesTableAdapter runs
 * single statements on directions and records, and TableAdapterManager saves directions and their
 * services together.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic.dtsMedicalRecordsTableAdapters
{
    public class MEDICAL_RECORDSTableAdapter : ClinicTableAdapter<dtsMedicalRecords.MEDICAL_RECORDSDataTable>
    {
        /// <summary>
        /// The LEFT JOINs keep a record whose doctor or worker id is null or unmatched. WORK_FIO
        /// joins surname, name and patronymic with single spaces, and CONCAT treats NULL as an
        /// empty string. So surname "A" and name "B" with no patronymic give "A B ", and a record
        /// with no matching worker gets two spaces rather than NULL.
        /// </summary>
        private const string Select = "SELECT MR.MED_REC_ID, MR.REC_DOC_ID, MR.MED_REC_DATE, MR.DOCT_ID, D.DOCT_NAME, MR.WORK_ID, "
            + "CONCAT(W.WORK_SURNAME, ' ', W.WORK_NAME, ' ', ISNULL(W.WORK_PATRONIMIC, '')) AS WORK_FIO, MR.MED_REC_AUTHOR "
            + "FROM dbo.MEDICAL_RECORD MR LEFT JOIN dbo.DOCTOR D ON D.DOCT_ID = MR.DOCT_ID LEFT JOIN dbo.WORKER W ON W.WORK_ID = MR.WORK_ID";

        /// <summary>
        /// The parameterless query reads every record, oldest MED_REC_DATE first.
        /// </summary>
        public MEDICAL_RECORDSTableAdapter() : base(Select + " ORDER BY MR.MED_REC_DATE") { }

        public int FillByReceptionDocument(dtsMedicalRecords.MEDICAL_RECORDSDataTable _Table, int _RecDoc_ID)
        {
            // MED_REC_ID is a second sort key, so records that share one MED_REC_DATE come back in
            // id order on every fill.
            return FillBy(_Table, Select + " WHERE MR.REC_DOC_ID = @REC_DOC_ID ORDER BY MR.MED_REC_DATE, MR.MED_REC_ID", "@REC_DOC_ID", _RecDoc_ID);
        }
    }

    public class MEDICAL_DIRECTIONSTableAdapter : ClinicTableAdapter<dtsMedicalRecords.MEDICAL_DIRECTIONSDataTable>
    {
        /// <summary>
        /// Directions reach the patient through MEDICAL_RECORD, RECEPTION_DOCUMENT and DOCUMENT.
        /// The INNER JOIN drops a direction whose record is missing. The LEFT JOINs leave PER_ID,
        /// the state name, the doctor name or the worker name null when a link is absent. WORK_FIO
        /// is built as in MEDICAL_RECORDSTableAdapter.
        /// </summary>
        private const string Select = "SELECT MD.MED_DIR_ID, MD.MED_REC_ID, MD.MED_DIR_DATE, MD.MED_DIR_STATE_ID, S.MED_DIR_STATE_NAME, "
            + "MD.MED_DIR_RECOMMENDED_DATE, MD.DOCT_ID, D.DOCT_NAME, MD.WORK_ID, "
            + "CONCAT(W.WORK_SURNAME, ' ', W.WORK_NAME, ' ', ISNULL(W.WORK_PATRONIMIC, '')) AS WORK_FIO, DOC.PER_ID "
            + "FROM dbo.MEDICAL_DIRECTION MD INNER JOIN dbo.MEDICAL_RECORD MR ON MR.MED_REC_ID = MD.MED_REC_ID "
            + "LEFT JOIN dbo.RECEPTION_DOCUMENT RD ON RD.REC_DOC_ID = MR.REC_DOC_ID LEFT JOIN dbo.DOCUMENT DOC ON DOC.DOC_ID = RD.DOC_ID "
            + "LEFT JOIN dbo.MED_DIRECTION_STATE S ON S.MED_DIR_STATE_ID = MD.MED_DIR_STATE_ID "
            + "LEFT JOIN dbo.DOCTOR D ON D.DOCT_ID = MD.DOCT_ID LEFT JOIN dbo.WORKER W ON W.WORK_ID = MD.WORK_ID";

        public MEDICAL_DIRECTIONSTableAdapter() : base(Select + " ORDER BY MD.MED_DIR_DATE") { }

        public int FillByReceptionDocument(dtsMedicalRecords.MEDICAL_DIRECTIONSDataTable _Table, int _RecDoc_ID)
        {
            // The filter is on the record's reception document, not on a MEDICAL_DIRECTION column,
            // so the directions of every record of that document come back in one fill.
            return FillBy(_Table, Select + " WHERE MR.REC_DOC_ID = @REC_DOC_ID ORDER BY MD.MED_DIR_DATE, MD.MED_DIR_ID", "@REC_DOC_ID", _RecDoc_ID);
        }

        public int FillByPerson(dtsMedicalRecords.MEDICAL_DIRECTIONSDataTable _Table, int _Per_ID)
        {
            // DOC.PER_ID comes from a LEFT JOIN. A direction whose record has no reception
            // document, or whose document has a null PER_ID, never passes the equality test and is
            // left out of the person's list.
            return FillBy(_Table, Select + " WHERE DOC.PER_ID = @PER_ID ORDER BY MD.MED_DIR_DATE, MD.MED_DIR_ID", "@PER_ID", _Per_ID);
        }
    }

    public class MEDICAL_RECORDTableAdapter : ClinicTableAdapter<dtsMedicalRecords.MEDICAL_RECORDDataTable>
    {
        /// <summary>
        /// RD.DOC_ID is read through the join, but it is not in the column list that the
        /// constructor gives to the base, unlike the MEDICAL_RECORD columns.
        /// </summary>
        private const string Select = "SELECT MR.MED_REC_ID, MR.REC_DOC_ID, MR.MED_REC_DATE, MR.WORK_ID, MR.DOCT_ID, MR.MED_REC_AUTHOR, MR.MED_REC_INPUT_DATE, RD.DOC_ID "
            + "FROM dbo.MEDICAL_RECORD MR LEFT JOIN dbo.RECEPTION_DOCUMENT RD ON RD.REC_DOC_ID = MR.REC_DOC_ID";

        /// <summary>
        /// The fourth argument here is false, while the other writable adapters in this file pass
        /// true.
        /// </summary>
        public MEDICAL_RECORDTableAdapter()
            : base(Select, "dbo.MEDICAL_RECORD", "MED_REC_ID", false, "REC_DOC_ID", "MED_REC_DATE", "WORK_ID", "DOCT_ID", "MED_REC_AUTHOR", "MED_REC_INPUT_DATE") { }

        /// <summary>
        /// Reads one record by its key; an id with no record yields no rows.
        /// </summary>
        public int Fill(dtsMedicalRecords.MEDICAL_RECORDDataTable _Table, int _MedRec_ID)
        {
            return FillBy(_Table, Select + " WHERE MR.MED_REC_ID = @MED_REC_ID", "@MED_REC_ID", _MedRec_ID);
        }
    }

    public class MEDICAL_RECORD_CONTEXTTableAdapter : ClinicTableAdapter<dtsMedicalRecords.MEDICAL_RECORD_CONTEXTDataTable>
    {
        private const string Select = "SELECT MED_REC_CONT_ID, MED_REC_ID, MED_REC_CONT_TEXT FROM dbo.MEDICAL_RECORD_CONTEXT";

        public MEDICAL_RECORD_CONTEXTTableAdapter() : base(Select, "dbo.MEDICAL_RECORD_CONTEXT", "MED_REC_CONT_ID", true, "MED_REC_ID", "MED_REC_CONT_TEXT") { }

        public int Fill(dtsMedicalRecords.MEDICAL_RECORD_CONTEXTDataTable _Table, int _MedRec_ID)
        {
            // Rows of the record's text come back in MED_REC_CONT_ID order.
            return FillBy(_Table, Select + " WHERE MED_REC_ID = @MED_REC_ID ORDER BY MED_REC_CONT_ID", "@MED_REC_ID", _MedRec_ID);
        }
    }

    public class DIAGNOSISTableAdapter : ClinicTableAdapter<dtsMedicalRecords.DIAGNOSISDataTable>
    {
        private const string Select = "SELECT DIAG_ID, MED_REC_ID, MKB_ID, DIAG_TEXT FROM dbo.DIAGNOSIS";

        public DIAGNOSISTableAdapter() : base(Select, "dbo.DIAGNOSIS", "DIAG_ID", true, "MED_REC_ID", "MKB_ID", "DIAG_TEXT") { }

        public int Fill(dtsMedicalRecords.DIAGNOSISDataTable _Table, int _MedRec_ID)
        {
            // Diagnoses of one record, in DIAG_ID order.
            return FillBy(_Table, Select + " WHERE MED_REC_ID = @MED_REC_ID ORDER BY DIAG_ID", "@MED_REC_ID", _MedRec_ID);
        }
    }

    public class MEDICAL_DIRECTIONTableAdapter : ClinicTableAdapter<dtsMedicalRecords.MEDICAL_DIRECTIONDataTable>
    {
        /// <summary>
        /// Unlike MEDICAL_DIRECTIONS, this read carries the editable columns (price type, interval
        /// type, recommended date, author, input date). WORK_FIO is read for display, but it is
        /// absent from the column list passed to the base.
        /// </summary>
        private const string Select = "SELECT MD.MED_DIR_ID, MD.MED_REC_ID, MD.MED_DIR_DATE, MD.MED_DIR_STATE_ID, MD.PRICE_TYPE_ID, MD.DOCT_ID, MD.WORK_ID, "
            + "CONCAT(W.WORK_SURNAME, ' ', W.WORK_NAME, ' ', ISNULL(W.WORK_PATRONIMIC, '')) AS WORK_FIO, MD.INTERVAL_TYPE_ID_FOR_RECOMMENDED_DATE, "
            + "MD.MED_DIR_RECOMMENDED_DATE, MD.MED_DIR_AUTHOR, MD.MED_DIR_INPUT_DATE "
            + "FROM dbo.MEDICAL_DIRECTION MD LEFT JOIN dbo.WORKER W ON W.WORK_ID = MD.WORK_ID";

        public MEDICAL_DIRECTIONTableAdapter()
            : base(Select, "dbo.MEDICAL_DIRECTION", "MED_DIR_ID", true, "MED_REC_ID", "MED_DIR_DATE", "MED_DIR_STATE_ID", "PRICE_TYPE_ID", "DOCT_ID", "WORK_ID",
                "INTERVAL_TYPE_ID_FOR_RECOMMENDED_DATE", "MED_DIR_RECOMMENDED_DATE", "MED_DIR_AUTHOR", "MED_DIR_INPUT_DATE") { }

        public int Fill(dtsMedicalRecords.MEDICAL_DIRECTIONDataTable _Table, int _MedRec_ID)
        {
            // Loads the parent directions for one record; MED_DIRECTION_CONTEXTTableAdapter.Fill
            // loads their services for the same record id.
            return FillBy(_Table, Select + " WHERE MD.MED_REC_ID = @MED_REC_ID ORDER BY MD.MED_DIR_ID", "@MED_REC_ID", _MedRec_ID);
        }
    }

    public class MED_DIRECTION_CONTEXTTableAdapter : ClinicTableAdapter<dtsMedicalRecords.MED_DIRECTION_CONTEXTDataTable>
    {
        private const string Select = "SELECT MED_DIR_CONT_ID, MED_DIR_ID, SERV_ID, MED_DIR_CONT_COUNT, MED_DIR_CONT_COST FROM dbo.MED_DIRECTION_CONTEXT";

        public MED_DIRECTION_CONTEXTTableAdapter()
            : base(Select, "dbo.MED_DIRECTION_CONTEXT", "MED_DIR_CONT_ID", true, "MED_DIR_ID", "SERV_ID", "MED_DIR_CONT_COUNT", "MED_DIR_CONT_COST") { }

        /// <summary>
        /// Услуги всех направлений записи
        /// </summary>
        public int Fill(dtsMedicalRecords.MED_DIRECTION_CONTEXTDataTable _Table, int _MedRec_ID)
        {
            // The subquery selects directions by record, so the services of every direction of
            // that record arrive in one fill.
            return FillBy(_Table, Select + " WHERE MED_DIR_ID IN (SELECT MED_DIR_ID FROM dbo.MEDICAL_DIRECTION WHERE MED_REC_ID = @MED_REC_ID) ORDER BY MED_DIR_CONT_ID",
                "@MED_REC_ID", _MedRec_ID);
        }
    }

    /// <summary>
    /// Документы приема и записи на прием, которые ссылаются на направления записи (или на одно направление)
    /// </summary>
    public class DEPENDED_ITEMSTableAdapter : ClinicTableAdapter<dtsMedicalRecords.DEPENDED_ITEMSDataTable>
    {
        // Как Document.GetDocumentsString: "Прием №12 от 01.03.2024"
        private const string Documents = "SELECT CONCAT(T.DOCTYPE_NAME, CASE WHEN D.DOC_NUMBER IS NULL THEN '' ELSE CONCAT(N' №', CONVERT(VARCHAR(20), D.DOC_NUMBER)) END, "
            + "N' от ', CONVERT(VARCHAR(10), D.DOC_DATE, 104)) AS DOC_INFO "
            + "FROM dbo.RECEPTION_DOCUMENT RD INNER JOIN dbo.DOCUMENT D ON D.DOC_ID = RD.DOC_ID LEFT JOIN dbo.DOCTYPE T ON T.DOCTYPE_ID = D.DOCTYPE_ID WHERE RD.MED_DIR_ID ";
        private const string Records = " UNION ALL SELECT CONCAT(N'Запись на прием от ', CONVERT(VARCHAR(10), R.REC_REC_DATE, 104)) AS DOC_INFO "
            + "FROM dbo.RECEPTION_RECORD R WHERE R.MED_DIR_ID ";
        private const string OfRecord = "IN (SELECT MED_DIR_ID FROM dbo.MEDICAL_DIRECTION WHERE MED_REC_ID = @MED_REC_ID)";

        /// <summary>
        /// The default query appends no Records half, so it lists only reception documents whose
        /// MED_DIR_ID is NULL.
        /// </summary>
        public DEPENDED_ITEMSTableAdapter() : base(Documents + "IS NULL") { }

        public int FillByMedicalRecord(dtsMedicalRecords.DEPENDED_ITEMSDataTable _Table, int _MedRec_ID)
        {
            // The built SQL is the documents query with the IN subquery, then UNION ALL, then the
            // reception-record query with the same subquery. UNION ALL keeps duplicates, so two
            // documents with equal type, number and date give two identical lines. A record with
            // no directions gives no rows.
            return FillBy(_Table, Documents + OfRecord + Records + OfRecord, "@MED_REC_ID", _MedRec_ID);
        }

        public int FillByMedicalDirection(dtsMedicalRecords.DEPENDED_ITEMSDataTable _Table, int? _MedDir_ID)
        {
            // Both halves compare with "=". If the id reaches SQL as NULL, no row matches, unlike
            // the IS NULL test of the constructor's query.
            return FillBy(_Table, Documents + "= @MED_DIR_ID" + Records + "= @MED_DIR_ID", "@MED_DIR_ID", _MedDir_ID);
        }
    }

    /// <summary>
    /// Хранимые процедуры медицинских записей, как текстовые запросы с параметрами
    /// </summary>
    public class QueriesTableAdapter : ClinicTableAdapter
    {
        /// <summary>
        /// Медицинская запись направления; null, если направления нет
        /// </summary>
        public int? GetMedicalRecordForMedicalDirection(int? _MedDir_ID)
        {
            // A null scalar, the case of a missing direction, returns null; any other value is
            // converted with Convert.ToInt32.
            object result = ExecuteScalar("SELECT MED_REC_ID FROM dbo.MEDICAL_DIRECTION WHERE MED_DIR_ID = @MED_DIR_ID", "@MED_DIR_ID", _MedDir_ID);
            if (result == null)
                return null;
            return Convert.ToInt32(result);
        }

        public int ChangeMedicalDirectionState(int? _MedDir_ID, int? _State)
        {
            // Only MED_DIR_STATE_ID changes; the direction's other columns and its services are
            // untouched.
            return ExecuteNonQuery("UPDATE dbo.MEDICAL_DIRECTION SET MED_DIR_STATE_ID = @STATE WHERE MED_DIR_ID = @MED_DIR_ID",
                "@MED_DIR_ID", _MedDir_ID, "@STATE", _State);
        }

        /// <summary>
        /// Состояние направления, по которому оформлен документ приема _Doc_ID
        /// </summary>
        public int ChangeMedicalDirectionStateByDocument(int? _Doc_ID, int? _State)
        {
            // Every direction referenced by any RECEPTION_DOCUMENT row with this DOC_ID gets the
            // new state. Reception documents whose MED_DIR_ID is NULL match nothing.
            return ExecuteNonQuery("UPDATE dbo.MEDICAL_DIRECTION SET MED_DIR_STATE_ID = @STATE "
                + "WHERE MED_DIR_ID IN (SELECT MED_DIR_ID FROM dbo.RECEPTION_DOCUMENT WHERE DOC_ID = @DOC_ID)", "@DOC_ID", _Doc_ID, "@STATE", _State);
        }

        /// <summary>
        /// Направление; его услуги удаляет каскад внешнего ключа, а направление, на которое ссылаются записи на прием,
        /// не удаляется (ошибка внешнего ключа)
        /// </summary>
        public int DeleteMedicalDirection(int? _MedDir_ID)
        {
            return ExecuteNonQuery("DELETE FROM dbo.MEDICAL_DIRECTION WHERE MED_DIR_ID = @MED_DIR_ID", "@MED_DIR_ID", _MedDir_ID);
        }

        /// <summary>
        /// Запись; ее текст, диагнозы, направления и их услуги удаляет каскад внешних ключей
        /// </summary>
        public int DeleteMedicalRecord(int? _MedRec_ID)
        {
            return ExecuteNonQuery("DELETE FROM dbo.MEDICAL_RECORD WHERE MED_REC_ID = @MED_REC_ID", "@MED_REC_ID", _MedRec_ID);
        }
    }

    /// <summary>
    /// Сохранение направлений записи и их услуг в одной транзакции
    /// </summary>
    public class TableAdapterManager : ClinicTableAdapterManager
    {
        /// <summary>
        /// The adapters are assigned from outside through the properties below; UpdateAll reads
        /// these fields directly.
        /// </summary>
        private MEDICAL_DIRECTIONTableAdapter m_MEDICAL_DIRECTIONTableAdapter;
        private MED_DIRECTION_CONTEXTTableAdapter m_MED_DIRECTION_CONTEXTTableAdapter;

        public MEDICAL_DIRECTIONTableAdapter MEDICAL_DIRECTIONTableAdapter { get { return m_MEDICAL_DIRECTIONTableAdapter; } set { m_MEDICAL_DIRECTIONTableAdapter = value; } }
        public MED_DIRECTION_CONTEXTTableAdapter MED_DIRECTION_CONTEXTTableAdapter { get { return m_MED_DIRECTION_CONTEXTTableAdapter; } set { m_MED_DIRECTION_CONTEXTTableAdapter = value; } }

        public int UpdateAll(dtsMedicalRecords _DataSet)
        {
            // The two arrays are matched by position, so adapter i saves table i. Directions come
            // before their services, the parent table before the child. Reordering one array
            // without the other pairs an adapter with the wrong table.
            return UpdateAll(new ClinicTableAdapter[] { m_MEDICAL_DIRECTIONTableAdapter, m_MED_DIRECTION_CONTEXTTableAdapter },
                new DataTable[] { _DataSet.MEDICAL_DIRECTION, _DataSet.MED_DIRECTION_CONTEXT });
        }
    }
}
