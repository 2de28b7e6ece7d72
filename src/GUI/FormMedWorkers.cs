/*
 * Picks a worker together with a medical specialty. The constructor only stores the filters. Load
 * then fills MED_WORKERS for the branch, narrows the view by specialty if one is given, and moves
 * to the requested worker. OK or a double click copies the current row to Result_Row and its
 * WORK_ID to Result_ID, then closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NorbeZa.Clinic.Security;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Выбор работника и его врачебной специальности (работники филиала по шаблону графика)
    /// </summary>
    partial class FormMedWorkers : Form
    {
        private ActionType m_Action;
        private int m_Bra_ID;
        private int m_Doct_ID;
        private int m_Work_ID;
        private int m_Result_ID;
        private dtsReceptionRecords.MED_WORKERSRow m_Result_Row;
        private dtsReceptionRecords m_dtsReceptionRecords = new dtsReceptionRecords();

        /// <summary>
        /// Код выбранного работника
        /// </summary>
        public int Result_ID
        {
            // Stays 0 until a row is chosen.
            get { return m_Result_ID; }
        }

        /// <summary>
        /// Выбранные работник и специальность
        /// </summary>
        public dtsReceptionRecords.MED_WORKERSRow Result_Row
        {
            get { return m_Result_Row; }
        }

        /// <param name="_bAllBranches">Работники всех филиалов</param>
        /// <param name="_Bra_ID">Филиал (0 - все)</param>
        /// <param name="_Doct_ID">Только эта специальность (0 - все)</param>
        /// <param name="_Work_ID">Работник, на котором стоит курсор (0 - первый)</param>
        /// <param name="_bReserved">Не используется этой формой</param>
        public FormMedWorkers(ActionType _Action, bool _bAllBranches, int _Bra_ID, int _Doct_ID, int _Work_ID, bool _bReserved)
        {
            InitializeComponent();
            m_Action = _Action;
            // Choosing all branches turns into branch 0 for the fill.
            m_Bra_ID = _bAllBranches ? 0 : _Bra_ID;
            m_Doct_ID = _Doct_ID;
            m_Work_ID = _Work_ID;
        }

        private void FormMedWorkers_Load(object sender, EventArgs e)
        {
            try
            {
                // A failed fill is logged and shown, but the form still opens with whatever the
                // table holds, which is empty on the first load.
                new dtsReceptionRecordsTableAdapters.MED_WORKERSTableAdapter().FillByBranch(m_dtsReceptionRecords.MED_WORKERS, m_Bra_ID);
            }
            catch (Exception ex)
            {
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, Name, "Ошибка загрузки списка работников");
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            DataView view = new DataView(m_dtsReceptionRecords.MED_WORKERS);
            if (m_Doct_ID != 0)
                view.RowFilter = "DOCT_ID = " + m_Doct_ID.ToString();
            bsMedWorkers.DataSource = view;
            grdMedWorkers.DataSource = bsMedWorkers;
            if (m_Work_ID != 0)
            {
                // Find returns -1 when the worker is absent or filtered out, and the cursor then
                // stays on the first row.
                int position = bsMedWorkers.Find("WORK_ID", m_Work_ID);
                if (position >= 0)
                    bsMedWorkers.Position = position;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Current is null when the list is empty, and OK then does nothing and the dialog
            // stays open.
            if (bsMedWorkers.Current == null)
                return;
            m_Result_Row = (dtsReceptionRecords.MED_WORKERSRow)((DataRowView)bsMedWorkers.Current).Row;
            m_Result_ID = m_Result_Row.WORK_ID;
            DialogResult = DialogResult.OK;
        }

        private void grdMedWorkers_DoubleClick(object sender, EventArgs e)
        {
            // This handler runs for any double click on the grid, not only on a cell, and picks
            // whatever row is current.
            btnOK_Click(sender, e);
        }
    }
}
