using System.Collections.Generic;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Формы (документы), которые может покрывать лицензия
    /// </summary>
    public enum EnumClinicFormType
    {
        ClinicGeneral,
        MainForm,
        FirstClinicForm,
        FirstClinicDocumentForm,
        MedRefGun,
        MedRefDrive,
        MedRefMigrant,
        MedRefGovernment,
        MedRefSecret,
        MedRefUniversity,
        MedRefPool,
        MedRefSport,
        MedRefSpa,
        Reception,
        MedRefCommission
    }

    /// <summary>
    /// Модули, которые может покрывать лицензия
    /// </summary>
    public enum EnumClinicModuleType
    {
        Clinic,
        FirstClinicModule,
        ReceptionRecord
    }

    /// <summary>
    /// Что покрывает действующая лицензия. Проверки ключа в программе нет, поэтому ни один ключ не
    /// принимается и CClinicApp.LicenseInfo остается null (пробная версия)
    /// </summary>
    class ClinicLicenseInfo
    {
        public ClinicLicenseInfo()
        {
            InstalledForms = new List<EnumClinicFormType>();
            InstalledModules = new List<EnumClinicModuleType>();
        }

        public List<EnumClinicFormType> InstalledForms { get; private set; }
        public List<EnumClinicModuleType> InstalledModules { get; private set; }
    }
}
