using System;
using System.Data;
using System.Data.SqlClient;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// База данных программы: соединение, новые идентификаторы и модули данных
    /// </summary>
    partial class ClinicDB
    {
        private Exception m_LastException = null;

        // Справочники-кодификаторы
        private Codificators m_Codificators = new Codificators(new dtsCodificators());

        public Exception LastException
        {
            get { return m_LastException; }
        }

        public Codificators Codificators
        {
            get { return m_Codificators; }
        }

        /// <summary>
        /// Проверка соединения с БД
        /// </summary>
        public bool Connect()
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.clinicConnectionString))
                    connection.Open();
            }
            catch (Exception E)
            {
                m_LastException = E;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Загрузка модулей данных при запуске
        /// </summary>
        public bool Load()
        {
            if (!m_Codificators.Load())
            {
                m_LastException = m_Codificators.LastException;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Новый идентификатор из последовательности БД с именем _Name
        /// </summary>
        public int GetNewID(string _Name)
        {
            using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.clinicConnectionString))
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                SqlCommand command = new SqlCommand("UPDATE ID_GENERATOR SET GEN_VALUE = GEN_VALUE + 1 WHERE GEN_NAME = @GEN_NAME; " +
                    "SELECT GEN_VALUE FROM ID_GENERATOR WHERE GEN_NAME = @GEN_NAME", connection, transaction);
                command.Parameters.AddWithValue("@GEN_NAME", _Name);
                object result = command.ExecuteScalar();
                if (result == null)
                    throw new ArgumentException("Нет последовательности " + _Name, "_Name");
                transaction.Commit();
                return Convert.ToInt32(result);
            }
        }
    }
}
