/*
 * Each class pairs a list of control names with one or more form or module types and decides,
 * through IsSuitableToLicense, whether those controls apply under a given license. The single-type
 * classes accept their one type if it is the general one or appears in the license's installed
 * list. The multi-type classes accept when any listed type is installed. Constructors with
 * arguments keep the caller's lists by reference, so later changes to those lists show through
 * Controls and the type lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorbeZa.Clinic
{
	/// <summary> Контрол для клинического элемента (форма/модуль)</summary>
	abstract class ControlsForClinicItem
	{
		/// <summary>
		/// Created empty by the base constructor, then replaced by the list passed to any derived
		/// constructor that takes arguments.
		/// </summary>
		protected List<string> m_Controls;

		public List<string> Controls
		{
			get { return m_Controls; }
		}

		public ControlsForClinicItem()
		{
			m_Controls = new List<string>();
		}

		public abstract bool IsSuitableToLicense(ClinicLicenseInfo _LicenseInfo);
	}

	/// <summary> Контрол для формы, на которой находится только один элемент указанного типа </summary>
	class ControlsForOneOnlyClinicForm : ControlsForClinicItem
	{
		protected EnumClinicFormType m_FormType;

		public EnumClinicFormType FormType { get { return m_FormType; } }

		public ControlsForOneOnlyClinicForm(EnumClinicFormType _FormType, List<string> _Controls)
		{
			m_FormType = _FormType;
			m_Controls = _Controls;
		}

		public override bool IsSuitableToLicense(ClinicLicenseInfo _LicenseInfo)
		{
			// The general form type passes without the license being read, so the installed forms
			// matter only for other types.
			if (m_FormType == EnumClinicFormType.ClinicGeneral)
				return true;
			if (!_LicenseInfo.InstalledForms.Contains(m_FormType))
				return false;
			return true;
		}
	}

	/// <summary> Контрол для модуля, на котором находится только один элемент указанного типа </summary>
	class ControlsForOneOnlyClinicModule : ControlsForClinicItem
	{
		protected EnumClinicModuleType m_ModuleType;

		public EnumClinicModuleType ModuleType { get { return m_ModuleType; } }

		public ControlsForOneOnlyClinicModule(EnumClinicModuleType _ModuleType, List<string> _Controls)
		{
			m_ModuleType = _ModuleType;
			m_Controls = _Controls;
		}

		public override bool IsSuitableToLicense(ClinicLicenseInfo _LicenseInfo)
		{
			// The general module type passes without the license being read, so the installed
			// modules matter only for other types.
			if (m_ModuleType == EnumClinicModuleType.Clinic)
				return true;
			if (!_LicenseInfo.InstalledModules.Contains(m_ModuleType))
				return false;
			return true;
		}
	}

	/// <summary> Контрол для формы, на которой могут находиться элементы различных типов </summary>
	class ControlsForManyClinicForms : ControlsForClinicItem
	{
		private List<EnumClinicFormType> m_FormTypes;

		public List<EnumClinicFormType> FormTypes { get { return m_FormTypes; } }

		/// <summary>
		/// Only the type list is created here; Controls keeps the empty list made by the base
		/// constructor.
		/// </summary>
		public ControlsForManyClinicForms()
		{
			m_FormTypes = new List<EnumClinicFormType>();
		}
		public ControlsForManyClinicForms(List<EnumClinicFormType> _FormTypes, List<string> _Controls)
		{
			m_FormTypes = _FormTypes;
			m_Controls = _Controls;
		}

		public override bool IsSuitableToLicense(ClinicLicenseInfo _LicenseInfo)
		{
			// Returns on the first installed match, so an empty type list yields false. Example:
			// types {A, B} with only B installed returns true on the second pass.
			foreach (EnumClinicFormType type in m_FormTypes)
			{
				if (_LicenseInfo.InstalledForms.Contains(type))
					return true;
			}
			return false;
		}
	}

	/// <summary> Контрол для модуля, на котором могут находиться элементы различных типов </summary>
	class ControlsForManyClinicModules : ControlsForClinicItem
	{
		private List<EnumClinicModuleType> m_ModuleTypes;

		public List<EnumClinicModuleType> ModuleTypes { get { return m_ModuleTypes; } }

		public ControlsForManyClinicModules()
		{
			m_ModuleTypes = new List<EnumClinicModuleType>();
		}
		public ControlsForManyClinicModules(List<EnumClinicModuleType> _ModuleTypes, List<string> _Controls)
		{
			m_ModuleTypes = _ModuleTypes;
			m_Controls = _Controls;
		}

		public override bool IsSuitableToLicense(ClinicLicenseInfo _LicenseInfo)
		{
			// Same any-match rule as for forms: returns true on the first installed module, and
			// false if the list is empty or nothing matches.
			foreach (EnumClinicModuleType type in m_ModuleTypes)
			{
				if (_LicenseInfo.InstalledModules.Contains(type))
					return true;
			}
			return false;
		}
	}
}
