/*
 * Groups the three per-user settings objects that OptionsManager reads from and writes to the
 * current-user registry key. Their fixed list order is what the inherited index-based copy and
 * compare rely on.
 */
using System.Collections;
using NorbeZa.Clinic.Options.GUIContainer;

namespace NorbeZa.Clinic.Options
{
    class HKCUOptionsGroup : CBaseOptionsGroup
    {
        public CGeneralUserOptions GeneralUserOptions
        { get; private set; }
        public CSheduleOptions SheduleOptions
        { get; private set; }
        public CReceptionGUIOptions ReceptionGUIOptions
        { get; private set; }
        /// <summary>
        /// Fills all three properties, so the list never holds null.
        /// </summary>
        public HKCUOptionsGroup()
        {
            this.GeneralUserOptions = new CGeneralUserOptions();
            this.SheduleOptions = new CSheduleOptions();
            this.ReceptionGUIOptions = new CReceptionGUIOptions();
        }
        public override ArrayList GetOptionsList()
        {
            return new ArrayList 
            { 
                this.GeneralUserOptions,
                this.SheduleOptions,
                this.ReceptionGUIOptions
            };
        }
    }
}
