/*
 * Edits one reception record row in a dialog. Load copies the row's fields into the controls and
 * disables them by mode. OK writes them back, ends the edit and commits, closing only if the
 * commit succeeds. Any close without an OK result calls the record's Rollback.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.Security;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Запись на прием: дата и время, длительность, состояние, телефон и жалобы. OK сохраняет запись (Commit),
    /// отмена - отменяет ее изменения (Rollback)
    /// </summary>
    partial class FormReceptionRecord : Form
    {
        private ActionType m_Action;
        private ReceptionRecord m_ReceptionRecord;
        /// <summary>
        /// When set, the date and time pickers are disabled while the other fields stay editable
        /// unless the action is View.
        /// </summary>
        private bool m_bTimeFixed;

        /// <param name="_bTimeFixed">Дата и время записи не меняются (запись на выбранное время)</param>
        public FormReceptionRecord(ActionType _Action, ReceptionRecord _ReceptionRecord, bool _bTimeFixed)
        {
            InitializeComponent();
            m_Action = _Action;
            m_ReceptionRecord = _ReceptionRecord;
            m_bTimeFixed = _bTimeFixed;
        }

        private void FormReceptionRecord_Load(object sender, EventArgs e)
        {
            dtsReceptionRecords.RECEPTION_RECORDRow row = m_ReceptionRecord.ReceptionRecordRow;
            Text = m_Action == ActionType.Add ? "Новая запись на прием" : "Запись на прием";
            lblInformation.Text = m_ReceptionRecord.ShortInformation + "\n" + m_ReceptionRecord.ScheduleInformation;
            // Display and value members are set before DataSource, and SelectedValue after it, so
            // the stored state id selects its item.
            cmbState.DisplayMember = "REC_REC_STATE_NAME";
            cmbState.ValueMember = "REC_REC_STATE_ID";
            cmbState.DataSource = ProgramStart.ClinicApp.CurrentDB.Codificators.CreateReceptionRecordStateDataView();
            cmbState.SelectedValue = row.REC_REC_STATE_ID;
            dtpDate.Value = row.REC_REC_DATE.Date;
            // With no stored time the picker keeps its default value, which OK then saves.
            if (!row.IsNull("REC_REC_TIME"))
                dtpTime.Value = row.REC_REC_TIME;
            chkUnscheduled.Checked = row.REC_REC_UNSCHEDULED;
            // Clamped to the picker's maximum of 1440 minutes, so a duration of 2000 shows as
            // 1440.
            updDuration.Value = Math.Min(updDuration.Maximum, m_ReceptionRecord.Duration);
            txtPhone.Text = row.IsNull("REC_REC_PHONE") ? "" : row.REC_REC_PHONE;
            txtComment.Text = row.IsNull("REC_REC_COMMENT") ? "" : row.REC_REC_COMMENT;
            lblAuthor.Text = m_ReceptionRecord.GetAuthorInformationString();

            dtpDate.Enabled = !m_bTimeFixed;
            dtpTime.Enabled = !m_bTimeFixed;
            if (m_Action == ActionType.View)
            {
                // OK is disabled too, so only Cancel can close a viewed record.
                foreach (Control control in new Control[] { dtpDate, dtpTime, chkUnscheduled, updDuration, cmbState, txtPhone, txtComment, btnOK })
                    control.Enabled = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dtsReceptionRecords.RECEPTION_RECORDRow row = m_ReceptionRecord.ReceptionRecordRow;
            row.REC_REC_DATE = dtpDate.Value.Date;
            // The date comes from dtpDate and only the time of day from dtpTime: with dtpTime
            // showing 09:30, the stored time is 09:30 on the day chosen in dtpDate.
            row.REC_REC_TIME = dtpDate.Value.Date + dtpTime.Value.TimeOfDay;
            row.REC_REC_UNSCHEDULED = chkUnscheduled.Checked;
            row.REC_REC_DURATION = (int)updDuration.Value;
            // With nothing selected the existing state id is kept.
            if (cmbState.SelectedValue != null)
                row.REC_REC_STATE_ID = (int)cmbState.SelectedValue;
            // Blank or whitespace-only text is stored as DBNull.
            row["REC_REC_PHONE"] = txtPhone.Text.Trim().Length > 0 ? (object)txtPhone.Text.Trim() : DBNull.Value;
            row["REC_REC_COMMENT"] = txtComment.Text.Trim().Length > 0 ? (object)txtComment.Text.Trim() : DBNull.Value;
            row.EndEdit();
            // On failure the error is logged and shown and the dialog stays open, so the user can
            // retry or cancel.
            if (!m_ReceptionRecord.Commit())
            {
                string sErrorMsg = "При сохранении записи на прием произошла ошибка: \n" + m_ReceptionRecord.LastException.Message;
                ProgramStart.ClinicApp.SaveErrorToLog(sErrorMsg, Name);
                MessageBox.Show(sErrorMsg, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void FormReceptionRecord_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel, Escape, the close box, and closing after a failed commit all leave
            // DialogResult other than OK.
            if (DialogResult != DialogResult.OK)
                m_ReceptionRecord.Rollback();
        }
    }
}
