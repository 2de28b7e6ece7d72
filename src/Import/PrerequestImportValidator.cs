/*
 * Checks workplace records of a preliminary request taken from an import source and passes the
 * error-free ones to an exchange document. Validate copies each ImportSourceRow into a WORKPLACE
 * row and calls ValidateRow. ValidateRow splits WP_HAZARDS into WORKPLACE_HAZARDS child rows,
 * matched against the hazard directory through FindHazard, and marks problems in column errors,
 * RowError and the ERROR flag. All methods share one dtsImportCustomRequest, so Validate must run
 * before the views, counts and export. After rows are edited, Revalidate or ReloadHazards repeats
 * the check, and FillExchangeDocument rebuilds VALID_WORKPLACE and reads hazards from the
 * WORKPLACE rows it came from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

using NorbeZa.Clinic.DataModel;
using NorbeZa.Exchange;

namespace NorbeZa.Clinic.Import
{
    /// <summary>
    /// Проверка рабочих мест предварительной заявки, прочитанных из файла импорта: должность, число мужчин
    /// и женщин, вредные факторы по справочнику; заполнение документа обмена рабочими местами без ошибок
    /// </summary>
    class PrerequestImportValidator
    {
        // Код вредного фактора: "4.4", "п.4.4", "1.1.4 (прил.1)", "1 прил. 2"
        private static Regex m_HazardCodeRegex = new Regex(@"^(п\.?\s*)?(?<code>.*?)\s*(\(?\s*прил[а-я]*\.?\s*(?<type>[12])\s*\)?)?$",
            RegexOptions.IgnoreCase);

        /// <summary>
        /// Gives access to the current database's hazard directory and to the exception log.
        /// </summary>
        private CClinicApp m_ClinicApp;
        private dtsImportCustomRequest m_dtsImportCustomRequest;
        /// <summary>
        /// Set only by the non-throwing path of ValidateRow and by FillExchangeDocument, and never
        /// reset, so it may still hold an exception from an earlier call.
        /// </summary>
        private Exception m_LastException;

        public PrerequestImportValidator(CClinicApp _ClinicApp)
        {
            m_ClinicApp = _ClinicApp;
            m_dtsImportCustomRequest = new dtsImportCustomRequest();
        }

        /// <summary>
        /// Предопределенные поля файла предварительной заявки (имя поля - колонка таблицы WORKPLACE)
        /// </summary>
        public static List<PredefinedImportSourceColumn> CreatePredefinedColumns()
        {
            // Field names here must equal WORKPLACE column names, because Validate writes each
            // value into row[column.Name] and the checks read NUMBER, POST_NAME, WP_HAZARDS,
            // MAN_COUNT and WOMAN_COUNT by name; the list order fixes each field's slot in a
            // record, since ImportSource numbers fields by position.
            List<PredefinedImportSourceColumn> columns = new List<PredefinedImportSourceColumn>();
            columns.Add(new PredefinedImportSourceColumn("№ п/п", "NUMBER", "№ п/п", false, false));
            columns.Add(new PredefinedImportSourceColumn("Должность", "POST_NAME", "Должность", true, true));
            columns.Add(new PredefinedImportSourceColumn("Подразделение", "POST_DEPARTMENT", "Подразделение", false, false));
            columns.Add(new PredefinedImportSourceColumn("Вредные факторы", "WP_HAZARDS", "Вредные факторы", true, false));
            columns.Add(new PredefinedImportSourceColumn("Количество мужчин", "MAN_COUNT", "Мужчин", false, false));
            columns.Add(new PredefinedImportSourceColumn("Количество женщин", "WOMAN_COUNT", "Женщин", false, false));
            return columns;
        }

        public Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// Число сотрудников на рабочих местах, где оно указано верно
        /// </summary>
        public int PersonCount
        {
            get
            {
                // A row whose man or woman count fails to parse adds nothing: MAN_COUNT "3" with
                // an empty WOMAN_COUNT adds 3, while MAN_COUNT "3a" drops the whole row, women
                // included.
                int count = 0;
                int man, woman;
                foreach (dtsImportCustomRequest.WORKPLACERow row in m_dtsImportCustomRequest.WORKPLACE.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && ParseCount(row, "MAN_COUNT", out man) && ParseCount(row, "WOMAN_COUNT", out woman))
                        count += man + woman;
                }
                return count;
            }
        }

        public DataView CreateWorkplacesDataView()
        {
            return new DataView(m_dtsImportCustomRequest.WORKPLACE);
        }

        /// <summary>
        /// Рабочие места без ошибок, с числами сотрудников (таблица VALID_WORKPLACE строится заново)
        /// </summary>
        public DataView CreateValidWorkplacesDataView()
        {
            // Cleared first so repeated calls do not stack copies; the table is a snapshot and
            // does not follow later edits to WORKPLACE until this method runs again.
            m_dtsImportCustomRequest.VALID_WORKPLACE.Clear();
            int man, woman;
            foreach (dtsImportCustomRequest.WORKPLACERow row in m_dtsImportCustomRequest.WORKPLACE.Rows)
            {
                // Deleted rows are skipped before any field is read, since a deleted DataRow
                // throws on access to its current values.
                if (row.RowState == DataRowState.Deleted || (int)row["ERROR"] != 0)
                    continue;
                // The results are ignored because a row with ERROR 0 already passed ParseCount in
                // ValidateRow; an empty count becomes 0.
                ParseCount(row, "MAN_COUNT", out man);
                ParseCount(row, "WOMAN_COUNT", out woman);
                // Values are passed by position, so their order must follow the column order of
                // VALID_WORKPLACE.
                m_dtsImportCustomRequest.VALID_WORKPLACE.Rows.Add(row.WP_ID, row["NUMBER"], row["POST_NAME"], row["POST_DEPARTMENT"], man, woman);
            }
            return new DataView(m_dtsImportCustomRequest.VALID_WORKPLACE);
        }

        /// <summary>
        /// Импорт возможен, если есть рабочие места и ни в одном нет ошибок
        /// </summary>
        public bool IsImportPossible()
        {
            // An empty table, or one holding only deleted rows, gives false, and a single faulty
            // row is enough to forbid the import.
            bool any = false;
            foreach (DataRow row in m_dtsImportCustomRequest.WORKPLACE.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                if ((int)row["ERROR"] != 0)
                    return false;
                any = true;
            }
            return any;
        }

        /// <summary>
        /// Загрузка и проверка рабочих мест из источника
        /// </summary>
        /// <param name="_ImportSource">источник с загруженными записями</param>
        /// <param name="_ForceRows">сколько записей взять (0 - все)</param>
        public void Validate(ImportSource _ImportSource, int _ForceRows)
        {
            // Hazard rows are cleared before their parent table WORKPLACE.
            m_dtsImportCustomRequest.VALID_WORKPLACE.Clear();
            m_dtsImportCustomRequest.WORKPLACE_HAZARDS.Clear();
            m_dtsImportCustomRequest.WORKPLACE.Clear();

            // _ForceRows caps the number of records taken: with 50 records, 10 gives 10, while 0
            // or 80 gives all 50.
            int count = _ImportSource.Rows.Count;
            if (_ForceRows > 0 && _ForceRows < count)
                count = _ForceRows;

            for (int i = 0; i < count; i++)
            {
                ImportSourceRow sourceRow = _ImportSource.Rows[i];
                dtsImportCustomRequest.WORKPLACERow row = m_dtsImportCustomRequest.WORKPLACE.NewWORKPLACERow();
                foreach (PredefinedImportSourceColumn column in _ImportSource.PredefinedColumns)
                {
                    // Only fields mapped to a file column and holding text are set; the rest stay
                    // DBNull, which the checks treat as missing or, for the counts, as zero.
                    if (column.ImportSourceColumns.Count > 0 && sourceRow[column.Name] != "")
                        row[column.Name] = sourceRow[column.Name];
                }
                // A missing number falls back to the record's position among the source records,
                // not to its line in the file.
                if (row.IsNull("NUMBER"))
                    row["NUMBER"] = (i + 1).ToString();
                // The row joins WORKPLACE before its hazards are built, so the hazard rows that
                // LoadHazards links by WP_ID have a parent in the table.
                m_dtsImportCustomRequest.WORKPLACE.Rows.Add(row);
                // This call rethrows on failure, so an unexpected exception stops the loop with
                // the rows added so far kept.
                ValidateRow(row, true, true);
            }
        }

        /// <summary>
        /// Проверка рабочего места; ошибки - в ERROR и в описаниях ошибок строки и ее полей
        /// </summary>
        /// <param name="_Row">рабочее место</param>
        /// <param name="_bReloadHazards">заново разобрать вредные факторы из WP_HAZARDS</param>
        /// <param name="_bThrowException">передать исключение вызывающему (иначе - LastException и false)</param>
        public bool ValidateRow(dtsImportCustomRequest.WORKPLACERow _Row, bool _bReloadHazards, bool _bThrowException)
        {
            // The return value tells only whether the check ran: a row with data errors still
            // returns true and is flagged through ERROR.
            try
            {
                // Hazards are rebuilt before the old errors are cleared, and the hazard loop below
                // reads the new child rows.
                if (_bReloadHazards)
                    LoadHazards(_Row);

                _Row.ClearErrors();
                List<string> errors = new List<string>();

                if (_Row.IsNull("POST_NAME") || ((string)_Row["POST_NAME"]).Trim() == "")
                    AddError(_Row, "POST_NAME", "Не указана должность", errors);

                int man, woman;
                bool manParsed = ParseCount(_Row, "MAN_COUNT", out man);
                bool womanParsed = ParseCount(_Row, "WOMAN_COUNT", out woman);
                if (!manParsed)
                    AddError(_Row, "MAN_COUNT", "Число мужчин должно быть целым неотрицательным числом", errors);
                if (!womanParsed)
                    AddError(_Row, "WOMAN_COUNT", "Число женщин должно быть целым неотрицательным числом", errors);
                // Two empty counts both parse as 0 and give this error, attached to MAN_COUNT; a
                // count that fails to parse is reported on its own field instead.
                if (manParsed && womanParsed && man + woman == 0)
                    AddError(_Row, "MAN_COUNT", "Не указано число сотрудников", errors);

                int hazards = 0;
                foreach (dtsImportCustomRequest.WORKPLACE_HAZARDSRow hazardRow in _Row.GetWORKPLACE_HAZARDSRows())
                {
                    hazards++;
                    // A child row lacks HAZ_ID when FindHazard returned null for its code,
                    // including an unmarked code present in both appendices.
                    if (hazardRow.IsNull("HAZ_ID"))
                    {
                        string code = hazardRow.IsNull("IMP_HAZ_CODE") ? "" : hazardRow.IMP_HAZ_CODE;
                        AddError(_Row, "WP_HAZARDS", "Вредный фактор <" + code + "> не найден в справочнике", errors);
                    }
                }
                // A WP_HAZARDS value made only of separators yields no child rows and so counts as
                // missing.
                if (hazards == 0)
                    AddError(_Row, "WP_HAZARDS", "Не указаны вредные факторы", errors);

                // Each message also stays on its own field through SetColumnError; ERROR 1 is what
                // IsImportPossible and CreateValidWorkplacesDataView test.
                _Row.RowError = string.Join("; ", errors.ToArray());
                _Row["ERROR"] = errors.Count > 0 ? 1 : 0;
            }
            catch (Exception ex)
            {
                // A bare throw rethrows with the original stack trace kept.
                if (_bThrowException)
                    throw;
                m_LastException = ex;
                m_ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Повторная проверка всех рабочих мест (вредные факторы не перечитываются)
        /// </summary>
        public bool Revalidate()
        {
            // Stops at the first row whose check raised an exception, leaving later rows
            // unchecked; rows with data errors do not stop it.
            foreach (dtsImportCustomRequest.WORKPLACERow row in m_dtsImportCustomRequest.WORKPLACE.Rows)
            {
                if (row.RowState != DataRowState.Deleted && !ValidateRow(row, false, false))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Вредные факторы рабочего места заново из WP_HAZARDS, с проверкой
        /// </summary>
        public void ReloadHazards(dtsImportCustomRequest.WORKPLACERow _Row)
        {
            // Always takes the non-throwing path: a failure goes to LastException and the log, and
            // the result is discarded.
            ValidateRow(_Row, true, false);
        }

        /// <summary>
        /// Рабочие места без ошибок и их вредные факторы - в документ обмена
        /// </summary>
        public bool FillExchangeDocument(PreMedExaminationRequestDocument _Document)
        {
            try
            {
                // The collection is replaced, so workplaces already in the document are lost; if
                // an exception follows, the document keeps the workplaces added before it.
                _Document.Workplaces = new PreMedExaminationRequestDocument.WorkplaceCollection();
                // Going through CreateValidWorkplacesDataView rebuilds VALID_WORKPLACE from the
                // current rows, so rows with errors are left out even when IsImportPossible was
                // not checked.
                foreach (DataRowView drv in CreateValidWorkplacesDataView())
                {
                    dtsImportCustomRequest.VALID_WORKPLACERow validRow = (dtsImportCustomRequest.VALID_WORKPLACERow)drv.Row;
                    RequestWorkplace workplace = new RequestWorkplace();
                    workplace.PostName = validRow.POST_NAME;
                    if (!validRow.IsNull("POST_DEPARTMENT"))
                        workplace.Department = validRow.POST_DEPARTMENT;
                    workplace.ManCount = validRow.MAN_COUNT;
                    workplace.WomanCount = validRow.WOMAN_COUNT;
                    workplace.Hazards = new RequestWorkplace.HazardCollection();
                    // Hazards hang on the WORKPLACE row, found again by WP_ID; a row with ERROR 0
                    // only has hazard rows matched in the directory, so HAZ_CODE and HAZ_TYPE are
                    // set.
                    foreach (dtsImportCustomRequest.WORKPLACE_HAZARDSRow hazardRow in
                        m_dtsImportCustomRequest.WORKPLACE.FindByWP_ID(validRow.WP_ID).GetWORKPLACE_HAZARDSRows())
                    {
                        WorkplaceHazard hazard = new WorkplaceHazard();
                        hazard.Code = hazardRow.HAZ_CODE;
                        hazard.Type = hazardRow.HAZ_TYPE;
                        workplace.Hazards.Add(hazard);
                    }
                    _Document.Workplaces.Add(workplace);
                }
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                m_ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Вредный фактор справочника по коду из файла: тип - по пометке "прил.1"/"прил.2", без нее - фактор
        /// (приложение 1) или работа (приложение 2), если код есть только в одном из приложений; иначе null
        /// </summary>
        public dtsHazards.HAZARDRow FindHazard(string _Code)
        {
            // The pattern strips an optional leading "п." and a trailing appendix mark: "п.4.4"
            // yields code "4.4" with no type, "1.1.4 (прил.1)" yields code "1.1.4" and type "1",
            // and "1 прил. 2" yields code "1" and type "2".
            Match match = m_HazardCodeRegex.Match(_Code.Trim());
            string code = match.Groups["code"].Value;
            if (code == "")
                return null;
            // The digit 1 or 2 is cast straight to HazardType as its numeric value.
            if (match.Groups["type"].Success)
                return m_ClinicApp.CurrentDB.Hazards.GetHazardByCode(code, (HazardType)int.Parse(match.Groups["type"].Value));

            dtsHazards.HAZARDRow factor = m_ClinicApp.CurrentDB.Hazards.GetHazardByCode(code, HazardType.Factor);
            dtsHazards.HAZARDRow work = m_ClinicApp.CurrentDB.Hazards.GetHazardByCode(code, HazardType.Work);
            // A code present in both appendices is ambiguous without a mark, so null is returned
            // and ValidateRow reports it as not found.
            if (factor != null && work != null)
                return null;
            return factor != null ? factor : work;
        }

        /// <summary>
        /// Разбор WP_HAZARDS (коды через запятую, точку с запятой или с новой строки) в WORKPLACE_HAZARDS
        /// </summary>
        private void LoadHazards(dtsImportCustomRequest.WORKPLACERow _Row)
        {
            // Old child rows are deleted first so that a reload does not duplicate hazards.
            foreach (DataRow hazardRow in _Row.GetWORKPLACE_HAZARDSRows())
            {
                hazardRow.Delete();
            }
            if (_Row.IsNull("WP_HAZARDS"))
                return;

            List<int> found = new List<int>();
            // The separators split values that ImportSource joined with ", " from continuation
            // lines as well as line breaks inside one cell.
            foreach (string text in ((string)_Row["WP_HAZARDS"]).Split(new char[] { ',', ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string code = text.Trim();
                if (code == "")
                    continue;
                dtsImportCustomRequest.WORKPLACE_HAZARDSRow hazardRow = m_dtsImportCustomRequest.WORKPLACE_HAZARDS.NewWORKPLACE_HAZARDSRow();
                hazardRow["WP_ID"] = _Row.WP_ID;
                // The file text is kept so that an unmatched code can be named in the error
                // message.
                hazardRow.IMP_HAZ_CODE = code;
                dtsHazards.HAZARDRow hazard = FindHazard(code);
                if (hazard != null)
                {
                    // Повтор одного фактора в файле - одна строка
                    if (found.Contains((int)hazard["HAZ_ID"]))
                        continue;
                    found.Add((int)hazard["HAZ_ID"]);
                    hazardRow["HAZ_ID"] = hazard["HAZ_ID"];
                    hazardRow["HAZ_CODE"] = hazard.HAZ_CODE;
                    hazardRow["HAZ_TYPE"] = hazard.HAZTYPE_ID;
                }
                // Unmatched codes get no HAZ_ID and are not deduplicated, so each occurrence adds
                // a row and its own error in ValidateRow.
                m_dtsImportCustomRequest.WORKPLACE_HAZARDS.Rows.Add(hazardRow);
            }
        }

        private static void AddError(DataRow _Row, string _Column, string _Error, List<string> _Errors)
        {
            // The message goes both onto the field and into the list that ValidateRow joins into
            // RowError.
            _Row.SetColumnError(_Column, _Error);
            _Errors.Add(_Error);
        }

        /// <summary>
        /// Число сотрудников из поля: пусто - 0; false, если это не целое неотрицательное число
        /// </summary>
        private static bool ParseCount(DataRow _Row, string _Column, out int _Count)
        {
            _Count = 0;
            // Empty or blank text counts as 0 and as valid.
            if (_Row.IsNull(_Column) || ((string)_Row[_Column]).Trim() == "")
                return true;
            // NumberStyles.None accepts digits only: "12" parses, while "-1", "+3", "1 200" and
            // "2.5" fail, as does a value above Int32.MaxValue.
            return int.TryParse(((string)_Row[_Column]).Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out _Count);
        }
    }
}
