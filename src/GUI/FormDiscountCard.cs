/*
 * Edits one discount card row in a modal dialog bound through bsDiscountCard. The constructor
 * fills the discount and card type lists from the current database and binds the given row. Load
 * checks access against the parent object and action. The OK and Cancel buttons either keep or
 * undo the pending edit before closing.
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
    /// Дисконтная карта лица: скидка, тип и номер карты (правка строки карты на месте)
    /// </summary>
    internal partial class FormDiscountCard : Form
    {
        private SecurityObject m_ParentSecurityObject;
        private ActionType m_ParentActionType;

        /// <summary>
        /// Control names passed to the authorization check as exclusions; btnCancel is listed so
        /// the dialog can still be cancelled.
        /// </summary>
        private List<string> m_ReadOnlyExclusionComponentList = new List<string>() { "btnCancel" };

        /// <param name="_ActionType">Действие с картой</param>
        /// <param name="_DiscountCard">Строка карты, которая правится</param>
        /// <param name="_FIO">ФИО владельца карты</param>
        public FormDiscountCard(ActionType _ActionType, DataRowView _DiscountCard, string _FIO, SecurityObject _ParentSecurityObject, ActionType _ParentActionType)
        {
            InitializeComponent();
            m_ParentSecurityObject = _ParentSecurityObject;
            m_ParentActionType = _ParentActionType;
            cmbDiscount.DataSource = ProgramStart.ClinicApp.CurrentDB.Discounts.CreateDataView();
            cmbCardType.DataSource = ProgramStart.ClinicApp.CurrentDB.DiscountCardTypes.CreateDataView();
            bsDiscountCard.DataSource = _DiscountCard;
            Text = "Дисконтная карта: " + _FIO;
        }

        private void FormDiscountCard_Load(object sender, EventArgs e)
        {
            // If access is refused, setting DialogResult in Load closes the modal dialog before
            // the user can edit anything.
            if (!SecurityManager.CheckDirectoryItemAuthorization(this, m_ParentSecurityObject, m_ParentActionType, m_ReadOnlyExclusionComponentList))
                DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // EndEdit pushes the bound controls' values into the row. Nothing in this form writes
            // the row to the database.
            bsDiscountCard.EndEdit();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // CancelEdit puts back the row values it had before this dialog's edits began.
            bsDiscountCard.CancelEdit();
            DialogResult = DialogResult.Cancel;
        }
    }
}
