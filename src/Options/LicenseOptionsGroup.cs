/*
 * Wraps the licence settings as a one-item list. OptionsManager loads and saves that list through
 * its licence container and copies the legacy activation key into it during migration.
 */
using System.Collections;

namespace NorbeZa.Clinic.Options
{
    class LicenseOptionsGroup : CBaseOptionsGroup
    {
        public CLicensesOptions LicenseOptions
        { get; private set; }
        public LicenseOptionsGroup()
        {
            this.LicenseOptions = new CLicensesOptions();
        }
        public override ArrayList GetOptionsList()
        {
            return new ArrayList 
            { 
                this.LicenseOptions 
            };
        }
    }
}
