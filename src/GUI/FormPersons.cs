using System;
using System.Data;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Выбор лица из списка Persons с отбором по ФИО (и организации, если она задана)
    /// </summary>
    internal partial class FormPersons : Form
    {
        private Persons m_Persons;

        /// <summary>
        /// Код выбранного лица
        /// </summary>
        public int Result_ID { get; private set; }

        /// <summary>
        /// Строка выбранного лица (PER_ID, PER_FIO, PER_SEX, PER_BORN_DATE, POST_ID, ORG_ID, ...)
        /// </summary>
        public DataRow Result_Row { get; private set; }

        /// <param name="_ActionType">Действие (выбор)</param>
        /// <param name="_PersonType">Тип лиц в списке</param>
        /// <param name="_Per_ID">Лицо, на котором встать</param>
        /// <param name="_Organization">Организация, работники которой показываются (null - все)</param>
        /// <param name="_FIO">Начальный отбор по ФИО</param>
        public FormPersons(ActionType _ActionType, PersonType _PersonType, int _Per_ID, Organization _Organization, string _FIO)
        {
            InitializeComponent();
            m_Persons = ProgramStart.ClinicApp.CurrentDB.Persons;
            m_Persons.CurrentFilter.Clear();
            m_Persons.CurrentFilter.FIO = _FIO;
            if (_Organization != null)
                m_Persons.CurrentFilter.SetOrganization(_Organization.OrganizationInfo.ORG_ID, _Organization.OrganizationInfo.ORG_NAME);
            m_Persons.CurrentPersonType_Filter = _PersonType;
            txtFIO.Text = _FIO;
            Result_ID = _Per_ID;
        }

        private void FormPersons_Load(object sender, EventArgs e)
        {
            RefreshList();
            DataView view = m_Persons.DataViewForChoose;
            for (int i = 0; i < view.Count; i++)
                if ((int)view[i]["PER_ID"] == Result_ID)
                    grdPersons.CurrentCell = grdPersons.Rows[i].Cells[0];
        }

        private void RefreshList()
        {
            m_Persons.CurrentFilter.FIO = txtFIO.Text.Trim();
            if (!m_Persons.Load(true))
                MessageBox.Show("Не удалось загрузить список: " + m_Persons.LastException.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            grdPersons.DataSource = m_Persons.DataViewForChoose;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            RefreshList();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (grdPersons.CurrentRow == null)
                return;
            Result_Row = ((DataRowView)grdPersons.CurrentRow.DataBoundItem).Row;
            Result_ID = (int)Result_Row["PER_ID"];
            DialogResult = DialogResult.OK;
        }

        private void grdPersons_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                btnOK_Click(sender, e);
        }
    }
}
