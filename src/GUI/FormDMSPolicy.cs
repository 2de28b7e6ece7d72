/*
 * Edits one DMS policy row in place, with the insurer and the serial number bound through bsPolicy
 * and the three dates copied by hand between the row and check-box date pickers. On Load, the
 * parent form's security object and action are checked, and a failed check sets DialogResult to
 * Cancel, which closes the form. OK writes the dates and the insurer's display name into the row,
 * then commits the pending edit. Cancel rolls it back, leaving the row as it was.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.Security;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Полис ДМС лица: страховая организация, серия и номер, даты (правка строки полиса на месте)
    /// </summary>
    internal partial class FormDMSPolicy : Form
    {
        private SecurityObject m_ParentSecurityObject;
        private ActionType m_ParentActionType;
        private DataRowView m_Policy;

        /// <summary>
        /// Component names passed to CheckDirectoryItemAuthorization as exclusions; only btnCancel
        /// is listed.
        /// </summary>
        private List<string> m_ReadOnlyExclusionComponentList = new List<string>() { "btnCancel" };

        /// <param name="_ActionType">Действие с полисом</param>
        /// <param name="_Policy">Строка полиса, которая правится</param>
        /// <param name="_FIO">ФИО владельца полиса</param>
        public FormDMSPolicy(ActionType _ActionType, DataRowView _Policy, string _FIO, SecurityObject _ParentSecurityObject, ActionType _ParentActionType)
        {
            InitializeComponent();
            m_ParentSecurityObject = _ParentSecurityObject;
            m_ParentActionType = _ParentActionType;
            m_Policy = _Policy;

            // Only organizations with a non-null INSORG_ID are offered, and that column is the
            // combo's value that binds to the policy's INSORG_ID.
            DataView insOrganizations = ProgramStart.ClinicApp.CurrentDB.Organizations.CreateOrganizationsDataView();
            insOrganizations.RowFilter = "INSORG_ID IS NOT NULL";
            cmbInsOrganization.DataSource = insOrganizations;
            bsPolicy.DataSource = _Policy;
            SetDate(dtpDate, "DMS_POL_DATE");
            SetDate(dtpBeginDate, "DMS_POL_BEGIN_DATE");
            SetDate(dtpEndDate, "DMS_POL_END_DATE");
            Text = "Полис ДМС: " + _FIO;
        }

        /// <summary>
        /// A null column leaves the picker unchecked, and a stored date checks it and shows that
        /// date.
        /// </summary>
        private void SetDate(DateTimePicker _Picker, string _Column)
        {
            _Picker.Checked = !m_Policy.Row.IsNull(_Column);
            if (_Picker.Checked)
                _Picker.Value = (DateTime)m_Policy.Row[_Column];
        }

        /// <summary>
        /// Writes only the date part, or DBNull when the picker is unchecked.
        /// </summary>
        private void GetDate(DateTimePicker _Picker, string _Column)
        {
            m_Policy[_Column] = _Picker.Checked ? (object)_Picker.Value.Date : DBNull.Value;
        }

        private void FormDMSPolicy_Load(object sender, EventArgs e)
        {
            if (!SecurityManager.CheckDirectoryItemAuthorization(this, m_ParentSecurityObject, m_ParentActionType, m_ReadOnlyExclusionComponentList))
                DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GetDate(dtpDate, "DMS_POL_DATE");
            GetDate(dtpBeginDate, "DMS_POL_BEGIN_DATE");
            GetDate(dtpEndDate, "DMS_POL_END_DATE");
            // Наименование страховой организации показывает список полисов
            m_Policy["INSORG_NAME"] = cmbInsOrganization.SelectedValue == null ? (object)DBNull.Value : cmbInsOrganization.Text;
            // The direct writes above and the bound edits are committed together by this one
            // EndEdit.
            bsPolicy.EndEdit();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The dates are written only on OK, so cancelling leaves them untouched as well.
            bsPolicy.CancelEdit();
            DialogResult = DialogResult.Cancel;
        }
    }
}
