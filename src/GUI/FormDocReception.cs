/*
 * Shows a reception document. Load fills the title, patient, date, service grid and sums from the
 * ReceptionDocument, and View mode disables the date and OK. OK applies a changed date and then
 * commits; any failure shows LastException's message and keeps the dialog open. FormClosed rolls
 * the document back whenever the result is not OK. So Cancel, the close box, or closing after a
 * failed commit all discard the document's changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.Security;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Документ "Прием специалиста": пациент, дата, услуги и суммы. OK сохраняет документ (Commit),
    /// отмена - отменяет его изменения (Rollback)
    /// </summary>
    partial class FormDocReception : Form
    {
        private ActionType m_Action;
        private ReceptionDocument m_Document;

        public FormDocReception(ActionType _Action, ReceptionDocument _Document)
        {
            InitializeComponent();
            m_Action = _Action;
            m_Document = _Document;
        }

        private void FormDocReception_Load(object sender, EventArgs e)
        {
            Text = "Прием специалиста: " + m_Document.GetDocumentsString();
            dtsDocuments.DOCUMENTRow row = m_Document.DocumentInfo;
            // Person can be null; the patient label then keeps its empty designer text.
            if (m_Document.Person != null)
                lblPerson.Text = "Пациент: " + m_Document.Person.FIO;
            dtpDate.Value = row.DOC_DATE;
            // The grid reads the document's own context table through a new view.
            grdServices.DataSource = new DataView(m_Document.dtsDocuments.RECEPTION_DOCUMENT_CONTEXT);
            lblSumm.Text = "Сумма: " + m_Document.DocumentSumm.ToString("N2") + ", к оплате: " + m_Document.RestSumm.ToString("N2");
            lblAuthor.Text = m_Document.GetAuthorInformationString();
            if (m_Action == ActionType.View)
            {
                dtpDate.Enabled = false;
                btnOK.Enabled = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // ChangeDate runs only when the day differs. Both sides are cut to the date, so a
            // different time on the same day is not a change.
            if (dtpDate.Value.Date != m_Document.DocumentInfo.DOC_DATE.Date && !m_Document.ChangeDate(dtpDate.Value.Date))
            {
                MessageBox.Show(m_Document.LastException.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!m_Document.Commit())
            {
                string sErrorMsg = "При сохранении документа произошла ошибка: \n" + m_Document.LastException.Message;
                // Commit failures are also logged under the form name; date failures are only
                // shown.
                ProgramStart.ClinicApp.SaveErrorToLog(sErrorMsg, Name);
                MessageBox.Show(sErrorMsg, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void FormDocReception_FormClosed(object sender, FormClosedEventArgs e)
        {
            // OK is set only after a successful Commit, so every other way of closing rolls back.
            if (DialogResult != DialogResult.OK)
                m_Document.Rollback();
        }
    }
}
