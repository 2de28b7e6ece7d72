/*
 * Edits a patient's legal representative in a modal dialog. The constructor stores the
 * representative's Person, the represented patient and the starting role. The Load handler points
 * the designer's binding sources at views built from that Person and from the shared application
 * database. After the access check passes, Load starts a background task that fills the
 * autocomplete lists and then, back on the UI thread, points the autocomplete binding sources at
 * the fresh views. Save pushes pending edits into the rows, checks the required fields and commits
 * the Person, and the OK handler publishes the representative's ID and role text through Result_ID
 * and LegalRepRole only when Save succeeds. Discount cards and DMS policies are edited one row at
 * a time in child dialogs that receive the current child row together with this form's security
 * object and action type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.Security;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Представитель пациента
    /// </summary>
    partial class FormLegalRepPerson : Form
    {
        // Объект безопасности для данной формы
        private SecurityObject m_SecurityObject;

        // Данные о представителе
        private Person m_Person;

        // Данные о пациенте от имени которого выступает представитель
        private Person m_ParentPerson;

        // Действие, которое надо выполнить на форме
        private ActionType m_ActionType;

        // Идентификатор представителя
        private int m_Per_ID;

        /// <summary>
        /// Старый номер амбулаторной карты
        /// </summary>
        private int m_OldAmbNumber;

        /// <summary>
        /// Результат работы формы - идентификатор выбранного представителя
        /// </summary>
        public int Result_ID;

        /// <summary>
        /// Результат работы формы - наименование роли выбранного представителя
        /// </summary>
        public string LegalRepRole;

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="_ActionType">Действие, которое надо выполнить на форме</param>
        /// <param name="_Person">Данные о представителе</param>
        /// <param name="_ParentPerson">Данные о пациенте от имени которого выступает представитель</param>
        /// <param name="_LegalRepRole">Наименование роли представителя</param>
        public FormLegalRepPerson(ActionType _ActionType, Person _Person, Person _ParentPerson, string _LegalRepRole)
        {
            // InitializeComponent must run first: every later step in the constructor and in Load
            // works with the controls and binding sources it creates.
            InitializeComponent();

            // The security object is looked up by the runtime type name; Load passes it to the
            // access check and the grid handlers pass it on to the child dialogs.
            m_SecurityObject = SecurityRepository.GetSecurityObject(this.GetType().Name);

            m_Person = _Person;
            m_ParentPerson = _ParentPerson;
            // The incoming role is kept in the public field so Load can put it into
            // cmbLegalRepRole; btnOK_Click later overwrites it with the edited text.
            LegalRepRole = _LegalRepRole;
            m_ActionType = _ActionType;

            // Установка ограничений ввода на элементы управления
            DBaseConsitencyProvision.SetMaxLengthForInputControls(this);
        }

        // Справочник исключения, для которых не устанавливается 
        // режим только для чтения в случае, если используется 
        // ограничение разрешения на проведение процедур над пациентом,
        // но отсутствует ограничение на его изменение
        private List<string> m_ReadOnlyExclusionComponentList = new List<string>() { "btnCancel", "btnAddDMSPolicy", "btnAddDiscountCard" };

        /// <summary>
        /// Загрузка данных для Autocomplete-строк в отдельном потоке
        /// </summary>
        private void LoadAutoCompleteDataSources()
        {
            // The task fills the shared lists; the views are built in the continuation below, once
            // the form is showing.
            Action taskAction = () =>
            {
                // Nothing in this lambda touches a control or binding source, since it runs off
                // the UI thread.
                ProgramStart.ClinicApp.CurrentDB.DBAutoComplete.FillLegalPersonAutoCompleteSources();
                ProgramStart.ClinicApp.CurrentDB.DBAutoComplete.FillAddressAutoCompleteSources();
            };
            // The task is created and then started explicitly, so the fills run on a thread-pool
            // thread and Load returns without waiting for them.
            System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(taskAction);
            // The continuation below is given no options, so its body runs whether the fills
            // completed or threw.
            task.Start();
            // Этот код выполнится после того, как закончится предыдущая задача
            task.ContinueWith(task2 =>
            {
                // Для выполнения из другого потока
                Action refAction = () =>
                {
                    // Each assignment replaces the designer's empty dtsAutoComplete table with a
                    // view of the filled data; each box reads suggestions through its
                    // AutoCompleteDataSource and AutoCompleteFieldName, e.g. txtProfession reads
                    // PER_PROFESSION from this source.
                    bsAutoComplete_PersonPerProfession.DataSource = ProgramStart.ClinicApp.CurrentDB.DBAutoComplete.CreateDataView("PERSON_PER_PROFESSION");

                    bsAutoComplete_PostPostName.DataSource = ProgramStart.ClinicApp.CurrentDB.DBAutoComplete.CreateDataView("POST_POST_NAME");
                    bsAutoComplete_PostPostDepartment.DataSource = ProgramStart.ClinicApp.CurrentDB.DBAutoComplete.CreateDataView("POST_POST_DEPARTMENT");

                    bsAutoComplete_PersonPerPasOrg.DataSource = ProgramStart.ClinicApp.CurrentDB.DBAutoComplete.CreateDataView("PERSON_PER_PAS_ORG");

                    // These four sources are shared: the live-address and registration-address
                    // boxes for area, region, town and street both point at them, so one
                    // assignment feeds two boxes.
                    bsAutoComplete_AddressAddrArea.DataSource = ProgramStart.ClinicApp.CurrentDB.DBAutoComplete.CreateDataView("ADDRESS_ADDR_AREA");
                    bsAutoComplete_AddressAddrRegion.DataSource = ProgramStart.ClinicApp.CurrentDB.DBAutoComplete.CreateDataView("ADDRESS_ADDR_REGION");
                    bsAutoComplete_AddressAddrTown.DataSource = ProgramStart.ClinicApp.CurrentDB.DBAutoComplete.CreateDataView("ADDRESS_ADDR_TOWN");
                    bsAutoComplete_AddressAddrStreet.DataSource = ProgramStart.ClinicApp.CurrentDB.DBAutoComplete.CreateDataView("ADDRESS_ADDR_STREET");
                };

                // Invoke runs refAction on the thread that owns the form and blocks the
                // continuation's thread until it has finished.
                this.Invoke(refAction);
            });
        }

        /// <summary>
        /// Binds every data source, sets the caption, then runs the access check, and only after
        /// the check passes starts the autocomplete load, so a refused dialog closes before any
        /// background work begins.
        /// </summary>
        private void FormLegalRepPerson_Load(object sender, EventArgs e)
        {
            // Создание представлений данных для управляющих элементов
            bsDiscount.DataSource = ProgramStart.ClinicApp.CurrentDB.Discounts.CreateDataView();
            bsDiscountCardType.DataSource = ProgramStart.ClinicApp.CurrentDB.DiscountCardTypes.CreateDataView();
            bsPersonDocType.DataSource = ProgramStart.ClinicApp.CurrentDB.Codificators.CreatePersonDocTypeDataView();
            bsOrganization.DataSource = ProgramStart.ClinicApp.CurrentDB.Organizations.CreateOrganizationsDataView();

            // Данные пациента
            bsPerson.DataSource = m_Person.CreatePersonDataView();
            // bsPerson gets its source just before this line, and the discount-card and DMS
            // binding sources depend on it: they take bsPerson as DataSource and follow the
            // relations FK_DISCOUNT_PERSON_DI_PERSON and FK_DMS_POLI_PER_ID5_PERSON from its
            // current row.
            bsPost.DataSource = m_Person.CreatePostDataView();

            // Данные о пациенте, которого представляет данное лицо
            if (m_ParentPerson != null)
            {
                // FIO is read only when a patient was passed; with null the label shows the
                // heading alone.
                lblParentPersonInfo.Text = "Законный представитель пациента: " + m_ParentPerson.FIO;
            }
            else
            {
                lblParentPersonInfo.Text = "Законный представитель пациента";
            }

            // The combo box keeps its default editable style, so a role that is not one of its six
            // items still shows as typed text.
            cmbLegalRepRole.Text = LegalRepRole;

            // Адрес регистрации
            chkRegAddressTheSame.Checked = m_Person.bRegAddressEqualLive;

            // Адрес проживания
            bsLiveAddress.DataSource = m_Person.GetLiveAddressDataView();

            // Setting Checked above raises CheckedChanged only when the value changes. When
            // bRegAddressEqualLive is true, the handler has already disabled grbRegAddress and
            // repointed bsRegAddress. When it is false, no event fires and the group stays enabled
            // by default. This branch sets the registration source in both cases.
            if (chkRegAddressTheSame.Checked)
            {
                // Both address sources then show the same live-address view, so the registration
                // boxes mirror the live address.
                bsRegAddress.DataSource = m_Person.GetLiveAddressDataView();
            }
            else
            {
                bsRegAddress.DataSource = m_Person.GetRegAddressDataView();
            }

            if (m_ActionType == ActionType.Add)
            {
                this.Text = "Новый законный представитель";

                // Both branches read PER_ID the same way, and the cast requires the row to hold an
                // int already; this value becomes Result_ID in btnOK_Click.
                m_Per_ID = (int)m_Person.PersonInfo["PER_ID"];
            }
            else
            {
                m_Per_ID = (int)m_Person.PersonInfo["PER_ID"];
                // The caption is built from surname, name and patronymic, skipping null fields,
                // e.g. a person with surname and name only gets "surname name " with a trailing
                // space.
                this.Text = "";
                if (!m_Person.PersonInfo.IsNull("PER_SURNAME")) this.Text = this.Text + (string)m_Person.PersonInfo["PER_SURNAME"] + " ";
                if (!m_Person.PersonInfo.IsNull("PER_NAME")) this.Text = this.Text + (string)m_Person.PersonInfo["PER_NAME"] + " ";
                if (!m_Person.PersonInfo.IsNull("PER_PATRONIMIC")) this.Text = this.Text + (string)m_Person.PersonInfo["PER_PATRONIMIC"];
            }

            // Управление доступом и установка режима отображения на форму при необходимости
            if (!SecurityManager.CheckDirectoryItemAuthorization(this, m_SecurityObject, m_ActionType, m_ReadOnlyExclusionComponentList))
            {
                // Setting DialogResult on a form shown with ShowDialog closes it; the return skips
                // the autocomplete load.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }

            // Загрузка данных для Autocomplete-строк в отдельном потоке
            LoadAutoCompleteDataSources();
        }

        /// <summary>
        /// Asks for confirmation, then passes the current organization row, or null when
        /// bsOrganization has no current item, to ChangeWorkPlace and moves bsPost to the post
        /// whose POST_ID it returns.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            DialogResult d = MessageBox.Show("Изменить место работы пациента?", "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (d == System.Windows.Forms.DialogResult.Yes)
            {
                // EndEdit first, so edits in the current post row are stored before the work place
                // changes.
                bsPost.EndEdit();

                DataRow organizationRow = null;
                if (bsOrganization.Current != null)
                {
                    organizationRow = ((DataRowView)bsOrganization.Current).Row;
                }
                
                int iPostID = m_Person.ChangeWorkPlace(organizationRow);

                // Find returns -1 when no row has that POST_ID, and then the position stays where
                // it was.
                int posPos = bsPost.Find("POST_ID", iPostID);
                if (posPos >= 0)
                {
                    bsPost.Position = posPos;
                }
            }
        }

        /// <summary>
        /// Сохранить изменения on-line
        /// </summary>
        /// <param name="_bCloseForm">Требуется ли закрывать форму после удачной записи</param>
        private bool Save(bool _bCloseForm = false)
        {
            try
            {
                // Marks left by an earlier attempt are removed, so only the field failing now
                // shows an error icon.
                errorProvider.Clear();

                // EndEdit pushes what is still in the controls into the person and post rows; the
                // checks below read PersonInfo, not the controls.
                bsPerson.EndEdit();
                bsPost.EndEdit();

                // Whitespace-only text counts as empty, e.g. "   " trims to "" and fails here. The
                // checks run surname, then name, then birth date, and the first failure returns
                // false.
                if (m_Person.PersonInfo.IsNull("PER_SURNAME") || m_Person.PersonInfo["PER_SURNAME"].ToString().Trim() == "")
                {
                    errorProvider.SetError(txtSurname, "Укажите фамилию пациента");
                    System.Windows.Forms.MessageBox.Show("Фамилия пациента должна быть обязательно указана", "Ошибка ввода данных", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (m_Person.PersonInfo.IsNull("PER_NAME") || m_Person.PersonInfo["PER_NAME"].ToString().Trim() == "")
                {
                    errorProvider.SetError(txtName, "Укажите имя пациента");
                    System.Windows.Forms.MessageBox.Show("Имя пациента должно быть обязательно указано", "Ошибка ввода данных", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Обязательность даты рождения пациента
                if (m_Person.PersonInfo.RowState == DataRowState.Added && m_Person.PersonInfo.IsNull("PER_BORN_DATE"))
                {
                    // Reached only for a row whose state is Added, so an already stored person
                    // without a birth date still passes.
                    errorProvider.SetError(txtBornDate, "Укажите дату рождения пациента");
                    System.Windows.Forms.MessageBox.Show("Дата рождения должна быть обязательно указана", "Ошибка ввода данных", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Адрес регистрации
                m_Person.bRegAddressEqualLive = chkRegAddressTheSame.Checked;

                // The checkbox value was copied into the Person just before Commit, so the commit
                // sees the current choice. Commit reports failure through its return value and
                // keeps the cause in LastException.
                if (!m_Person.Commit())
                {
                    string sMsg = "При сохранении измений возникла следующая ошибка: " + m_Person.LastException.Message + ". ВНИМАНИЕ! Некоторые изменения могли быть не сохранены";
                    ProgramStart.ClinicApp.SaveExceptionToLog(m_Person.LastException, this.Name, "При сохранении измений возникла ошибка");
                    System.Windows.Forms.MessageBox.Show(sMsg, "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Any exception from the checks or from Commit lands here, is logged with the form
                // name and shown, and Save returns false so the dialog stays open.
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.Name, "Ошибка сохранения");
                System.Windows.Forms.MessageBox.Show(ex.Message, "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Result_ID and LegalRepRole change only after a successful Save; on failure the
            // dialog stays open and both keep their earlier values.
            if (Save(true))
            {
                Result_ID = m_Per_ID;
                LegalRepRole = cmbLegalRepRole.Text;
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void chkRegAddressTheSame_CheckedChanged(object sender, EventArgs e)
        {
            // While the box is checked the group is disabled, because its boxes then show the live
            // address.
            grbRegAddress.Enabled = !chkRegAddressTheSame.Checked;
            if (chkRegAddressTheSame.Checked)
            {
                bsRegAddress.DataSource = m_Person.GetLiveAddressDataView();
            }
            else
            {
                bsRegAddress.DataSource = m_Person.GetRegAddressDataView();
            }
        }

        /// <summary>
        /// Выбор организации, в которой пациент работает
        /// </summary>
        private void btnChooseOrganization_Click(object sender, EventArgs e)
        {
            // 0 is passed to the chooser when there is no current post row or its ORG_ID is null.
            int org_ID = 0;
            if (bsPost.Current != null)
            {
                DataRow postRow = ((DataRowView)bsPost.Current).Row;
                if (!postRow.IsNull("ORG_ID"))
                {
                    org_ID = (int)postRow["ORG_ID"];
                }
            }
            // The chooser gets OrgType.Other and the current ID; only an OK result writes the
            // chosen ID back into the post row.
            FormOrganizations f = new FormOrganizations(ActionType.Choose, OrgType.Other, org_ID);
            DialogResult d = f.ShowDialog();
            if (d == DialogResult.OK)
            {
                DataRow postRow = ((DataRowView)bsPost.Current).Row;
                postRow["ORG_ID"] = f.Result_ID;
                
                //эта вставка позволяет сразу обновить контроль, отображающий наименование организации
                cmbPostOrganization.SelectedValue = f.Result_ID;

                cmbPostOrganization.Focus();

                // ResetCurrentItem makes the controls bound to bsPost read the edited row again.
                bsPost.ResetCurrentItem();
            }
        }

        /// <summary>
        /// Выбран тип документа
        /// </summary>
        private void cmbPersonDocType_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while the combo has no list or no selection; the handler then
            // leaves both groups as they are.
            if (cmbPersonDocType.SelectedValue == null) return;
            if ((int)cmbPersonDocType.SelectedValue == 21)
            {
                // The value 21 shows grbPassData and any other value shows grbPerDoc; the designer
                // gives both groups the same position and size, so one takes the other's place.
                grbPassData.Visible = true;
                grbPerDoc.Visible = false;
                return;
            }
            grbPassData.Visible = false;
            grbPerDoc.Visible = true;
            // The document group takes the displayed type name as its caption.
            grbPerDoc.Text = cmbPersonDocType.Text;
        }

        /// <summary>
        /// Очистить группу крови пациента
        /// </summary>
        private void btnClearBloodGroup_Click(object sender, EventArgs e)
        {
            // Writing to PersonInfo goes around the binding, so ResetCurrentItem is needed for the
            // bound controls to show the cleared value.
            m_Person.PersonInfo["BGROUP_ID"] = System.DBNull.Value;
            bsPerson.ResetCurrentItem();
        }

        /// <summary>
        /// Очистить льготу, которая есть у пациента
        /// </summary>
        private void btnClearBenefit_Click(object sender, EventArgs e)
        {
            m_Person.PersonInfo["BEN_ID"] = System.DBNull.Value;
            bsPerson.ResetCurrentItem();
        }

        /// <summary>
        /// Очистить инвалидность, которая есть у пациента
        /// </summary>
        private void btnClearDisability_Click(object sender, EventArgs e)
        {
            m_Person.PersonInfo["DIS_ID"] = System.DBNull.Value;
            bsPerson.ResetCurrentItem();
        }

        /// <summary>
        /// Очистить гражданство, указанное у пациента
        /// </summary>
        private void btnClearCitizenship_Click(object sender, EventArgs e)
        {
            m_Person.PersonInfo["CIT_ID"] = System.DBNull.Value;
            bsPerson.ResetCurrentItem();
        }

        /// <summary>
        /// Реакция на нажатие клавиш в форме
        /// </summary>
        private void FormLegalRepPerson_KeyPress(object sender, KeyPressEventArgs e)
        {
            // если нажат Enter, эмулируется TAB 
            if (e.KeyChar == (char)Keys.Enter)
            {
                // KeyPreview is on, so this handler receives Enter from whichever control has
                // focus.
                GUIControlProvision.ProcessPressEnterKey(this);
            }
        }

        /// <summary>
        /// Очистить дату выдачи паспорта
        /// </summary>
        private void btnClear_PassDate_Click(object sender, EventArgs e)
        {
            m_Person.PersonInfo["PER_PAS_DATE"] = DBNull.Value;
            bsPerson.ResetCurrentItem();
        }

        /// <summary>
        /// Событие, связанное с попыткой выйти из ввода даты пациента
        /// </summary>
        private void txtBornDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The mask's '/' is shown as the culture's date separator, so this string equals the
            // text of a box with no digits when that separator is '.'. The date is then stored as
            // DBNull; any other text, including a partly filled date, is left to the binding and
            // ValidatingType.
            if (txtBornDate.Text == "  .  .")
            {
                m_Person.PersonInfo["PER_BORN_DATE"] = DBNull.Value;
                bsPerson.ResetCurrentItem();
            }
        }

        /// <summary>
        /// Событие, связанное с попыткой выйти из ввода даты выдачи паспорта пациента
        /// </summary>
        private void txtPasDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same empty-mask test as txtBornDate_Validating, applied to PER_PAS_DATE.
            if (txtPasDate.Text == "  .  .")
            {
                m_Person.PersonInfo["PER_PAS_DATE"] = DBNull.Value;
                bsPerson.ResetCurrentItem();
            }
        }

        /// <summary>
        /// Событие, связанное с попыткой выйти из ввода даты выдачи документа пациента
        /// </summary>
        private void txtPerDocDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same empty-mask test, applied to PER_DOC_DATE.
            if (txtPerDocDate.Text == "  .  .")
            {
                m_Person.PersonInfo["PER_DOC_DATE"] = DBNull.Value;
                bsPerson.ResetCurrentItem();
            }
        }

        /// <summary>
        /// The add button edits the current card in FormDiscountCard; when the person has no cards,
        /// AddNew first creates one so the editor has a row.
        /// </summary>
        private void grdDiscountCard_ButtonCellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;

            if (grid.Columns[e.ColumnIndex] == btnAddDiscountCard)
            {
                if (bsPersonsDiscountCardsDataRelation.Count == 0)
                {
                    // AddNew makes the new row current, and the constructor call below reads that
                    // current row.
                    bsPersonsDiscountCardsDataRelation.AddNew();
                }

                // ActionType.Edit is passed even for a row just added; the child dialog also gets
                // this form's security object and action type.
                FormDiscountCard frm = new FormDiscountCard(ActionType.Edit, (DataRowView)bsPersonsDiscountCardsDataRelation.Current, m_Person.FIO, m_SecurityObject, this.m_ActionType);
                DialogResult d = frm.ShowDialog();

                if (d == DialogResult.OK)
                {
                    bsPersonsDiscountCardsDataRelation.ResetCurrentItem();
                }

                // Forms shown with ShowDialog are not disposed when they close, so it is done
                // here.
                frm.Dispose();
                frm = null;
            }
            else if (grid.Columns[e.ColumnIndex] == btnDeleteDiscountCard)
            {
                if (bsPersonsDiscountCardsDataRelation.Current != null)
                {

                    // Only the row current in the relation view is removed; the grid has
                    // AllowUserToDeleteRows off, so rows are deleted through this button.
                    bsPersonsDiscountCardsDataRelation.RemoveCurrent();

                }
            }
        }

        /// <summary>
        /// Валидация ячеек дисконтых карт
        /// </summary>
        private void grdDiscountCard_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            dtsPersons.DISCOUNT_CARDRow discountCardRow = null;

            if (bsPersonsDiscountCardsDataRelation.Current != null)
            {
                discountCardRow = (dtsPersons.DISCOUNT_CARDRow)((DataRowView)bsPersonsDiscountCardsDataRelation.Current).Row;

                // A row without DISC_ID passes validation unchanged.
                if (discountCardRow.IsNull("DISC_ID")) return;

                if (discountCardRow.IsNull("DIS_CARD_TYPE_ID"))
                {
                    // A row that has a discount but no card type opens the editor before the row
                    // is left; the validation is not cancelled, whichever way the dialog closes.
                    FormDiscountCard frm = new FormDiscountCard(ActionType.Edit, (DataRowView)bsPersonsDiscountCardsDataRelation.Current, m_Person.FIO, m_SecurityObject, this.m_ActionType);
                    DialogResult d = frm.ShowDialog();

                    if (d == DialogResult.OK)
                    {
                        bsPersonsDiscountCardsDataRelation.ResetCurrentItem();
                    }

                    frm.Dispose();
                    frm = null;
                }
            }
        }

        /// <summary>
        /// Shared KeyDown handler: the designer wires it to txtPasOrg and to every other
        /// autocomplete box. Enter is turned into a synthetic key press and passed to the form's
        /// key handler.
        /// </summary>
        private void txtPasOrg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                KeyPressEventArgs kpe = new KeyPressEventArgs((char)Keys.Enter);
                FormLegalRepPerson_KeyPress(sender, kpe);
            }
        }

        /// <summary>
        /// Обработка попытки изменить или добавить полис в перечень полисов ДМС пациента
        /// </summary>
        private void grdDMSPolicy_ButtonCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Управляющий элемент, который содержал ячейку
            DataGridView grid = (DataGridView)sender;
            // если была попытка изменить или добавить полис ДМС
            if (grid.Columns[e.ColumnIndex] == btnAddDMSPolicy)
            {
                // Same flow as the discount cards: an empty list gets a new row first, and a list
                // with rows edits its current row.
                if (bsPersonDMSPolicyDataRelation.Count == 0)
                {
                    bsPersonDMSPolicyDataRelation.AddNew();
                }
                // Открытие окна с параметрами текущего полиса ДМС
                FormDMSPolicy frm = new FormDMSPolicy(ActionType.Edit, (DataRowView)bsPersonDMSPolicyDataRelation.Current, m_Person.FIO, m_SecurityObject, this.m_ActionType);
                DialogResult d = frm.ShowDialog();

                if (d == DialogResult.OK)
                {
                    // Обновление привязанных к полю данных, перечня полисов ДМС
                    bsPersonDMSPolicyDataRelation.ResetCurrentItem();
                }

                frm.Dispose();
                frm = null;
            }
            else if (grid.Columns[e.ColumnIndex] == btnDeleteDMSPolicy)
            {
                if (bsPersonDMSPolicyDataRelation.Current != null)
                {
                    // Only the current policy row is removed from the relation view; the grid
                    // itself is read-only.
                    bsPersonDMSPolicyDataRelation.RemoveCurrent();
                }
            }
        }
    }
}
