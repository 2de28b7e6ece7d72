/*
 * Adds two modules to ClinicDB: medical records over their own fresh dtsMedicalRecords dataset,
 * and reception records. Both are created with the database object and exposed through read-only
 * properties.
 */
namespace NorbeZa.Clinic.DataModel
{
    partial class ClinicDB
    {
        // Медицинские записи и направления; записи на прием
        private MedicalRecords m_MedicalRecords = new MedicalRecords(new dtsMedicalRecords());
        private ReceptionRecords m_ReceptionRecords = new ReceptionRecords();

        public MedicalRecords MedicalRecords
        {
            get { return m_MedicalRecords; }
        }

        public ReceptionRecords ReceptionRecords
        {
            get { return m_ReceptionRecords; }
        }
    }
}
