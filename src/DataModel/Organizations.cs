/*
 * Keeps the shared lists of organizations and medical organizations, and opens or creates single
 * organizations for editing. Load fills both list tables in the shared dataset, and the
 * Create…DataView and lookup methods read from them. GetOrganization and CreateOrganization each
 * build a separate dtsOrganization for one organization. CreateOrganizationObject then wraps that
 * dataset in a typed object and attaches this class's commit and rollback handlers, so saving the
 * object runs OnCommitOrganization, which writes it in one transaction and reloads the lists. On
 * failure, methods record the exception in LastException, log it and return false, null or an
 * empty string.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Организации: списки организаций и мед. организаций для выбора; каждая организация
    /// загружается в собственный набор данных и сохраняется через обработчики этого класса
    /// </summary>
    class Organizations
    {
        /// <summary>
        /// Первый элемент списков договоров - "все договоры"
        /// </summary>
        public static readonly string AllContracts = "<Все договоры>";

        /// <summary>
        /// The caller passes in this shared list dataset; Load refills it, and the list views and
        /// lookups read from it.
        /// </summary>
        private dtsOrganization m_dtsOrganization;
        /// <summary>
        /// Holds the most recent caught exception; every failure overwrites it, and a later success
        /// does not clear it.
        /// </summary>
        private Exception m_LastException;

        public Organizations(dtsOrganization _dtsOrganization)
        {
            m_dtsOrganization = _dtsOrganization;
        }

        public Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// Загружает списки организаций и мед. организаций
        /// </summary>
        public bool Load()
        {
            // If the first Fill throws, the medical organization list is not loaded either, and
            // the method returns false.
            try
            {
                new dtsOrganizationTableAdapters.ORGANIZATIONSTableAdapter().Fill(m_dtsOrganization.ORGANIZATIONS);
                new dtsOrganizationTableAdapters.MEDICALORGANIZATIONSTableAdapter().Fill(m_dtsOrganization.MEDICALORGANIZATIONS);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Список организаций (у страховых задан INSORG_ID)
        /// </summary>
        public DataView CreateOrganizationsDataView()
        {
            // The view sits on the shared table itself, so it follows later Load calls.
            return new DataView(m_dtsOrganization.ORGANIZATIONS);
        }

        /// <summary>
        /// Список мед. организаций
        /// </summary>
        /// <param name="_bShowAll">С первой строкой MEDORG_ID = 0 "все мед. организации" (тогда выборка - по копии списка)</param>
        public DataView CreateMedOrganizationsDataView(bool _bShowAll)
        {
            if (!_bShowAll)
                return new DataView(m_dtsOrganization.MEDICALORGANIZATIONS);

            // The list is copied so the extra "all" row never reaches the shared table or
            // GetMedOrganizationByID; the copy does not follow later Load calls.
            DataTable table = m_dtsOrganization.MEDICALORGANIZATIONS.Copy();
            DataRow all = table.NewRow();
            // Code 0 marks "all"; the shared table has no such row, so
            // GetDefaultPriceTypeIDForMedOrganization(0) finds nothing and returns 0.
            all["MEDORG_ID"] = 0;
            all["ORG_ID"] = 0;
            all["MEDORG_NAME"] = "<Все мед. организации>";
            all["ORG_NAME"] = "<Все мед. организации>";
            // Inserting at position 0 puts the "all" row at the top of the unsorted view.
            table.Rows.InsertAt(all, 0);
            return new DataView(table);
        }

        /// <summary>
        /// Строка мед. организации из списка; null, если ее нет
        /// </summary>
        public dtsOrganization.MEDICALORGANIZATIONSRow GetMedOrganizationByID(int _MedOrg_ID)
        {
            // Looks up the primary key in the shared list, so it finds nothing until Load has
            // succeeded.
            return m_dtsOrganization.MEDICALORGANIZATIONS.FindByMEDORG_ID(_MedOrg_ID);
        }

        /// <summary>
        /// Уровень цен мед. организации по умолчанию; 0, если он не задан
        /// </summary>
        public int GetDefaultPriceTypeIDForMedOrganization(int _MedOrg_ID)
        {
            dtsOrganization.MEDICALORGANIZATIONSRow row = GetMedOrganizationByID(_MedOrg_ID);
            // The IsNull check must come first, because the typed PRICE_TYPE_ID accessor throws on
            // a DBNull value.
            if (row == null || row.IsNull("PRICE_TYPE_ID"))
                return 0;
            return row.PRICE_TYPE_ID;
        }

        /// <summary>
        /// Наименование договора; пустая строка, если договора нет или при ошибке
        /// </summary>
        public string GetContractName(int _Cont_ID)
        {
            try
            {
                // The scalar query gives null when no contract has this code, and that becomes an
                // empty string.
                string name = new dtsOrganizationTableAdapters.QueriesTableAdapter().GetContractName(_Cont_ID);
                return name == null ? "" : name;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return "";
            }
        }

        /// <summary>
        /// Организация с адресами и договорами (страховая - с разделом страховой, медицинская - с
        /// разделом мед. организации); null, если ее нет или при ошибке
        /// </summary>
        public Organization GetOrganization(OrgType _OrgType, int _Org_ID)
        {
            try
            {
                // Each organization gets its own dataset, so its edits and RejectChanges do not
                // touch the shared lists or other open organizations.
                dtsOrganization dts = new dtsOrganization();
                new dtsOrganizationTableAdapters.ADDRESSTableAdapter().Fill(dts.ADDRESS, _Org_ID);
                new dtsOrganizationTableAdapters.ORGANIZATIONTableAdapter().Fill(dts.ORGANIZATION, _Org_ID);
                // An unknown code throws into the catch below, so the caller gets null and the
                // reason is in LastException.
                if (dts.ORGANIZATION.Count == 0)
                    throw new ArgumentException("Организация с кодом " + _Org_ID.ToString() + " не найдена", "_Org_ID");
                new dtsOrganizationTableAdapters.CONTRACTTableAdapter().Fill(dts.CONTRACT, _Org_ID);
                // Both the insurance and medical sections are loaded whatever the type; _OrgType
                // only chooses the wrapper class.
                new dtsOrganizationTableAdapters.INSURANCEORGANIZATIONTableAdapter().Fill(dts.INSURANCEORGANIZATION, _Org_ID);
                new dtsOrganizationTableAdapters.MEDICALORGANIZATIONTableAdapter().Fill(dts.MEDICALORGANIZATION, _Org_ID);
                return CreateOrganizationObject(_OrgType, dts);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return null;
            }
        }

        /// <summary>
        /// Новая несохраненная организация с одним адресом (юридический он же почтовый)
        /// </summary>
        public Organization CreateOrganization(OrgType _OrgType)
        {
            try
            {
                dtsOrganization dts = new dtsOrganization();
                dtsOrganization.ADDRESSRow address = dts.ADDRESS.NewADDRESSRow();
                // The address code is taken from the database at once, so the organization row can
                // point to it before anything is saved.
                address.ADDR_ID = ProgramStart.ClinicApp.CurrentDB.GetNewID("Address");
                dts.ADDRESS.AddADDRESSRow(address);

                dtsOrganization.ORGANIZATIONRow organization = dts.ORGANIZATION.NewORGANIZATIONRow();
                organization["ORG_IP"] = false;
                // The legal and postal addresses both refer to the single new address row.
                organization["ORG_LEGAL_ADDR"] = address.ADDR_ID;
                organization["ORG_POST_ADDR"] = address.ADDR_ID;
                organization.ORG_AUTHOR = ProgramStart.ClinicApp.SecurityToken.User.F_IO;
                organization.ORG_INPUT_DATE = DateTime.Now;
                dts.ORGANIZATION.AddORGANIZATIONRow(organization);
                return CreateOrganizationObject(_OrgType, dts);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return null;
            }
        }

        private Organization CreateOrganizationObject(OrgType _OrgType, dtsOrganization _dtsOrganization)
        {
            Organization organization;
            // Any type other than Insurance or Medical gets a plain Organization.
            if (_OrgType == OrgType.Insurance)
                organization = new InsOrganization(_dtsOrganization);
            else if (_OrgType == OrgType.Medical)
                organization = new MedOrganization(_dtsOrganization);
            else
                organization = new Organization(_dtsOrganization);
            // Commit and rollback on the returned object call back into this instance.
            organization.OnCommitEvent += new Organization.CommitDelegate(OnCommitOrganization);
            organization.OnRollbackEvent += new Organization.RollbackDelegate(OnRollbackOrganization);
            return organization;
        }

        /// <summary>
        /// Сохраняет организацию в одной транзакции: адреса, организацию (ее новый код переходит в
        /// договоры и разделы), разделы страховой и мед. организации, договоры; затем обновляет списки
        /// </summary>
        public bool OnCommitOrganization(Organization _Organization, ref Exception _Exception)
        {
            _Exception = null;
            dtsOrganization dts = _Organization.dtsOrganization;
            dtsOrganizationTableAdapters.ADDRESSTableAdapter taAddress = new dtsOrganizationTableAdapters.ADDRESSTableAdapter();
            dtsOrganizationTableAdapters.ORGANIZATIONTableAdapter taOrganization = new dtsOrganizationTableAdapters.ORGANIZATIONTableAdapter();
            dtsOrganizationTableAdapters.INSURANCEORGANIZATIONTableAdapter taInsOrganization = new dtsOrganizationTableAdapters.INSURANCEORGANIZATIONTableAdapter();
            dtsOrganizationTableAdapters.MEDICALORGANIZATIONTableAdapter taMedOrganization = new dtsOrganizationTableAdapters.MEDICALORGANIZATIONTableAdapter();
            dtsOrganizationTableAdapters.CONTRACTTableAdapter taContract = new dtsOrganizationTableAdapters.CONTRACTTableAdapter();
            try
            {
                using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.clinicConnectionString))
                {
                    connection.Open();
                    // Every adapter gets the same transaction, so all five tables are saved
                    // together or not at all.
                    SqlTransaction transaction = connection.BeginTransaction();
                    taAddress.Transaction = transaction;
                    taOrganization.Transaction = transaction;
                    taInsOrganization.Transaction = transaction;
                    taMedOrganization.Transaction = transaction;
                    taContract.Transaction = transaction;

                    // Addresses are written first because the organization row refers to their
                    // codes, and the organization is written before the tables that take its code.
                    taAddress.Update(dts.ADDRESS);
                    taOrganization.Update(dts.ORGANIZATION);
                    taInsOrganization.Update(dts.INSURANCEORGANIZATION);
                    taMedOrganization.Update(dts.MEDICALORGANIZATION);
                    taContract.Update(dts.CONTRACT);
                    // If any Update throws, Commit is never reached; leaving the using block
                    // closes the connection and discards the uncommitted transaction.
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                _Exception = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }
            // The lists are reloaded so that a new or renamed organization appears; if this reload
            // fails, the method returns false even though the data was committed.
            if (!Load())
            {
                _Exception = m_LastException;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Отменяет несохраненные изменения организации
        /// </summary>
        public bool OnRollbackOrganization(Organization _Organization, ref Exception _Exception)
        {
            _Exception = null;
            // Returns the organization's dataset to its last accepted state; rows added since
            // then, such as those of a new organization, are removed.
            _Organization.dtsOrganization.RejectChanges();
            return true;
        }
    }
}
