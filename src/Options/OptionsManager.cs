/*
 * Owns every settings group of the program and moves each group between its stores: the database
 * container, current-user registry keys, a local-machine key, a licence container and table
 * settings. Public properties forward to members of the groups, so callers change the group
 * objects and then persist them with Save or one of the narrower save methods. LoadLocalOptions
 * either migrates a legacy registry layout or loads the registry and licence groups normally, and
 * LoadSystemOptions fills the database group. The normal local path resets the database group to
 * defaults, so it has to run before LoadSystemOptions for the database values to survive.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;

namespace NorbeZa.Clinic.Options
{
	/// <summary>
	/// Управление загрузкой и сохранением настроек программы
	/// </summary>
    class OptionsManager
    {
        /// <summary>
        /// Реестр - дефолтный контейнер. 
        /// </summary>
        private RegistryOptionsContainer m_RegHKCU_OldGeneralContainer;
        /// <summary>
        /// Uses the same key and hive as the old general container. During migration the old key is
        /// deleted before this container saves, so the new general settings are written after the
        /// deletion.
        /// </summary>
        private RegistryOptionsContainer m_RegHKCU_GeneralContainer;
        /// <summary>
        /// Points to the GUI subkey under the same path. When this subkey is absent, that is one of
        /// the three conditions that start migration.
        /// </summary>
        private RegistryOptionsContainer m_RegHKCU_GUIContainer;
        /// <summary>
        /// Points to the local-machine hive. It is loaded only when its key exists, and its absence
        /// is also part of the migration test.
        /// </summary>
        private RegistryOptionsContainer m_RegHKLM_Container;
        /// <summary>
        /// БД контейнер
        /// </summary>
        private DBaseOptionsContainer m_DBase_Contaner;
        /// <summary>
        /// Лицензия
        /// </summary>
        private LicenseOptionsContainer m_License_Container;
        /// <summary>
        /// Ширина столбцов комонентов
        /// </summary>
        private TableSettings m_TableSettings;

        /// <summary>
        /// Список старых опций
        /// </summary>
        private ArrayList m_OldOptionsList;
        /// <summary>
        /// Старые общие насторйки
        /// </summary>
        private COldGeneralOptions m_OldGeneralOptions;
        /// <summary>
        /// Общие настройки пользователя
        /// </summary>
        public CGeneralUserOptions GeneralUserOptions
        {
            // Reads through HKCUOptions on every call. This getter and the other forwarding
            // getters therefore work only after the constructor has created the groups.
            get { return HKCUOptions.GeneralUserOptions; }
        }
        /// <summary>
        /// Настройки отображения компонент в GUI приема
        /// </summary>
        public CReceptionGUIOptions ReceptionGUIOptions
        {
            get { return HKCUOptions.ReceptionGUIOptions; }
        }
        /// <summary>
        /// Опции расписания
        /// </summary>
        public CSheduleOptions SheduleOptions
        {
            get { return HKCUOptions.SheduleOptions; }
        }
        /// <summary>
        /// Общие системные настройки
        /// </summary>
        public CGeneralSystemOptions GeneralSystemOptions
        {
            get { return DBaseOptions.GeneralSystemOptions; }
        }
        /// <summary>
        /// Настройки безопасности
        /// </summary>
        public CSecurityOptions SecurityOptions
        {
            // HKLMOptions.SecurityOptions has a public setter, so this getter returns whatever
            // object was last assigned there.
            get { return HKLMOptions.SecurityOptions; }
        }
        /// <summary>
        /// Настройки печати
        /// </summary>
        public CReportOptions ReportOptions
        {
            get { return DBaseOptions.ReportOptions; }
        }
        /// <summary>
        /// Настройки отображения счетов и оплат
        /// </summary>
        public CPaymentOptions PaymentOptions
        {
            get { return DBaseOptions.PaymentOptions; }
        }
        /// <summary>
        /// Настройки приема
        /// </summary>
        public CReceptionOptions ReceptionOptions
        {
            get { return DBaseOptions.ReceptionOptions; }
        }
        /// <summary>
        /// Дополнительные единиц измерения/материалы
        /// </summary>
        public CMaterialsOptions MaterialsOptions
        {
            get { return DBaseOptions.MaterialsOptions; }
        }
        /// <summary>
        /// Параметры для формирования итогового акта
        /// </summary>
        public CFinalActOptions FinalActOptions
        {
            get { return DBaseOptions.FinalActOptions; }
        }
        /// <summary>
        /// Настройки лицензирования
        /// </summary>
        public CLicensesOptions LicensesOptions
        {
            // Named LicensesOptions here, but backed by LicenseOptionsGroup.LicenseOptions.
            get { return this.LicenseOptionsGroup.LicenseOptions; }
        }
        /// <summary>
        /// Настройки заверения договора
        /// </summary>
        public CPersonContractOptions PersonContractOptions
        {
            get { return DBaseOptions.PersonContractOptions; }
        }
        /// <summary>
        /// Настройки входного контроля
        /// </summary>
        public CInputControlOptions InputControlOptions
        {
            get { return DBaseOptions.InputControlOptions; }

        }
        /// <summary>
        /// Ширина столбцов таблиц компонентов
        /// </summary>
        public TableSettings TableSettings
        {
            get { return m_TableSettings; }
        }

        /// <summary>
        /// Настройки графического интерфейса
        /// </summary>
        public GUIOptionsGroup GUIOptions
        { get; private set; }
        /// <summary>
        /// Реестр HKEY_LOCAL_MACHINE
        /// </summary>
        public HKLMOptionsGroup HKLMOptions
        { get; private set; }
        /// <summary>
        /// Реестр HKEY_CURRENT_USER
        /// </summary>
        public HKCUOptionsGroup HKCUOptions
        { get; private set; }
        /// <summary>
        /// База данных
        /// </summary>
        public DBaseOptionsGroup DBaseOptions
        { get; private set; }
        /// <summary>
        /// Настройки лицензирования
        /// </summary>
        public LicenseOptionsGroup LicenseOptionsGroup
        { get; private set; }
        /// <summary>
        /// Нумератор документов
        /// </summary>
        public Numerators Numerators
        { get; private set; }

		/// <summary>
		/// The groups must be created before FillOptionsLists runs. The forwarding getters it calls
		/// dereference HKCUOptions, DBaseOptions and LicenseOptionsGroup, and would throw a
		/// NullReferenceException while those are null.
		/// </summary>
		public OptionsManager()
		{
            // Both HKCU general containers name the same key in the current-user hive. This old
            // one is used only to read and then delete the legacy layout in LoadLocalOptions.
            m_RegHKCU_OldGeneralContainer = new RegistryOptionsContainer("Software\\Simplex\\NorbeZa\\Clinic", Registry.CurrentUser);
            m_RegHKCU_GeneralContainer = new RegistryOptionsContainer("Software\\Simplex\\NorbeZa\\Clinic", Registry.CurrentUser);
            m_RegHKCU_GUIContainer = new RegistryOptionsContainer("Software\\Simplex\\NorbeZa\\Clinic\\GUI", Registry.CurrentUser);
            m_RegHKLM_Container = new RegistryOptionsContainer("Software\\Simplex\\NorbeZa\\Clinic", Registry.LocalMachine);
            m_DBase_Contaner = new DBaseOptionsContainer();
            m_License_Container = new LicenseOptionsContainer();
            m_TableSettings = new TableSettings();
            this.m_OldGeneralOptions = new COldGeneralOptions();

            this.GUIOptions = new GUIOptionsGroup();
            this.HKLMOptions = new HKLMOptionsGroup();
            this.HKCUOptions = new HKCUOptionsGroup();
            this.DBaseOptions = new DBaseOptionsGroup();
            this.LicenseOptionsGroup = new LicenseOptionsGroup();
            this.Numerators = new Numerators();
            FillOptionsLists();
        }

        /// <summary>
        /// Builds the legacy layout list: the whole GUI group, followed by six objects read through
        /// the HKCU, licence and database getters, plus the private old general options. On
        /// migration the old container loads into this list, and MappingOldOptions then reads
        /// m_OldGeneralOptions and ReportOptions to spread the remaining values.
        /// </summary>
        private void FillOptionsLists()
        {
            m_OldOptionsList = new ArrayList();
            m_OldOptionsList.AddRange(this.GUIOptions.GetOptionsList());
            m_OldOptionsList.Add(this.SheduleOptions);
            m_OldOptionsList.Add(this.LicensesOptions);
            m_OldOptionsList.Add(this.ReportOptions);
            m_OldOptionsList.Add(this.ReceptionOptions);
            m_OldOptionsList.Add(this.m_OldGeneralOptions);
            m_OldOptionsList.Add(this.MaterialsOptions);
            m_OldOptionsList.Add(this.FinalActOptions);
        }

        /// <summary>
        /// Загрузить общие настройки программы
        /// </summary>
        public Boolean LoadSystemOptions()
        {
            // Загрузка настроек программы
            if (m_DBase_Contaner.IsContainerExists() == false)
            {
                // When the database has no settings container yet, the group is written out
                // instead of loaded. What gets written is whatever the group holds at that point:
                // constructor values, FillDefaults output, or values migrated by LoadLocalOptions.
                m_DBase_Contaner.Save(this.DBaseOptions.GetOptionsList());
            }
            else
            {
                // Existing database settings overwrite the in-memory database group, including
                // anything migrated from the legacy registry layout.
                m_DBase_Contaner.Load(this.DBaseOptions.GetOptionsList());
            }

            // Загрузка настроек таблиц
            m_TableSettings.Load();

            // Returns true on every path that completes; the method has no false result.
            return true;
        }
        /// <summary>
        /// Загрузить локальные настройки программы
        /// </summary>
        public void LoadLocalOptions()
        {
            // Migration runs only when the local-machine key is absent, the legacy current-user
            // key exists and the GUI subkey is absent. For example, a machine with the legacy key
            // but with neither the GUI subkey nor the HKLM key migrates. If either the GUI subkey
            // or the HKLM key is present, the normal load runs instead.
            if (m_RegHKLM_Container.IsContainerExists() == false && m_RegHKCU_OldGeneralContainer.IsContainerExists() && m_RegHKCU_GUIContainer.IsContainerExists() == false)
            {
                // Loads the GUI group, the six listed group members and m_OldGeneralOptions from
                // the legacy key. It must come before MappingOldOptions, which reads those values.
                m_RegHKCU_OldGeneralContainer.Load(m_OldOptionsList);
                this.MappingOldOptions();

                // Deleted before the saves below because the new general container uses the same
                // key. Deleting after the saves would target the key the new general settings had
                // just been written to.
                m_RegHKCU_OldGeneralContainer.Delete();
                // These four saves write the migrated values. The database group is not saved
                // here; it reaches the database through LoadSystemOptions when the database has no
                // settings yet, or through Save or SaveSystemOptions.
                m_RegHKCU_GeneralContainer.Save(this.HKCUOptions.GetOptionsList());
                m_RegHKCU_GUIContainer.Save(this.GUIOptions.GetOptionsList());
                m_RegHKLM_Container.Save(this.HKLMOptions.GetOptionsList());
                m_License_Container.Save(this.LicenseOptionsGroup.GetOptionsList());
            }
            else
            {
                // Resets the database group before the local settings are loaded. The database
                // values come later from LoadSystemOptions, so running this branch after that load
                // would replace them.
                this.DBaseOptions.FillDefaults();
                m_RegHKCU_GeneralContainer.Load(this.HKCUOptions.GetOptionsList());
            
                m_RegHKCU_GUIContainer.Load(this.GUIOptions.GetOptionsList());
                m_License_Container.Load(this.LicenseOptionsGroup.GetOptionsList());
                
                // Without the key, HKLMOptions keeps the objects assigned in the constructor.
                if (m_RegHKLM_Container.IsContainerExists())
                    m_RegHKLM_Container.Load(this.HKLMOptions.GetOptionsList());		
            }
        }
        
        /// <summary>
        /// Сохранить все настройки
        /// </summary>
        public void Save()
        {
            // Writes every store in this order. If one call throws, none of the saves after it are
            // reached.
            m_DBase_Contaner.Save(this.DBaseOptions.GetOptionsList());
            m_RegHKCU_GeneralContainer.Save(this.HKCUOptions.GetOptionsList());
            m_RegHKCU_GUIContainer.Save(this.GUIOptions.GetOptionsList());
            m_RegHKLM_Container.Save(this.HKLMOptions.GetOptionsList());
            m_License_Container.Save(this.LicenseOptionsGroup.GetOptionsList());
            m_TableSettings.Save();
            this.Numerators.Save();
        }
        /// <summary>
        /// Сохранить только общие системные настройки
        /// </summary>
        public void SaveSystemOptions()
        {
            // Saves only the database, table and numerator state. Registry and licence settings
            // changed in memory stay unsaved until Save or their own save method runs.
            m_DBase_Contaner.Save(this.DBaseOptions.GetOptionsList());
            m_TableSettings.Save();
            this.Numerators.Save();
        }

        /// <summary>
        /// Сохранить параметры лицензирования
        /// </summary>
        public void SaveLicense()
        {
            // Writes only the licence group, leaving the registry, database, table and numerator
            // stores as they are.
            m_License_Container.Save(this.LicenseOptionsGroup.GetOptionsList());
        }
        /// <summary>
        /// Сохранить настройки HKLM
        /// </summary>
        /// <param name="_HKLMOptions">настройки</param>
        public void SaveHKLMOptions(HKLMOptionsGroup _HKLMOptions)
        {
            // Writes the given group and leaves this.HKLMOptions unchanged. A later Save or
            // parameterless SaveHKLMOptions writes this.HKLMOptions to the same key and replaces
            // what was written here.
            m_RegHKLM_Container.Save(_HKLMOptions.GetOptionsList());
        }
        /// <summary>
        /// Сохранить настройки в HKLM
        /// </summary>
        public void SaveHKLMOptions()
        {
            m_RegHKLM_Container.Save(this.HKLMOptions.GetOptionsList());
        }
         /// <summary>
        /// Сохранить настройки HKCU
        /// </summary>
        public void SaveHKCUOptions()
        {
            // Saves the GUI subkey first, then the general key. The database, HKLM, licence, table
            // and numerator stores are left untouched.
            m_RegHKCU_GUIContainer.Save(this.GUIOptions.GetOptionsList());
            m_RegHKCU_GeneralContainer.Save(this.HKCUOptions.GetOptionsList());
        }

        /// <summary>
        /// Copies the legacy general fields to their new places: user fields into the HKCU group,
        /// system fields into the database group, the delete permission into the HKLM group and the
        /// activation key into the licence group. LoadLocalOptions calls it right after the legacy
        /// load and before the saves, so the saves carry the mapped values.
        /// </summary>
        private void MappingOldOptions()
        {
            this.GeneralUserOptions.cPassword = this.m_OldGeneralOptions.cPassword;
            this.GeneralUserOptions.cUserID = this.m_OldGeneralOptions.cUserID;
            this.GeneralUserOptions.nCheckNotActivatedItems = this.m_OldGeneralOptions.nCheckNotActivatedItems;
            this.GeneralUserOptions.nCheckUpdate = this.m_OldGeneralOptions.nCheckUpdate;
            this.GeneralUserOptions.nLogAuditEvents = this.m_OldGeneralOptions.nLogAuditEvents;
            this.GeneralUserOptions.nMaxShowingPersonsCount = this.m_OldGeneralOptions.nMaxShowingPersonsCount;
            this.GeneralUserOptions.nMedOrganizationID = this.m_OldGeneralOptions.nMedOrganizationID;
            this.GeneralUserOptions.nShowAuditEvents = this.m_OldGeneralOptions.nShowAuditEvents;
            this.GeneralUserOptions.nShowNotActivatedItems = this.m_OldGeneralOptions.nShowNotActivatedItems;
            // Taken from ReportOptions, which was loaded with the rest of the legacy list, and not
            // from the old general options.
            this.GeneralUserOptions.PrinterDuplexType = this.ReportOptions.PrinterDuplexType;

            this.GeneralSystemOptions.nAutoUseDiscountCards = this.m_OldGeneralOptions.nAutoUseDiscountCards;
            this.GeneralSystemOptions.nAutoUseDiscountCardsForMedInspection = this.m_OldGeneralOptions.nAutoUseDiscountCardsForMedInspection;
            this.GeneralSystemOptions.nDiscountRoundType = this.m_OldGeneralOptions.nDiscountRoundType;
            this.GeneralSystemOptions.nDocSearchDepth = this.m_OldGeneralOptions.nDocSearchDepth;
            this.GeneralSystemOptions.nHazardNames_Mode = this.m_OldGeneralOptions.nHazardNames_Mode;
            this.GeneralSystemOptions.nOnlyYearCheckDocNumbers = this.m_OldGeneralOptions.nOnlyYearCheckDocNumbers;

            // Reaches the local-machine key through the HKLM save that follows the mapping.
            this.SecurityOptions.nCanDeleteDocuments = this.m_OldGeneralOptions.nCanDeleteDocuments;

            // Reaches its store through the licence container save that follows the mapping.
            this.LicensesOptions.ActivationKey = m_OldGeneralOptions.ActivationKey;
            
        }
    }
}
