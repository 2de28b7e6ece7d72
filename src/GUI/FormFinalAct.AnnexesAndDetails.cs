/*
 * Event handlers for the form that edits m_FinalAct: grid clicks, menus, buttons and combo boxes
 * turn user actions into calls on m_FinalAct, then refresh the bound controls or statistics. The
 * annex grid click stores the chosen person, the source list and the annex in m_CurrentPer_ID,
 * m_CurrentPersonsList and m_CurrentAnnex, and the move and copy menu handlers read those fields
 * later. Editing the act number is a sequence: btnChangeNumber_Click saves the old number and
 * enables the box, Escape restores it, and Validating checks the new value. The branch and
 * contract combos are rebuilt from data with a placeholder at index 0, which stands for id 0 when
 * a selection is committed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.Security;
using NorbeZa.Clinic.Utils;

namespace NorbeZa.Clinic.GUI
{
    internal partial class FormFinalAct : Form
    {
        /// <summary>
        /// Shared by the annex grids: the grid's Tag must hold its FinalAct.AnnexType and its
        /// DataSource must be a BindingSource, or the casts below throw. A RowIndex of -1 (header)
        /// is ignored.
        /// </summary>
        private void grdAnnex1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            BindingSource bsSource = (BindingSource)((DataGridView)sender).DataSource;
            FinalAct.AnnexType annex = (FinalAct.AnnexType)((DataGridView)sender).Tag;
            DataGridView grdCurrentGrid = (DataGridView)sender;

            // Кнопка "Перемещение и копирование пациента"
            if (e.ColumnIndex == 4 && e.Button == MouseButtons.Left)
            {
                // A disabled image-button column ignores clicks, so no menu opens.
                if (grdCurrentGrid.Columns[e.ColumnIndex] is CustomControls.DataGridViewImageButtonColumn &&
                    !(grdCurrentGrid.Columns[e.ColumnIndex] as CustomControls.DataGridViewImageButtonColumn).Enabled) return;

                // Example: with three data rows RowCount is 4, so a click on RowIndex 3 is
                // ignored.
                if (e.RowIndex == ((DataGridView)sender).RowCount - 1) return; // Последняя строка - конечный пустой элемент

                if (bsSource.Current == null) return;
                DataRow currentRow = ((DataRowView)bsSource.Current).Row;
                if (!currentRow.IsNull("PER_ID"))
                    m_CurrentPer_ID = (Int32)currentRow["PER_ID"];

                // These three fields are read later by miPersonActionsMove_Click and
                // miPersonActionsCopy_Click when a menu item is chosen.
                m_CurrentPersonsList = FinalAct.PersonsListType.Annex;
                m_CurrentAnnex = annex;

                // The rectangle is in grid coordinates; PointToScreen turns its corner into screen
                // coordinates so the menu can be placed beside the cell.
                Rectangle cellRect = grdCurrentGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                Point position = grdCurrentGrid.PointToScreen(cellRect.Location);

                // Перемещение с приложения может быть только в приложение
                miPersonActionsMove.Enabled = false;

                // Фильтрация меню
                foreach (ToolStripItem menuItem in miPersonActionsCopy.DropDownItems)
                {
                    // Each copy sub-item's Tag must be a PersonActionType; it gives the target
                    // list and annex.
                    PersonActionType action = (PersonActionType)menuItem.Tag;

                    if (action.DestinationList == FinalAct.PersonsListType.WorkerWithProfIllness)
                    {
                        menuItem.Enabled = false;
                        continue;
                    }

                    // Текущее приложение не включаем в список разрешенных для копирования
                    if (action.AnnexType == annex)
                    {
                        menuItem.Enabled = false;
                        continue;
                    }

                    // Every item's Enabled is set on every pass because the same menu items are
                    // reused on each click, and a state left by an earlier annex would otherwise
                    // carry over.
                    menuItem.Enabled = true;
                }

                // e.Location is relative to the cell, so adding it to the cell's screen corner
                // opens the menu at the mouse point. Example: cell corner (500, 300) and click
                // (12, 5) give (512, 305).
                ccmPersonActions.Show(position.X + e.Location.X, position.Y + e.Location.Y);
            }
        }

        /// <summary>
        /// Asks for confirmation, then calls RecalcResults. On failure the message from
        /// LastException is logged and shown.
        /// </summary>
        private void btnP12Refresh_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Пересчитать содержимое таблицы 12?", "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                if (!m_FinalAct.RecalcResults())
                {
                    string msg = "Во время подсчета результатов медосомотра произошла ошибка: " + m_FinalAct.LastException.Message;
                    ProgramStart.ClinicApp.SaveErrorToLog(msg, "FormFinalAct");
                    MessageBox.Show(msg, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        /// <summary>
        /// The delete button removes bsP16RowData.Current, if there is one.
        /// </summary>
        private void grdP16Data_ButtonCellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grdCurrentGrid = (DataGridView)sender;

            // Нажата кнопка удаления строки
            if (grdCurrentGrid.Columns[e.ColumnIndex] == btnP16RemoveRow)
            {
                if (bsP16RowData.Current != null)
                    bsP16RowData.RemoveCurrent();
            }
        }

        /// <summary>
        /// Moves the person saved by the last annex grid click out of m_CurrentPersonsList into the
        /// list named by the item's Tag. Statistics are recalculated and shown again whether the
        /// move worked or not.
        /// </summary>
        private void miPersonActionsMove_Click(object sender, EventArgs e)
        {
            PersonActionType action = (PersonActionType)((ToolStripMenuItem)sender).Tag;
            if (!m_FinalAct.MovePersonToList(m_CurrentPer_ID, m_CurrentPersonsList, action.DestinationList))
            {
                string msg = "Ошибка перемещения пациента: " + m_FinalAct.LastException.Message;
                ProgramStart.ClinicApp.SaveErrorToLog(msg, "FormFinalAct");
                MessageBox.Show(msg, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            m_FinalAct.RecalcStatistics();
            RefreshStatisticFields();
        }

        private void miPersonActionsCopy_Click(object sender, EventArgs e)
        {
            PersonActionType action = (PersonActionType)((ToolStripMenuItem)sender).Tag;

            // Unlike a move, a copy also passes the source annex and the target annex.
            if (!m_FinalAct.CopyPersonToList(m_CurrentPer_ID, m_CurrentPersonsList, m_CurrentAnnex, action.DestinationList, action.AnnexType))
            {
                string msg = "Ошибка копирования пациента: " + m_FinalAct.LastException.Message;
                ProgramStart.ClinicApp.SaveErrorToLog(msg, "FormFinalAct");
                MessageBox.Show(msg, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            m_FinalAct.RecalcStatistics();
            RefreshStatisticFields();
        }

        private void FormFinalAct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter - Это работа только в случае, если основной контрол - таблица!!!
            if (e.KeyChar == (char)13)
                GUIControlProvision.ProcessPressEnterKey(this);
        }

        /// <summary>
        /// With no number yet, the user can decline and keep the automatic numbering. Otherwise the
        /// current number is saved so that Escape can restore it.
        /// </summary>
        private void btnChangeNumber_Click(object sender, EventArgs e)
        {
            if (m_FinalAct.FinalActHeader.IsNull("ACT_NUMBER"))
            {
                DialogResult res =
                    MessageBox.Show("Номер заключительному акту будет присвоен автоматически после сохранения или печати акта. Вы хотите ввести номер вручную?", "Информация", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.No)
                    return;
            }

            if (m_FinalAct.FinalActHeader.IsNull("ACT_NUMBER"))
                m_OldActNumber = -1;
            else
            {
                try
                {
                    m_OldActNumber = (Int32)m_FinalAct.FinalActHeader["ACT_NUMBER"];
                }
                catch (Exception exc)
                {
                    // If the cast fails, the message is only printed and m_OldActNumber keeps its
                    // earlier value.
                    Debug.Print(exc.Message);
                }
            }

            txtAct_Number.Enabled = true;
            txtAct_Number.Focus();
        }

        private void txtAct_Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 27 is Escape.
            if (e.KeyChar == (char)27)
            {
                if (m_OldActNumber == -1)
                {
                    // The number is cleared again and ResetCurrentItem pushes the header back into
                    // the bound controls.
                    m_FinalAct.FinalActHeader["ACT_NUMBER"] = DBNull.Value;
                    bsFinalActHeader.ResetCurrentItem();
                    // Focus moves to btnChangeNumber while CausesValidation is off, then it is
                    // turned back on for the next edit. Losing focus also raises Leave, which
                    // disables the box.
                    txtAct_Number.CausesValidation = false;
                    btnChangeNumber.Focus();
                    txtAct_Number.CausesValidation = true;
                }
                else
                    txtAct_Number.Text = m_OldActNumber.ToString();
            }
        }

        private void txtAct_Number_Leave(object sender, EventArgs e)
        {
            // Leave comes before Validating, so a failed check below must enable the box again.
            txtAct_Number.Enabled = false;
        }

        /// <summary>
        /// Text that Convert.ToInt32 rejects, such as "12a", an empty string or a value beyond
        /// Int32, cancels without a message and keeps the box enabled for another try.
        /// </summary>
        private void txtAct_Number_Validating(object sender, CancelEventArgs e)
        {
            int newActNumber = 0;
            try
            {
                newActNumber = Convert.ToInt32(txtAct_Number.Text);
            }
            catch (Exception)
            {
                newActNumber = 0;
                e.Cancel = true;
                txtAct_Number.Enabled = true;
                return;
            }

            // A false result means another act already has this number, as the message says.
            // Cancelling keeps the focus in the box until Escape or a valid number.
            if (!m_FinalAct.ValidateFinalActNumber(newActNumber))
            {
                MessageBox.Show(
                    "Заключительный акт с таким номером уже существует. Для возврата старого значения нажмите Escape.",
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                txtAct_Number.Enabled = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// The add button opens FormInputText filled with the MEMBER of the current row and writes
        /// the result into that same current row.
        /// </summary>
        private void grdCommission_ButtonCellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grdCurrentGrid = (DataGridView)sender;

            // Нажата кнопка добавления
            if (grdCurrentGrid.Columns[e.ColumnIndex] == btnAddCommissionMember)
            {
                String currentData = "";
                if (bsCommission.Current != null)
                {
                    DataRow row = ((DataRowView)bsCommission.Current).Row;
                    if (!row.IsNull("MEMBER"))
                        currentData = (String)row["MEMBER"];
                }

                FormInputText inputDataForm = new FormInputText("Введите сведения о члене комиссии", currentData, m_SecurityObject);
                DialogResult showResult = inputDataForm.ShowDialog();
                if (showResult == DialogResult.OK)
                {
                    DataRow row = ((DataRowView)bsCommission.Current).Row;
                    row["ACT_ID"] = m_FinalAct.FinalActHeader.Act_ID;
                    row["MEMBER"] = inputDataForm.Data;

                    // NUMBER is set only when empty, to the count of items. Example: with three
                    // items in the list, the row gets 3.
                    if (row.IsNull("NUMBER")) row["NUMBER"] = bsCommission.Count;
                    // EndEdit commits the edit and ResetCurrentItem makes the grid show the new
                    // values.
                    bsCommission.EndEdit();
                    bsCommission.ResetCurrentItem();
                }
            }
            // Нажата кнопка удаления
            else if (grdCurrentGrid.Columns[e.ColumnIndex] == btnDelCommissionMember)
            {
                if (bsCommission.Current != null)
                    bsCommission.RemoveCurrent();
            }
        }

        /// <summary>
        /// The contract combo is locked when the header has a MI_REQ_ID or when the combo is empty.
        /// </summary>
        private void SetControlState()
        {
            lblAuthor.Text = m_FinalAct.GetAuthorInformationString();

            if (!m_FinalAct.FinalActHeader.IsNull("MI_REQ_ID"))
                cmbContract.Enabled = false;
            else
                if (cmbContract.Items.Count == 0)
                    cmbContract.Enabled = false;
            else
                    cmbContract.Enabled = true;

            // Index 0 is the all-contracts entry from RefreshContracts, so editing needs a real
            // contract at index 1 or above.
            if (cmbContract.SelectedIndex > 0)
                btnEditContract.Enabled = true;
            else
                btnEditContract.Enabled = false;
        }

        /// <summary>
        /// Needs an organization and a real contract with a non-zero CONT_ID. The contract opens
        /// read-only in FormContract, and the list is reloaded if that form returns OK.
        /// </summary>
        private void btnEditContract_Click(object sender, EventArgs e)
        {
            if (m_FinalAct.Organization == null)
            {
                MessageBox.Show("Организация не выбрана", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int cont_id = 0;
            if (cmbContract.SelectedIndex > 0)
            {
                var drContract = (DataRow)cmbContract.SelectedItem;
                cont_id = (Int32)drContract["CONT_ID"];
            }
            if (cont_id == 0)
            {
                MessageBox.Show("Договор не выбран", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Contract cntr = m_FinalAct.Organization.GetContractByID(cont_id);
            FormContract form = new FormContract(ActionType.View, cntr);
            DialogResult showResult = form.ShowDialog();
            form.Dispose();
            form = null;
            if (showResult == DialogResult.OK)
            {
                RefreshContracts();
            }
        }

        /// <summary>
        /// A left click on column 2 removes the current rejection row.
        /// </summary>
        private void grdMedInspRejectionReasons_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == 2 && e.Button == MouseButtons.Left && bsMedInspRejectionData.Current != null)
            {
                bsMedInspRejectionData.RemoveCurrent();
            }
        }

        /// <summary>
        /// Statistics are recalculated each time a row of this grid passes validation.
        /// </summary>
        private void grdMedInspectionNotExist_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            m_FinalAct.RecalcStatistics();
            RefreshStatisticFields();
        }

        /// <summary>
        /// If the new date needs a new act number, the user confirms. On No, ResetCurrentItem
        /// pushes the header back into the bound controls.
        /// </summary>
        private void dtpAct_Date_ValueChanged(object sender, EventArgs e)
        {
            if (m_FinalAct.IsNeedFinalActNumberRegenerate(dtpAct_Date.Value.Date, m_FinalAct.FinalActHeader.MedOrg_ID))
            {
                var result = MessageBox.Show("Заключительный акт перемещен в другой период. Номер акта должен быть изменен. Продолжить?", "Предупреждение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result != DialogResult.Yes)
                {
                    bsFinalActHeader.ResetCurrentItem();
                    return;
                }
                // The date is changed before GenerateFinalActNumber is called, so the number is
                // made for the new date.
                m_FinalAct.ChangeDate(dtpAct_Date.Value.Date);
                m_FinalAct.GenerateFinalActNumber();
                bsFinalActHeader.ResetCurrentItem();
            }
        }

        /// <summary>
        /// The combo is rebuilt only if m_FinalAct accepts the branch.
        /// </summary>
        private bool ChangeBranch(int _Branch_ID)
        {
            if (m_FinalAct.ChangeBranch(_Branch_ID))
            {
                RefreshBranches();
                return true;
            }
            else return false;
        }

        /// <summary>
        /// The combo is rebuilt only if m_FinalAct accepts the contract.
        /// </summary>
        private bool ChangeContract(int _Cont_ID)
        {
            if (m_FinalAct.ChangeContract(_Cont_ID))
            {
                RefreshContracts();
                return true;
            }
            else return false;
        }

        private void btnChooseBranch_Click(object sender, EventArgs e)
        {
            int branchID = 0, medOrgID = 0;

            // 0 is passed when the header has no branch or medical organization. A non-zero
            // medOrgID also turns on FormBranches' last flag.
            if (!m_FinalAct.FinalActHeader.IsNull("BRA_ID"))
                branchID = m_FinalAct.FinalActHeader.BRA_ID;

            if (!m_FinalAct.FinalActHeader.IsNull("MedOrg_ID"))
                medOrgID = m_FinalAct.FinalActHeader.MedOrg_ID;

            FormBranches form = new FormBranches(ActionType.Choose, branchID, medOrgID, medOrgID != 0);

            DialogResult showResult = form.ShowDialog();

            if (showResult == DialogResult.OK)
            {
                // A header with no MedOrg_ID takes it from the chosen branch before ChangeBranch.
                // RefreshBranches filters the branch list by that value.
                if (m_FinalAct.FinalActHeader.IsNull("MedOrg_ID"))
                    m_FinalAct.FinalActHeader.MedOrg_ID = form.Result_Row.MEDORG_ID;
                ChangeBranch(form.Result_ID);
            }
        }

        private void RefreshBranches()
        {
            cmbBranch.Items.Clear();
            // Index 0 is a placeholder string and every later item is a DataRow, so the search
            // below starts at 1.
            cmbBranch.Items.Add("<Все поликлиники>");
            foreach (DataRowView drv in ProgramStart.ClinicApp.CurrentDB.Branches.CreateDataView(m_FinalAct.FinalActHeader.MedOrg_ID, false))
            {
                cmbBranch.Items.Add(drv.Row);
            }

            if (m_FinalAct.FinalActHeader.IsBRA_IDNull())
            {
                cmbBranch.SelectedIndex = 0;
                return;
            }

            // Selects the row whose BRA_ID matches the header. If none matches, the combo stays at
            // -1 after Clear.
            for (int i = 1; i < cmbBranch.Items.Count; i++)
            {
                DataRow row = (DataRow)cmbBranch.Items[i];
                if ((Int32)row["BRA_ID"] == m_FinalAct.FinalActHeader.BRA_ID)
                {
                    cmbBranch.SelectedIndex = i;
                    return;
                }
            }
        }

        private void RefreshContracts()
        {
            cmbContract.Items.Clear();
            // With no organization the combo stays empty, and SetControlState then disables it.
            if (m_FinalAct.Organization == null)
            {
                return;
            }

            int medOrg_ID = m_FinalAct.FinalActHeader.MedOrg_ID;
            cmbContract.Items.Add(Organizations.AllContracts);
            foreach (DataRowView drv in m_FinalAct.Organization.CreateContractsDataView(medOrg_ID))
            {
                cmbContract.Items.Add(drv.Row);
            }
            if (m_FinalAct.FinalActHeader.IsCont_IDNull())
            {
                cmbContract.SelectedIndex = 0;
                return;
            }

            // Same search as in RefreshBranches, matching CONT_ID against the header's Cont_ID.
            for (int i = 1; i < cmbContract.Items.Count; i++)
            {
                DataRow row = (DataRow)cmbContract.Items[i];
                if ((Int32)row["CONT_ID"] == m_FinalAct.FinalActHeader.Cont_ID)
                {
                    cmbContract.SelectedIndex = i;
                    return;
                }
            }
        }

        private void btnClearBranch_Click(object sender, EventArgs e)
        {
            // 0 is the same id that the placeholder entry gives in
            // cmbBranch_SelectionChangeCommitted.
            ChangeBranch(0);
        }
        private void cmbBranch_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbBranch.SelectedItem == null)
                return;

            int branch_id = 0;
            // The placeholder is not a DataRow, so choosing it passes 0.
            if (cmbBranch.SelectedItem is DataRow)
            {
                var drBranch = (DataRow)cmbBranch.SelectedItem;
                branch_id = (Int32)drBranch["BRA_ID"];
            }
            ChangeBranch(branch_id);
        }

        private void cmbContract_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbContract.SelectedItem == null)
                return;

            int cont_id = 0;
            // Organizations.AllContracts at index 0 is not a DataRow, so choosing it passes 0.
            if (cmbContract.SelectedItem is DataRow)
            {
                var drContract = (DataRow)cmbContract.SelectedItem;
                cont_id = (Int32)drContract["CONT_ID"];
            }
            ChangeContract(cont_id);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, and they are disposed only when
            // disposing is true.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
