/*
 * Matches named controls and menu items on host forms to the clinic forms and modules that unlock
 * them, then hides or re-shows them to fit the current license. FillCotrolsForClinicItems builds a
 * table keyed by host form type. Each entry is a list of items that pair control names with the
 * form or module types they need. CustomizeControlsAccodingToLicenseInfo takes the host form's
 * list and asks each item IsSuitableToLicense against the application's license. It then finds
 * each named control by walking the form's controls and tool strip menus depth-first, so the table
 * must be filled before any form is customized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


#pragma warning disable 1591
namespace NorbeZa.Clinic
{
	/// <summary>
	/// Item that counts as licensed when the license has at least one of several form types or
	/// module types, instead of one single form or module.
	/// </summary>
	class ControlsForManyClinicModulesAndForms : ControlsForClinicItem
	{
		/// <summary>
		/// Module types checked against InstalledModules; a match on any one of them is enough.
		/// </summary>
		List<EnumClinicModuleType> m_ModuleTypes;
		List<EnumClinicFormType> m_FormTypes;
    public List<EnumClinicFormType> FormTypes { get { return m_FormTypes; } }
    public List<EnumClinicModuleType> ModuleTypes { get { return m_ModuleTypes; } }

		public ControlsForManyClinicModulesAndForms()
			: base()
		{
			m_ModuleTypes = new List<EnumClinicModuleType>();
			m_FormTypes = new List<EnumClinicFormType>();
		}

    /// <summary>
    /// Keeps the caller's lists as given, without copying them, so later changes to those lists
    /// change what this item matches.
    /// </summary>
    public ControlsForManyClinicModulesAndForms(List<EnumClinicModuleType> _ModuleTypes, List<EnumClinicFormType> _FormTypes, List<string> _Controls)
		{
			m_FormTypes = _FormTypes;
			m_ModuleTypes = _ModuleTypes;
			m_Controls = _Controls;
		}

		/// <summary>
		/// Returns true on the first form type found in InstalledForms, then tries the modules the
		/// same way. With both lists empty it returns false, so the item is treated as not
		/// licensed.
		/// </summary>
		public override bool IsSuitableToLicense(ClinicLicenseInfo _LicenseInfo)
		{
			foreach (EnumClinicFormType sEles in m_FormTypes)
			{
				if (_LicenseInfo.InstalledForms.Contains(sEles))
					 return true;
			}
			
			foreach (EnumClinicModuleType sEles in m_ModuleTypes)
			{
				if (_LicenseInfo.InstalledModules.Contains(sEles))
					return true;
			}

			return false;
		}
	}

	class LicenseManager
	{
    /// <summary>
    /// Key is the host form whose controls get customized; the value lists the items whose controls
    /// live on that form, each tied to the licensed form or module it belongs to.
    /// </summary>
    Dictionary<EnumClinicFormType, List<ControlsForClinicItem>> m_CotrolsForClinicItems;
    public Dictionary<EnumClinicFormType, List<ControlsForClinicItem>> CotrolsForClinicItems { get { return m_CotrolsForClinicItems; } }

		public LicenseManager()
		{
			m_CotrolsForClinicItems = new Dictionary<EnumClinicFormType, List<ControlsForClinicItem>>();
		}

		/// <summary>
		/// Dictionary.Add throws ArgumentException on a key that is already present, so this can
		/// run only once per instance. It returns true whenever it finishes.
		/// </summary>
		public bool FillCotrolsForClinicItems()
		{
			List<ControlsForClinicItem> cForClinicItems = new List<ControlsForClinicItem>();
			List<string> controls = new List<string>();

			// controls for MedRefGun
			controls = new List<string>();
			controls.Add("miAddDocMedReferenceGun");
      cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefGun, controls));

			// controls for MedRefDrive
			controls = new List<string>();
			controls.Add("miAddDocMedReferenceDrive");
      cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefDrive, controls));

			// controls for MedicalInspection
			controls = new List<string>();
			controls.Add("miAddDocMedInspection");
      cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.FirstClinicDocumentForm, controls));
      
			// controls for FirstClinicModule
			controls = new List<string>();
			controls.Add("tpgRequests");
			controls.Add("tpgFinalActs");
			cForClinicItems.Add(new ControlsForOneOnlyClinicModule(EnumClinicModuleType.FirstClinicModule, controls));

			// controls for ReceptionRecordModule
			controls = new List<string>();
			controls.Add("tpgReceptionRecord");
      cForClinicItems.Add(new ControlsForOneOnlyClinicModule(EnumClinicModuleType.ReceptionRecord, controls));

			// controls for MedRefMigrant
			controls = new List<string>();
			controls.Add("miAddDocMedReferenceMigrant");
      cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefMigrant, controls));

			// controls for MedRefGovernment
			controls = new List<string>();
			controls.Add("miAddDocMedReferenceGovernment");
      cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefGovernment, controls));

			// controls for MedRefSecret
			controls = new List<string>();
			controls.Add("miAddDocMedReferenceSecret");
      cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefSecret, controls));

			// controls for MedRefUniversity
			controls = new List<string>();
			controls.Add("miAddDocMedReferenceUniversity");
      cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefUniversity, controls));

			// controls for MedRefPool
			controls = new List<string>();
			controls.Add("miAddDocMedReferencePool");
      cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefPool, controls));

			// controls for MedRefSport
			controls = new List<string>();
			controls.Add("miAddDocMedReferenceSport");
      cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefSport, controls));

			// controls for MedRefSpa
			controls = new List<string>();
			controls.Add("miAddDocMedReferenceSpa");
      cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefSpa, controls));

			// controls for Reception
			controls = new List<string>();
			controls.Add("miAddDocReception");
      cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.Reception, controls));

			// controls for MedRefCommission
			controls = new List<string>();
			controls.Add("miAddDocMedReferenceCommission");
      cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefCommission, controls));

			m_CotrolsForClinicItems.Add(EnumClinicFormType.MainForm, cForClinicItems);

			// FirstClinicForm

			// controls for MedRefGun
			controls = new List<string>();
			controls.Add("miCreateMedRefGun");
			cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefGun, controls));

			// controls for MedRefDrive
			controls = new List<string>();
			controls.Add("miCreateMedRefDrive");
			cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefDrive, controls));

			// controls for MedicalInspection
			controls = new List<string>();
			controls.Add("miCreateMedInspection");
			cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.FirstClinicDocumentForm, controls));

			// controls for MedRefMigrant
			controls = new List<string>();
			controls.Add("miCreateMedRefMigrant");
			cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefMigrant, controls));

			// controls for MedRefGovernment
			controls = new List<string>();
			controls.Add("miCreateMedRefGovernment");
			cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefGovernment, controls));

			// controls for MedRefSecret
			controls = new List<string>();
			controls.Add("miCreateMedRefSecret");
			cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefSecret, controls));

			// controls for MedRefUniversity
			controls = new List<string>();
			controls.Add("miCreateMedRefUniversity");
			cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefUniversity, controls));

			// controls for MedRefPool
			controls = new List<string>();
			controls.Add("miCreateMedRefPool");
			cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefPool, controls));

			// controls for MedRefSport
			controls = new List<string>();
			controls.Add("miCreateMedRefSport");
			cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefSport, controls));

			// controls for MedRefSpa
			controls = new List<string>();
			controls.Add("miCreateMedRefSpa");
			cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefSpa, controls));

			// controls for Reception
			controls = new List<string>();
			controls.Add("miCreateReception");
      cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.Reception, controls));

			// controls for MedRefCommission
			controls = new List<string>();
			controls.Add("miCreateMedRefCommission");
      cForClinicItems.Add(new ControlsForOneOnlyClinicForm(EnumClinicFormType.MedRefCommission, controls));

			m_CotrolsForClinicItems.Add(EnumClinicFormType.FirstClinicForm, cForClinicItems);

			return true;
		}

		/// <summary>
		/// Depth-first search by Name: the item itself first, then the items of its drop-down,
		/// going down through nested submenus. Returns the first match or null.
		/// </summary>
		private ToolStripItem RecursiveFindToolStripItem(ToolStripItem _ParentItem, string _NameToSearch)
		{
			if (_ParentItem.Name == _NameToSearch)
			{
				return _ParentItem;
			}
			else
			{
				if (_ParentItem is ToolStripDropDownItem)
				{
					foreach (ToolStripItem sEle in ((ToolStripDropDownItem)_ParentItem).DropDown.Items)
					{
						ToolStripItem ret = RecursiveFindToolStripItem(sEle, _NameToSearch);
						if (ret != null)
						{
							return ret;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns object because a match may be a Control or a ToolStripItem, and the two types do
		/// not derive from each other.
		/// </summary>
		private object RecursiveFind(Control _ParentCntl, string _NameToSearch)
		{
			if (_ParentCntl.Name == _NameToSearch)
			{
				return _ParentCntl;
			}
			else
			{
				// Menu and tool strip items are not in Controls, so a ToolStrip's items are
				// searched before its child controls.
				if (_ParentCntl is ToolStrip)
				{
					foreach (ToolStripItem sEleMenuItem in ((ToolStrip)_ParentCntl).Items)
					{
						ToolStripItem ret = RecursiveFindToolStripItem(sEleMenuItem, _NameToSearch);
						if (ret != null)
						{
							return ret;
						}
          }
        }
				foreach (Control sEleCntl in _ParentCntl.Controls)
				{
					object zNext =
					RecursiveFind(sEleCntl, _NameToSearch);
					if (zNext != null)
					{
						return zNext;
					}
				}//foreach (Control sEleCntl in _ParentCntl.Controls)
			}//else
			return null;
		}

    public bool CustomizeControlsAccodingToLicenseInfo(EnumClinicFormType _FormType, Form _Form, bool _bForce=false)
		{
			// Option value 1 leaves the form as designed unless _bForce is set, so nothing is
			// hidden or re-shown.
			if (ProgramStart.ClinicApp.Options.GeneralUserOptions.nShowNotActivatedItems == 1 && !_bForce)
			{
				return true;
			}
			// In trial mode or with no license loaded, all controls stay as they are.
			if (ProgramStart.ClinicApp.Trial || ProgramStart.ClinicApp.LicenseInfo == null)
			{
				return true;
			}
			// Value 0 hides unlicensed controls. Value 1 only gets this far with _bForce, where
			// unlicensed controls are made visible. Any other value changes only forced, licensed
			// controls.
			bool bHideInactiveComponents =
			(ProgramStart.ClinicApp.Options.GeneralUserOptions.nShowNotActivatedItems == 0);
			bool bGrayInactiveComponents =
			(ProgramStart.ClinicApp.Options.GeneralUserOptions.nShowNotActivatedItems == 1);

					
      List<ControlsForClinicItem> listItemsByFormType;

			try
			{
				// Host forms without an entry in the table are left untouched.
				listItemsByFormType = m_CotrolsForClinicItems[_FormType];
			}
			catch (KeyNotFoundException)
			{
				return true;
			}

      foreach (ControlsForClinicItem sEleItem in listItemsByFormType)
			{
				bool bLicenseCompare =
          sEleItem.IsSuitableToLicense(ProgramStart.ClinicApp.LicenseInfo);
			
				if (!bLicenseCompare)
				{
					if (bHideInactiveComponents)
					{
						foreach (string cntlname in sEleItem.Controls)
						{
              object cntlFind = RecursiveFind(_Form, cntlname);
							// TabPage derives from Control, so it has to be tested before the
							// general Control branch. A name that is not found gives null, which
							// matches no branch and is skipped. Tab pages are removed from their
							// TabControl rather than hidden through Visible.
							if (cntlFind is ToolStripItem)
							{
								((ToolStripItem)cntlFind).Visible = false;
							}
							else if (cntlFind is TabPage)
							{
								(((TabPage)cntlFind).Parent as TabControl).TabPages.Remove((TabPage)cntlFind);
							}
							else if (cntlFind is Control)
							{
								((Control)cntlFind).Visible = false;
							}

						}//foreach (string cntlname in sEleItem.Controls) {
					}//if (bHideInactiveComponents) {
				}//if (!bLicenseCompare) {

				// Re-shows controls, for example: option 1 with _bForce and an unlicensed item
				// gives bGrayInactiveComponents true, so its controls are made visible; option 0
				// with _bForce shows licensed items and hides unlicensed ones. A tab page removed
				// earlier is no longer in the form's tree, so RecursiveFind cannot find it.
				if (!bLicenseCompare && bGrayInactiveComponents ||
					bLicenseCompare && _bForce)
				{
					foreach (string cntlname in sEleItem.Controls)
					{
            object  cntlFind = RecursiveFind(_Form, cntlname);

						// Found tab pages are left as they are in this pass.
						if (cntlFind is ToolStripItem)
						{
							if (!((ToolStripItem)cntlFind).Visible)
							{
								((ToolStripItem)cntlFind).Visible = true;
							}
						}
						else if (cntlFind is TabPage)
						{
						}
						else if (cntlFind is Control)
						{
							if (!((Control)cntlFind).Visible)
							{
								((Control)cntlFind).Visible = true;
							}
						}
					}//foreach (string cntlname in sEleItem.Controls) {


				}//if (!bLicenseCompare && bGrayInactiveComponents || bLicenseCompare && _bForce) {
			}//foreach (ControlsForClinicItem sEleItem in listItemsByFormType) {

			return true;
		}//public bool CustomizeControlsAccodingToLicenseInfo(EnumClinicFormType _FormType, Form _Form)
	}//class LicenseManager
}//namespace NorbeZa.Clinic
