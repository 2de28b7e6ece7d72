/*
 * Central data-access object of the program. Its field initializers and constructor create every
 * data module, and most dictionary modules share tables of the single dtsDictionaries dataset.
 * Connect only tests that a connection to the configured database can be opened. Load then fills
 * the modules in a fixed order, stopping at the first failure and copying that module's exception
 * into LastException. GetNewID hands out integer keys from named counters in ID_GENERATOR, each
 * increment and read running in its own transaction.
 */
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

        // Справочники (общий набор данных dtsDictionaries)
        private dtsDictionaries m_dtsDictionaries = new dtsDictionaries();
        /// <summary>
        /// These fields have no initializer because they need tables of m_dtsDictionaries. Field
        /// initializers run before the constructor body, so that dataset already exists when the
        /// constructor assigns them.
        /// </summary>
        private Branches m_Branches;
        private PriceTypes m_PriceTypes;
        private PayCashes m_PayCashes;
        private PayTerminals m_PayTerminals;
        private PayFundsFlow m_PayFundsFlows;
        private Discounts m_Discounts;
        private DiscountCardTypes m_DiscountCardTypes;
        private DispensaryGroups m_DispensaryGroups;
        /// <summary>
        /// Hazards works on its own dtsHazards dataset, not on the shared dictionaries.
        /// </summary>
        private Hazards m_Hazards = new Hazards(new dtsHazards());
        private ServicesManagementModule m_Services;
        private Doctors m_Doctors;
        private Materials m_Materials;
        private Price m_Price;
        private Inspections m_Inspections;

        public ClinicDB()
        {
            m_Branches = new Branches(m_dtsDictionaries.BRANCHES);
            m_PriceTypes = new PriceTypes(m_dtsDictionaries.PRICE_TYPE, m_dtsDictionaries.PRICE_TYPE_FOR_FILTER);
            m_PayCashes = new PayCashes(m_dtsDictionaries.PAY_CASH);
            m_PayTerminals = new PayTerminals(m_dtsDictionaries.PAY_TERMINAL);
            m_PayFundsFlows = new PayFundsFlow(m_dtsDictionaries.PAY_FUNDS_FLOW);
            m_Discounts = new Discounts(m_dtsDictionaries.DISCOUNT);
            m_DiscountCardTypes = new DiscountCardTypes(m_dtsDictionaries.DISCOUNT_CARD_TYPE);
            m_DispensaryGroups = new DispensaryGroups(m_dtsDictionaries.DISPENSARYGROUP);
            // Services is created before Doctors and Inspections because both receive it.
            m_Services = new ServicesManagementModule(m_dtsDictionaries);
            m_Doctors = new Doctors(m_Services, m_dtsDictionaries.DOCTOR, m_dtsDictionaries.SERVICE, m_dtsDictionaries.MATERIAL_NORMS);
            m_Materials = new Materials(m_dtsDictionaries.MATERIAL);
            m_Price = new Price(m_dtsDictionaries.PRICE, m_dtsDictionaries.PRICE_INSPECTION);
            m_Inspections = new Inspections(m_Services, m_dtsDictionaries.INSPECTION, m_dtsDictionaries.INSPECTION_FOR_FILTER);
        }

        public Branches Branches { get { return m_Branches; } }
        public PriceTypes PriceTypes { get { return m_PriceTypes; } }
        public PayCashes PayCashes { get { return m_PayCashes; } }
        public PayTerminals PayTerminals { get { return m_PayTerminals; } }
        public PayFundsFlow PayFundsFlows { get { return m_PayFundsFlows; } }
        public Discounts Discounts { get { return m_Discounts; } }
        public DiscountCardTypes DiscountCardTypes { get { return m_DiscountCardTypes; } }
        public DispensaryGroups DispensaryGroups { get { return m_DispensaryGroups; } }
        public Hazards Hazards { get { return m_Hazards; } }
        public ServicesManagementModule Services { get { return m_Services; } }
        public Doctors Doctors { get { return m_Doctors; } }
        public Materials Materials { get { return m_Materials; } }
        public Price Price { get { return m_Price; } }
        public Inspections Inspections { get { return m_Inspections; } }

        // Документы и заявки на медосмотр: каждый документ и каждая заявка - в собственном наборе данных
        private Documents m_Documents = new Documents();
        private Requests m_Requests = new Requests();

        public Documents Documents { get { return m_Documents; } }
        public Requests Requests { get { return m_Requests; } }

        // Организации, физические лица, работники, списки автозаполнения
        private Organizations m_Organizations = new Organizations(new dtsOrganization());
        private Persons m_Persons = new Persons(new dtsPersons());
        private Workers m_Workers = new Workers();
        private DBAutoComplete m_DBAutoComplete = new DBAutoComplete(new dtsAutoComplete());

        public Organizations Organizations { get { return m_Organizations; } }
        public Persons Persons { get { return m_Persons; } }
        public Workers Workers { get { return m_Workers; } }
        public DBAutoComplete DBAutoComplete { get { return m_DBAutoComplete; } }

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
            // The connection is opened and closed at once by the using block. Failure is kept in
            // LastException without being logged.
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
            // Every step returns false at its first failure, so the modules after it stay
            // unloaded.
            if (!m_Codificators.Load())
            {
                m_LastException = m_Codificators.LastException;
                return false;
            }

            // Справочники
            if (!Loaded(m_Branches.Load(), m_Branches.LastException) || !Loaded(m_PriceTypes.Load(), m_PriceTypes.LastException)
                || !Loaded(m_PayCashes.Load(), m_PayCashes.LastException)
                || !Loaded(m_PayTerminals.Load(), m_PayTerminals.LastException) || !Loaded(m_PayFundsFlows.Load(), m_PayFundsFlows.LastException)
                || !Loaded(m_Discounts.Load(), m_Discounts.LastException) || !Loaded(m_DiscountCardTypes.Load(), m_DiscountCardTypes.LastException)
                || !Loaded(m_DispensaryGroups.Load(), m_DispensaryGroups.LastException) || !Loaded(m_Hazards.Load(), m_Hazards.LastException))
                return false;

            // Врачи, услуги, нормы материалов и осмотры; материалы
            if (!Loaded(m_Doctors.Load(), m_Doctors.LastException) || !Loaded(m_Materials.Load(), m_Materials.LastException)
                || !Loaded(m_Price.Load(), m_Price.LastException))
                return false;

            // Организации и лица
            if (!m_Organizations.Load())
            {
                m_LastException = m_Organizations.LastException;
                return false;
            }
            // Persons load last, after organizations, and their exception is copied the same way
            // as the others.
            if (!m_Persons.Load(true))
            {
                m_LastException = m_Persons.LastException;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Итог загрузки модуля: при ошибке ее исключение становится LastException
        /// </summary>
        private bool Loaded(bool _Result, Exception _Exception)
        {
            // Load chains these calls with ||, which short-circuits. The first false stops the
            // chain, and its exception is the one left in LastException.
            if (!_Result)
                m_LastException = _Exception;
            return _Result;
        }

        /// <summary>
        /// Новый идентификатор из последовательности БД с именем _Name
        /// </summary>
        public int GetNewID(string _Name)
        {
            // The UPDATE and SELECT run in one transaction, so the caller gets the incremented
            // value. For example, GEN_VALUE 41 becomes 42 and 42 is returned. With no row of that
            // name, nothing is updated and ExecuteScalar returns null, so the method throws and
            // the transaction is never committed.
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
