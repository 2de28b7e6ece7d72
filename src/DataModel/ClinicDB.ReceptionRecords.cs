namespace NorbeZa.Clinic.DataModel
{
    partial class ClinicDB
    {
        // Записи на прием
        private ReceptionRecords m_ReceptionRecords = new ReceptionRecords();

        public ReceptionRecords ReceptionRecords
        {
            get { return m_ReceptionRecords; }
        }
    }
}
