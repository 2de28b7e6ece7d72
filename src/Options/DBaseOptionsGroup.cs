/*
 * Holds the settings that are stored in the database as eight option objects, each created once in
 * the constructor and replaceable only inside this class. GetOptionsList hands them to the
 * inherited SetOptions, IsEqual and FillDefaults, which walk two such lists in step by index.
 * OptionsManager passes the same list to its database container for loading and saving.
 */
using System.Collections;
using NorbeZa.Clinic.Options.DBSettings;
using System.Windows.Forms;

namespace NorbeZa.Clinic.Options
{
    /// <summary>
    /// Группа настроек в БД
    /// </summary>
    class DBaseOptionsGroup : CBaseOptionsGroup
    {
        public CFinalActOptions FinalActOptions
        { get; private set; }
        public CGeneralSystemOptions GeneralSystemOptions
        { get; private set; }
        public CMaterialsOptions MaterialsOptions
        { get; private set; }
        public CReceptionOptions ReceptionOptions
        { get; private set; }
        public CReportOptions ReportOptions
        { get; private set; }
        public CPaymentOptions PaymentOptions
        { get; private set; }
        public CPersonContractOptions PersonContractOptions
        { get; private set; }
        public CInputControlOptions InputControlOptions
        { get; private set; }

        /// <summary>
        /// Creates every property up front, so GetOptionsList never puts a null element into its
        /// list.
        /// </summary>
        public DBaseOptionsGroup()
		{
            this.FinalActOptions = new CFinalActOptions();
            this.GeneralSystemOptions = new CGeneralSystemOptions();
            this.MaterialsOptions = new CMaterialsOptions();
            this.ReceptionOptions = new CReceptionOptions();
            this.ReportOptions = new CReportOptions();
            this.PaymentOptions = new CPaymentOptions();
            this.PersonContractOptions = new CPersonContractOptions();
            this.InputControlOptions = new CInputControlOptions();
        }

        /// <summary>
        /// Builds a new list on each call in a fixed order. SetOptions and IsEqual pair elements by
        /// that order, so reordering the entries changes which objects are matched against each
        /// other.
        /// </summary>
        public override ArrayList GetOptionsList()
        {
            return new ArrayList
            { 
                FinalActOptions,
                GeneralSystemOptions,
                MaterialsOptions,
                ReceptionOptions,
                ReportOptions,
                PaymentOptions,
                PersonContractOptions,
                InputControlOptions
            }; 
        }
    }
}
