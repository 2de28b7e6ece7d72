using System;
using System.Data;
using System.Windows.Forms;

using NorbeZa.Clinic.DataModel;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Поликлиники: просмотр и выбор (при необходимости - только поликлиники одной мед. организации)
    /// </summary>
    internal partial class FormBranches : Form
    {
        /// <summary>
        /// Идентификатор выбранной поликлиники
        /// </summary>
        public int Result_ID { get; private set; }

        /// <summary>
        /// Строка выбранной поликлиники
        /// </summary>
        public dtsDictionaries.BRANCHESRow Result_Row { get; private set; }

        /// <param name="_Action">Choose или ChooseOnly - выбор, иначе просмотр</param>
        /// <param name="_Bra_ID">поликлиника, на которой встать (0 - нет)</param>
        /// <param name="_MedOrg_ID">мед. организация</param>
        /// <param name="_bOnlyMedOrgBranches">показать только поликлиники мед. организации _MedOrg_ID</param>
        public FormBranches(ActionType _Action, int _Bra_ID, int _MedOrg_ID, bool _bOnlyMedOrgBranches)
        {
            InitializeComponent();
            bsItems.DataSource = ProgramStart.ClinicApp.CurrentDB.Branches.CreateDataView(_bOnlyMedOrgBranches ? _MedOrg_ID : 0, false);
            btnOK.Visible = _Action == ActionType.Choose || _Action == ActionType.ChooseOnly;
            Result_ID = _Bra_ID;
            int position = bsItems.Find("BRA_ID", _Bra_ID);
            if (position >= 0)
                bsItems.Position = position;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!btnOK.Visible || bsItems.Current == null)
                return;
            Result_Row = (dtsDictionaries.BRANCHESRow)((DataRowView)bsItems.Current).Row;
            Result_ID = (int)Result_Row["BRA_ID"];
            DialogResult = DialogResult.OK;
        }

        private void grdItems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                btnOK_Click(sender, e);
        }
    }
}
