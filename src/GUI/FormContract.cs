/*
 * Shows a contract's name and validity dates, copied from Contract.RowView into unbound controls,
 * and writes them back to that same row on OK unless the action is View. Each date picker's check
 * box stands for a non-null date, and an unchecked picker means DBNull. Nothing is saved here;
 * after OK the row holds the new values for the caller, while Cancel closes the form without
 * touching the row.
 */
using System;
using System.Data;
using System.Windows.Forms;

using NorbeZa.Clinic.DataModel;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Договор организации с мед. организацией: наименование и срок действия. Изменения пишутся в строку
    /// договора (Contract.RowView); сохраняет их вызывающий
    /// </summary>
    internal partial class FormContract : Form
    {
        private ActionType m_Action;
        private Contract m_Contract;

        public FormContract(ActionType _Action, Contract _Contract)
        {
            InitializeComponent();
            m_Action = _Action;
            m_Contract = _Contract;

            DataRowView row = m_Contract.RowView;
            // A null name is shown as an empty text box.
            txtName.Text = row.Row.IsNull("CONT_NAME") ? "" : (string)row["CONT_NAME"];
            LoadDate(dtpDateBegin, row, "CONT_DATE_BEGIN");
            LoadDate(dtpDateEnd, row, "CONT_DATE_END");
            lblOrganization.Text = m_Contract.Organization.OrganizationInfo.ORG_NAME;

            if (m_Action == ActionType.View)
            {
                txtName.ReadOnly = true;
                dtpDateBegin.Enabled = false;
                dtpDateEnd.Enabled = false;
            }
        }

        /// <summary>
        /// A null column leaves the picker unchecked with its default value; otherwise the picker
        /// is checked and shows the stored date.
        /// </summary>
        private static void LoadDate(DateTimePicker _Picker, DataRowView _Row, string _Column)
        {
            _Picker.Checked = !_Row.Row.IsNull(_Column);
            if (_Picker.Checked)
                _Picker.Value = (DateTime)_Row[_Column];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_Action != ActionType.View)
            {
                // The name must be non-blank after trimming; on failure the dialog stays open and
                // the row is not changed.
                if (txtName.Text.Trim() == "")
                {
                    MessageBox.Show("Не задано наименование договора", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DataRowView row = m_Contract.RowView;
                row["CONT_NAME"] = txtName.Text.Trim();
                // Only the date part is stored, so a picker time of 14:30 is saved as midnight of
                // that day.
                row["CONT_DATE_BEGIN"] = dtpDateBegin.Checked ? (object)dtpDateBegin.Value.Date : DBNull.Value;
                row["CONT_DATE_END"] = dtpDateEnd.Checked ? (object)dtpDateEnd.Value.Date : DBNull.Value;
            }
            // In View mode OK just closes the form with OK and leaves the row unchanged.
            DialogResult = DialogResult.OK;
        }
    }
}
