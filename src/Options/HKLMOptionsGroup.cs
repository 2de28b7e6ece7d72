/*
 * Holds the machine-wide security settings as the only entry of its list, which OptionsManager
 * loads from and saves to the local-machine registry key.
 */
using System;
using System.Collections;

namespace NorbeZa.Clinic.Options
{
    /// <summary>
    /// Группа настроек в HKLM(HKEY_LOCAL_MACHINE)
    /// </summary>
    [Serializable()]
    public class HKLMOptionsGroup : CBaseOptionsGroup
    {
        /// <summary>
        /// Unlike the other groups, this setter is public. GetOptionsList reads it on each call and
        /// so returns whatever object was last assigned.
        /// </summary>
        public CSecurityOptions SecurityOptions 
        { get; set; }
        public HKLMOptionsGroup()
        {
            this.SecurityOptions = new CSecurityOptions();
        }
        public override ArrayList GetOptionsList()
        {
            return new ArrayList 
            { 
                this.SecurityOptions 
            };
        }
    }
}
