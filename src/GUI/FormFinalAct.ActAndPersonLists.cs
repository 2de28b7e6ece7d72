/*
 * Builds and runs the final-act editing form, covering its construction, loading, saving,
 * statistics refresh and the two editable person lists (finished and not-finished medical
 * inspection). The constructor tags the annex grids, fills age labels from options, builds the
 * person-action context menu and picks the period or request panel. The Load handler binds every
 * binding source to the views of the FinalAct held in m_FinalAct, then applies control state and
 * document authorization. The person-list handlers edit the current grid row in place, call
 * RecalcStatistics on the act and then RefreshStatisticFields, so counts shown in the P-sections
 * follow every add or remove. Save pushes pending edits into the rows before Commit and refreshes
 * bound controls afterwards; OK closes the form only when Save returns true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Drawing;
using NorbeZa.Clinic;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.Security;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Форма заключительного акта
    /// </summary>
    internal partial class FormFinalAct : Form
    {
        /// <summary>
        /// Control names passed as the first of the three component lists to
        /// SecurityManager.CheckDocumentAuthorization in the Load handler; the Cancel button and
        /// the tool strip panel are listed here.
        /// </summary>
        private List<String> m_ReadOnlyExclusionComponentList = new List<String>() 
        { "btnCancel", "toolStripPanel" };

        /// <summary>
        /// Second component list for the authorization check; empty, so it adds no control names.
        /// </summary>
        private List<String> m_DenyEditPriceComponentList = new List<String>() 
        { };

        /// <summary>
        /// Third component list for the authorization check; also empty.
        /// </summary>
        private List<String> m_DenyEditMaterialComponentList = new List<String>() 
        { };

        /// <summary>
        /// Конструктор формы
        /// </summary>
        /// <param name="_ActionType"></param>
        /// <param name="_FinalAct"></param>
        public FormFinalAct(ActionType _ActionType, FinalAct _FinalAct)
        {
            // Must run first: every control touched below, grids, labels and panels, is created
            // here.
            InitializeComponent();

            // The security object is looked up by the form's runtime type name and is used later
            // in the Load handler's authorization check.
            m_SecurityObject = SecurityRepository.GetSecurityObject(this.GetType().Name);
            
            // Each annex grid carries its annex type in Tag, so the grid itself records which
            // annex it shows; the eight grids map one-to-one to FirstAnnex through Annex8.
            grdAnnex1.Tag = FinalAct.AnnexType.FirstAnnex;
            grdAnnex2.Tag = FinalAct.AnnexType.Annex2;
            grdAnnex3.Tag = FinalAct.AnnexType.Annex3;
            grdAnnex4.Tag = FinalAct.AnnexType.Annex4;
            grdAnnex5.Tag = FinalAct.AnnexType.Annex5;
            grdAnnex6.Tag = FinalAct.AnnexType.Annex6;
            grdAnnex7.Tag = FinalAct.AnnexType.Annex7;
            grdAnnex8.Tag = FinalAct.AnnexType.Annex8;

            // The age threshold comes from the final-act options, so with nYangerPersonAge set to
            // 18 each label reads "работников в возрасте до 18"; the same text is repeated for
            // P1–P6, P8 and P10.
            lblP1_YangerPersonCount.Text = "работников в возрасте до " +
                ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge.ToString();
            lblP2_YangerPersonCount.Text = "работников в возрасте до " +
                ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge.ToString();
            lblP3_YangerPersonCount.Text = "работников в возрасте до " +
                ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge.ToString();
            lblP4_YangerPersonCount.Text = "работников в возрасте до " +
                ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge.ToString();
            lblP5_YangerPersonCount.Text = "работников в возрасте до " +
                ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge.ToString();
            lblP6_YangerPersonCount.Text = "работников в возрасте до " +
                ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge.ToString();
            lblP8_YangerPersonCount.Text = "работников в возрасте до " +
                ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge.ToString();
            lblP10_YangerPersonCount.Text = "работников в возрасте до " +
               ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge.ToString();
            // Column 3 of the inspection-results grid gets the same age-dependent header as the
            // labels above.
            grdMedInspectionResults.Columns[3].HeaderText = "работников в возрасте до " +
              ProgramStart.ClinicApp.Options.FinalActOptions.nYangerPersonAge.ToString();
            // Both fields are assigned before the panel choice below, which reads m_FinalAct, and
            // before Load, which depends on both.
            m_ActionType = _ActionType;
            m_FinalAct = _FinalAct;

            // Builds the Move and Copy submenus once per form instance; calling it again would add
            // duplicate items.
            CreateMenuPersonActions();

            // Applies database-driven maximum lengths to the form's input controls.
            DBaseConsitencyProvision.SetMaxLengthForInputControls(this);

            // A header without MI_REQ_ID means the act is built for a period, not for a request;
            // exactly one of the two panels is shown.
            if (m_FinalAct.FinalActHeader.IsMI_REQ_IDNull())
            {
                pnlPeriodInfo.Visible = true;
                pnlRequestInfo.Visible = false;

                // Both panels are placed at the same point, so whichever is visible occupies the
                // same slot in the layout.
                pnlPeriodInfo.Location = new Point(12, 117);
            }
            else
            {
                pnlPeriodInfo.Visible = false;
                pnlRequestInfo.Visible = true;

                pnlRequestInfo.Location = new Point(12, 117);

                // An act tied to a request keeps its organization and branch fixed, so both the
                // combo boxes and the choose buttons are disabled.
                cmbOrganization.Enabled = false;
                btnChooseOrganization.Enabled = false;
                cmbBranch.Enabled = false;
                btnChooseBranch.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the Move submenu with the three main person lists and the Copy submenu with the
        /// occupational-illness list plus one item per annex. Each item's Tag is a PersonActionType
        /// naming the destination list (and annex for annex items), which the click handlers and
        /// grdMedInspectionFinished_CellMouseClick read back.
        /// </summary>
        private void CreateMenuPersonActions()
        {
            // создаем пункты меню для перемещения сотрудника

            ToolStripItem ToolItem;

            // 1.1
            ToolItem = miPersonActionsMove.DropDownItems.Add("Список лиц прошедших медицинский осмотр");
            // Move items point to the three mutually exclusive lists: finished, not finished, and
            // not inspected.
            ToolItem.Tag = new PersonActionType(FinalAct.PersonsListType.MedInspectionFinished);
            ToolItem.Click += new EventHandler(this.miPersonActionsMove_Click); 
            
            // 1.2
            ToolItem = miPersonActionsMove.DropDownItems.Add("Список лиц не завершивших медицинский осмотр");
            ToolItem.Tag = new PersonActionType(FinalAct.PersonsListType.MedInspectionNotFinished);
            ToolItem.Click += new EventHandler(this.miPersonActionsMove_Click); 
            
            // 1.3
            ToolItem = miPersonActionsMove.DropDownItems.Add("Список лиц не прошедших медицинский осмотр");
            ToolItem.Tag = new PersonActionType(FinalAct.PersonsListType.MedInspectionNotExist);
            ToolItem.Click += new EventHandler(this.miPersonActionsMove_Click); 

            // копируем в пункты меню, отвечающие за добавление сотрудника к новому списку

            // 1.5.1
            ToolItem = miPersonActionsCopy.DropDownItems.Add("Список лиц с установленным предварительным диагнозом проф. заболевания");
            // Copy items add the person to an additional list without removing them from the
            // source list.
            ToolItem.Tag = new PersonActionType(FinalAct.PersonsListType.WorkerWithProfIllness);
            ToolItem.Click += new EventHandler(this.miPersonActionsCopy_Click); 
            
            /// 1.5.2
            for (FinalAct.AnnexType eAnnex = FinalAct.AnnexType.FirstAnnex; eAnnex <= FinalAct.AnnexType.Annex8; eAnnex++)
            {
                // The loop relies on AnnexType values from FirstAnnex to Annex8 being consecutive
                // integers that also index AnnexNames, giving eight annex items.
                ToolItem = miPersonActionsCopy.DropDownItems.Add(FinalAct.AnnexNames[(int)eAnnex]);
                ToolItem.Tag = new PersonActionType(FinalAct.PersonsListType.Annex, eAnnex);
                ToolItem.Click += new EventHandler(this.miPersonActionsCopy_Click); 
            }

            
        }

        /// <summary>
        /// при загрузке формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormFinalAct_Load(object sender, EventArgs e)
        {
            // The organization view is bound only when the act already has an organization; a new
            // act without one leaves bsOrganization unbound.
            if (m_FinalAct.Organization != null)
            {
                bsOrganization.DataSource = m_FinalAct.Organization.CreateOrganizationDataView();
            }

            // Lookup sources for rejection reasons, dispensary groups, inspection results, medical
            // organizations and organizations come from the current database, not from the act.
            bsMedInspRejectionReason.DataSource = ProgramStart.ClinicApp.CurrentDB.Codificators.CreateMedInspRejectionReasonDataView();

            bsDispensaryGroup.DataSource = ProgramStart.ClinicApp.CurrentDB.DispensaryGroups.CreateDataView();

            bsMedInspectionResult.DataSource = ProgramStart.ClinicApp.CurrentDB.Codificators.CreateMedInspectionResultDataView();

            bsMedOrganization.DataSource = ProgramStart.ClinicApp.CurrentDB.Organizations.CreateMedOrganizationsDataView(false);

            bsOrganizations.DataSource = ProgramStart.ClinicApp.CurrentDB.Organizations.CreateOrganizationsDataView();  
              
            // Every act-specific binding source is attached to a view or data object owned by
            // m_FinalAct, so edits in the grids land directly in the act's tables.
            bsFinalActHeader.DataSource = m_FinalAct.FinalActHeaderDataView;
            bsMedInspectionFinished.DataSource = m_FinalAct.MedInspectionFinishedDataView;
            bsMedInspectionNotFinished.DataSource = m_FinalAct.MedInspectionNotFinishedDataView;
            bsMedInspectionNotExist.DataSource = m_FinalAct.MedInspectionNotExistDataView;
            bsWorkersWithProfIllness.DataSource = m_FinalAct.WorkersWithProfIllnessDataView;
            bsP17RowData.DataSource = m_FinalAct.P17DataView;
            bsP18RowData.DataSource = m_FinalAct.P18DataView;
            bsP16RowTypes.DataSource = m_FinalAct.P16RowTypesDataView;
            bsP16RowData.DataSource = m_FinalAct.P16DataView;
            bsP12RowTypes.DataSource = m_FinalAct.P12RowTypesDataView;
            bsP12RowData.DataSource = m_FinalAct.P12DataView;

            bsP1Data.DataSource = m_FinalAct.P1Data;
            bsP2Data.DataSource = m_FinalAct.P2Data;
            bsP3Data.DataSource = m_FinalAct.P3Data;
            bsP4Data.DataSource = m_FinalAct.P4Data;
            bsP5Data.DataSource = m_FinalAct.P5Data;
            bsP6Data.DataSource = m_FinalAct.P6Data;
            bsP8Data.DataSource = m_FinalAct.P8Data;
            bsP10Data.DataSource = m_FinalAct.P10Data;
            bsChronicSomaticIllness.DataSource = m_FinalAct.ChronicSomaticIllnessDataView;

            bsProfIllness.DataSource = m_FinalAct.ProfIllnessDataView;

            bsMedInspRejectionData.DataSource = m_FinalAct.MedInspRejectionDataDataView;

            // Each annex binding source gets the view for its own annex type, matching the Tag
            // assigned to its grid in the constructor.
            bsAnnex1.DataSource = m_FinalAct.GetAnnexDataView(FinalAct.AnnexType.FirstAnnex);
            bsAnnex2.DataSource = m_FinalAct.GetAnnexDataView(FinalAct.AnnexType.Annex2);
            bsAnnex3.DataSource = m_FinalAct.GetAnnexDataView(FinalAct.AnnexType.Annex3);
            bsAnnex4.DataSource = m_FinalAct.GetAnnexDataView(FinalAct.AnnexType.Annex4);
            bsAnnex5.DataSource = m_FinalAct.GetAnnexDataView(FinalAct.AnnexType.Annex5);
            bsAnnex6.DataSource = m_FinalAct.GetAnnexDataView(FinalAct.AnnexType.Annex6);
            bsAnnex7.DataSource = m_FinalAct.GetAnnexDataView(FinalAct.AnnexType.Annex7);
            bsAnnex8.DataSource = m_FinalAct.GetAnnexDataView(FinalAct.AnnexType.Annex8);

            bsCommission.DataSource = m_FinalAct.CommissionDataView;

            // Once a medical organization is stored in the header, both ways of changing it are
            // locked; only an act without MEDORG_ID lets the user pick one.
            if (!m_FinalAct.FinalActHeader.IsNull("MEDORG_ID"))
            {
                btnChooseMedOrg.Enabled = false;
                cmbMedOrganization.Enabled = false;
            }
            else
            {
                btnChooseMedOrg.Enabled = true;
                cmbMedOrganization.Enabled = true;
            }

            // The date picker is set only when the header holds a previous-act date; otherwise it
            // keeps whatever value it already has.
            if (!m_FinalAct.FinalActHeader.IsAct_PrevActDateNull())
            {
                dtpPrevActDate.Value = m_FinalAct.FinalActHeader.Act_PrevActDate;
            }

            // When the header says a previous act does exist, the second radio button is checked.
            if (!m_FinalAct.FinalActHeader.Act_PrevActNotExist)
            {
                rdbPrevActState2.Checked = true;
            }

            // The handler is called directly so the dependent controls match the loaded radio
            // state even when no Checked value actually changed.
            rdbPrevActState1_CheckedChanged(sender, e);

            // Contracts and branches are refreshed after the bindings above so they reflect the
            // loaded organization; SetControlState then applies the resulting enable states.
            RefreshContracts();
            RefreshBranches();
            SetControlState();

            // прав доступа
            if (!SecurityManager.CheckDocumentAuthorization(this, 
                m_FinalAct.FinalActHeader.Act_Date, m_SecurityObject, m_ActionType,
                m_ReadOnlyExclusionComponentList,
                m_DenyEditPriceComponentList,
                m_DenyEditMaterialComponentList ))
            {
                // The authorization check runs last, on the fully prepared controls; on failure
                // the dialog result is set to Cancel, which closes the modal form.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// выполняет сохрание заключительного акта в БД
        /// </summary>
        /// <returns>true - если сохранение прошло успешно</returns>
        private bool Save()
        {
            // Moving focus to the act number box makes the control being edited lose focus, so its
            // pending value is validated and pushed into its binding before EndEdit.
            txtAct_Number.Focus();
            try
            {
                errorProvider.Clear();
                // EndEdit on each listed source writes pending edits into the underlying rows;
                // Commit below would not see values still held by an editing control.
                bsP1Data.EndEdit();
                bsP2Data.EndEdit();
                bsP3Data.EndEdit();
                bsP4Data.EndEdit();
                bsP5Data.EndEdit();
                bsP6Data.EndEdit();
                bsFinalActHeader.EndEdit();
                bsMedInspectionFinished.EndEdit();
                bsMedInspectionNotFinished.EndEdit();
                bsMedInspectionNotExist.EndEdit();
                bsChronicSomaticIllness.EndEdit();
                bsProfIllness.EndEdit();
                bsWorkersWithProfIllness.EndEdit();
                bsP12RowData.EndEdit();
                bsP16RowData.EndEdit();
                bsP17RowData.EndEdit();
                bsP18RowData.EndEdit();
                bsCommission.EndEdit();

                // An organization is required; the error icon is placed on the choose button and
                // nothing is committed.
                if (m_FinalAct.FinalActHeader.IsNull("ORG_ID"))
                {
                    errorProvider.SetError(btnChooseOrganization, "Укажите организацию");
                    MessageBox.Show("Не указана организация", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

                // Commit reports failure through its return value and LastException; the message
                // is logged and shown, and false keeps the form open.
                if (!m_FinalAct.Commit())
                {
                    String strMessage = "При сохранении измений возникла следующая ошибка: " +
                        m_FinalAct.LastException.Message + ". ВНИМАНИЕ! Некоторые изменения могли быть не сохранены";
                    ProgramStart.ClinicApp.SaveErrorToLog(strMessage, "FormFinalAct");
                    MessageBox.Show(strMessage, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

                // After a successful commit the bound controls re-read their current items, so
                // values set during the commit appear on screen.
                bsP1Data.ResetCurrentItem();
                bsP2Data.ResetCurrentItem();
                bsP3Data.ResetCurrentItem();
                bsP4Data.ResetCurrentItem();
                bsP5Data.ResetCurrentItem();
                bsP6Data.ResetCurrentItem();
                bsFinalActHeader.ResetCurrentItem();
                bsP12RowData.ResetCurrentItem();
                bsP16RowData.ResetCurrentItem();
                bsP17RowData.ResetCurrentItem();
                bsP18RowData.ResetCurrentItem();

                // Result_ID exposes the saved act's identifier to the caller after the form
                // closes.
                Result_ID = m_FinalAct.FinalActHeader.Act_ID;
            }
            catch (System.Exception e)
            {
                // Any exception during save is logged and shown, and the method returns false
                // instead of propagating it.
                ProgramStart.ClinicApp.SaveExceptionToLog(e, "FormRequest", "Ошибка сохранения");
                MessageBox.Show(e.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            return true;
        }

        /// <summary>
        /// обновляет все поля в форме, которые отображают статистику: количество осмотренных, прошедших, не прошедших и тд             
        /// </summary>
        private void RefreshStatisticFields()
        {
            // The P-sections are single-item sources, so resetting the current item makes their
            // bound labels re-read the recalculated counts.
            bsP1Data.ResetCurrentItem();
            bsP2Data.ResetCurrentItem();
            bsP3Data.ResetCurrentItem();
            bsP4Data.ResetCurrentItem();
            bsP5Data.ResetCurrentItem();
            bsP6Data.ResetCurrentItem();
            bsP8Data.ResetCurrentItem();
            bsP10Data.ResetCurrentItem();
            // Rejection data is a list, so the whole binding is reset; false means only values
            // changed, not the list's schema.
            bsMedInspRejectionData.ResetBindings(false);
        }

        /// <summary>
        /// Обработка нажатия кнопки "Отмена"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // If the act reports itself committed, Cancel still returns OK, so the caller treats
            // changes already stored as made rather than discarded.
            if (m_FinalAct.IsCommited())
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Обработка нажатия кнопки "ОК"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog result is set only after a successful save; on failure the form stays
            // open with its data.
            if (!Save())
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Обработка нажатия кнопки "Заполнить"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when the finished list already has rows, since
            // recalculation clears the act's current content.
            if (bsMedInspectionFinished.Count > 0)
            {
                DialogResult eResult =
                MessageBox.Show("Текущее содержимое заключительно акта будет очищено. Вы действительно хотите перезаполнить акт?",
                    "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (eResult == DialogResult.No)
                {
                    return;
                }
            }

            // Calculation needs the organization, checked after confirmation and before any data
            // is touched.
            if (m_FinalAct.FinalActHeader.IsNull("ORG_ID"))
            {
                errorProvider.SetError(btnChooseOrganization, "Укажите организацию");
                MessageBox.Show("Не указана организация", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Failure is logged and shown but does not return early: statistics are refreshed
            // either way, so the screen shows whatever state Calculate left.
            if (!m_FinalAct.Calculate())
            {
                String strMessage = "Ошибка заполнения заключительного акта: " +
                    m_FinalAct.LastException.Message;
                ProgramStart.ClinicApp.SaveErrorToLog(strMessage, "FormFinalAct");
                MessageBox.Show(strMessage, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            RefreshStatisticFields();
        }       

        /// <summary>
        /// обрабатывает событие нажатия на кнопку выбора медицинской организации
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChooseMedOrg_Click(object sender, EventArgs e)
        {
            // 0 is passed when no medical organization is set yet; otherwise the picker opens on
            // the current MEDORG_ID.
            int Org_ID = 0;
            if (!m_FinalAct.FinalActHeader.IsNull("MEDORG_ID"))
            {
                Org_ID = (int)m_FinalAct.FinalActHeader["MEDORG_ID"];
            }

            FormOrganizations frmOrganizations = new FormOrganizations(ActionType.Choose, OrgType.Medical, Org_ID);

            DialogResult eResult = frmOrganizations.ShowDialog();

            if (eResult == DialogResult.OK)
            {
                // The picked id goes straight into the header row; resetting the current item
                // makes the bound combo box show it.
                m_FinalAct.FinalActHeader["MEDORG_ID"] = frmOrganizations.Result_ID;
                bsFinalActHeader.ResetCurrentItem();
            }
        }

        /// <summary>
        /// проиводит изменения данных в соответствии с новой выбранной организацией
        /// </summary>
        /// <param name="_NewOrg_ID">id выбранной организации</param>
        public void ChangeOrganization(int _NewOrg_ID)
        {
            // The act performs the organization change and reports failure through its return
            // value; the header is refreshed in both cases.
            if (!m_FinalAct.ChangeOrganization(_NewOrg_ID))
            {
                String strMessage = "При изменении организации произошла ошибка: " +
                    m_FinalAct.LastException.Message;
                MessageBox.Show(strMessage, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            bsFinalActHeader.ResetCurrentItem();

            // The contract is reset only when the act ends up with an organization;
            // ChangeContract(0) is given no particular contract.
            if (m_FinalAct.Organization != null)
            {
                ChangeContract(0);
            }
        }

        /// <summary>
        /// обрабатывает событие нажатия на кнопку выбора организации
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChooseOrganization_Click(object sender, EventArgs e)
        {
            int Org_ID = 0;
            if (!m_FinalAct.FinalActHeader.IsNull("ORG_ID"))
            {
                Org_ID = (int)m_FinalAct.FinalActHeader["ORG_ID"];
            }

            // Same flow as the medical-organization picker, but for ordinary organizations, and
            // the result goes through ChangeOrganization so contracts follow the new organization.
            FormOrganizations frmOrganizations = new FormOrganizations(ActionType.Choose, OrgType.Other, Org_ID);

            DialogResult eResult = frmOrganizations.ShowDialog();

            if (eResult == DialogResult.OK)
            {
                ChangeOrganization(frmOrganizations.Result_ID);
            }
        }

        /// <summary>
        /// обрабатывает изменение организаций в combo box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbOrganization_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires on the user's choice, not on changes made through
            // data binding, so rebinding the combo box does not trigger an organization change.
            int Org_ID = (int)cmbOrganization.SelectedValue;
            ChangeOrganization(Org_ID);
        }

        /// <summary>
        /// Обработчик выбора сотрудника в списке лиц прошедших мед осмотр
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMedInspectionFinished_ButtonCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Handles both button columns of the finished-inspection grid: choosing a person fills
            // the current row, removing deletes it; both end by recalculating the act's
            // statistics.
            DataGridView grdControl = (DataGridView)sender;
            if (grdControl.Columns[e.ColumnIndex] == btnP7ChoosePerson)
            {
                // The current row's person, if any, is preselected in the picker; an empty row
                // passes 0.
                int nPer_ID = 0;
                if (bsMedInspectionFinished.Current != null)
                {
                    DataRow rowPersonData = ((DataRowView)bsMedInspectionFinished.Current).Row;

                    if (!rowPersonData.IsNull("PER_ID"))
                    {
                        nPer_ID = (int)rowPersonData["PER_ID"];
                    }
                }

                FormPersons frmPersons = new FormPersons(ActionType.Choose, PersonType.Patient, nPer_ID, null, "");
                DialogResult eResult = frmPersons.ShowDialog();
                if (eResult == DialogResult.OK)
                {
                    // A person without a post is rejected because the post supplies the
                    // department, post name and hazard names below.
                    if (frmPersons.Result_Row.IsNull("POST_ID"))
                    {
                        MessageBox.Show("У выбранного сотрудника не указана должность",
                            "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    // Only employees of the act's organization are accepted, compared against the
                    // header's Org_ID.
                    if ((int)frmPersons.Result_Row["ORG_ID"] != m_FinalAct.FinalActHeader.Org_ID)
                    {
                        MessageBox.Show("Выбранный сотрудник работает в другой организации",
                            "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    nPer_ID = frmPersons.Result_ID;

                    DataRow rowFinalActPerson = ((DataRowView)bsMedInspectionFinished.Current).Row;

                    // если это новый пустой элемент в списке, то проверяем персону на наличие в другом списку персон
                    if (rowFinalActPerson.IsNull("NUMBER"))
                    {
                        if (m_FinalAct.IsPersonInList(nPer_ID, FinalAct.PersonsListType.MedInspectionFinished,
                            FinalAct.AnnexType.None))
                        {
                            MessageBox.Show("Данный сотрудник уже присутствует в списке",
                                "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        if (m_FinalAct.IsPersonInList(nPer_ID, FinalAct.PersonsListType.MedInspectionNotFinished,
                            FinalAct.AnnexType.None))
                        {
                            MessageBox.Show("Данный сотрудник уже присутствует в списке сотрудников, не закончивших медицинский осмотр",
                                "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        if (m_FinalAct.IsPersonInList(nPer_ID, FinalAct.PersonsListType.MedInspectionNotExist,
                            FinalAct.AnnexType.None))
                        {
                            MessageBox.Show("Данный сотрудник уже присутствует в списке сотрудников, не прошедших медицинский осмотр",
                                "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    // принудительно выставяем "карандаш" в строке
                    rowFinalActPerson["ACT_ID"] = m_FinalAct.FinalActHeader.Act_ID;

                    // Picker columns are copied under the act's own names, e.g. POST_NAME into
                    // PER_POST and DIS_ID into DISABILITY_ID; illness and result comment start
                    // empty for the new person.
                    rowFinalActPerson["PER_ID"] = frmPersons.Result_Row["PER_ID"];
                    rowFinalActPerson["PER_FIO"] = frmPersons.Result_Row["PER_FIO"];
                    rowFinalActPerson["POST_ID"] = frmPersons.Result_Row["POST_ID"];
                    rowFinalActPerson["PER_POST"] = frmPersons.Result_Row["POST_NAME"];
                    rowFinalActPerson["PER_DEPARTMENT"] = frmPersons.Result_Row["POST_DEPARTMENT"];
                    rowFinalActPerson["PER_BIRTHDAY"] = frmPersons.Result_Row["PER_BORN_DATE"];
                    rowFinalActPerson["PER_SEX"] = frmPersons.Result_Row["PER_SEX"];
                    rowFinalActPerson["DISABILITY_ID"] = frmPersons.Result_Row["DIS_ID"];
                    rowFinalActPerson["PER_ILLNESS"] = "";
                    rowFinalActPerson["RESULT_COMMENT"] = "";
                    
                    int nPostID = (int)frmPersons.Result_Row["POST_ID"];
                    // Hazard names are computed from the person, their post and the report mode
                    // option, and stored as a ready string in the row.
                    rowFinalActPerson["HAZ_NAMES"] = ProgramStart.ClinicApp.CurrentDB.Persons.GetPersonsHazNames(nPer_ID, nPostID,
                        ProgramStart.ClinicApp.Options.ReportOptions.nReportFinalActHazardNames_Mode);

                    // номер проставляем только, если это новый добавленный элемент
                    if (rowFinalActPerson.IsNull("NUMBER"))
                    {
                        // Count includes the row being filled, so with three earlier rows the new
                        // one gets NUMBER 4; existing rows keep their number.
                        rowFinalActPerson["NUMBER"] = bsMedInspectionFinished.Count;
                    }

                    // The edit is committed to the table before statistics are recalculated, so
                    // RecalcStatistics sees the new person.
                    bsMedInspectionFinished.EndEdit();
                    bsMedInspectionFinished.ResetCurrentItem();

                    m_FinalAct.RecalcStatistics();
                    RefreshStatisticFields();
                }
            }
            else if (grdControl.Columns[e.ColumnIndex] == btnP7RemovePerson)
            {
                // The grid's last row is the placeholder for adding rows, so remove does nothing
                // there.
                if (e.RowIndex == grdMedInspectionFinished.RowCount - 1)
                {
                    // это пустая строка. пользовательский курсор
                    return;
                }

                if (bsMedInspectionFinished.Current != null)
                {
                    DataRow rowFinalActPerson = ((DataRowView)bsMedInspectionFinished.Current).Row;

                    // RemoveCurrent deletes the row through the binding source; statistics are
                    // recalculated so counts drop at once.
                    bsMedInspectionFinished.RemoveCurrent();

                    m_FinalAct.RecalcStatistics();
                    RefreshStatisticFields();
                }
            }
        }

        /// <summary>
        /// A left click on column 4 of the finished-inspection grid opens the person-action menu at
        /// the click point, after recording which person, list and annex it acts on.
        /// </summary>
        private void grdMedInspectionFinished_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // не обрабатываем шапку
            if (e.RowIndex < 0)
            {
                // Row index -1 is the column header row.
                return;
            }
            DataGridView grdControl = (DataGridView)sender;
            // левой клавишей
            if (e.ColumnIndex == 4 && e.Button == MouseButtons.Left)
            {
                // не обрабатывваем, если кнопка не доступна
                if (grdControl.Columns[e.ColumnIndex] is CustomControls.DataGridViewImageButtonColumn)
                {
                    // When column 4 is an image button column that is disabled, the click is
                    // ignored.
                    if (!((CustomControls.DataGridViewImageButtonColumn)grdControl.Columns[e.ColumnIndex]).Enabled)
                    {
                        return;
                    }
                }

                if (e.RowIndex == grdMedInspectionFinished.RowCount - 1)
                {
                    // это пустая строка. пользовательский курсор
                    return;
                }

                // Without a current item there is no row to act on.
                if (bsMedInspectionFinished.Current == null)
                {
                    return;
                }

                DataRow rowFinalActPerson = ((DataRowView)bsMedInspectionFinished.Current).Row;

                // m_CurrentPer_ID is updated only when the row has a person; otherwise it keeps
                // the value from an earlier click.
                if (!rowFinalActPerson.IsNull("PER_ID"))
                {
                    m_CurrentPer_ID = (int)rowFinalActPerson["PER_ID"];
                }

                // Together with m_CurrentPer_ID these fields tell the menu handlers the source of
                // the action: this list, with no annex.
                m_CurrentPersonsList = FinalAct.PersonsListType.MedInspectionFinished;
                m_CurrentAnnex = FinalAct.AnnexType.None;

                // The cell's top-left corner is converted to screen coordinates; adding the click
                // offset within the cell gives the screen point of the click itself.
                Rectangle cellRect = grdMedInspectionFinished.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                Point cellScreenPoint = grdMedInspectionFinished.PointToScreen(cellRect.Location);

                miPersonActionsMove.Enabled = true;

                PersonActionType tag;

                // The Move item pointing at the source list is disabled, so from this list only
                // not-finished and not-inspected stay available.
                foreach (ToolStripItem ToolItem in miPersonActionsMove.DropDownItems)
                {
                    tag = (PersonActionType)ToolItem.Tag;
                    if (tag.DestinationList == FinalAct.PersonsListType.MedInspectionFinished)
                    {
                        ToolItem.Enabled = false;
                    }
                    else
                    {
                        ToolItem.Enabled = true;
                    }
                }

                // Copy targets are never the source list here, so all of them are enabled.
                foreach (ToolStripItem ToolItem in miPersonActionsCopy.DropDownItems)
                {
                    tag = (PersonActionType)ToolItem.Tag;
                    ToolItem.Enabled = true;
                }

                ccmPersonActions.Show(cellScreenPoint.X + e.Location.X,
                    cellScreenPoint.Y + e.Location.Y);

                return;
            }

            
        }

        /// <summary>
        /// Обработчик выбора сотрудника в списке лиц не завершивших мед осмотр
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMedInspectionNotFinished_ButtonCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Mirrors the finished-list handler for the not-finished list, using its own buttons
            // and binding source; the duplicate checks and row filling follow the same rules.
            DataGridView grdControl = (DataGridView)sender;
            if (grdControl.Columns[e.ColumnIndex] == btnP9ChoosePerson)
            {
                // The current row's person, if any, opens preselected; otherwise 0 is passed.
                int nPer_ID = 0;
                if (bsMedInspectionNotFinished.Current != null)
                {
                    DataRow rowPersonData = ((DataRowView)bsMedInspectionNotFinished.Current).Row;

                    if (!rowPersonData.IsNull("PER_ID"))
                    {
                        nPer_ID = (int)rowPersonData["PER_ID"];
                    }
                }

                FormPersons frmPersons = new FormPersons(ActionType.Choose, PersonType.Patient, nPer_ID, null, "");
                DialogResult eResult = frmPersons.ShowDialog();
                if (eResult == DialogResult.OK)
                {
                    // Post and organization are required for the same reasons as in the finished
                    // list.
                    if (frmPersons.Result_Row.IsNull("POST_ID"))
                    {
                        MessageBox.Show("У выбранного сотрудника не указана должность",
                            "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    if ((int)frmPersons.Result_Row["ORG_ID"] != m_FinalAct.FinalActHeader.Org_ID)
                    {
                        MessageBox.Show("Выбранный сотрудник работает в другой организации",
                            "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    nPer_ID = frmPersons.Result_ID;

                    DataRow rowFinalActPerson = ((DataRowView)bsMedInspectionNotFinished.Current).Row;

                    // Only a new row, with NUMBER still null, is checked against the three main
                    // lists; the message differs by which list already holds the person.
                    if (rowFinalActPerson.IsNull("NUMBER"))
                    {
                        if (m_FinalAct.IsPersonInList(nPer_ID, FinalAct.PersonsListType.MedInspectionFinished,
                            FinalAct.AnnexType.None))
                        {
                            MessageBox.Show("Данный сотрудник уже присутствует в списке сотрудников, прошедших медицинский осмотр",
                                "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        if (m_FinalAct.IsPersonInList(nPer_ID, FinalAct.PersonsListType.MedInspectionNotFinished,
                            FinalAct.AnnexType.None))
                        {
                            MessageBox.Show("Данный сотрудник уже присутствует в списке",
                                "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        if (m_FinalAct.IsPersonInList(nPer_ID, FinalAct.PersonsListType.MedInspectionNotExist,
                            FinalAct.AnnexType.None))
                        {
                            MessageBox.Show("Данный сотрудник уже присутствует в списке сотрудников, не прошедших медицинский осмотр",
                                "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    // принудительно выставяем "карандаш" в строке
                    rowFinalActPerson["ACT_ID"] = m_FinalAct.FinalActHeader.Act_ID;

                    rowFinalActPerson["PER_ID"] = frmPersons.Result_Row["PER_ID"];
                    rowFinalActPerson["PER_FIO"] = frmPersons.Result_Row["PER_FIO"];
                    rowFinalActPerson["POST_ID"] = frmPersons.Result_Row["POST_ID"];
                    rowFinalActPerson["PER_POST"] = frmPersons.Result_Row["POST_NAME"];
                    rowFinalActPerson["PER_DEPARTMENT"] = frmPersons.Result_Row["POST_DEPARTMENT"];
                    rowFinalActPerson["PER_BIRTHDAY"] = frmPersons.Result_Row["PER_BORN_DATE"];
                    rowFinalActPerson["PER_SEX"] = frmPersons.Result_Row["PER_SEX"];
                    rowFinalActPerson["DISABILITY_ID"] = frmPersons.Result_Row["DIS_ID"];
                    rowFinalActPerson["PER_ILLNESS"] = "";
                    rowFinalActPerson["RESULT_COMMENT"] = "";

                    int nPostID = (int)frmPersons.Result_Row["POST_ID"];
                    // Hazard names depend on person, post and the report mode option.
                    rowFinalActPerson["HAZ_NAMES"] = ProgramStart.ClinicApp.CurrentDB.Persons.GetPersonsHazNames(nPer_ID, nPostID,
                        ProgramStart.ClinicApp.Options.ReportOptions.nReportFinalActHazardNames_Mode);

                    // номер проставляем только, если это новый добавленный элемент
                    if (rowFinalActPerson.IsNull("NUMBER"))
                    {
                        // The new row is numbered by the list's current count, which already
                        // includes it.
                        rowFinalActPerson["NUMBER"] = bsMedInspectionNotFinished.Count;
                    }

                    // Committed before RecalcStatistics so the recalculation counts this row.
                    bsMedInspectionNotFinished.EndEdit();
                    bsMedInspectionNotFinished.ResetCurrentItem();

                    m_FinalAct.RecalcStatistics();
                    RefreshStatisticFields();
                }
            }
            else if (grdControl.Columns[e.ColumnIndex] == btnP9RemovePerson)
            {
                // The last grid row is the new-row placeholder and cannot be removed.
                if (e.RowIndex == grdMedInspectionNotFinished.RowCount - 1)
                {
                    // это пустая строка. пользовательский курсор
                    return;
                }

                if (bsMedInspectionNotFinished.Current != null)
                {
                    DataRow rowFinalActPerson = ((DataRowView)bsMedInspectionNotFinished.Current).Row;

                    // The current row is removed and statistics are recalculated and redisplayed.
                    bsMedInspectionNotFinished.RemoveCurrent();

                    m_FinalAct.RecalcStatistics();
                    RefreshStatisticFields();
                }
            }
        }
    }
}
