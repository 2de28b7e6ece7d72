using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.Security;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Адрес организации или лица: правка строки адреса на месте
    /// </summary>
    internal partial class FormAddress : Form
    {
        // Объект безопасности и действие формы, из которой открыт адрес
        private SecurityObject m_ParentSecurityObject;
        private ActionType m_ParentActionType;

        private List<string> m_ReadOnlyExclusionComponentList = new List<string>() { "btnCancel" };

        /// <param name="_ActionType">Действие с адресом</param>
        /// <param name="_AddressType">Вид адреса (для заголовка)</param>
        /// <param name="_Address">Строка адреса, которая правится</param>
        /// <param name="_OwnerName">Наименование владельца адреса</param>
        public FormAddress(ActionType _ActionType, AddressType _AddressType, DataRowView _Address, string _OwnerName,
            SecurityObject _ParentSecurityObject, ActionType _ParentActionType)
        {
            InitializeComponent();
            m_ParentSecurityObject = _ParentSecurityObject;
            m_ParentActionType = _ParentActionType;
            bsAddress.DataSource = _Address;
            Text = Address.GetAddressName(_AddressType) + ": " + _OwnerName;
        }

        private void FormAddress_Load(object sender, EventArgs e)
        {
            if (!SecurityManager.CheckDirectoryItemAuthorization(this, m_ParentSecurityObject, m_ParentActionType, m_ReadOnlyExclusionComponentList))
                DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bsAddress.EndEdit();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            bsAddress.CancelEdit();
            DialogResult = DialogResult.Cancel;
        }
    }
}
