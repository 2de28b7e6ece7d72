using System;
using System.Data;
using System.Windows.Forms;

namespace NorbeZa.Clinic.GUI
{
    internal partial class FormFinalAct : Form
    {
        /// <summary>
        /// Первый переключатель - предыдущего акта нет: номер и дата предыдущего акта недоступны.
        /// Состояние переключателя записывается в шапку акта
        /// </summary>
        private void rdbPrevActState1_CheckedChanged(object sender, EventArgs e)
        {
            bool bPrevActNotExist = rdbPrevActState1.Checked;
            txtPrevActNumber.Enabled = !bPrevActNotExist;
            dtpPrevActDate.Enabled = !bPrevActNotExist;
            if (m_FinalAct.FinalActHeader.IsNull("Act_PrevActNotExist") || m_FinalAct.FinalActHeader.Act_PrevActNotExist != bPrevActNotExist)
                m_FinalAct.FinalActHeader.Act_PrevActNotExist = bPrevActNotExist;
        }

        /// <summary>
        /// Поликлиники и договоры лежат в списках строками таблиц: показываются их названия
        /// </summary>
        private void cmbDataRow_Format(object sender, ListControlConvertEventArgs e)
        {
            DataRow row = e.ListItem as DataRow;
            if (row == null)
                return;
            if (row.Table.Columns.Contains("BRA_NAME"))
                e.Value = row["BRA_NAME"].ToString();
            else if (row.Table.Columns.Contains("CONT_NAME"))
                e.Value = row["CONT_NAME"].ToString();
        }
    }
}
