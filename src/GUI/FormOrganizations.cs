/*
 * Shows a sorted, read-only list of organizations and returns the one the user picks. The
 * constructor picks the data view and key column from the organization type, binds the grid and
 * stores the row to preselect in Result_ID. Load moves the grid cursor to that row, and OK or a
 * double-click reads Result_Row and Result_ID from the current row and closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Выбор организации: мед. организации (результат - MEDORG_ID), страховой или любой (ORG_ID)
    /// </summary>
    internal partial class FormOrganizations : Form
    {
        private OrgType m_OrgType;
        private DataView m_DataView;
        /// <summary>
        /// Name of the id column read into Result_ID: MEDORG_ID for medical organizations, ORG_ID
        /// otherwise.
        /// </summary>
        private string m_KeyColumn;

        /// <summary>
        /// Код выбранной организации (для мед. организаций - MEDORG_ID)
        /// </summary>
        public int Result_ID { get; private set; }

        /// <summary>
        /// Строка выбранной организации (ORG_ID, ORG_NAME, ...)
        /// </summary>
        public DataRow Result_Row { get; private set; }

        /// <param name="_ActionType">Действие (выбор)</param>
        /// <param name="_OrgType">Какие организации показывать</param>
        /// <param name="_ID">Код организации, на которой встать</param>
        public FormOrganizations(ActionType _ActionType, OrgType _OrgType, int _ID)
        {
            InitializeComponent();
            m_OrgType = _OrgType;
            if (m_OrgType == OrgType.Medical)
            {
                m_DataView = ProgramStart.ClinicApp.CurrentDB.Organizations.CreateMedOrganizationsDataView(false);
                m_KeyColumn = "MEDORG_ID";
                Text = "Медицинские организации";
            }
            else
            {
                m_DataView = ProgramStart.ClinicApp.CurrentDB.Organizations.CreateOrganizationsDataView();
                m_KeyColumn = "ORG_ID";
                if (m_OrgType == OrgType.Insurance)
                {
                    // Insurance organizations are the rows of the general list whose INSORG_ID is
                    // set.
                    m_DataView.RowFilter = "INSORG_ID IS NOT NULL";
                    Text = "Страховые организации";
                }
                else
                    Text = "Организации";
            }
            m_DataView.Sort = "ORG_NAME";
            grdOrganizations.DataSource = m_DataView;
            // Until OK is pressed, Result_ID holds the id to preselect, so a cancelled dialog
            // still returns the id passed in.
            Result_ID = _ID;
        }

        private void FormOrganizations_Load(object sender, EventArgs e)
        {
            // Grid row i shows view row i because the grid is bound to this same sorted, filtered
            // view. The loop does not stop on a match, and with no match the cursor stays where
            // the grid put it.
            for (int i = 0; i < m_DataView.Count; i++)
                if ((int)m_DataView[i][m_KeyColumn] == Result_ID)
                    grdOrganizations.CurrentCell = grdOrganizations.Rows[i].Cells[0];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (grdOrganizations.CurrentRow == null)
                return;
            Result_Row = ((DataRowView)grdOrganizations.CurrentRow.DataBoundItem).Row;
            // For medical organizations this is MEDORG_ID, not ORG_ID.
            Result_ID = (int)Result_Row[m_KeyColumn];
            DialogResult = DialogResult.OK;
        }

        private void grdOrganizations_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header row clicks have index -1 and are ignored.
            if (e.RowIndex >= 0)
                btnOK_Click(sender, e);
        }
    }
}
