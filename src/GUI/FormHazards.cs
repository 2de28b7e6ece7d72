using System;
using System.Data;
using System.Windows.Forms;

using NorbeZa.Clinic.DataModel;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Справочник вредных факторов и работ (приложения 1 и 2): просмотр и выбор
    /// </summary>
    internal partial class FormHazards : Form
    {
        /// <summary>
        /// Идентификатор выбранного фактора
        /// </summary>
        public int Result_ID { get; private set; }

        /// <summary>
        /// Строка выбранного фактора
        /// </summary>
        public dtsHazards.HAZARDRow Result_Row { get; private set; }

        /// <param name="_Action">Choose или ChooseOnly - выбор, иначе просмотр</param>
        /// <param name="_Haz_ID">фактор, на котором встать (0 - нет)</param>
        public FormHazards(ActionType _Action, int _Haz_ID)
        {
            InitializeComponent();
            bsItems.DataSource = ProgramStart.ClinicApp.CurrentDB.Hazards.CreateHazardDataView();
            btnOK.Visible = _Action == ActionType.Choose || _Action == ActionType.ChooseOnly;
            Result_ID = _Haz_ID;
            int position = bsItems.Find("HAZ_ID", _Haz_ID);
            if (position >= 0)
                bsItems.Position = position;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!btnOK.Visible || bsItems.Current == null)
                return;
            Result_Row = (dtsHazards.HAZARDRow)((DataRowView)bsItems.Current).Row;
            Result_ID = (int)Result_Row["HAZ_ID"];
            DialogResult = DialogResult.OK;
        }

        private void grdItems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                btnOK_Click(sender, e);
        }
    }
}
