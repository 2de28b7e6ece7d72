/*
 * Adds to ClinicDB a PayDocuments module, created with the database object and exposed read-only.
 */
namespace NorbeZa.Clinic.DataModel
{
    partial class ClinicDB
    {
        // Платежные документы
        private PayDocuments m_PayDocuments = new PayDocuments();

        public PayDocuments PayDocuments
        {
            get { return m_PayDocuments; }
        }
    }
}
