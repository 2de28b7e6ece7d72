/*
 * Declares the state of a form for entering one person's data. It holds controls spread over tabs
 * named for medical data, addresses, work, post history, legal representatives, discount cards and
 * DMS policies, plus the binding sources and typed datasets beside them. A few private fields hold
 * the person record, the action type, identifiers and a map from document types to menu items.
 * Dispose is the only method: it frees the components container before handing off to the base
 * Form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NorbeZa.Clinic.GUI.CustomControls;
using NorbeZa.Clinic.DataModel;

namespace NorbeZa.Clinic.GUI
{
	internal partial class FormPerson : Form
	{
		/// <summary>
		/// Container released in Dispose. It has no initializer, so it is null until something
		/// assigns it, which is why Dispose tests it before use.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Label label1;
		private Label label2;
		private Label label3;
		private TextBox txtSurname;
		private TextBox txtName;
		private TextBox txtPatronimic;
		/// <summary>
		/// Groups the passport fields declared after it: the serial, number and date are
		/// MaskedTextBox fields, and the issuing organization is a DBAutoCompleteTextBox rather
		/// than a plain TextBox.
		/// </summary>
		private GroupBox grbPassData;
		private DBAutoCompleteTextBox txtPasOrg;
		private Label label9;
		private Label label8;
		private MaskedTextBox txtPasNumber;
		private MaskedTextBox txtPasSerial;
		private Label label7;
		private Label label6;
		private Label label4;
		private Label label5;
		private Label label10;
		private ComboBox cmbSex;
		private Panel panel1;
		private Button btnCancel;
		private Button btnOK;
		private TabControl tcPersonInfo;
		private TabPage tpgMedic;
		private TabPage tpgAddress;
		private TabPage tpgWork;
		private MaskedTextBox txtSNILS;
		private ComboBox cmbDisability;
		private TextBox txtBenefitDoc;
		private ComboBox cmbBenefit;
		private ComboBox cmbBloodGroup;
		private DataGridViewEx grdDrugIntolerance;
		private Label label17;
		private CheckBox chkDependent;
		private Label label16;
		private Label label15;
		private Label label14;
		private Label label13;
		/// <summary>
		/// The registration group mirrors the live address group (grbLiveAddress) field for field:
		/// index, flat, corps, house, street, town, area and region. Only the live group adds a
		/// phone box, so keep the two sets parallel when adding an address field.
		/// </summary>
		private GroupBox grbRegAddress;
		private TextBox txtRegIndex;
		private Label lblRegIndex;
		private TextBox txtRegFlat;
		private TextBox txtRegCorps;
		private TextBox txtRegHouse;
		private DBAutoCompleteTextBox txtRegStreet;
		private DBAutoCompleteTextBox txtRegTown;
		private DBAutoCompleteTextBox txtRegArea;
		private DBAutoCompleteTextBox txtRegRegion;
		private Label lblRegFlat;
		private Label lblRegCorps;
		private Label lblRegHouse;
		private Label lblRegStreet;
		private Label lblRegTown;
		private Label lblRegArea;
		private Label lblRegRegion;
		private GroupBox grbLiveAddress;
		private TextBox txtLivePhone;
		private Label label27;
		private TextBox txtLiveIndex;
		private Label lblLiveIndex;
		private TextBox txtLiveFlat;
		private TextBox txtLiveCorps;
		private TextBox txtLiveHouse;
		private DBAutoCompleteTextBox txtLiveStreet;
		private DBAutoCompleteTextBox txtLiveTown;
		private DBAutoCompleteTextBox txtLiveArea;
		private DBAutoCompleteTextBox txtLiveRegion;
		private Label lblLiveFlat;
		private Label lblLiveCorps;
		private Label lblLiveHouse;
		private Label lblLiveStreet;
		private Label lblLiveTown;
		private Label lblLiveArea;
		private Label lblLiveRegion;
		private CheckBox chkRegAddressTheSame;
		private Label label24;
		private DBAutoCompleteTextBox txtProfession;
		private Label label40;
		private TextBox txtPostPhone;
		private Label label39;
		private DBAutoCompleteTextBox txtPostDepartment;
		private Label label38;
		private ComboBox cmbPostOrganization;
		private DBAutoCompleteTextBox txtPostName;
		private Label label37;
		private Label label36;
		private GroupBox groupBox2;
		private TextBox txtOmsNumber;
		private DBAutoCompleteTextBox txtOmsOrg;
		private Label label12;
		private Label label11;
		/// <summary>
		/// BindingSource fields stand between controls and the typed dataset fields further down. A
		/// control bound through one follows that source's current item, so moving the source's
		/// Position changes what every bound control shows.
		/// </summary>
		private BindingSource bsDrugIntolerance;
		private DataGridViewTextBoxColumn dINAMEDataGridViewTextBoxColumn;
		private BindingSource bsPost;
		private BindingSource bsBenefit;
		private BindingSource bsDisability;
		private BindingSource bsOrganization;
		private DataGridViewEx grdPostHazards;
		private Button btnChange;
		private TabPage tpgPostHistory;
		private DataGridViewEx grdWorkHistory;
		private BindingSource bsPostHazardsRelation;
		private BindingSource bsHazard;
		private MaskedTextBox txtPasDate;
		private MaskedTextBox txtBornDate;
		private Button btnChooseBloodGroup;
		private ToolStrip toolStripPanel;
		private ToolStripLabel toolStripLabel2;
		private Button btnChooseDisability;
		private Button btnChooseBenefit;
		private Button btnChooseOrganization;
		private BindingSource bsPerson;
		private Label label41;
		private ComboBox cmbPersonDocType;
		private GroupBox grbPerDoc;
		private MaskedTextBox txtPerDocDate;
		private TextBox txtPerDocOrg;
		private Label label42;
		private Label label43;
		private Label label44;
		private Label label45;
		private TextBox txtPerDocNumber;
		private TextBox txtPerDocSerial;
		private Label label46;
		private TextBox txtAmbNumber;
		private Button btnChangeAmbNumber;
		private ToolStripLabel toolStripLabel3;
		private ToolStripLabel toolStripLabel4;
		private HelpProvider chmHelpProvider;
		private BindingSource bsLiveAddress;
		/// <summary>
		/// Typed dataset fields. Most binding sources here are named after the dataset or table
		/// they serve, for example bsPerson next to dtsPersons and bsHazard next to dtsHazards.
		/// </summary>
		private dtsDictionaries dtsDictionaries;
		private BindingSource bsBloodGroups;
		private dtsOrganization dtsOrganization;
		private dtsPersons dtsPersons;
		private dtsCodificators dtsCodificators;
		private BindingSource bsPersonDocType;
		private BindingSource bsPersonPostHistoryRelation;
		private dtsHazards dtsHazards;
		private Button btnClearDisability;
		private Button btnClearBenefit;
		private Button btnClearBloodGroup;
		private DataGridViewTextBoxColumn oRGNAMEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn pOSTDEPARTMENTDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn pOSTNAMEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn pHDATEENDDataGridViewTextBoxColumn;
		private Label label47;
		private ComboBox cmbCitizenship;
		private Button btnChooseCitizenship;
		private BindingSource bsCitizenship;
		private Button btnClearCitizenship;
		/// <summary>
		/// An ErrorProvider shows an icon beside a control once SetError is called with non-empty
		/// text. Calling it again with an empty string clears the icon for that control.
		/// </summary>
		private ErrorProvider errorProvider;
		private TabPage tpgLegalRepresentative;
		private DataGridViewEx grdLegalRepresentative;
		private BindingSource bsPersonLegalRepresentativeDataRelation;
		private TabPage tpgDiscountCard;
		private DataGridViewEx grdDiscountCard;
		private BindingSource bsPersonsDiscountCardsDataRelation;
		private BindingSource bsDiscountCardType;
		private BindingSource bsDiscount;
		private ToolStripDropDownButton btnSmartButton;
		private DataGridViewTextBoxColumn lEGALREPNAMEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn pERFIODataGridViewTextBoxColumn;
		/// <summary>
		/// Per-row action columns for the legal representative grid (edit, add, delete). They use
		/// DataGridViewImageButtonColumn rather than the stock button column.
		/// </summary>
		private DataGridViewImageButtonColumn btnEditLegalRepr;
		private DataGridViewImageButtonColumn btnAddLegalRepr;
		private DataGridViewImageButtonColumn btnDeleteLegalRepr;
		/// <summary>
		/// Each autocomplete source is named for a table and column pair and, by name, matches one
		/// DBAutoCompleteTextBox. For example, bsAutoComplete_PersonPerPasOrg matches txtPasOrg,
		/// and the four address sources match both the registration and live region, area, town and
		/// street boxes.
		/// </summary>
		private BindingSource bsAutoComplete_PersonPerPasOrg;
		private dtsAutoComplete dtsAutoComplete;
		private BindingSource bsAutoComplete_PostPostDepartment;
		private BindingSource bsAutoComplete_PostPostName;
		private BindingSource bsAutoComplete_PersonPerProfession;
		private BindingSource bsAutoComplete_AddressAddrRegion;
		private BindingSource bsAutoComplete_AddressAddrArea;
		private BindingSource bsAutoComplete_AddressAddrTown;
		private BindingSource bsAutoComplete_AddressAddrStreet;
		private BindingSource bsAutoComplete_PersonPerOmsOrg;
		private TabPage tpgDMSPolicy;
		private DataGridViewEx grdDMSPolicy;
		private BindingSource bsPersonDMSPolicyDataRelation;
		private DataGridViewTextBoxColumn iNSORGNAMEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn dMSPOLSERIALNUMBERDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn dMSPOLDATEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn dMSPOLBEGINDATEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn dMSPOLENDDATEDataGridViewTextBoxColumn;
		private DataGridViewImageButtonColumn btnAddDMSPolicy;
		private DataGridViewImageButtonColumn btnDeleteDMSPolicy;
		private BindingSource bsRegAddress;
		/// <summary>
		/// Two radio buttons; RadioButtons with AutoCheck that share a parent allow only one to be
		/// checked at a time. The single-line txtLiveAddress and txtRegAddress boxes declared after
		/// them sit beside the per-part address fields.
		/// </summary>
		private RadioButton rdbtnAddressType2;
		private RadioButton rdbtnAddressType1;
		private TextBox txtLiveAddress;
		private TextBox txtRegAddress;
		private ToolStripLabel toolStripLabel1;
		private DataGridViewComboBoxColumn cmbHAZ_ID;
		private DataGridViewImageButtonColumn btnAddHazard;
		private DataGridViewImageButtonColumn btnDeleteHazard;
		private DataGridViewComboBoxColumn DIS_CARD_TYPE_ID;
		private DataGridViewTextBoxColumn DIS_CARD_NUMBER;
		private DataGridViewComboBoxColumn dISCIDDataGridViewTextBoxColumn;
		private DataGridViewImageButtonColumn btnAddDiscountCard;
		private DataGridViewImageButtonColumn btnDeleteDiscountCard;
		private Button btnShowHistory;
		private Label lblAuthor;
		private ToolTip toolTip;
		/// <summary>
		/// The print and view drop-downs list the same six documents in the same order, split by a
		/// separator after the third. Each also has its own separator field named for a free
		/// reference, so a document added to one menu needs a twin in the other.
		/// </summary>
		private ToolStripDropDownButton btnPrint;
		private ToolStripMenuItem miPrintAmbulator;
		private ToolStripMenuItem miPrintPassport;
		private ToolStripMenuItem miPrintDogovor;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem miPrintSoglasie;
		private ToolStripMenuItem miPrintSoglasieMed;
		private ToolStripMenuItem miPrintOtkaz;
		private ToolStripDropDownButton btnView;
		private ToolStripMenuItem miViewAmbulator;
		private ToolStripMenuItem miViewPassport;
		private ToolStripMenuItem miViewDogovor;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem miViewSoglasie;
		private ToolStripMenuItem miViewSoglasieMed;
		private ToolStripMenuItem miViewOtkaz;
		/// <summary>
		/// Document-creation menu. miCreateReception carries two entries of its own,
		/// miCreateReceptionCreate and miCreateReceptionCreateOnTheRecord, beside the medical
		/// reference items.
		/// </summary>
		private ToolStripDropDownButton btnCreateDoc;
		private ToolStripMenuItem miCreateMedRefDrive;
		private ToolStripMenuItem miCreateMedRefGun;
		private ToolStripMenuItem miCreateMedInspection;
		private ToolStripMenuItem miCreateMedRefMigrant;
		private ToolStripMenuItem miCreateMedRefUniversity;
		private ToolStripMenuItem miCreateMedRefGovernment;
		private ToolStripMenuItem miCreateMedRefSecret;
		private ToolStripMenuItem miCreateReception;
		private ToolStripMenuItem miCreateReceptionCreate;
		private ToolStripMenuItem miCreateReceptionCreateOnTheRecord;
		private ToolStripMenuItem miCreateMedRefPool;
		private ToolStripMenuItem miCreateMedRefSport;
		private ToolStripMenuItem miCreateMedRefSpa;
		private ToolStripMenuItem miCreateMedRefCommission;
		private ToolStripDropDownButton btnMedical;
		private ToolStripMenuItem miMedicalRecords;
		private ToolStripMenuItem miMedicalDirections;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem miReceptionRecords;
		private ToolStripSeparator miPrintFreeReferenceSeparator;
		private ToolStripSeparator miViewFreeReferenceSeparator;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
		private DataGridViewImageButtonColumn dataGridViewImageButtonColumn1;
		private DataGridViewImageButtonColumn dataGridViewImageButtonColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private DataGridViewImageButtonColumn dataGridViewImageButtonColumn3;
		private DataGridViewImageButtonColumn dataGridViewImageButtonColumn4;
		private DataGridViewImageButtonColumn dataGridViewImageButtonColumn5;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
		private DataGridViewImageButtonColumn dataGridViewImageButtonColumn6;
		private DataGridViewImageButtonColumn dataGridViewImageButtonColumn7;
		private DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
		private DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
		private DataGridViewImageButtonColumn dataGridViewImageButtonColumn8;
		private DataGridViewImageButtonColumn dataGridViewImageButtonColumn9;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;

		/// <summary>
		/// Security object for the form; its type comes from the NorbeZa.Clinic.Security namespace.
		/// </summary>
		NorbeZa.Clinic.Security.SecurityObject m_SecurityObject;
		/// <summary>
		/// Person record the form works on, typed from the DataModel namespace imported above.
		/// </summary>
		DataModel.Person m_Person;
		/// <summary>
		/// Action type chosen for this form instance; other members read it to decide how to treat
		/// the record.
		/// </summary>
		ActionType m_ActionType;
		/// <summary>
		/// Person identifier held as a plain int. Without an assignment it keeps the default 0, so
		/// code reading it must not treat 0 as a real person.
		/// </summary>
		int m_Per_ID;
		/// <summary>
		/// Holds an earlier value of the number shown in txtAmbNumber, which btnChangeAmbNumber
		/// edits. Keeping the prior value lets code compare the old and new numbers after a change.
		/// </summary>
		int m_OldAmbNumber;

		/// <summary>
		/// Public field, so a caller holding the form can read it after the form closes, unlike the
		/// private m_ fields. As an int it reads 0 until something sets it.
		/// </summary>
		public int Result_ID;

		/// <summary>
		/// Maps each DocType to at most one menu item, since dictionary keys are unique. Add with
		/// an existing key throws ArgumentException, and the indexer throws KeyNotFoundException
		/// for a missing key, where TryGetValue returns false instead. The field has no
		/// initializer, so it stays null until assigned.
		/// </summary>
		private Dictionary<DataModel.DocType, ToolStripMenuItem> m_MenuDocuments;

		protected override void Dispose(bool disposing)
		{
			// disposing is true when called through Dispose() and false from a finalizer. Managed
			// objects such as the container may only be touched in the first case, and the null
			// test covers a form whose container was never created.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Called on both paths and after the container is released, so Form still frees its
			// own handle and child controls even when disposing is false.
			base.Dispose(disposing);
		}
	}
}
