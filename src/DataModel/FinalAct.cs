/*
 * Builds and edits the final act of a periodic medical inspection, kept in one typed dataset.
 * Create or Load must come first: the header row m_FinalActRow is null until one of them succeeds.
 * Calculate rebuilds the person lists, illness tables and paragraph counts from inspection
 * results. RecalcStatistics and RecalcResults recompute paragraphs 4-12 from the lists after
 * manual edits, and Commit numbers the act and saves the dataset through the table adapter. Views
 * handed to forms are kept in m_ListViews so their half-entered rows can be cancelled before the
 * act changes lists itself. Failures are reported by a false return, with the exception left in
 * LastException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Заключительный акт периодического медицинского осмотра работников организации:
    /// шапка, списки лиц (п. 7, 9, 11, 13), численность по пунктам 1-6, 8, 10, таблицы п. 12, 14-18,
    /// причины непрохождения осмотра, комиссия и приложения
    /// </summary>
    partial class FinalAct
    {
        /// <summary>
        /// Приложения к акту; FirstAnnex..Annex8 идут подряд
        /// </summary>
        public enum AnnexType
        {
            None,
            /// <summary>
            /// FirstAnnex has the value 1, so each annex value equals its index in AnnexNames and
            /// the ANNEX_ID stored in rows. RecalcResults maps P12 row types 4..11 to annexes 1..8
            /// by subtracting 3.
            /// </summary>
            FirstAnnex,
            Annex2,
            Annex3,
            Annex4,
            Annex5,
            Annex6,
            Annex7,
            Annex8
        }

        /// <summary>
        /// Списки лиц акта; значение хранится в FINAL_ACT_PERSON.LIST_TYPE
        /// </summary>
        public enum PersonsListType
        {
            /// <summary>
            /// Values run from 0 to 4 in declaration order. GetPersonsTable maps each main list to
            /// its own table; Annex, and any value outside the enum, goes to the Annex table.
            /// </summary>
            MedInspectionFinished,
            MedInspectionNotFinished,
            MedInspectionNotExist,
            WorkerWithProfIllness,
            Annex
        }

        /// <summary>
        /// Названия приложений по AnnexType
        /// </summary>
        public static string[] AnnexNames = new string[]
        {
            "",
            "Приложение 1. Список лиц, нуждающихся в дообследовании (заключение не дано)",
            "Приложение 2. Список лиц, нуждающихся в обследовании в центре профпатологии",
            "Приложение 3. Список лиц, нуждающихся в амбулаторном обследовании и лечении",
            "Приложение 4. Список лиц, нуждающихся в стационарном обследовании и лечении",
            "Приложение 5. Список лиц, нуждающихся в санаторно-курортном лечении",
            "Приложение 6. Список лиц, нуждающихся в лечебно-профилактическом питании",
            "Приложение 7. Список лиц, нуждающихся в диспансерном наблюдении",
            "Приложение 8. Список лиц, нуждающихся в направлении на медико-социальную экспертизу"
        };

        /// <summary>
        /// Строки таблицы п. 12 (заключение по результатам осмотра), с 1 по 11.
        /// Строки 1-3 - результаты осмотра 1-3, строки 4-11 - приложения 1-8
        /// </summary>
        public static string[] Paragraph12RowNames = new string[]
        {
            "",
            "Число лиц, профпригодных к работе",
            "Число лиц, временно непрофпригодных к работе",
            "Число лиц, постоянно непрофпригодных к работе",
            "Число лиц, нуждающихся в дообследовании (заключение не дано)",
            "Число лиц, нуждающихся в обследовании в центре профпатологии",
            "Число лиц, нуждающихся в амбулаторном обследовании и лечении",
            "Число лиц, нуждающихся в стационарном обследовании и лечении",
            "Число лиц, нуждающихся в санаторно-курортном лечении",
            "Число лиц, нуждающихся в лечебно-профилактическом питании",
            "Число лиц, нуждающихся в диспансерном наблюдении",
            "Число лиц, нуждающихся в направлении на медико-социальную экспертизу"
        };

        /// <summary>
        /// Пункты численности работников (P_ID)
        /// </summary>
        private static string[] ParagraphNames = new string[]
        {
            "",
            "Общая численность работников",
            "Численность работников, занятых на работах с вредными и (или) опасными условиями труда",
            "Численность работников, занятых на работах, при выполнении которых обязательно проведение периодических медицинских осмотров",
            "Численность работников, подлежащих периодическому медицинскому осмотру",
            "Численность работников, прошедших периодический медицинский осмотр",
            "Процент охвата работников периодическим медицинским осмотром",
            "",
            "Численность работников, не завершивших периодический медицинский осмотр",
            "",
            "Численность работников, не прошедших периодический медицинский осмотр"
        };

        /// <summary>
        /// Строки таблицы п. 16 (выполнение рекомендаций предыдущего акта)
        /// </summary>
        private static string[] Paragraph16RowNames = new string[]
        {
            "",
            "Обследование в центре профпатологии",
            "Амбулаторное обследование и лечение",
            "Стационарное обследование и лечение",
            "Санаторно-курортное лечение",
            "Лечебно-профилактическое питание",
            "Диспансерное наблюдение",
            "Направление на медико-социальную экспертизу"
        };

        /// <summary>
        /// Нумератор заключительных актов
        /// </summary>
        public const string NumeratorName = "FinalActNumber";

        /// <summary>
        /// Paragraph IDs that Create seeds with zero-count rows in P_Data. They match the non-empty
        /// entries of ParagraphNames; indexes 7 and 9 are empty there.
        /// </summary>
        private static readonly int[] StatisticParagraphs = new int[] { 1, 2, 3, 4, 5, 6, 8, 10 };

        private dtsFinalActData m_dtsFinalActData;
        private dtsFinalActData.FinalActRow m_FinalActRow;
        private Exception m_LastException;
        /// <summary>
        /// Set to true only by a successful Commit. Create and Load reset it to false.
        /// </summary>
        private bool m_bCommited = false;
        /// <summary>
        /// Passed to adapter.Save to say whether the act is new. It is true after Create and false
        /// after Load or a successful Commit.
        /// </summary>
        private bool m_bNew = false;
        // виды списков, выданные форме
        private List<DataView> m_ListViews = new List<DataView>();

        /// <summary>
        /// Fills the lookup tables from the static name arrays, starting at index 1. Empty
        /// ParagraphNames entries (7 and 9) are skipped, so P_ID 7 and 9 have no paragraph row.
        /// </summary>
        public FinalAct()
        {
            m_dtsFinalActData = new dtsFinalActData();
            for (int i = 1; i < ParagraphNames.Length; i++)
                if (ParagraphNames[i] != "")
                    m_dtsFinalActData.Paragraph.Rows.Add(i, ParagraphNames[i]);
            for (int i = 1; i < Paragraph12RowNames.Length; i++)
                m_dtsFinalActData.P12_RowTypes.Rows.Add(i, Paragraph12RowNames[i]);
            for (int i = 1; i < Paragraph16RowNames.Length; i++)
                m_dtsFinalActData.P16_RowTypes.Rows.Add(i, Paragraph16RowNames[i]);
            for (int i = 1; i < AnnexNames.Length; i++)
                m_dtsFinalActData.Annex_Names.Rows.Add(i, AnnexNames[i]);
            // Marks the lookup rows as unchanged. A later Rollback (RejectChanges) therefore keeps
            // them, and they are not seen as pending changes.
            m_dtsFinalActData.AcceptChanges();
        }

        #region Свойства

        public dtsFinalActData dtsFinalActData { get { return m_dtsFinalActData; } }
        public dtsFinalActData.FinalActRow FinalActHeader { get { return m_FinalActRow; } }
        public Exception LastException { get { return m_LastException; } }

        /// <summary>
        /// Each access returns a new, unsorted view that is not registered in m_ListViews.
        /// </summary>
        public DataView FinalActHeaderDataView { get { return new DataView(m_dtsFinalActData.FinalAct); } }
        /// <summary>
        /// Each access builds a new view sorted by NUMBER and adds it to m_ListViews, so
        /// CancelNewRows also reaches views a form got from this property.
        /// </summary>
        public DataView MedInspectionFinishedDataView { get { return CreateSortedDataView(m_dtsFinalActData.MedInspectionFinished); } }
        public DataView MedInspectionNotFinishedDataView { get { return CreateSortedDataView(m_dtsFinalActData.MedInspectionNotFinished); } }
        public DataView MedInspectionNotExistDataView { get { return CreateSortedDataView(m_dtsFinalActData.MedInspectionNotExist); } }
        public DataView WorkersWithProfIllnessDataView { get { return CreateSortedDataView(m_dtsFinalActData.WorkersWithProfIllness); } }
        public DataView P12DataView { get { return CreateSortedDataView(m_dtsFinalActData.P12_RowData); } }
        public DataView P12RowTypesDataView { get { return new DataView(m_dtsFinalActData.P12_RowTypes); } }
        public DataView P16DataView { get { return CreateSortedDataView(m_dtsFinalActData.P16_RowData); } }
        public DataView P16RowTypesDataView { get { return new DataView(m_dtsFinalActData.P16_RowTypes); } }
        public DataView P17DataView { get { return CreateSortedDataView(m_dtsFinalActData.P17_RowData); } }
        public DataView P18DataView { get { return CreateSortedDataView(m_dtsFinalActData.P18_RowData); } }
        public DataView ChronicSomaticIllnessDataView { get { return CreateSortedDataView(m_dtsFinalActData.ChronicSomaticIllness); } }
        public DataView ProfIllnessDataView { get { return CreateSortedDataView(m_dtsFinalActData.ProfIllness); } }
        /// <summary>
        /// Sorted by reason ID instead of NUMBER, and not registered for CancelNewRows.
        /// RecalcStatistics rebuilds this table in full.
        /// </summary>
        public DataView MedInspRejectionDataDataView { get { return new DataView(m_dtsFinalActData.MedInspRejectionData, "", "MI_RR_ID", DataViewRowState.CurrentRows); } }
        public DataView CommissionDataView { get { return CreateSortedDataView(m_dtsFinalActData.Commission); } }

        /// <summary>
        /// The P1..P10 properties each filter P_Data to the single row of one paragraph, for
        /// example P_ID = 4 for P4Data.
        /// </summary>
        public DataView P1Data { get { return CreateParagraphDataView(1); } }
        public DataView P2Data { get { return CreateParagraphDataView(2); } }
        public DataView P3Data { get { return CreateParagraphDataView(3); } }
        public DataView P4Data { get { return CreateParagraphDataView(4); } }
        public DataView P5Data { get { return CreateParagraphDataView(5); } }
        public DataView P6Data { get { return CreateParagraphDataView(6); } }
        public DataView P8Data { get { return CreateParagraphDataView(8); } }
        public DataView P10Data { get { return CreateParagraphDataView(10); } }

        private DataView CreateSortedDataView(DataTable _Table)
        {
            // Only current rows are shown, so rows deleted by Calculate or MovePersonToList
            // disappear from the view at once.
            DataView view = new DataView(_Table, "", "NUMBER", DataViewRowState.CurrentRows);
            m_ListViews.Add(view);
            return view;
        }

        /// <summary>
        /// Отменяет начатые и не законченные новые строки видов списков (пустая строка ввода таблиц формы),
        /// когда списки меняет сам акт: иначе пустая строка сохранилась бы в списке при смене текущей строки
        /// </summary>
        private void CancelNewRows()
        {
            // Walks each view backwards because CancelEdit on a new row removes it from the view,
            // which shifts the indexes of the rows after it.
            foreach (DataView view in m_ListViews)
                for (int i = view.Count - 1; i >= 0; i--)
                    if (view[i].IsNew)
                        view[i].CancelEdit();
        }

        private DataView CreateParagraphDataView(int _P_ID)
        {
            // The filter is built from an int, so no quoting is needed. The view is not
            // registered, since P_Data rows are only written by code.
            return new DataView(m_dtsFinalActData.P_Data, "P_ID = " + _P_ID.ToString(), "", DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// Список приложения
        /// </summary>
        public DataView GetAnnexDataView(AnnexType _Annex)
        {
            // Filters the shared Annex table by annex number. AnnexType.None gives a filter of
            // ANNEX_ID = 0.
            DataView view = new DataView(m_dtsFinalActData.Annex, "ANNEX_ID = " + ((int)_Annex).ToString(), "NUMBER", DataViewRowState.CurrentRows);
            m_ListViews.Add(view);
            return view;
        }

        #endregion

        #region Создание и загрузка

        /// <summary>
        /// Новый акт организации: за период (_MI_REQ_ID = 0) или по заявке. Пункты, таблица п. 12,
        /// рекомендации п. 17 и п. 18 и комиссия берутся из шаблона
        /// </summary>
        public bool Create(int _Org_ID, int _MI_REQ_ID = 0)
        {
            try
            {
                // Clears the dataset with ClearAct first, so nothing from an earlier act stays
                // behind, then marks the act new and not committed.
                dtsFinalActDataTableAdapters.FinalActTableAdapter.ClearAct(m_dtsFinalActData);
                m_bNew = true;
                m_bCommited = false;

                DateTime today = DateTime.Today;
                m_FinalActRow = m_dtsFinalActData.FinalAct.NewFinalActRow();
                // The ID is taken from the database before saving, so every child row added below
                // can carry it in ACT_ID.
                m_FinalActRow.Act_ID = ProgramStart.ClinicApp.CurrentDB.GetNewID("FinalAct");
                m_FinalActRow.Act_Date = today;
                // The default period runs from the first of January of the current year to today.
                // Calculate uses these dates when the act has no request.
                m_FinalActRow.Act_BeginPeriodDate = new DateTime(today.Year, 1, 1);
                m_FinalActRow.Act_EndPeriodDate = today;
                m_FinalActRow.Act_PrevActNotExist = true;
                // The author is the current user's F_IO. The input time includes the time of day,
                // while Act_Date is today's date only.
                m_FinalActRow["Act_Author"] = ProgramStart.ClinicApp.SecurityToken.User.F_IO;
                m_FinalActRow["Act_InputDate"] = DateTime.Now;

                // An act made from a request takes the number, date, medical organization, branch
                // and contract from that request. The request's ORG_ID replaces the _Org_ID that
                // was passed in.
                if (_MI_REQ_ID != 0)
                {
                    dtsFinalActDataTableAdapters.FinalActTableAdapter adapter = new dtsFinalActDataTableAdapters.FinalActTableAdapter();
                    DataTable request = adapter.GetRequest(_MI_REQ_ID);
                    // A missing request throws. The catch below turns this into a false return
                    // with LastException set.
                    if (request.Rows.Count == 0)
                        throw new ArgumentException("Заявка " + _MI_REQ_ID.ToString() + " не найдена");
                    DataRow rowRequest = request.Rows[0];
                    m_FinalActRow.MI_REQ_ID = _MI_REQ_ID;
                    m_FinalActRow["MI_REQ_NUMBER"] = rowRequest["MI_REQ_NUMBER"].ToString();
                    m_FinalActRow["MI_REQ_DATE"] = rowRequest["MI_REQ_DATE"];
                    m_FinalActRow["MedOrg_ID"] = rowRequest["MEDORG_ID"];
                    m_FinalActRow["BRA_ID"] = rowRequest["BRA_ID"];
                    m_FinalActRow["Cont_ID"] = rowRequest["CONT_ID"];
                    // The cast needs ORG_ID to be a non-null int in the request row.
                    _Org_ID = (int)rowRequest["ORG_ID"];
                }
                else
                {
                    // мед. организация пользователя из настроек, иначе первая
                    int nMedOrg_ID = ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID;
                    // 0 means the user options name no medical organization, so the first one from
                    // the adapter is used instead.
                    if (nMedOrg_ID == 0)
                        nMedOrg_ID = new dtsFinalActDataTableAdapters.FinalActTableAdapter().GetFirstMedOrganization();
                    m_FinalActRow.MedOrg_ID = nMedOrg_ID;
                    // Without a branch in the options, BRA_ID stays DBNull, which ChangeBranch
                    // treats as "all branches".
                    if (ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID != 0)
                        m_FinalActRow.BRA_ID = ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID;
                }
                // With _Org_ID 0 and no request, Org_ID stays DBNull and the Organization property
                // returns null.
                if (_Org_ID != 0)
                    m_FinalActRow.Org_ID = _Org_ID;

                FinalActTemplate template = LoadTemplate();
                dtsFinalActTemplate.GeneralPropertiesRow properties = template.GeneralProperties;
                // Which annexes are printed, and the receiver's name, come from the template's
                // general properties.
                m_FinalActRow["Print_Annex1"] = properties.PrintAnnex1;
                m_FinalActRow["Print_Annex2"] = properties.PrintAnnex2;
                m_FinalActRow["Print_Annex3"] = properties.PrintAnnex3;
                m_FinalActRow["Print_Annex4"] = properties.PrintAnnex4;
                m_FinalActRow["Print_Annex5"] = properties.PrintAnnex5;
                m_FinalActRow["Print_Annex6"] = properties.PrintAnnex6;
                m_FinalActRow["Print_Annex7"] = properties.PrintAnnex7;
                m_FinalActRow["Print_Annex8"] = properties.PrintAnnex8;
                m_FinalActRow["Act_Receiver"] = properties.FinalActReceiverName;
                // The header row joins the table only after all its fields are set.
                m_dtsFinalActData.FinalAct.AddFinalActRow(m_FinalActRow);

                int nAct_ID = m_FinalActRow.Act_ID;
                // Seeds one row for each statistic paragraph: the act ID, the paragraph ID and
                // four zero counts. Calculate or RecalcStatistics fill them in later.
                foreach (int nP_ID in StatisticParagraphs)
                    m_dtsFinalActData.P_Data.Rows.Add(nAct_ID, nP_ID, 0, 0, 0, 0);
                // The number and type of each P12 row come from the template's structure, in the
                // view's order, with zero counts.
                foreach (DataRowView drv in template.P12StructureDataView)
                    m_dtsFinalActData.P12_RowData.Rows.Add(nAct_ID, drv["Number"], drv["P12RowType"], 0, 0, 0, 0);
                // P16 has a fixed layout: seven rows, where the number and the row type both equal
                // i (1..7), with zero counts.
                for (int i = 1; i < Paragraph16RowNames.Length; i++)
                    m_dtsFinalActData.P16_RowData.Rows.Add(nAct_ID, i, i, 0, 0, 0);
                // The P17 and P18 recommendations and the commission members are copied from the
                // template with their numbers.
                foreach (DataRowView drv in template.P17RecommendationsDataView)
                    m_dtsFinalActData.P17_RowData.Rows.Add(nAct_ID, drv["NUMBER"], drv["RECOMMENDATION"]);
                foreach (DataRowView drv in template.P18RecommendationsDataView)
                    m_dtsFinalActData.P18_RowData.Rows.Add(nAct_ID, drv["NUMBER"], drv["RECOMMENDATION"]);
                foreach (DataRowView drv in template.CommissionDataView)
                    m_dtsFinalActData.Commission.Rows.Add(nAct_ID, drv["NUMBER"], drv["MEMBER"]);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Файл шаблона заключительного акта (рядом с файлом ошибок программы)
        /// </summary>
        public static string TemplateFileName
        {
            // Placed in the same directory as the program's exception file.
            get { return Path.Combine(Path.GetDirectoryName(CClinicApp.ExceptionFileName), "FinalActTemplate.xml"); }
        }

        /// <summary>
        /// Шаблон из БД или из файла, обновленный до версии шаблона по умолчанию; при ошибке - шаблон по умолчанию.
        /// Когда шаблона нет ни в БД, ни в файле, файл создается из шаблона по умолчанию (и при загрузке
        /// переносится в БД)
        /// </summary>
        public static FinalActTemplate LoadTemplate()
        {
            // The default template is built first. It is the fallback on any failure and is also
            // passed to Load as the reference template.
            FinalActTemplate defaultTemplate = new FinalActTemplate();
            defaultTemplate.FillDefaults();
            // When the file is missing, the defaults are written to it first. Only if that write
            // fails is the default returned without reading anything.
            if (!File.Exists(TemplateFileName) && !defaultTemplate.SaveToFile(TemplateFileName))
                return defaultTemplate;
            FinalActTemplate template = new FinalActTemplate();
            // A failed load, or a template without GeneralProperties, falls back to the defaults.
            // Create reads GeneralProperties without a null check.
            if (!template.Load(TemplateFileName, defaultTemplate) || template.GeneralProperties == null)
                return defaultTemplate;
            return template;
        }

        /// <summary>
        /// Загрузка сохраненного акта
        /// </summary>
        public bool Load(int _Act_ID)
        {
            try
            {
                dtsFinalActDataTableAdapters.FinalActTableAdapter.ClearAct(m_dtsFinalActData);
                dtsFinalActDataTableAdapters.FinalActTableAdapter adapter = new dtsFinalActDataTableAdapters.FinalActTableAdapter();
                // Fills the header and all child tables for this act ID. A missing header row
                // throws, and the catch below turns that into a false return.
                adapter.Fill(m_dtsFinalActData, _Act_ID);
                if (m_dtsFinalActData.FinalAct.Count == 0)
                    throw new ArgumentException("Заключительный акт " + _Act_ID.ToString() + " не найден");
                m_FinalActRow = m_dtsFinalActData.FinalAct[0];
                // Marks the loaded rows as unchanged, so Rollback returns to this state and Commit
                // saves only later edits.
                m_dtsFinalActData.AcceptChanges();
                m_bNew = false;
                m_bCommited = false;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }
            return true;
        }

        #endregion

        #region Шапка акта

        /// <summary>
        /// Returns "author (short date)" when both fields are set, only the author when there is no
        /// input date, " (date)" when there is no author, and "" when both are null.
        /// </summary>
        public string GetAuthorInformationString()
        {
            string s = "";
            if (!m_FinalActRow.IsNull("Act_Author"))
                s = (string)m_FinalActRow["Act_Author"];
            if (!m_FinalActRow.IsNull("Act_InputDate"))
                s = s + " (" + ((DateTime)m_FinalActRow["Act_InputDate"]).ToShortDateString() + ")";
            return s;
        }

        /// <summary>
        /// Смена поликлиники; 0 - все поликлиники
        /// </summary>
        public bool ChangeBranch(int _Branch_ID)
        {
            // 0 stores DBNull, which Create and GetExaminedPersons treat as no branch filter.
            if (_Branch_ID == 0)
                m_FinalActRow["BRA_ID"] = DBNull.Value;
            else
                m_FinalActRow.BRA_ID = _Branch_ID;
            return true;
        }

        /// <summary>
        /// Смена договора; 0 - все договоры
        /// </summary>
        public bool ChangeContract(int _Cont_ID)
        {
            // 0 stores DBNull, which GetExaminedPersons passes as 0, meaning any contract.
            if (_Cont_ID == 0)
                m_FinalActRow["Cont_ID"] = DBNull.Value;
            else
                m_FinalActRow.Cont_ID = _Cont_ID;
            return true;
        }

        /// <summary>
        /// Смена даты акта; если нумератор требует нового номера, номер сбрасывается
        /// </summary>
        public void ChangeDate(DateTime _NewDate)
        {
            // The check must run before Act_Date is overwritten, because it compares the new year
            // with the stored one. The cleared number is generated again in Commit.
            if (IsNeedFinalActNumberRegenerate(_NewDate, m_FinalActRow.MedOrg_ID))
                m_FinalActRow["Act_Number"] = DBNull.Value;
            m_FinalActRow.Act_Date = _NewDate;
        }

        #endregion

        #region Номер акта

        /// <summary>
        /// Следующий номер нумератора, если у акта номера нет
        /// </summary>
        public bool GenerateFinalActNumber()
        {
            // An existing number is kept as it is, so this only fills an empty number.
            if (!m_FinalActRow.IsNull("Act_Number"))
                return true;
            try
            {
                // The numbering scope is built from the act date and MedOrg_ID. Commit calls
                // SetNextNumber with the same arguments after saving.
                m_FinalActRow.Act_Number = ProgramStart.ClinicApp.CurrentDB.GetNextNumber(NumeratorName, m_FinalActRow.Act_Date,
                    m_FinalActRow.MedOrg_ID.ToString(), "-----", "-----");
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// true - номер свободен: его нет у другого акта в той же области нумерации нумератора
        /// (год и мед. организация - по флагам нумератора)
        /// </summary>
        public bool ValidateFinalActNumber(int _Number)
        {
            try
            {
                dtsFinalActDataTableAdapters.FinalActTableAdapter adapter = new dtsFinalActDataTableAdapters.FinalActTableAdapter();
                // The lookup excludes the act's own ID. A result of 0 means no other act in the
                // scope has this number.
                int nAct_ID = adapter.FindActByNumber(_Number, m_FinalActRow.Act_ID, NumeratorName, m_FinalActRow.Act_Date, m_FinalActRow.MedOrg_ID);
                return nAct_ID == 0;
            }
            catch (Exception ex)
            {
                // An error also returns false, the same result as a taken number. LastException
                // tells the two cases apart.
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }
        }

        /// <summary>
        /// true - при новой дате или мед. организации у акта с номером номер должен быть другим
        /// </summary>
        public bool IsNeedFinalActNumberRegenerate(DateTime _NewDate, int _NewMedOrg_ID)
        {
            // An act without a number has nothing to renumber.
            if (m_FinalActRow.IsNull("Act_Number"))
                return false;
            // Only the year is compared. A new date in another month of the same year counts as no
            // change.
            bool bIsNewYear = _NewDate.Year != m_FinalActRow.Act_Date.Year;
            bool bIsNewMedOrg = _NewMedOrg_ID != m_FinalActRow.MedOrg_ID;
            // The numerator decides which changes matter. The two trailing flags are passed as
            // false as they stand.
            return ProgramStart.ClinicApp.CurrentDB.IsNumberMustBeChanged(NumeratorName, bIsNewYear, bIsNewMedOrg, false, false);
        }

        #endregion

        #region Списки лиц

        private DataTable GetPersonsTable(PersonsListType _List)
        {
            switch (_List)
            {
                case PersonsListType.MedInspectionFinished: return m_dtsFinalActData.MedInspectionFinished;
                case PersonsListType.MedInspectionNotFinished: return m_dtsFinalActData.MedInspectionNotFinished;
                case PersonsListType.MedInspectionNotExist: return m_dtsFinalActData.MedInspectionNotExist;
                case PersonsListType.WorkerWithProfIllness: return m_dtsFinalActData.WorkersWithProfIllness;
                // Annex, and any unmatched value, uses the single Annex table shared by all eight
                // annexes.
                default: return m_dtsFinalActData.Annex;
            }
        }

        /// <summary>
        /// Текущие строки списка с лицом (для приложения - только строки этого приложения)
        /// </summary>
        private List<DataRow> GetPersonRows(PersonsListType _List, AnnexType _Annex)
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow row in GetPersonsTable(_List).Rows)
            {
                // Skips deleted and detached rows, and rows without a person, so half-entered rows
                // are not numbered or counted.
                if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached || row.IsNull("PER_ID"))
                    continue;
                // Only the Annex list is filtered by annex. For the main lists the _Annex argument
                // is ignored.
                if (_List == PersonsListType.Annex && (row.IsNull("ANNEX_ID") || (int)row["ANNEX_ID"] != (int)_Annex))
                    continue;
                rows.Add(row);
            }
            return rows;
        }

        private DataRow FindPerson(int _Per_ID, PersonsListType _List, AnnexType _Annex)
        {
            // A linear scan over the current rows that returns the first match. Duplicates are
            // prevented by the callers' IsPersonInList checks.
            foreach (DataRow row in GetPersonRows(_List, _Annex))
                if (!row.IsNull("PER_ID") && (int)row["PER_ID"] == _Per_ID)
                    return row;
            return null;
        }

        public bool IsPersonInList(int _Per_ID, PersonsListType _List, AnnexType _Annex)
        {
            return FindPerson(_Per_ID, _List, _Annex) != null;
        }

        /// <summary>
        /// Добавляет в список копию строки лица с очередным номером
        /// </summary>
        private DataRow AddPersonCopy(DataRow _Source, PersonsListType _List, AnnexType _Annex)
        {
            DataTable table = GetPersonsTable(_List);
            DataRow row = table.NewRow();
            // Copies the columns both tables share, except ANNEX_ID, so a copy taken from one
            // annex does not keep that annex's number.
            foreach (DataColumn column in _Source.Table.Columns)
                if (table.Columns.Contains(column.ColumnName) && column.ColumnName != "ANNEX_ID")
                    row[column.ColumnName] = _Source[column];
            row["ACT_ID"] = m_FinalActRow.Act_ID;
            // Numbers the new row after the current rows with a person. For example, a list with 3
            // persons gives 4. The count is taken before Add, so the new row is not included.
            row["NUMBER"] = GetPersonRows(_List, _Annex).Count + 1;
            if (_List == PersonsListType.Annex)
                row["ANNEX_ID"] = (int)_Annex;
            // Rows in the not-finished and not-inspected lists always get results 4 and 5. A move
            // back into the finished list clears a 4 or 5, so the person counts in no P12 row 1-3
            // until a real result is set.
            if (_List == PersonsListType.MedInspectionNotFinished)
                row["RESULT_ID"] = (int)MedInspectionResultType.NotFinished;
            else if (_List == PersonsListType.MedInspectionNotExist)
                row["RESULT_ID"] = (int)MedInspectionResultType.NotExist;
            else if (_List == PersonsListType.MedInspectionFinished && !row.IsNull("RESULT_ID") &&
                ((int)row["RESULT_ID"] == (int)MedInspectionResultType.NotFinished || (int)row["RESULT_ID"] == (int)MedInspectionResultType.NotExist))
                row["RESULT_ID"] = DBNull.Value;
            table.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Перенумеровывает список по порядку номеров
        /// </summary>
        private void RenumberPersons(PersonsListType _List, AnnexType _Annex)
        {
            // Sorts by the current number, with empty numbers last (int.MaxValue), then numbers
            // from 1. For example, 1, 3, 4 after a deletion become 1, 2, 3.
            List<DataRow> rows = GetPersonRows(_List, _Annex);
            rows.Sort(delegate (DataRow a, DataRow b)
            {
                int na = a.IsNull("NUMBER") ? int.MaxValue : (int)a["NUMBER"];
                int nb = b.IsNull("NUMBER") ? int.MaxValue : (int)b["NUMBER"];
                return na.CompareTo(nb);
            });
            // Writes only numbers that differ, so rows already in place are not marked as
            // modified.
            for (int i = 0; i < rows.Count; i++)
                if (rows[i].IsNull("NUMBER") || (int)rows[i]["NUMBER"] != i + 1)
                    rows[i]["NUMBER"] = i + 1;
        }

        /// <summary>
        /// Переносит лицо из одного основного списка в другой (в конец списка)
        /// </summary>
        public bool MovePersonToList(int _Per_ID, PersonsListType _From, PersonsListType _To)
        {
            try
            {
                // Only main lists take part (AnnexType.None). Moving a person within the same list
                // is rejected before any lookup.
                if (_From == _To)
                    throw new ArgumentException("Сотрудник уже находится в этом списке");
                DataRow source = FindPerson(_Per_ID, _From, AnnexType.None);
                if (source == null)
                    throw new ArgumentException("Сотрудник не найден в списке");
                if (IsPersonInList(_Per_ID, _To, AnnexType.None))
                    throw new ArgumentException("Сотрудник уже присутствует в списке, в который переносится");
                // The copy is added first and the source deleted afterwards. The old list is then
                // renumbered to close the gap; the new list already got its number from
                // AddPersonCopy.
                AddPersonCopy(source, _To, AnnexType.None);
                source.Delete();
                RenumberPersons(_From, AnnexType.None);
                CancelNewRows();
            }
            catch (Exception ex)
            {
                // Unlike most methods here, list errors are only stored in LastException and not
                // written to the log.
                m_LastException = ex;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Копирует лицо из списка (или приложения) в другой список или приложение; исходная строка остается
        /// </summary>
        public bool CopyPersonToList(int _Per_ID, PersonsListType _From, AnnexType _FromAnnex, PersonsListType _To, AnnexType _ToAnnex)
        {
            try
            {
                // Copying works across main lists and annexes in any combination. For example, a
                // person can be copied from the not-finished list into Annex3.
                DataRow source = FindPerson(_Per_ID, _From, _FromAnnex);
                if (source == null)
                    throw new ArgumentException("Сотрудник не найден в списке");
                if (IsPersonInList(_Per_ID, _To, _ToAnnex))
                    throw new ArgumentException("Сотрудник уже присутствует в списке, в который копируется");
                AddPersonCopy(source, _To, _ToAnnex);
                // The source row stays, so no renumbering is needed. Only the form's new rows are
                // cancelled.
                CancelNewRows();
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                return false;
            }
            return true;
        }

        #endregion

        #region Численность и результаты

        /// <summary>
        /// Численность лиц списка: всего, женщин, младше возраста из настроек, инвалидов
        /// </summary>
        private int[] CountPersons(IEnumerable<DataRow> _Rows)
        {
            // Returns four counts in the order total, women, younger than the age set in the
            // options, and disabled. SetParagraph and RecalcResults write them to matching
            // columns.
            int nYangerAge = ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge;
            // Age is taken on the act date, or on today when the act has no date.
            DateTime actDate = m_FinalActRow.IsNull("Act_Date") ? DateTime.Today : m_FinalActRow.Act_Date;
            int[] counts = new int[4];
            foreach (DataRow row in _Rows)
            {
                counts[0]++;
                // Women are counted by the exact stored value "Жен". Any other value, or null, is
                // not counted.
                if (!row.IsNull("PER_SEX") && (string)row["PER_SEX"] == "Жен")
                    counts[1]++;
                // Strictly younger: a person who has exactly reached the age limit is not counted.
                if (!row.IsNull("PER_BIRTHDAY") && GetAge((DateTime)row["PER_BIRTHDAY"], actDate) < nYangerAge)
                    counts[2]++;
                // Any non-null DISABILITY_ID counts as disabled, whatever its value.
                if (!row.IsNull("DISABILITY_ID"))
                    counts[3]++;
            }
            return counts;
        }

        /// <summary>
        /// Полных лет на дату
        /// </summary>
        public static int GetAge(DateTime _BirthDate, DateTime _Date)
        {
            // Subtracts the years, then takes one off if the birthday has not come yet in that
            // year. For example, born in June of year Y and measured in May of Y+30 gives 29.
            int age = _Date.Year - _BirthDate.Year;
            if (_Date.Month < _BirthDate.Month || (_Date.Month == _BirthDate.Month && _Date.Day < _BirthDate.Day))
                age--;
            return age;
        }

        private DataRow GetParagraphRow(int _P_ID)
        {
            // Returns the paragraph's first current row. If none exists, it creates a zero row, so
            // SetParagraph always has a row to write to.
            foreach (DataRow row in m_dtsFinalActData.P_Data.Rows)
                if (row.RowState != DataRowState.Deleted && (int)row["P_ID"] == _P_ID)
                    return row;
            DataRow newRow = m_dtsFinalActData.P_Data.Rows.Add(m_FinalActRow.Act_ID, _P_ID, 0, 0, 0, 0);
            return newRow;
        }

        private void SetParagraph(int _P_ID, int[] _Counts)
        {
            DataRow row = GetParagraphRow(_P_ID);
            string[] columns = new string[] { "TOTAL_COUNT", "WOMAN_COUNT", "UNDER21_COUNT", "DISABLED_COUNT" };
            // Writes only values that differ, so unchanged paragraphs are not marked as modified.
            for (int i = 0; i < columns.Length; i++)
                if (row.IsNull(columns[i]) || (int)row[columns[i]] != _Counts[i])
                    row[columns[i]] = _Counts[i];
        }

        /// <summary>
        /// Пересчитывает численность по спискам: п. 4 (подлежащие - все три списка), п. 5 (прошедшие),
        /// п. 6 (процент охвата), п. 8 (не завершившие), п. 10 (не прошедшие) и причины непрохождения
        /// </summary>
        public void RecalcStatistics()
        {
            // The three main lists give the current rows with a person. Paragraph 4 is their
            // union, so a person in two lists is counted twice.
            List<DataRow> finished = GetPersonRows(PersonsListType.MedInspectionFinished, AnnexType.None);
            List<DataRow> notFinished = GetPersonRows(PersonsListType.MedInspectionNotFinished, AnnexType.None);
            List<DataRow> notExist = GetPersonRows(PersonsListType.MedInspectionNotExist, AnnexType.None);
            List<DataRow> all = new List<DataRow>(finished);
            all.AddRange(notFinished);
            all.AddRange(notExist);

            int[] p4 = CountPersons(all);
            int[] p5 = CountPersons(finished);
            int[] p6 = new int[4];
            for (int i = 0; i < 4; i++)
                p6[i] = p4[i] == 0 ? 0 : (int)Math.Round(p5[i] * 100.0 / p4[i]);
            SetParagraph(4, p4);
            SetParagraph(5, p5);
            SetParagraph(6, p6);
            SetParagraph(8, CountPersons(notFinished));
            SetParagraph(10, CountPersons(notExist));

            // Причины непрохождения: число лиц п. 11 по каждой указанной причине
            SortedDictionary<int, int> reasons = new SortedDictionary<int, int>();
            // Only the not-inspected list (paragraph 11) is counted, and rows without a reason are
            // skipped.
            foreach (DataRow row in notExist)
            {
                if (row.IsNull("MI_RR_ID"))
                    continue;
                int nReason = (int)row["MI_RR_ID"];
                int nCount;
                // TryGetValue leaves nCount at 0 for a reason not seen yet, so the first person
                // stores 1.
                reasons.TryGetValue(nReason, out nCount);
                reasons[nReason] = nCount + 1;
            }
            // The reason table is always rebuilt. The sorted dictionary adds rows in ascending
            // reason ID.
            foreach (DataRow row in m_dtsFinalActData.MedInspRejectionData.Select())
                row.Delete();
            foreach (KeyValuePair<int, int> reason in reasons)
            {
                // A reason the codificator does not know still gets a row, with an empty name.
                dtsCodificators.MED_INSP_REJECTION_REASONRow rowReason = ProgramStart.ClinicApp.CurrentDB.Codificators.GetMedInspRejectionReasonByID(reason.Key);
                m_dtsFinalActData.MedInspRejectionData.Rows.Add(m_FinalActRow.Act_ID, reason.Key,
                    rowReason == null ? "" : rowReason["MI_RR_NAME"], reason.Value);
            }
        }

        /// <summary>
        /// Пересчитывает таблицу п. 12: строки 1-3 - прошедшие осмотр с результатом 1-3,
        /// строки 4-11 - лица приложений 1-8
        /// </summary>
        public bool RecalcResults()
        {
            try
            {
                List<DataRow> finished = GetPersonRows(PersonsListType.MedInspectionFinished, AnnexType.None);
                foreach (DataRow row in m_dtsFinalActData.P12_RowData.Rows)
                {
                    // Deleted rows, and rows without a row type, keep their counts unchanged.
                    if (row.RowState == DataRowState.Deleted || row.IsNull("P12Row_ID"))
                        continue;
                    int nRowType = (int)row["P12Row_ID"];
                    List<DataRow> persons = new List<DataRow>();
                    // Rows 1-3 count finished persons whose result equals the row type. For
                    // example, row 2 counts those with RESULT_ID 2.
                    if (nRowType >= 1 && nRowType <= 3)
                    {
                        foreach (DataRow person in finished)
                            if (!person.IsNull("RESULT_ID") && (int)person["RESULT_ID"] == nRowType)
                                persons.Add(person);
                    }
                    else if (nRowType >= 4 && nRowType <= 11)
                        persons = GetPersonRows(PersonsListType.Annex, (AnnexType)(nRowType - 3));
                    // For a row type outside 1..11 the list stays empty, so its counts become
                    // zeros.
                    int[] counts = CountPersons(persons);
                    row["P12Row_TotalCount"] = counts[0];
                    row["P12Row_WomanCount"] = counts[1];
                    row["P12Row_Under21Count"] = counts[2];
                    row["P12Row_DisabledCount"] = counts[3];
                }
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }
            return true;
        }

        #endregion

        #region Заполнение

        /// <summary>
        /// Заполняет акт по результатам медосмотров: осмотренные по заявке или за период (организация,
        /// договор, мед. организация, поликлиника) распределяются по спискам п. 7, 9, 11 по результату
        /// осмотра; подозрения на профзаболевание - в п. 13 и приложение 2, не завершившие - в приложение 1;
        /// впервые выявленные заболевания - в п. 14 и п. 15 по классам МКБ-10; численность организации -
        /// в п. 1-3; затем численность по спискам и таблица п. 12
        /// </summary>
        public bool Calculate()
        {
            try
            {
                // LastException is reset, so after a false return it holds only this run's error.
                m_LastException = null;
                CancelNewRows();
                dtsFinalActDataTableAdapters.FinalActTableAdapter adapter = new dtsFinalActDataTableAdapters.FinalActTableAdapter();
                // Examined persons are fetched before anything is deleted. If the lookup throws,
                // the lists stay as they were.
                DataTable persons = GetExaminedPersons(adapter);

                // Every row of the person lists and annexes is deleted, including rows added by
                // hand. The whole person part of the act is rebuilt from the results.
                foreach (PersonsListType list in new PersonsListType[] { PersonsListType.MedInspectionFinished,
                    PersonsListType.MedInspectionNotFinished, PersonsListType.MedInspectionNotExist,
                    PersonsListType.WorkerWithProfIllness, PersonsListType.Annex })
                    foreach (DataRow row in GetPersonsTable(list).Select())
                        row.Delete();
                foreach (DataRow row in m_dtsFinalActData.ChronicSomaticIllness.Select())
                    row.Delete();
                foreach (DataRow row in m_dtsFinalActData.ProfIllness.Select())
                    row.Delete();

                int nHazardNamesMode = ProgramStart.ClinicApp.Options.ReportOptions.nReportFinalActHazardNames_Mode;
                List<int> docIDs = new List<int>();
                foreach (DataRow person in persons.Rows)
                {
                    PersonsListType list = PersonsListType.MedInspectionFinished;
                    // A person without a result is treated as not finished and goes to the
                    // not-finished list.
                    int nResult = person.IsNull("MI_RES_ID") ? (int)MedInspectionResultType.NotFinished : Convert.ToInt32(person["MI_RES_ID"]);
                    if (nResult == (int)MedInspectionResultType.NotFinished)
                        list = PersonsListType.MedInspectionNotFinished;
                    else if (nResult == (int)MedInspectionResultType.NotExist)
                        list = PersonsListType.MedInspectionNotExist;
                    int nPer_ID = Convert.ToInt32(person["PER_ID"]);
                    // A person already in the target list is skipped.
                    if (IsPersonInList(nPer_ID, list, AnnexType.None))
                        continue;

                    DataTable table = GetPersonsTable(list);
                    DataRow row = table.NewRow();
                    row["ACT_ID"] = m_FinalActRow.Act_ID;
                    // Select() returns only current rows, so the rows deleted above are not
                    // counted. Persons are numbered in the order of GetExaminedPersons, which is
                    // sorted by PER_FIO.
                    row["NUMBER"] = table.Select().Length + 1;
                    row["PER_ID"] = nPer_ID;
                    row["PER_FIO"] = person["PER_FIO"];
                    row["POST_ID"] = person["POST_ID"];
                    row["PER_POST"] = person["POST_NAME"];
                    row["PER_DEPARTMENT"] = person["POST_DEPARTMENT"];
                    row["PER_BIRTHDAY"] = person["PER_BORN_DATE"];
                    row["PER_SEX"] = person["PER_SEX"];
                    row["DISABILITY_ID"] = person["DIS_ID"];
                    row["RESULT_ID"] = nResult;
                    row["PER_ILLNESS"] = person["PER_ILLNESS"];
                    row["RESULT_COMMENT"] = "";
                    // Hazard names are filled only when the person has a post.
                    if (!person.IsNull("POST_ID"))
                        FillHazardNames(row, nPer_ID, Convert.ToInt32(person["POST_ID"]), nHazardNamesMode);
                    table.Rows.Add(row);
                    // Document IDs are collected for the illness-class queries below.
                    if (!person.IsNull("DOC_ID"))
                        docIDs.Add(Convert.ToInt32(person["DOC_ID"]));

                    // Each not-finished person is also copied into annex 1, where they are
                    // numbered separately.
                    if (list == PersonsListType.MedInspectionNotFinished)
                        AddPersonCopy(row, PersonsListType.Annex, AnnexType.FirstAnnex);
                    // A suspected occupational illness adds the person to the paragraph 13 list
                    // and to annex 2, whatever list they are in.
                    if (!person.IsNull("PROF_ILLNESS") && Convert.ToInt32(person["PROF_ILLNESS"]) != 0)
                    {
                        AddPersonCopy(row, PersonsListType.WorkerWithProfIllness, AnnexType.None);
                        AddPersonCopy(row, PersonsListType.Annex, AnnexType.Annex2);
                    }
                }

                // Впервые выявленные заболевания по классам МКБ-10
                FillIllness(adapter.GetFirstIllnessClasses(docIDs, false), m_dtsFinalActData.ChronicSomaticIllness);
                // The same documents are queried twice: false fills the chronic somatic table,
                // true fills the occupational table. Each is numbered from 1.
                FillIllness(adapter.GetFirstIllnessClasses(docIDs, true), m_dtsFinalActData.ProfIllness);

                // Численность работников организации (п. 1-3)
                DataTable workers = adapter.GetOrganizationWorkers(m_FinalActRow.Org_ID);
                // Paragraphs 1-3 come from the organization's workers, not from the inspected
                // persons.
                List<DataRow> all = new List<DataRow>();
                List<DataRow> hazardous = new List<DataRow>();
                List<DataRow> works = new List<DataRow>();
                foreach (DataRow worker in workers.Rows)
                {
                    all.Add(worker);
                    // A worker with both hazard and work counts above zero falls into both
                    // paragraph 2 and paragraph 3.
                    if (Convert.ToInt32(worker["HAZARD_COUNT"]) > 0)
                        hazardous.Add(worker);
                    if (Convert.ToInt32(worker["WORK_COUNT"]) > 0)
                        works.Add(worker);
                }
                SetParagraph(1, CountPersons(all));
                SetParagraph(2, CountPersons(hazardous));
                SetParagraph(3, CountPersons(works));

                // The order matters: paragraphs 4-10 and the rejection reasons first, then the P12
                // table from the new lists.
                RecalcStatistics();
                if (!RecalcResults())
                    return false;
                // Cancels new rows again after the lists were rebuilt, for views the form may
                // hold.
                CancelNewRows();
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Лица, осмотренные по заявке акта или за его период (MedInspectionResults), по одной строке на лицо
        /// (последний документ): сведения о лице, результат, документ, заболевание и признак подозрения на
        /// профзаболевание
        /// </summary>
        private DataTable GetExaminedPersons(dtsFinalActDataTableAdapters.FinalActTableAdapter _Adapter)
        {
            // With no request, results are filtered by the act's organization and period, and by
            // periodic inspections only. The medical organization is always passed; a null
            // contract or branch is passed as 0.
            MedInspectionResults results = new MedInspectionResults(new dtsRequests());
            bool bResult;
            if (m_FinalActRow.IsMI_REQ_IDNull())
                bResult = results.FillByPeriod(m_FinalActRow.Org_ID, m_FinalActRow.IsCont_IDNull() ? 0 : m_FinalActRow.Cont_ID,
                    m_FinalActRow.Act_BeginPeriodDate, m_FinalActRow.Act_EndPeriodDate, MedInspectionType.Periodic,
                    m_FinalActRow.MedOrg_ID, m_FinalActRow.IsBRA_IDNull() ? 0 : m_FinalActRow.BRA_ID);
            else
                bResult = results.FillByRequest(m_FinalActRow.MI_REQ_ID);
            // A failed fill is rethrown, so Calculate logs it and returns false.
            if (!bResult)
                throw results.LastException;

            // последний документ каждого лица
            Dictionary<int, DataRow> lastResults = new Dictionary<int, DataRow>();
            List<int> perIDs = new List<int>();
            List<int> docIDs = new List<int>();
            DataView dvResults = results.CreateDataView();
            // Sorting by person and then document date means the last row seen for a person is
            // their latest document. It overwrites the earlier ones in lastResults.
            dvResults.Sort = "PER_ID, DOC_DATE";
            foreach (DataRowView drv in dvResults)
            {
                int nPer_ID = Convert.ToInt32(drv["PER_ID"]);
                // perIDs keeps each person once, in first-seen order.
                if (!lastResults.ContainsKey(nPer_ID))
                    perIDs.Add(nPer_ID);
                lastResults[nPer_ID] = drv.Row;
            }
            foreach (DataRow row in lastResults.Values)
                if (!row.IsNull("DOC_ID"))
                    docIDs.Add(Convert.ToInt32(row["DOC_ID"]));
            // One query finds which of the latest documents carry a suspected occupational
            // illness.
            List<int> profIllnessDocs = _Adapter.GetProfIllnessDocuments(docIDs);

            DataTable persons = _Adapter.GetPersons(perIDs);
            // Extra columns carry each person's latest result, document, illness name and
            // occupational-illness flag (1 or 0) into Calculate.
            persons.Columns.Add("MI_RES_ID", typeof(int));
            persons.Columns.Add("DOC_ID", typeof(int));
            persons.Columns.Add("PER_ILLNESS", typeof(string));
            persons.Columns.Add("PROF_ILLNESS", typeof(int));
            foreach (DataRow person in persons.Rows)
            {
                // The adapter's person rows are matched to their latest result by PER_ID.
                DataRow result = lastResults[Convert.ToInt32(person["PER_ID"])];
                person["MI_RES_ID"] = result["MI_RES_ID"];
                person["DOC_ID"] = result["DOC_ID"];
                person["PER_ILLNESS"] = result["ILLNESS_NAME"];
                person["PROF_ILLNESS"] = !result.IsNull("DOC_ID") && profIllnessDocs.Contains(Convert.ToInt32(result["DOC_ID"])) ? 1 : 0;
            }
            // ToTable returns a copy in PER_FIO order, so Calculate numbers persons
            // alphabetically.
            persons.DefaultView.Sort = "PER_FIO";
            return persons.DefaultView.ToTable();
        }

        /// <summary>
        /// Вредные факторы должности лица в строке списка (FinalAct.Organization.cs)
        /// </summary>
        partial void FillHazardNames(DataRow _Row, int _Per_ID, int _Post_ID, int _HazardNamesMode);

        private void FillIllness(DataTable _Classes, DataTable _Target)
        {
            // Numbers run from 1 in the order the adapter returns the illness classes.
            int nNumber = 1;
            foreach (DataRow row in _Classes.Rows)
                _Target.Rows.Add(m_FinalActRow.Act_ID, nNumber++, row["ILL_CLASS"], row["PERSON_COUNT"]);
        }

        #endregion

        #region Сохранение

        public bool IsCommited()
        {
            return m_bCommited;
        }

        /// <summary>
        /// Сохраняет акт в БД; акт без номера получает очередной номер нумератора
        /// </summary>
        public bool Commit()
        {
            try
            {
                // An act without a number gets one first. If that fails, nothing is saved.
                if (m_FinalActRow.IsNull("Act_Number") && !GenerateFinalActNumber())
                    return false;
                // Empty rows are removed and the rest get their ACT_ID and numbers before the
                // adapter sees them.
                PrepareRowsForCommit();
                dtsFinalActDataTableAdapters.FinalActTableAdapter adapter = new dtsFinalActDataTableAdapters.FinalActTableAdapter();
                adapter.Save(m_dtsFinalActData, m_bNew);
                // The numerator is advanced only after a successful save, using the same scope as
                // GenerateFinalActNumber.
                ProgramStart.ClinicApp.CurrentDB.SetNextNumber(m_FinalActRow.Act_Number, NumeratorName, m_FinalActRow.Act_Date,
                    m_FinalActRow.MedOrg_ID.ToString(), "-----", "-----");
                // Marks everything as unchanged after saving, so the next Commit writes only new
                // edits and Rollback goes back to this saved state.
                m_dtsFinalActData.AcceptChanges();
                m_bNew = false;
                m_bCommited = true;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Строки без содержания (список без лица, приложение без номера приложения, член комиссии, рекомендация
        /// или заболевание без текста, строка таблицы без вида строки) не сохраняются; строки, добавленные в
        /// таблицы вручную, получают акт и очередной номер
        /// </summary>
        private void PrepareRowsForCommit()
        {
            int nAct_ID = m_FinalActRow.Act_ID;
            foreach (DataTable table in m_dtsFinalActData.Tables)
            {
                // The header and the lookup tables without ACT_ID (paragraph names, row types,
                // annex names) are skipped.
                if (table == m_dtsFinalActData.FinalAct || !table.Columns.Contains("ACT_ID"))
                    continue;
                List<string> required = new List<string>();
                // Only the listed columns that exist in the table are required. MI_RR_ID is not
                // required in tables that also have PER_ID, so a person without a reason is kept.
                foreach (string column in new string[] { "PER_ID", "ANNEX_ID", "MEMBER", "RECOMMENDATION", "ILL_CLASS", "P12Row_ID", "P16Row_ID", "MI_RR_ID" })
                    if (table.Columns.Contains(column) && !(column == "MI_RR_ID" && table.Columns.Contains("PER_ID")))
                        required.Add(column);
                int nMaxNumber = 0;
                foreach (DataRow row in table.Select())
                {
                    bool bEmpty = false;
                    foreach (string column in required)
                        if (row.IsNull(column) || row[column].ToString().Trim() == "")
                            bEmpty = true;
                    if (bEmpty)
                    {
                        row.Delete();
                        continue;
                    }
                    // Rows added through a form may have no ACT_ID. They get the act's ID here.
                    if (row.IsNull("ACT_ID") || (int)row["ACT_ID"] != nAct_ID)
                        row["ACT_ID"] = nAct_ID;
                    if (table.Columns.Contains("NUMBER") && !row.IsNull("NUMBER"))
                        nMaxNumber = Math.Max(nMaxNumber, (int)row["NUMBER"]);
                }
                if (!table.Columns.Contains("NUMBER"))
                    continue;
                // A second pass numbers the rows without a number after the current maximum. For
                // example, a maximum of 5 and two rows without numbers gives 6 and 7.
                foreach (DataRow row in table.Select())
                    if (row.IsNull("NUMBER"))
                        row["NUMBER"] = ++nMaxNumber;
            }
        }

        /// <summary>
        /// Отменяет несохраненные изменения
        /// </summary>
        public bool Rollback()
        {
            try
            {
                // Goes back to the last AcceptChanges from the constructor, Load or Commit. The
                // header reference is refreshed only when a header row remains.
                m_dtsFinalActData.RejectChanges();
                if (m_dtsFinalActData.FinalAct.Count > 0)
                    m_FinalActRow = m_dtsFinalActData.FinalAct[0];
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }
            return true;
        }

        #endregion
    }
}
