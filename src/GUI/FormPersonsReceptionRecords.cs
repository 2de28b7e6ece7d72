/*
 * Shows one patient's preliminary reception records in a grid, either for browsing and editing or,
 * in Choose mode, for picking one record that the caller then reads through Result_ID and
 * Result_Row. At load, the patient's data view feeds bsPerson, and its PERSON_RECEPTION_RECORDS
 * relation feeds the grid. ReloadRecords refills the records through the Person object and
 * restores the current row, and SetFilter adds a text search and a state filter to the same
 * binding source. Toolbar actions add, edit and delete records, and create or open the reception
 * document for a record; each goes through the current database's repositories and reloads
 * afterwards. An access check at load can close the form with Cancel, and the grid layout is
 * loaded at load and saved on closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using NorbeZa.Clinic;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.Security;

namespace NorbeZa.Clinic.GUI
{
    partial class FormPersonsReceptionRecords : Form
    {
        /// <summary>
        /// Looked up once in the constructor by the form's runtime type name, and passed to the
        /// access check in the Load handler.
        /// </summary>
        SecurityObject m_SecurityObject;

        /// <summary>
        /// Written only by btnOK_Click from the chosen row's REC_REC_ID; it stays 0 if no row was
        /// chosen.
        /// </summary>
        int m_Result_ID;
        dtsPersons.RECEPTION_RECORDSRow m_Result_Row;
        Person m_Person;
        /// <summary>
        /// Choose mode shows OK/Cancel instead of Close, turns a double click into a selection, and
        /// makes ReloadRecords load all records instead of only the actual ones.
        /// </summary>
        ActionType m_Action;

        /// <summary>
        /// Meant to be read by the caller after ShowDialog has returned OK in Choose mode.
        /// </summary>
        public int Result_ID
        {
            get
            {
                return m_Result_ID;
            }
        }

        public dtsPersons.RECEPTION_RECORDSRow Result_Row
        {
            get
            {
                return m_Result_Row;
            }
        }

        #region Элементы управления для режимов только для чтения, для выбора и запрета доступа
        /// <summary>
        /// Control names handed to SecurityManager.CheckDirectoryAuthorization together with the
        /// Choose list below; both lists hold the same seven names.
        /// </summary>
        List<string> m_ReadOnlyEditExclusionComponentList = new List<string>()
        {
            "btnClose", // всегда доступную кнопку закрыть
            "btnEdit",
            "btnRefresh",
            // поиск и фильтрация
            // фильтр должен смочь поменяться и в режиме только чтения
            "txtSearch",
            "btnClearSearch",
            "cmbReceptionRecordState",
            "btnClearReceptionRecordStateFilter"
        };

        List<string> m_ReadOnlyChooseExclusionComponentList = new List<string>()
        {
            "btnClose", // всегда доступную кнопку закрыть
            "btnEdit",
            "btnRefresh",
            // поиск и фильтрация
            // фильтр должен смочь поменяться и в режиме только чтения
            "txtSearch",
            "btnClearSearch",
            "cmbReceptionRecordState",
            "btnClearReceptionRecordStateFilter"
        };

        /// <summary>
        /// Control names passed to the access check for the create and delete permissions; the grid
        /// is in both lists.
        /// </summary>
        List<string> m_DenyCreateItemComponentList = new List<string>()
        {
            "grdReceptionRecords",
            "btnAdd"
        };

        List<string> m_DenyDeleteItemComponentList = new List<string>()
        {
            "grdReceptionRecords",
            "btnDelete"
        };
        #endregion

        /// <summary>
        /// InitializeComponent must run first, because the text box and the security lookup below
        /// work on the controls and type it sets up.
        /// </summary>
        public FormPersonsReceptionRecords(ActionType _Action, Person _Person)
        {
            InitializeComponent();
            // Mono sizes a tool-strip text box by its text, not by the designed Size.
            txtSearch.TextBox.MinimumSize = new System.Drawing.Size(200, 0);

            m_Action = _Action;

            m_Person = _Person;
            m_SecurityObject = SecurityRepository.GetSecurityObject(this.GetType().Name);
        }

        private void FormPersonsReceptionRecords_Load(object sender, EventArgs e)
        {
            // Replaces the designer's dataset with the patient's own view. The grid's binding
            // source draws on bsPerson through the PERSON_RECEPTION_RECORDS relation, so it shows
            // the child records of the current person row, and the view must carry that relation.
            bsPerson.DataSource = m_Person.CreatePersonDataView();
            // Список связывает свои колонки с полями только при задании DataSource (Mono): привязать заново к новому источнику
            grdReceptionRecords.DataSource = null;
            grdReceptionRecords.DataSource = bsPersonsReceptionRecordsDataRelation;

            // Runs with the default false, so the first record becomes current; this happens
            // before the state combo is filled.
            ReloadRecords();

            if (m_Person != null)
            {
                this.Text = "Предварительные записи на прием пациента " + m_Person.FIO;
            }

            // Наполняем состояния
            cmbReceptionRecordState.Items.Clear();
            // Index 0 holds a plain string, while every later item is a codificator DataRow.
            // SetFilter relies on index > 0 before it casts SelectedItem to a row.
            cmbReceptionRecordState.Items.Add("Все");
            foreach (DataRowView rvReceptionState in ProgramStart.ClinicApp.CurrentDB.Codificators.CreateReceptionRecordStateDataView())
            {
                cmbReceptionRecordState.Items.Add(rvReceptionState.Row);
            }
            // Setting the index raises SelectedIndexChanged, which calls SetFilter. With an empty
            // search box and "Все" selected, this sets an empty filter.
            cmbReceptionRecordState.SelectedIndex = 0;

            #region Контроль доступа            
            // Setting DialogResult on a modal form closes it. A failed check therefore returns
            // Cancel and skips SetControlState and the loading of the layout.
            if (!SecurityManager.CheckDirectoryAuthorization(this,
                m_SecurityObject,
                ActionType.View,
                m_ReadOnlyEditExclusionComponentList,
                m_ReadOnlyChooseExclusionComponentList,
                m_DenyCreateItemComponentList,
                m_DenyDeleteItemComponentList))
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }
            
            SetControlState();
            #endregion

            // Загрузка параметров внешнего вида формы
            GUIControlProvision.LoadFormWithOneGridOption(ProgramStart.ClinicApp.Options.GUIOptions.FormPersonsReceptionRecordsOptions, this, grdReceptionRecords);
        }

        /// <summary>
        /// Shows only the buttons that fit the mode. Outside Choose, document creation also depends
        /// on the user's Create right for reception documents.
        /// </summary>
        private void SetControlState()
        {
            if (m_Action == ActionType.Choose)
            {
                btnOK.Visible = true;
                btnCancel.Visible = true;
                btnClose.Visible = false;

                btnCreateReceptionDocument.Enabled = false;
            }
            else
            {
                btnOK.Visible = false;
                btnCancel.Visible = false;
                btnClose.Visible = true;

                if (ProgramStart.ClinicApp.SecurityToken.IsCan(SecurityObject.DocumentReception, SecurityAction.Create))
                {
                    btnCreateReceptionDocument.Enabled = true;
                }
                else
                {
                    btnCreateReceptionDocument.Enabled = false;
                }
            }
        }

        /// <summary>
        /// No current row counts as a cancel. Any failure while reading the row is logged and
        /// shown, and the form stays open with no result set.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (bsPersonsReceptionRecordsDataRelation.Current == null)
                {
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }
                // The cast to the typed RECEPTION_RECORDSRow is what can throw here if the bound
                // row is of another type.
                DataRow Row = ((DataRowView)bsPersonsReceptionRecordsDataRelation.Current).Row;
                m_Result_ID = (int)Row["REC_REC_ID"];
                m_Result_Row = (dtsPersons.RECEPTION_RECORDSRow)Row;
            }
            catch (Exception ex)
            {
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.Name, "Ошибка выбора");
                MessageBox.Show(ex.Message,
                    "Ошибка",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // Reached only after both result fields have been set, so a caller that sees OK can
            // read Result_ID and Result_Row.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// With a handler attached, the grid does not show its default data-error dialog, and this
        /// handler ignores the error.
        /// </summary>
        private void grdReceptionRecords_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Routes through the same handlers as the buttons, so the same checks apply: no current
        /// row means nothing happens.
        /// </summary>
        private void grdReceptionRecords_DoubleClick(object sender, EventArgs e)
        {
            if (m_Action == ActionType.Choose)
            {
                btnOK_Click(sender, e);
            }
            else
            {
                btnEdit_Click(sender, e);
            }
        }

        /// <summary>
        /// Colors only the state column's cells, using the color stored for the row's state in the
        /// codificators.
        /// </summary>
        private void grdReceptionRecords_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells come with index -1 and have no bound row to read.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            if (grdReceptionRecords.Columns[e.ColumnIndex] != colRecRecStateNameTextBoxColumn)
                return;

            // Goes through DataBoundItem, which is the DataRowView behind the displayed row, so it
            // stays correct while the view is filtered.
            dtsPersons.RECEPTION_RECORDSRow rc = (dtsPersons.RECEPTION_RECORDSRow)((DataRowView)grdReceptionRecords.Rows[e.RowIndex].DataBoundItem).Row;

            dtsCodificators.RECEPTION_RECORD_STATERow rst = ProgramStart.ClinicApp.CurrentDB.Codificators.GetReceptionRecordStateByID(rc.REC_REC_STATE_ID);
            if (rst == null)
            {
                return;
            }
            // A state without a stored color keeps the column's default background.
            if (rst.IsREC_REC_STATE_COLORNull())
            {
                return;
            }
            // Задание цвета фона ячейки
            grdReceptionRecords.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.FromArgb(rst.REC_REC_STATE_COLOR);
        }

        /// <summary>
        /// Refills the records and then picks the current row. If the old record still exists, it
        /// becomes current again. Otherwise, with _bSavePosition, the old index is used, or the
        /// last row if the list got shorter; without it, the first row is used. For example, at
        /// position 5 with the record deleted and 5 rows left, 5 &gt; 5 fails and MoveLast picks
        /// index 4.
        /// </summary>
        private void ReloadRecords(bool _bSavePosition = false)
        {
            // Сохранить ссылки
            int nOldReceptionRecordID = 0;
            int nPosition = 0;
            // With no current row, the ID stays 0 and Find looks for REC_REC_ID 0.
            if (bsPersonsReceptionRecordsDataRelation.Current != null)
            {
                nOldReceptionRecordID = ((dtsPersons.RECEPTION_RECORDSRow)((DataRowView)bsPersonsReceptionRecordsDataRelation.Current).Row).REC_REC_ID;
                nPosition = bsPersonsReceptionRecordsDataRelation.Position;
            }

            // Choose mode loads every record, while other modes ask for only the actual ones
            // counted from today's date.
            bool bOnlyActual = true;
            if (m_Action == ActionType.Choose)
            {
                bOnlyActual = false;
            }
            // Перезагрузить данные и восстановить интерфейс
            if (!m_Person.FillReceptionRecords(DateTime.Now.Date, bOnlyActual))
            {
                // On a failed fill, the error is logged and shown, and the method returns before
                // any repositioning.
                string sErrorMsg = "Во время запроса информации о записях на прием произошла ошибка. Получено сообщение: \n" + m_Person.LastException.Message;
                ProgramStart.ClinicApp.SaveErrorToLog(sErrorMsg, this.Name);
                MessageBox.Show(sErrorMsg,
                    "Ошибка",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // Поиск по ID
            int nFoundPosition = bsPersonsReceptionRecordsDataRelation.Find("REC_REC_ID", nOldReceptionRecordID);
            // A match by ID takes priority over the saved index, because rows may have moved
            // during the refill.
            if (nFoundPosition >= 0)
            {
                bsPersonsReceptionRecordsDataRelation.Position = nFoundPosition;
                return;
            }

            if (_bSavePosition)
            {
                // Иначе поставить на сохраненную позицию или на последнюю
                if (bsPersonsReceptionRecordsDataRelation.Count > nPosition)
                {
                    // Count > nPosition ensures that the old index still exists in the refilled
                    // list.
                    bsPersonsReceptionRecordsDataRelation.Position = nPosition;                    
                }
                else
                {
                    bsPersonsReceptionRecordsDataRelation.MoveLast();
                }
            }
            else
            {
                // Обновить всегда на первом элементе
                bsPersonsReceptionRecordsDataRelation.MoveFirst();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Keeps the user near the same place in the list after a refresh.
            ReloadRecords(true);
        }

        /// <summary>
        /// Asks for confirmation, deletes through the repository by ID, and then reloads.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (bsPersonsReceptionRecordsDataRelation.Current == null)
            {
                return;
            }

            dtsPersons.RECEPTION_RECORDSRow receptionRecordRow = (dtsPersons.RECEPTION_RECORDSRow)((DataRowView)bsPersonsReceptionRecordsDataRelation.Current).Row;

            DialogResult dr = MessageBox.Show("Удалить выбранную запись на прием?", "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.No)
            {
                return;
            }

            // On failure, the message comes from the repository's LastException; the list is not
            // reloaded.
            if (!ProgramStart.ClinicApp.CurrentDB.ReceptionRecords.DeleteReceptionRecord(receptionRecordRow.REC_REC_ID))
            {
                string sErrorMsg = "При удалении записи на прием произошла ошибка: \n" + ProgramStart.ClinicApp.CurrentDB.ReceptionRecords.LastException.Message;
                MessageBox.Show(sErrorMsg,
                    "Ошибка",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                ProgramStart.ClinicApp.SaveErrorToLog(sErrorMsg, this.Name);
                return;
            }

            // The deleted ID can no longer be found, so the saved index, or the last row, becomes
            // current.
            ReloadRecords(true);
        }

        /// <summary>
        /// Edits a fresh copy of the record loaded by ID, not the grid row. After OK, a change to
        /// NotVisited or Rejection is passed on to the linked medical direction.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (bsPersonsReceptionRecordsDataRelation.Current == null)
            {
                return;
            }

            dtsPersons.RECEPTION_RECORDSRow receptionRecordRow = (dtsPersons.RECEPTION_RECORDSRow)((DataRowView)bsPersonsReceptionRecordsDataRelation.Current).Row;

            // A null result is the repository's failure signal; its LastException supplies the
            // message.
            ReceptionRecord receptionRecord = ProgramStart.ClinicApp.CurrentDB.ReceptionRecords.GetReceptionRecord(receptionRecordRow.REC_REC_ID);
            if (receptionRecord == null)
            {
                string sErrorMsg = "При загрузке сведений о записи на прием произошла ошибка: \n" + ProgramStart.ClinicApp.CurrentDB.ReceptionRecords.LastException.Message;
                MessageBox.Show(sErrorMsg,
                    "Ошибка",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                ProgramStart.ClinicApp.SaveErrorToLog(sErrorMsg, this.Name);
                return;
            }

            // Запомним состояние записи до редактирования, чтобы затем при необходимости изменить статус направления
            ReceptionRecordState OldRecState = (ReceptionRecordState)receptionRecord.ReceptionRecordRow.REC_REC_STATE_ID;

            // The old state is read just before this because the editor changes the same row
            // object, and the two values are compared only after the dialog closes.
            FormReceptionRecord frmEd = new FormReceptionRecord(ActionType.Edit, receptionRecord, false);
            DialogResult dr = frmEd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // если статус записи не посвящен документу, то внести на основе него соответствующие изменения в направление
                ReceptionRecordState NewRecState = (ReceptionRecordState)receptionRecord.ReceptionRecordRow.REC_REC_STATE_ID;
                if (OldRecState != NewRecState)
                {
                    // Both NotVisited and Rejection set the direction to NotVisited. Other new
                    // states leave the direction unchanged.
                    if (NewRecState == ReceptionRecordState.NotVisited
                        || NewRecState == ReceptionRecordState.Rejection)
                    {
                        // Checked by column name, because a record need not have a direction;
                        // MED_DIR_ID is read only when it is present.
                        if (!receptionRecord.ReceptionRecordRow.IsNull("MED_DIR_ID"))
                        {
                            // If this fails, the method returns before reloading, so the grid
                            // still shows the data from before the edit.
                            if (!ProgramStart.ClinicApp.CurrentDB.MedicalRecords.ChangeMedicalDirectionState(receptionRecord.ReceptionRecordRow.MED_DIR_ID, MedDirectionsState.NotVisited))
                            {
                                string sErrorMsg = "При изменении статуса направления произошла ошибка: \n" + ProgramStart.ClinicApp.CurrentDB.MedicalRecords.LastException.Message;
                                MessageBox.Show(sErrorMsg,
                                    "Ошибка",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                ProgramStart.ClinicApp.SaveErrorToLog(sErrorMsg, this.Name);
                                return;
                            }
                        }
                    }
                }

                // Keeps the edited record current, found by its ID.
                ReloadRecords(true);
            }
        }

        /// <summary>
        /// Builds a new record for this patient in the user's branch, asks for a worker, and opens
        /// the editor. Closing the worker chooser without OK ends the action before the editor
        /// opens.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Создать запись на прием
            int nBranchID = ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID;
            Branch _branch = ProgramStart.ClinicApp.CurrentDB.Branches.GetBranch(nBranchID);

            int Specialisation_id = 0; // Все специализации 
            // 0 is the value the call receives for specialisation here. A null return signals
            // failure, with details in LastException.
            ReceptionRecord receptionRecord = ProgramStart.ClinicApp.CurrentDB.ReceptionRecords.CreateReceptionRecord(null, Specialisation_id, _branch);
            if (receptionRecord == null)
            {
                string sErrorMsg = "При создании записи на прием произошла ошибка: \n" + ProgramStart.ClinicApp.CurrentDB.ReceptionRecords.LastException.Message + "\n Запись не была создана.";
                MessageBox.Show(sErrorMsg,
                    "Ошибка",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                ProgramStart.ClinicApp.SaveErrorToLog(sErrorMsg, this.Name);
                return;
            }

            receptionRecord.ReceptionRecordRow.REC_REC_DATE = DateTime.Now;
            // The start time is set to 08:00 on today's date. For example, at 14:35 the time
            // becomes 08:00 of the same day, while REC_REC_DATE keeps the full current moment.
            receptionRecord.ReceptionRecordRow.REC_REC_TIME = DateTime.Now.Date.AddHours(8);

            receptionRecord.ReceptionRecordRow.REC_REC_DURATION = 0;
            receptionRecord.ReceptionRecordRow.REC_REC_UNSCHEDULED = false;
            receptionRecord.ReceptionRecordRow.PER_ID = m_Person.PersonInfo.PER_ID;
            receptionRecord.ReceptionRecordRow.PER_BORN_DATE = m_Person.PersonInfo.PER_BORN_DATE;
            receptionRecord.ReceptionRecordRow.PER_FIO = m_Person.FIO;
            // Assigned through the column-name indexer, copying whatever value the address row
            // holds for ADDR_PHONE.
            receptionRecord.ReceptionRecordRow["REC_REC_PHONE"] = m_Person.LiveAddress["ADDR_PHONE"];
            // Ends the row edit so the filled values are in place before the worker chooser opens.
            receptionRecord.ReceptionRecordRow.EndEdit();

            // The chooser is limited to the record's branch, which came from the branch given to
            // CreateReceptionRecord.
            FormMedWorkers frmMW = new FormMedWorkers(ActionType.ChooseOnly, false, receptionRecord.ReceptionRecordRow.BRA_ID, 0, 0, false);
            DialogResult draMW = frmMW.ShowDialog();
            if (draMW == DialogResult.OK)
            {
                Worker wrk = ProgramStart.ClinicApp.CurrentDB.Workers.GetWorker(frmMW.Result_ID);
                if (wrk == null)
                {
                    string sErrorMsg = "При создании записи на прием произошла ошибка: \n" + ProgramStart.ClinicApp.CurrentDB.Workers.LastException.Message + "\n Запись не была создана.";
                    MessageBox.Show(sErrorMsg,
                        "Ошибка",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    ProgramStart.ClinicApp.SaveErrorToLog(sErrorMsg, this.Name);
                    return;
                }

                // Takes the worker loaded by ID together with the DOCT_ID from the row chosen in
                // the list.
                receptionRecord.ChangeWorker(wrk, frmMW.Result_Row.DOCT_ID);
                // При изменении врача должен меняться и кабинет (время, когда врач не ведет прием)
                receptionRecord.ReceptionRecordRow.EndEdit();
            }
            else
            {
                return;
            }

            FormReceptionRecord frmEd = new FormReceptionRecord(ActionType.Add, receptionRecord, false);
            DialogResult dr = frmEd.ShowDialog();

            if (dr == DialogResult.OK)
            {
                // Reloads without a saved position and then looks up the new record by its ID, so
                // it becomes current if it is in the list.
                ReloadRecords();
                int nFoundPosition = bsPersonsReceptionRecordsDataRelation.Find("REC_REC_ID", receptionRecord.ReceptionRecordRow.REC_REC_ID);
                if (nFoundPosition >= 0)
                {
                    bsPersonsReceptionRecordsDataRelation.Position = nFoundPosition;
                }
            }
        }

        /// <summary>
        /// Combines the search text and the selected state into one filter on the binding source.
        /// For example, with the text O'Ne and a state whose ID is 3, the filter becomes (WORK_FIO
        /// like 'O''Ne%' OR DOCT_NAME like 'O''Ne%') AND REC_REC_STATE_ID = 3.
        /// </summary>
        private void SetFilter()
        {            
            string sOldFilter = bsPersonsReceptionRecordsDataRelation.Filter;
            string sNewFilter = "";
            
            if (txtSearch.Text.Trim().Length > 0)
            {
                // Single quotes are doubled so that the text stays inside the quoted literal. Text
                // made only of spaces adds no clause, but other text goes in untrimmed.
                sNewFilter = "(WORK_FIO like '" + txtSearch.Text.Replace("'", "''") + "%' OR DOCT_NAME like '" + txtSearch.Text.Replace("'", "''") + "%')";
            }

            // Добавляем проверку по состоянию записи на прием
            if (cmbReceptionRecordState.SelectedIndex > 0)
            {
                // Safe to cast because index 0, the only string item, is excluded by the check
                // above.
                dtsCodificators.RECEPTION_RECORD_STATERow rptr = (dtsCodificators.RECEPTION_RECORD_STATERow)cmbReceptionRecordState.SelectedItem;
                if (!string.IsNullOrEmpty(sNewFilter)) sNewFilter += " AND ";
                sNewFilter += "REC_REC_STATE_ID = " + rptr.REC_REC_STATE_ID.ToString();
            }                
            // If the expression is rejected, the previous filter is restored, so the grid keeps
            // its last valid view.
            try
            {
                bsPersonsReceptionRecordsDataRelation.Filter = sNewFilter;
            }
            catch (Exception)
            {
                bsPersonsReceptionRecordsDataRelation.Filter = sOldFilter;
            }

            // Подсветка выбранных фильтров
            if (txtSearch.Text.Length > 0)
            {
                // The filter color marks each control whose filter is active.
                txtSearch.BackColor = CClinicApp.EnabledElementFilterColor;
            }
            else
            {
                txtSearch.BackColor = System.Drawing.SystemColors.Window;
            }
            if (cmbReceptionRecordState.SelectedIndex > 0)
            {
                cmbReceptionRecordState.BackColor = CClinicApp.EnabledElementFilterColor;
            }
            else
            {
                cmbReceptionRecordState.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Closes the non-choosing mode with OK; no result fields are set.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Creates a reception document from the current record, or opens the one already linked.
        /// Either way, the record's state and any linked direction are updated after the editor
        /// returns OK.
        /// </summary>
        private void btnCreateReceptionDocument_Click(object sender, EventArgs e)
        {
            if (bsPersonsReceptionRecordsDataRelation.Current == null)
            {
                return;
            }
            dtsPersons.RECEPTION_RECORDSRow receptionRecordRow = (dtsPersons.RECEPTION_RECORDSRow)((DataRowView)bsPersonsReceptionRecordsDataRelation.Current).Row;
            ReceptionRecord receptionRecord = ProgramStart.ClinicApp.CurrentDB.ReceptionRecords.GetReceptionRecord(receptionRecordRow.REC_REC_ID);
            if (receptionRecord == null)
            {
                string sErrorMsg = "При загрузке сведений о записи на прием произошла ошибка: \n" + ProgramStart.ClinicApp.CurrentDB.ReceptionRecords.LastException.Message;
                MessageBox.Show(sErrorMsg,
                    "Ошибка",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                ProgramStart.ClinicApp.SaveErrorToLog(sErrorMsg, this.Name);
                return;
            }
            // A record with no DOC_ID has no document yet, so a new one is created.
            if (receptionRecord.ReceptionRecordRow.IsNull("DOC_ID"))
            {
                // Создать документ на основе записи на прием
                ReceptionDocument receptionDocument = ProgramStart.ClinicApp.CurrentDB.Documents.CreateReceptionDocumentFromReceptionRecord(receptionRecord, m_Person);
                if (receptionDocument == null)
                {
                    string sErrorMsg = "Во время создания документа \"Прием специалиста\" произошла ошибка: \n" + ProgramStart.ClinicApp.CurrentDB.Documents.LastException.Message + "\n Документ не был создан.";
                    MessageBox.Show(sErrorMsg,
                        "Ошибка",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    ProgramStart.ClinicApp.SaveErrorToLog(sErrorMsg, this.Name);
                    return;
                }
                // Редактор приема специалиста
                FormDocReception frm = new FormDocReception(ActionType.Add, receptionDocument);
                // The record is changed only if the document editor returns OK.
                DialogResult dlgRes = frm.ShowDialog();
                if (dlgRes == DialogResult.OK)
                {
                    // Установить в запись на прием, что по ней сделан прием
                    receptionRecord.ReceptionRecordRow.DOC_ID = receptionDocument.DocumentInfo.DOC_ID;
                    // A remaining sum of 0 means the reception is done and paid; any other value
                    // means done but not paid.
                    if (receptionDocument.RestSumm == 0)
                    {
                        receptionRecord.ReceptionRecordRow.REC_REC_STATE_ID = (int)ReceptionRecordState.ReceptionDoneAndPayed;
                    }
                    else
                    {
                        receptionRecord.ReceptionRecordRow.REC_REC_STATE_ID = (int)ReceptionRecordState.ReceptionDone;
                    }
                    // Commit saves the new DOC_ID and state before the direction is updated.
                    receptionRecord.Commit();


                    // The direction is read from the document row and set to Visited when one is
                    // linked. On failure, the method returns before reloading.
                    if (!receptionDocument.ReceptionDocumentRow.IsNull("MED_DIR_ID"))
                    {
                        if (!ProgramStart.ClinicApp.CurrentDB.MedicalRecords.ChangeMedicalDirectionState(receptionDocument.ReceptionDocumentRow.MED_DIR_ID, MedDirectionsState.Visited))
                        {
                            string sErrorMsg = "При изменении статуса направления произошла ошибка: \n" + ProgramStart.ClinicApp.CurrentDB.MedicalRecords.LastException.Message;
                            MessageBox.Show(sErrorMsg,
                                "Ошибка",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            ProgramStart.ClinicApp.SaveErrorToLog(sErrorMsg, this.Name);
                            return;
                        }
                    }

                    // Reloads without a saved position, so the first row becomes current.
                    ReloadRecords();

                    // Deferred actions are processed with this form as owner. If any remain
                    // afterwards, the form closes with OK.
                    if (ProgramStart.ClinicApp.DeferredActionsList.Count > 0)
                    {
                        GUIControlProvision.ProcessDeferredActions(this, ProgramStart.ClinicApp.DeferredActionsList);
                        if (ProgramStart.ClinicApp.DeferredActionsList.Count > 0)
                        {
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                            return;
                        }
                    }
                }
            }
            else
            {
                // The existing document is opened by its ID; its type is looked up first, because
                // GetDocument needs it.
                MessageBox.Show("На основе выбранной записи уже оформлен документ <Прием специалиста>", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Открыть документ
                int nDocID = receptionRecord.ReceptionRecordRow.DOC_ID;
                DocType _docType = ProgramStart.ClinicApp.CurrentDB.Documents.GetDocumentType(nDocID);
                Document _doc = ProgramStart.ClinicApp.CurrentDB.Documents.GetDocument(_docType, nDocID);
                if (_doc == null)
                {
                    return;
                }                
                        
                // A null document ends the action silently, before this point.
                DialogResult dlgRes = DocumentsManager.OpenDocumentGUIForm(ActionType.Edit, _doc);
                if (dlgRes == DialogResult.OK)
                {
                    // Теоретически РЕЦЕПТ могли добить после приема
                    if( _doc.RestSumm == 0 && receptionRecord.ReceptionRecordRow.REC_REC_STATE_ID !=  (int)ReceptionRecordState.ReceptionDoneAndPayed )
                    {
                         // Promotes the state to paid only when the remaining sum is 0 and the
                         // state is not already paid, so an unchanged record is not committed
                         // again.
                         receptionRecord.ReceptionRecordRow.REC_REC_STATE_ID = (int)ReceptionRecordState.ReceptionDoneAndPayed ;
                        receptionRecord.Commit();
                        ReloadRecords();
                    }                    

                    // Same deferred-action handling as the creation branch; the method ends here
                    // in either case.
                    if (ProgramStart.ClinicApp.DeferredActionsList.Count > 0)
                    {
                        GUIControlProvision.ProcessDeferredActions(this, ProgramStart.ClinicApp.DeferredActionsList);
                        if (ProgramStart.ClinicApp.DeferredActionsList.Count > 0)
                        {
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads first and then reapplies the filter, so the new rows are filtered too.
        /// </summary>
        private void chkOnlyNewRecords_CheckedChanged(object sender, EventArgs e)
        {
            ReloadRecords();
            SetFilter();
        }

        private void cmbReceptionRecordState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every change of the selected state rebuilds the whole filter, including the search
            // text.
            SetFilter();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            SetFilter();
        }

        private void btnClearReceptionRecordStateFilter_Click(object sender, EventArgs e)
        {
            // Setting the index raises SelectedIndexChanged, which calls SetFilter, so the state
            // clause and its highlight are removed.
            cmbReceptionRecordState.SelectedIndex = 0;
        }

        private void btnClearSearch_Click(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, which calls SetFilter.
            txtSearch.Text = "";            
        }

        private void cmbReceptionRecordState_DropDown(object sender, EventArgs e)
        {
            // Only the back color is reset while the list is open; the next SetFilter sets the
            // highlight again.
            cmbReceptionRecordState.BackColor = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// Saves the same options object that the Load handler reads, so the grid layout carries
        /// over between openings.
        /// </summary>
        private void FormPersonsReceptionRecords_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Сохранение параметров внешнего вида формы
            GUIControlProvision.SaveFormWithOneGridOption(ProgramStart.ClinicApp.Options.GUIOptions.FormPersonsReceptionRecordsOptions, this, grdReceptionRecords);
        }
    }
}
