/*
 * A modal dialog that edits one insurance organization object handed in by the caller. That object
 * holds an organization row, an insurance contract row, and legal and postal addresses. On load it
 * points the binding sources at views created by the object, takes the caption from ORG_NAME and
 * checks authorization for the action type. It then fills address autocomplete data on a
 * background task and hands the results back to the UI thread. Most edits flow through data
 * bindings, but a few handlers write straight into the object's rows and then reset the binding so
 * the controls reread them. Only a successful commit sets DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NorbeZa.Clinic.Utils;
using NorbeZa.Clinic.Security;
using NorbeZa.Clinic.DataModel;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Форма организации
    /// </summary>
    internal class FormInsOrganization : System.Windows.Forms.Form
    {
        /// <summary>
        /// Looked up by this form's type name in the constructor, then used by the authorization
        /// check on load and passed on to FormAddress.
        /// </summary>
        private SecurityObject m_SecurityObject;

        /// <summary>
        /// Действие, с которым открыта данная форма
        /// </summary>
        private ActionType m_ActionType;

        /// <summary>
        /// Организация
        /// </summary>
        private InsOrganization m_Organization;

        private IContainer components;
        private Label label1;
        private TextBox txtOrgName;
        private dtsOrganization dtsOrganization;
        private BindingSource bsOrganization;
        private Panel panel1;
        private Button btnCancel;
        private Button btnOK;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private CheckBox chkIP;
        private TextBox txtForm;
        private TextBox txtINN;
        private TextBox txtKPP;
        private TextBox txtOKPO;
        private TextBox txtOGRN;
        private TextBox txtOKVED;
        private HelpProvider chmHelpProvider;
        private BindingSource bsAutoComplete_AddressAddrRegion;
        private dtsAutoComplete dtsAutoComplete;
        private BindingSource bsAutoComplete_AddressAddrTown;
        private BindingSource bsAutoComplete_AddressAddrStreet;
        private BindingSource bsAutoComplete_AddressAddrArea;
        /// <summary>
        /// Feeds txtLegalAddress and supplies the current row that the legal address editor
        /// receives.
        /// </summary>
        private BindingSource bsLegalAddress;
        /// <summary>
        /// Shows either the postal address view or the legal address view, depending on
        /// chkPostAddressTheSame.
        /// </summary>
        private BindingSource bsPostAddress;
        private TabControl tabControl1;
        private TabPage tpgAddress;
        private Button btnChangePostAddress;
        private Button btnChangeLegalAddress;
        private TextBox txtPostAddress;
        private Label label9;
        private TextBox txtLegalAddress;
        private Label label8;
        /// <summary>
        /// Not data-bound; its state is copied into bPostAddressEqualLegal only in Save.
        /// </summary>
        private CheckBox chkPostAddressTheSame;
        private TabPage tpgContract;
        private TextBox txtContractNumber;
        private BindingSource bsInsOrganization;
        private Label label11;
        private Label label10;
        private DateTimePicker dtpContractDate;
        private MaskedTextBox txtContractDate;
        private Label label12;
        private TextBox txtOrgFullName;
        private Label label13;
        private Button btnShowHistory;
        private Label lblAuthor;
        private ToolTip toolTip;
        private TabPage tpgPaymentRequisites;
        private TextBox txtPaymentRequisites;
        private Label label20;

        /// <summary>
        /// Control names passed to the directory authorization check together with the action type;
        /// only btnCancel is listed.
        /// </summary>
        private List<string> m_ReadOnlyExclusionComponentList = new List<string>() {"btnCancel"};
        /// <summary>
        /// Конструктор формы
        /// </summary>
        /// <param name="_ActionType"></param>
        /// <param name="_Organization"></param>
        public FormInsOrganization(ActionType _ActionType, NorbeZa.Clinic.DataModel.InsOrganization _Organization)
        {
            // The designer controls must exist before the max-length pass below runs over this
            // form.
            InitializeComponent();
            m_SecurityObject = SecurityRepository.GetSecurityObject(this.GetType().Name);

            m_Organization = _Organization;
            m_ActionType = _ActionType;
            DBaseConsitencyProvision.SetMaxLengthForInputControls(this);
        }

        private void LoadAutoCompleteDataSources()
        {
            Action taskAction = () =>
            {
                // Runs on a thread-pool thread, so it must not touch any control.
                ProgramStart.ClinicApp.CurrentDB.DBAutoComplete.FillAddressAutoCompleteSources();
            };

            System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(taskAction);
            task.Start();

            // The continuation has no options, so it also runs when the fill throws.
            task.ContinueWith((task2) =>
            {
                Action uiCode = () =>
                {
                    // These views replace the designer's bindings to the dtsAutoComplete tables.
                    bsAutoComplete_AddressAddrArea.DataSource = ProgramStart.ClinicApp.CurrentDB.DBAutoComplete.CreateDataView("ADDRESS_ADDR_AREA");
                    bsAutoComplete_AddressAddrRegion.DataSource = ProgramStart.ClinicApp.CurrentDB.DBAutoComplete.CreateDataView("ADDRESS_ADDR_REGION");
                    bsAutoComplete_AddressAddrTown.DataSource = ProgramStart.ClinicApp.CurrentDB.DBAutoComplete.CreateDataView("ADDRESS_ADDR_TOWN");
                    bsAutoComplete_AddressAddrStreet.DataSource = ProgramStart.ClinicApp.CurrentDB.DBAutoComplete.CreateDataView("ADDRESS_ADDR_STREET");
                };

                // Invoke marshals the assignments onto the UI thread that owns the binding
                // sources.
                this.Invoke(uiCode);
            });
        }
        /// <summary>
        /// Событие, происходящее при загрузке формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormOrganization_Load(object sender, System.EventArgs e)
        {
            
            // Setting Checked to true raises CheckedChanged, which disables btnChangePostAddress.
            // If the flag is false, no event fires and the button keeps its enabled default.
            chkPostAddressTheSame.Checked = m_Organization.bPostAddressEqualLegal;

            bsOrganization.DataSource = m_Organization.CreateOrganizationDataView();
            bsInsOrganization.DataSource = m_Organization.CreateInsOrganizationDataView();

            bsLegalAddress.DataSource = m_Organization.GetLegalAddressDataView();

            if (chkPostAddressTheSame.Checked)
            {
                // Both address boxes then show the legal ADDR_TEXT.
                bsPostAddress.DataSource = m_Organization.GetLegalAddressDataView();
            }
            else
            {
                bsPostAddress.DataSource = m_Organization.GetPostAddressDataView();
            }
            
            // A DBNull name leaves an empty caption.
            if (!m_Organization.OrganizationInfo.IsNull("ORG_NAME"))
            {
                Text = (string)m_Organization.OrganizationInfo["ORG_NAME"];
            }
            else
            {
                Text = "";
            }

            SetControlState();

            // On refusal, DialogResult is set on the modal form so it closes once Load returns,
            // and autocomplete loading is skipped.
            if (!SecurityManager.CheckDirectoryItemAuthorization(this, m_SecurityObject, m_ActionType, m_ReadOnlyExclusionComponentList))
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            LoadAutoCompleteDataSources();
        }
        /// <summary>
        /// Установить состояние контролов формы
        /// </summary>
        private void SetControlState()
        {
            lblAuthor.Text = m_Organization.GetAuthorInformationString();
        }


        /// <summary>
        /// Событие, происходящее при нажатии кнопки 'Отмена'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Сохранение информации об организации
        /// </summary>
        private bool Save()
        {
            try
            {
                // EndEdit pushes values still pending in the bound controls into the rows; Commit
                // would miss them otherwise.
                bsInsOrganization.EndEdit();
                bsOrganization.EndEdit();

                m_Organization.bPostAddressEqualLegal = chkPostAddressTheSame.Checked;

                // On failure Commit returns false and exposes the cause through LastException,
                // which is logged and shown here.
                if (!m_Organization.Commit())
                {
                    string strMessage = "При сохранении измений возникла следующая ошибка: "
                                + m_Organization.LastException.Message + ". ВНИМАНИЕ! Некоторые изменения могли быть не сохранены";

                    ProgramStart.ClinicApp.SaveExceptionToLog(m_Organization.LastException, this.Name, "При сохранении измений возникла ошибка");

                    MessageBox.Show(strMessage, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.Name, "Ошибка сохранения");
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning false keeps the dialog open for correction.
                return false;
            }

            return true;
        }
        /// <summary>
        /// Событие, происходящее при нажатии кнопки 'OK'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (!Save())
            {
                return;
            }
            // btnOK has no DialogResult in the designer, so this is the only place the dialog
            // closes on save.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void chkIP_CheckedChanged(object sender, EventArgs e)
        {
            // The ownership form box is disabled while ORG_IP is checked.
            txtForm.Enabled = !chkIP.Checked;
        }

        /// <summary>
        /// Shared by the INN, KPP, OKPO and OGRN boxes. Typing '7' passes, 'a' is discarded, and
        /// Backspace passes as a control character.
        /// </summary>
        private void txtINN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void chkPostAddressTheSame_CheckedChanged(object sender, EventArgs e)
        {
            // A separate postal address can be edited only while the box is unchecked.
            btnChangePostAddress.Enabled = !chkPostAddressTheSame.Checked;
            if (chkPostAddressTheSame.Checked)
            {
                bsPostAddress.DataSource = m_Organization.GetLegalAddressDataView();
            }
            else
            {
                bsPostAddress.DataSource = m_Organization.GetPostAddressDataView();
            }
        }

        private void FormOrganization_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// KeyPreview is on, so Enter pressed in any child control reaches this handler first.
        /// </summary>
        private void FormOrganization_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                GUIControlProvision.ProcessPressEnterKey(this);
            }
        }

        private void btnChangeLegalAddress_Click(object sender, EventArgs e)
        {
            string strOrgName = "";

            // The full name is preferred as the title for the address editor, with the short name
            // as a fallback; the IsNull check guards the typed property read.
            if (!m_Organization.OrganizationInfo.IsNull("ORG_FULLNAME"))
            {
                strOrgName = m_Organization.OrganizationInfo.ORG_FULLNAME;
            }
            else
            {
                strOrgName = m_Organization.OrganizationInfo.ORG_NAME;
            }

            // The editor always opens in Edit mode on the current legal address row view, and it
            // also gets this form's security object and action type.
            FormAddress frmAddress = new FormAddress(ActionType.Edit, AddressType.OrgLegal, 
                (DataRowView)bsLegalAddress.Current, strOrgName,
                m_SecurityObject, m_ActionType);
            frmAddress.ShowDialog();
            // A form shown with ShowDialog is not disposed on close, so it is disposed here.
            frmAddress.Dispose();
            frmAddress = null;
        }

        private void btnChangePostAddress_Click(object sender, EventArgs e)
        {
            string strOrgName = "";

            if (!m_Organization.OrganizationInfo.IsNull("ORG_FULLNAME"))
            {
                strOrgName = m_Organization.OrganizationInfo.ORG_FULLNAME;
            }
            else
            {
                strOrgName = m_Organization.OrganizationInfo.ORG_NAME;
            }

            // Reachable only when the postal address is kept separately, because the button is
            // disabled otherwise.
            FormAddress frmAddress = new FormAddress(ActionType.Edit, AddressType.OrgPost, 
                (DataRowView)bsPostAddress.Current, strOrgName,
                m_SecurityObject, m_ActionType);
            frmAddress.ShowDialog();
            frmAddress.Dispose();
            frmAddress = null;
        }

        /// <summary>
        /// The narrow picker beside the masked box acts as a drop-down. It writes the chosen date
        /// with the time stripped, so any time of day is stored as midnight.
        /// </summary>
        private void dtpContractDate_ValueChanged(object sender, EventArgs e)
        {
            m_Organization.InsOrganizationInfo["INSORG_CONTRACT_DATE"] = dtpContractDate.Value.Date;
            // Makes txtContractDate reread INSORG_CONTRACT_DATE.
            bsInsOrganization.ResetCurrentItem();
        }

        /// <summary>
        /// Leave fires before validation pushes the binding, so ORG_NAME is written explicitly
        /// here. Example: with no full name, typing X sets both ORG_NAME and ORG_FULLNAME to X.
        /// Once a full name exists, later name edits leave it alone.
        /// </summary>
        private void txtOrgName_Leave(object sender, EventArgs e)
        {
            
            if (m_Organization.OrganizationInfo.IsNull("ORG_FULLNAME"))
            {
                m_Organization.OrganizationInfo["ORG_NAME"] = txtOrgName.Text;
                m_Organization.OrganizationInfo["ORG_FULLNAME"] = m_Organization.OrganizationInfo["ORG_NAME"];
                bsOrganization.ResetCurrentItem();
            }
            
        }

        private void txtContractDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This matches the emptied date mask when the date separator is a dot, and clears the
            // date to DBNull. Other text is left to the binding.
            if (txtContractDate.Text == "  .  .")
            {
                m_Organization.InsOrganizationInfo["INSORG_CONTRACT_DATE"] = System.DBNull.Value;

                bsInsOrganization.ResetCurrentItem();
            }

        }

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the binding sources and the tooltip created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and binds each control to a column of ORGANIZATION,
        /// INSURANCEORGANIZATION or ADDRESS. The load handler later replaces the data sources with
        /// the organization's views.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormInsOrganization));
            this.label1 = new Label();
            this.txtOrgName = new TextBox();
            this.bsOrganization = new BindingSource(this.components);
            this.dtsOrganization = new dtsOrganization();
            this.panel1 = new Panel();
            this.btnShowHistory = new Button();
            this.lblAuthor = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.chkIP = new CheckBox();
            this.txtForm = new TextBox();
            this.txtINN = new TextBox();
            this.txtKPP = new TextBox();
            this.txtOKPO = new TextBox();
            this.txtOGRN = new TextBox();
            this.txtOKVED = new TextBox();
            this.bsAutoComplete_AddressAddrStreet = new BindingSource(this.components);
            this.dtsAutoComplete = new dtsAutoComplete();
            this.bsAutoComplete_AddressAddrTown = new BindingSource(this.components);
            this.bsAutoComplete_AddressAddrArea = new BindingSource(this.components);
            this.bsAutoComplete_AddressAddrRegion = new BindingSource(this.components);
            this.chmHelpProvider = new HelpProvider();
            this.bsLegalAddress = new BindingSource(this.components);
            this.bsPostAddress = new BindingSource(this.components);
            this.tabControl1 = new TabControl();
            this.tpgAddress = new TabPage();
            this.btnChangePostAddress = new Button();
            this.btnChangeLegalAddress = new Button();
            this.txtPostAddress = new TextBox();
            this.label9 = new Label();
            this.txtLegalAddress = new TextBox();
            this.label8 = new Label();
            this.chkPostAddressTheSame = new CheckBox();
            this.tpgPaymentRequisites = new TabPage();
            this.txtPaymentRequisites = new TextBox();
            this.label20 = new Label();
            this.tpgContract = new TabPage();
            this.label12 = new Label();
            this.txtContractDate = new MaskedTextBox();
            this.bsInsOrganization = new BindingSource(this.components);
            this.dtpContractDate = new DateTimePicker();
            this.txtContractNumber = new TextBox();
            this.label11 = new Label();
            this.label10 = new Label();
            this.txtOrgFullName = new TextBox();
            this.label13 = new Label();
            this.toolTip = new ToolTip(this.components);
            ((ISupportInitialize)(this.bsOrganization)).BeginInit();
            ((ISupportInitialize)(this.dtsOrganization)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.bsAutoComplete_AddressAddrStreet)).BeginInit();
            ((ISupportInitialize)(this.dtsAutoComplete)).BeginInit();
            ((ISupportInitialize)(this.bsAutoComplete_AddressAddrTown)).BeginInit();
            ((ISupportInitialize)(this.bsAutoComplete_AddressAddrArea)).BeginInit();
            ((ISupportInitialize)(this.bsAutoComplete_AddressAddrRegion)).BeginInit();
            ((ISupportInitialize)(this.bsLegalAddress)).BeginInit();
            ((ISupportInitialize)(this.bsPostAddress)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpgAddress.SuspendLayout();
            this.tpgPaymentRequisites.SuspendLayout();
            this.tpgContract.SuspendLayout();
            ((ISupportInitialize)(this.bsInsOrganization)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(83, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Наименование";
            // 
            // txtOrgName
            // 
            this.txtOrgName.Cursor = Cursors.Default;
            this.txtOrgName.DataBindings.Add(new Binding("Text", this.bsOrganization, "ORG_NAME", true));
            this.txtOrgName.Location = new Point(155, 22);
            this.txtOrgName.Name = "txtOrgName";
            this.txtOrgName.Size = new Size(285, 20);
            this.txtOrgName.TabIndex = 1;
            this.txtOrgName.Leave += new EventHandler(this.txtOrgName_Leave);
            // 
            // bsOrganization
            // 
            this.bsOrganization.DataMember = "ORGANIZATION";
            this.bsOrganization.DataSource = this.dtsOrganization;
            // 
            // dtsOrganization
            // 
            this.dtsOrganization.DataSetName = "dtsOrganization";
            this.dtsOrganization.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnShowHistory);
            this.panel1.Controls.Add(this.lblAuthor);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 387);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(513, 45);
            this.panel1.TabIndex = 11;
            // 
            // btnShowHistory
            // 
            this.btnShowHistory.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnShowHistory.Enabled = false;
            this.btnShowHistory.Image = (Image)resources.GetObject("btnShowHistory.Image");
            this.btnShowHistory.Location = new Point(12, 11);
            this.btnShowHistory.Name = "btnShowHistory";
            this.btnShowHistory.Size = new Size(27, 23);
            this.btnShowHistory.TabIndex = 184;
            this.btnShowHistory.TabStop = false;
            this.btnShowHistory.UseVisualStyleBackColor = true;
            // 
            // lblAuthor
            // 
            this.lblAuthor.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblAuthor.AutoSize = true;
            this.lblAuthor.ForeColor = SystemColors.HotTrack;
            this.lblAuthor.Location = new Point(45, 16);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new Size(131, 13);
            this.lblAuthor.TabIndex = 183;
            this.lblAuthor.Text = "Петров П.П. (01.02.2015)";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(425, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(334, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(13, 76);
            this.label2.Name = "label2";
            this.label2.Size = new Size(123, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Форма собственности";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(104, 103);
            this.label3.Name = "label3";
            this.label3.Size = new Size(31, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "ИНН";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(309, 103);
            this.label4.Name = "label4";
            this.label4.Size = new Size(30, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "КПП";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(103, 129);
            this.label5.Name = "label5";
            this.label5.Size = new Size(36, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "ОГРН";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(13, 155);
            this.label6.Name = "label6";
            this.label6.Size = new Size(45, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "ОКВЭД";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(308, 129);
            this.label7.Name = "label7";
            this.label7.Size = new Size(38, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "ОКПО";
            // 
            // chkIP
            // 
            this.chkIP.AutoSize = true;
            this.chkIP.DataBindings.Add(new Binding("Checked", this.bsOrganization, "ORG_IP", true));
            this.chkIP.Location = new Point(458, 24);
            this.chkIP.Name = "chkIP";
            this.chkIP.Size = new Size(42, 17);
            this.chkIP.TabIndex = 2;
            this.chkIP.TabStop = false;
            this.chkIP.Text = "ИП";
            this.chkIP.UseVisualStyleBackColor = true;
            this.chkIP.CheckedChanged += new EventHandler(this.chkIP_CheckedChanged);
            // 
            // txtForm
            // 
            this.txtForm.Cursor = Cursors.Default;
            this.txtForm.DataBindings.Add(new Binding("Text", this.bsOrganization, "ORG_FORM", true));
            this.txtForm.Location = new Point(155, 74);
            this.txtForm.Name = "txtForm";
            this.txtForm.Size = new Size(345, 20);
            this.txtForm.TabIndex = 4;
            // 
            // txtINN
            // 
            this.txtINN.Cursor = Cursors.Default;
            this.txtINN.DataBindings.Add(new Binding("Text", this.bsOrganization, "ORG_INN", true));
            this.txtINN.Location = new Point(155, 100);
            this.txtINN.MaxLength = 12;
            this.txtINN.Name = "txtINN";
            this.txtINN.Size = new Size(152, 20);
            this.txtINN.TabIndex = 5;
            this.txtINN.KeyPress += new KeyPressEventHandler(this.txtINN_KeyPress);
            // 
            // txtKPP
            // 
            this.txtKPP.Cursor = Cursors.Default;
            this.txtKPP.DataBindings.Add(new Binding("Text", this.bsOrganization, "ORG_KPP", true));
            this.txtKPP.Location = new Point(348, 100);
            this.txtKPP.MaxLength = 9;
            this.txtKPP.Name = "txtKPP";
            this.txtKPP.Size = new Size(152, 20);
            this.txtKPP.TabIndex = 6;
            this.txtKPP.KeyPress += new KeyPressEventHandler(this.txtINN_KeyPress);
            // 
            // txtOKPO
            // 
            this.txtOKPO.Cursor = Cursors.Default;
            this.txtOKPO.DataBindings.Add(new Binding("Text", this.bsOrganization, "ORG_OKPO", true));
            this.txtOKPO.Location = new Point(347, 126);
            this.txtOKPO.MaxLength = 10;
            this.txtOKPO.Name = "txtOKPO";
            this.txtOKPO.Size = new Size(152, 20);
            this.txtOKPO.TabIndex = 8;
            this.txtOKPO.KeyPress += new KeyPressEventHandler(this.txtINN_KeyPress);
            // 
            // txtOGRN
            // 
            this.txtOGRN.Cursor = Cursors.Default;
            this.txtOGRN.DataBindings.Add(new Binding("Text", this.bsOrganization, "ORG_OGRN", true));
            this.txtOGRN.Location = new Point(155, 126);
            this.txtOGRN.MaxLength = 15;
            this.txtOGRN.Name = "txtOGRN";
            this.txtOGRN.Size = new Size(152, 20);
            this.txtOGRN.TabIndex = 7;
            this.txtOGRN.KeyPress += new KeyPressEventHandler(this.txtINN_KeyPress);
            // 
            // txtOKVED
            // 
            this.txtOKVED.Cursor = Cursors.Default;
            this.txtOKVED.DataBindings.Add(new Binding("Text", this.bsOrganization, "ORG_OKVED", true));
            this.txtOKVED.Location = new Point(74, 152);
            this.txtOKVED.MaxLength = 60;
            this.txtOKVED.Name = "txtOKVED";
            this.txtOKVED.Size = new Size(426, 20);
            this.txtOKVED.TabIndex = 9;
            // 
            // bsAutoComplete_AddressAddrStreet
            // 
            this.bsAutoComplete_AddressAddrStreet.DataMember = "ADDRESS_ADDR_STREET";
            this.bsAutoComplete_AddressAddrStreet.DataSource = this.dtsAutoComplete;
            // 
            // dtsAutoComplete
            // 
            this.dtsAutoComplete.DataSetName = "dtsAutoComplete";
            this.dtsAutoComplete.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // bsAutoComplete_AddressAddrTown
            // 
            this.bsAutoComplete_AddressAddrTown.DataMember = "ADDRESS_ADDR_TOWN";
            this.bsAutoComplete_AddressAddrTown.DataSource = this.dtsAutoComplete;
            // 
            // bsAutoComplete_AddressAddrArea
            // 
            this.bsAutoComplete_AddressAddrArea.DataMember = "ADDRESS_ADDR_AREA";
            this.bsAutoComplete_AddressAddrArea.DataSource = this.dtsAutoComplete;
            // 
            // bsAutoComplete_AddressAddrRegion
            // 
            this.bsAutoComplete_AddressAddrRegion.DataMember = "ADDRESS_ADDR_REGION";
            this.bsAutoComplete_AddressAddrRegion.DataSource = this.dtsAutoComplete;
            // 
            // chmHelpProvider
            // 
            this.chmHelpProvider.HelpNamespace = "NorbeZaHelp.chm";
            // 
            // bsLegalAddress
            // 
            this.bsLegalAddress.DataMember = "ADDRESS";
            this.bsLegalAddress.DataSource = this.dtsOrganization;
            // 
            // bsPostAddress
            // 
            this.bsPostAddress.DataMember = "ADDRESS";
            this.bsPostAddress.DataSource = this.dtsOrganization;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tpgAddress);
            this.tabControl1.Controls.Add(this.tpgPaymentRequisites);
            this.tabControl1.Controls.Add(this.tpgContract);
            this.tabControl1.Location = new Point(12, 180);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(489, 201);
            this.tabControl1.TabIndex = 10;
            // 
            // tpgAddress
            // 
            this.tpgAddress.Controls.Add(this.btnChangePostAddress);
            this.tpgAddress.Controls.Add(this.btnChangeLegalAddress);
            this.tpgAddress.Controls.Add(this.txtPostAddress);
            this.tpgAddress.Controls.Add(this.label9);
            this.tpgAddress.Controls.Add(this.txtLegalAddress);
            this.tpgAddress.Controls.Add(this.label8);
            this.tpgAddress.Controls.Add(this.chkPostAddressTheSame);
            this.tpgAddress.Location = new Point(4, 22);
            this.tpgAddress.Name = "tpgAddress";
            this.tpgAddress.Padding = new Padding(3);
            this.tpgAddress.Size = new Size(481, 175);
            this.tpgAddress.TabIndex = 0;
            this.tpgAddress.Text = "Адрес";
            this.tpgAddress.UseVisualStyleBackColor = true;
            // 
            // btnChangePostAddress
            // 
            this.btnChangePostAddress.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnChangePostAddress.Location = new Point(448, 116);
            this.btnChangePostAddress.Name = "btnChangePostAddress";
            this.btnChangePostAddress.Size = new Size(27, 23);
            this.btnChangePostAddress.TabIndex = 77;
            this.btnChangePostAddress.TabStop = false;
            this.toolTip.SetToolTip(this.btnChangePostAddress, "Редактировать фактический адрес организации...");
            this.btnChangePostAddress.UseVisualStyleBackColor = true;
            this.btnChangePostAddress.Click += new EventHandler(this.btnChangePostAddress_Click);
            // 
            // btnChangeLegalAddress
            // 
            this.btnChangeLegalAddress.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnChangeLegalAddress.Location = new Point(448, 28);
            this.btnChangeLegalAddress.Name = "btnChangeLegalAddress";
            this.btnChangeLegalAddress.Size = new Size(27, 23);
            this.btnChangeLegalAddress.TabIndex = 76;
            this.btnChangeLegalAddress.TabStop = false;
            this.toolTip.SetToolTip(this.btnChangeLegalAddress, "Редактировать юридический адрес организации...");
            this.btnChangeLegalAddress.UseVisualStyleBackColor = true;
            this.btnChangeLegalAddress.Click += new EventHandler(this.btnChangeLegalAddress_Click);
            // 
            // txtPostAddress
            // 
            this.txtPostAddress.DataBindings.Add(new Binding("Text", this.bsPostAddress, "ADDR_TEXT", true));
            this.txtPostAddress.Location = new Point(23, 118);
            this.txtPostAddress.Multiline = true;
            this.txtPostAddress.Name = "txtPostAddress";
            this.txtPostAddress.ReadOnly = true;
            this.txtPostAddress.Size = new Size(417, 49);
            this.txtPostAddress.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(20, 102);
            this.label9.Name = "label9";
            this.label9.Size = new Size(109, 13);
            this.label9.TabIndex = 75;
            this.label9.Text = "Фактический адрес";
            // 
            // txtLegalAddress
            // 
            this.txtLegalAddress.DataBindings.Add(new Binding("Text", this.bsLegalAddress, "ADDR_TEXT", true));
            this.txtLegalAddress.Location = new Point(22, 30);
            this.txtLegalAddress.Multiline = true;
            this.txtLegalAddress.Name = "txtLegalAddress";
            this.txtLegalAddress.ReadOnly = true;
            this.txtLegalAddress.Size = new Size(418, 49);
            this.txtLegalAddress.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(19, 14);
            this.label8.Name = "label8";
            this.label8.Size = new Size(108, 13);
            this.label8.TabIndex = 74;
            this.label8.Text = "Юридический адрес";
            // 
            // chkPostAddressTheSame
            // 
            this.chkPostAddressTheSame.AutoSize = true;
            this.chkPostAddressTheSame.Location = new Point(210, 85);
            this.chkPostAddressTheSame.Name = "chkPostAddressTheSame";
            this.chkPostAddressTheSame.Size = new Size(265, 17);
            this.chkPostAddressTheSame.TabIndex = 1;
            this.chkPostAddressTheSame.Text = "Фактический адрес совпадает с юридическим";
            this.chkPostAddressTheSame.UseVisualStyleBackColor = true;
            this.chkPostAddressTheSame.CheckedChanged += new EventHandler(this.chkPostAddressTheSame_CheckedChanged);
            // 
            // tpgPaymentRequisites
            // 
            this.tpgPaymentRequisites.Controls.Add(this.txtPaymentRequisites);
            this.tpgPaymentRequisites.Controls.Add(this.label20);
            this.tpgPaymentRequisites.Location = new Point(4, 22);
            this.tpgPaymentRequisites.Name = "tpgPaymentRequisites";
            this.tpgPaymentRequisites.Padding = new Padding(3);
            this.tpgPaymentRequisites.Size = new Size(481, 175);
            this.tpgPaymentRequisites.TabIndex = 2;
            this.tpgPaymentRequisites.Text = "Банковские реквизиты";
            this.tpgPaymentRequisites.UseVisualStyleBackColor = true;
            // 
            // txtPaymentRequisites
            // 
            this.txtPaymentRequisites.DataBindings.Add(new Binding("Text", this.bsOrganization, "ORG_PAYMENT_REQUISITES", true));
            this.txtPaymentRequisites.Location = new Point(22, 30);
            this.txtPaymentRequisites.Multiline = true;
            this.txtPaymentRequisites.Name = "txtPaymentRequisites";
            this.txtPaymentRequisites.Size = new Size(453, 134);
            this.txtPaymentRequisites.TabIndex = 0;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(19, 14);
            this.label20.Name = "label20";
            this.label20.Size = new Size(126, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "Банковские реквизиты";
            // 
            // tpgContract
            // 
            this.tpgContract.Controls.Add(this.label12);
            this.tpgContract.Controls.Add(this.txtContractDate);
            this.tpgContract.Controls.Add(this.dtpContractDate);
            this.tpgContract.Controls.Add(this.txtContractNumber);
            this.tpgContract.Controls.Add(this.label11);
            this.tpgContract.Controls.Add(this.label10);
            this.tpgContract.Location = new Point(4, 22);
            this.tpgContract.Name = "tpgContract";
            this.tpgContract.Padding = new Padding(3);
            this.tpgContract.Size = new Size(481, 175);
            this.tpgContract.TabIndex = 1;
            this.tpgContract.Text = "Договор";
            this.tpgContract.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(8, 16);
            this.label12.Name = "label12";
            this.label12.Size = new Size(208, 13);
            this.label12.TabIndex = 108;
            this.label12.Text = "Реквизиты договора о сотрудничестве:";
            // 
            // txtContractDate
            // 
            this.txtContractDate.DataBindings.Add(new Binding("Text", this.bsInsOrganization, "INSORG_CONTRACT_DATE", true));
            this.txtContractDate.Location = new Point(139, 67);
            this.txtContractDate.Mask = "00/00/0000";
            this.txtContractDate.Name = "txtContractDate";
            this.txtContractDate.Size = new Size(82, 20);
            this.txtContractDate.TabIndex = 1;
            this.txtContractDate.Validating += new CancelEventHandler(this.txtContractDate_Validating);
            // 
            // bsInsOrganization
            // 
            this.bsInsOrganization.DataMember = "INSURANCEORGANIZATION";
            this.bsInsOrganization.DataSource = this.dtsOrganization;
            // 
            // dtpContractDate
            // 
            this.dtpContractDate.Format = DateTimePickerFormat.Short;
            this.dtpContractDate.Location = new Point(221, 67);
            this.dtpContractDate.Name = "dtpContractDate";
            this.dtpContractDate.Size = new Size(18, 20);
            this.dtpContractDate.TabIndex = 107;
            this.dtpContractDate.TabStop = false;
            this.dtpContractDate.ValueChanged += new EventHandler(this.dtpContractDate_ValueChanged);
            // 
            // txtContractNumber
            // 
            this.txtContractNumber.DataBindings.Add(new Binding("Text", this.bsInsOrganization, "INSORG_CONTRACT_NUMBER", true));
            this.txtContractNumber.Location = new Point(139, 41);
            this.txtContractNumber.Name = "txtContractNumber";
            this.txtContractNumber.Size = new Size(100, 20);
            this.txtContractNumber.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(18, 70);
            this.label11.Name = "label11";
            this.label11.Size = new Size(83, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Дата договора";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(18, 44);
            this.label10.Name = "label10";
            this.label10.Size = new Size(91, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Номер договора";
            // 
            // txtOrgFullName
            // 
            this.txtOrgFullName.DataBindings.Add(new Binding("Text", this.bsOrganization, "ORG_FULLNAME", true));
            this.txtOrgFullName.Location = new Point(154, 48);
            this.txtOrgFullName.Name = "txtOrgFullName";
            this.txtOrgFullName.Size = new Size(345, 20);
            this.txtOrgFullName.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.Location = new Point(12, 44);
            this.label13.Name = "label13";
            this.label13.Size = new Size(128, 29);
            this.label13.TabIndex = 73;
            this.label13.Text = "Официальное наименование";
            // 
            // FormInsOrganization
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(513, 432);
            this.Controls.Add(this.txtOrgFullName);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.txtOKVED);
            this.Controls.Add(this.txtOKPO);
            this.Controls.Add(this.txtOGRN);
            this.Controls.Add(this.txtKPP);
            this.Controls.Add(this.txtINN);
            this.Controls.Add(this.txtForm);
            this.Controls.Add(this.chkIP);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtOrgName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.chmHelpProvider.SetHelpKeyword(this, "15653");
            this.chmHelpProvider.SetHelpNavigator(this, HelpNavigator.TopicId);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FormInsOrganization";
            this.chmHelpProvider.SetShowHelp(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormInsOrganization";
            this.FormClosing += new FormClosingEventHandler(this.FormOrganization_FormClosing);
            this.Load += new EventHandler(this.FormOrganization_Load);
            this.KeyPress += new KeyPressEventHandler(this.FormOrganization_KeyPress);
            ((ISupportInitialize)(this.bsOrganization)).EndInit();
            ((ISupportInitialize)(this.dtsOrganization)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.bsAutoComplete_AddressAddrStreet)).EndInit();
            ((ISupportInitialize)(this.dtsAutoComplete)).EndInit();
            ((ISupportInitialize)(this.bsAutoComplete_AddressAddrTown)).EndInit();
            ((ISupportInitialize)(this.bsAutoComplete_AddressAddrArea)).EndInit();
            ((ISupportInitialize)(this.bsAutoComplete_AddressAddrRegion)).EndInit();
            ((ISupportInitialize)(this.bsLegalAddress)).EndInit();
            ((ISupportInitialize)(this.bsPostAddress)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpgAddress.ResumeLayout(false);
            this.tpgAddress.PerformLayout();
            this.tpgPaymentRequisites.ResumeLayout(false);
            this.tpgPaymentRequisites.PerformLayout();
            this.tpgContract.ResumeLayout(false);
            this.tpgContract.PerformLayout();
            ((ISupportInitialize)(this.bsInsOrganization)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
