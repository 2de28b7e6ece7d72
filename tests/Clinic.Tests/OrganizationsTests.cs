/*
 * Tests how organizations are created, edited, saved and reloaded through the clinic's current
 * database, using the shared database fixture. The first test drives the main window. Each
 * FormDriver.WhenShown handler is registered before the click that opens its form, and a handler
 * for a dialog opened from inside another dialog is registered within the outer handler. The
 * second test builds a medical organization and an employer with a contract in code, converts them
 * to exchange sender and receiver objects and back, and opens a row inserted by raw SQL. The third
 * test adds contracts one at a time and checks which one GetProperContract returns for a given
 * medical organization, inspection type and date.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.GUI;
using NorbeZa.Exchange;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// Joining the Database collection is how xUnit supplies the DatabaseFixture passed to the
    /// constructor.
    /// </summary>
    [Collection("Database")]
    public class OrganizationsTests
    {
        private readonly DatabaseFixture m_Database;

        public OrganizationsTests(DatabaseFixture _Database)
        {
            m_Database = _Database;
        }

        /// <summary>
        /// Reads ProgramStart.ClinicApp.CurrentDB on every access, so each call uses whatever
        /// database the application holds at that moment.
        /// </summary>
        private static Organizations Organizations
        {
            get { return ProgramStart.ClinicApp.CurrentDB.Organizations; }
        }

        /// <summary>
        /// Answers the next FormAddress: fills town and street, then OK
        /// </summary>
        private static void AnswerAddress(string _Town, string _Street)
        {
            // Only registers the handler, so the caller must click the button that opens the
            // address dialog afterwards, as the tests do with the change-address buttons.
            FormDriver.WhenShown<FormAddress>(f =>
            {
                FormDriver.Type(f, "txtTown", _Town);
                FormDriver.Type(f, "txtStreet", _Street);
                FormDriver.Find<Button>(f, "btnOK").PerformClick();
            });
        }

        [Fact]
        public void InsuranceOrganizationIsAddedAndEditedFromTheMainWindow()
        {
            using (MainForm main = new MainForm())
            {
                main.Show();
                // Registered before the menu click below, because that click is what opens the
                // insurance organization form.
                FormDriver.WhenShown<FormInsOrganization>(form =>
                {
                    FormDriver.Type(form, "txtOrgName", "Надежная страховка");
                    FormDriver.Type(form, "txtINN", "7701234567");
                    FormDriver.SelectTab(form, "tabControl1", "tpgContract");
                    FormDriver.Type(form, "txtContractNumber", "Д-15");
                    // Typed as day.month.year; the test later expects the DateTime 15 March 2025
                    // and the same text shown back on edit.
                    FormDriver.Type(form, "txtContractDate", "15.03.2025");
                    FormDriver.SelectTab(form, "tabControl1", "tpgAddress");
                    AnswerAddress("Москва", "Тверская");
                    FormDriver.Find<Button>(form, "btnChangeLegalAddress").PerformClick();
                    FormDriver.Find<Button>(form, "btnOK").PerformClick();
                });
                FormDriver.ClickMenu(main, "miAddInsOrganization");

                // INSORG_ID IS NOT NULL keeps only rows that carry insurance data, and
                // Assert.Single fails on zero matches or on duplicates.
                DataRow[] added = Organizations.CreateOrganizationsDataView().Table.Select("ORG_NAME = 'Надежная страховка' AND INSORG_ID IS NOT NULL");
                Assert.Single(added);
                int org_ID = (int)added[0]["ORG_ID"];
                InsOrganization loaded = (InsOrganization)Organizations.GetOrganization(OrgType.Insurance, org_ID);
                // Only txtOrgName was typed, yet the full name and the insurance name are both
                // expected to equal it.
                Assert.Equal("Надежная страховка", loaded.OrganizationInfo.ORG_FULLNAME);
                Assert.Equal("Надежная страховка", loaded.InsOrganizationInfo.INSORG_NAME);
                Assert.Equal("Д-15", loaded.InsOrganizationInfo["INSORG_CONTRACT_NUMBER"]);
                Assert.Equal(new DateTime(2025, 3, 15), loaded.InsOrganizationInfo["INSORG_CONTRACT_DATE"]);
                Assert.Equal("Тверская", loaded.LegalAddress.ADDR_STREET);
                // Only the legal address was set, so the post address is expected to follow it.
                Assert.True(loaded.bPostAddressEqualLegal);

                // Изменение: выбор в списке страховых, свой почтовый адрес; дата договора показана в культуре программы
                string contractDate = null;
                // The chooser handler selects the row by ORG_ID and registers the edit-form
                // handler before pressing OK, because OK on the chooser is what opens the edit
                // form.
                FormDriver.WhenShown<FormOrganizations>(choose =>
                {
                    FormDriver.SelectRow(FormDriver.Find<DataGridView>(choose, "grdOrganizations"), "ORG_ID", org_ID);
                    FormDriver.WhenShown<FormInsOrganization>(form =>
                    {
                        // Captured before any change so that the stored date's display format can
                        // be checked after the dialogs close.
                        contractDate = FormDriver.Find<MaskedTextBox>(form, "txtContractDate").Text;
                        FormDriver.Type(form, "txtOrgName", "Надежная");
                        // Unchecked before the post-address button is pressed, so that the new
                        // address becomes a separate post address.
                        FormDriver.Find<CheckBox>(form, "chkPostAddressTheSame").Checked = false;
                        AnswerAddress("Тула", "Ленина");
                        FormDriver.Find<Button>(form, "btnChangePostAddress").PerformClick();
                        FormDriver.Find<Button>(form, "btnOK").PerformClick();
                    });
                    FormDriver.Find<Button>(choose, "btnOK").PerformClick();
                });
                FormDriver.ClickMenu(main, "miEditInsOrganization");
                Assert.Equal("15.03.2025", contractDate);
            }
            // Looked up after the main window is disposed, by the new short name; index 0 throws
            // if the rename was not saved.
            Organization edited = Organizations.GetOrganization(OrgType.Insurance, (int)Organizations.CreateOrganizationsDataView().Table.Select("ORG_NAME = 'Надежная'")[0]["ORG_ID"]);
            // Renaming changed only the short name, so the full name is expected to keep its first
            // saved value.
            Assert.Equal("Надежная страховка", edited.OrganizationInfo.ORG_FULLNAME);
            Assert.False(edited.bPostAddressEqualLegal);
            Assert.Equal("Ленина", edited.PostAddress.ADDR_STREET);
            Assert.Equal("Тверская", edited.LegalAddress.ADDR_STREET);
        }

        [Fact]
        public void MedicalOrganizationWithContractsBecomesExchangeSenderAndReceiver()
        {
            MedOrganization medical = (MedOrganization)Organizations.CreateOrganization(OrgType.Medical);
            medical.OrganizationInfo.ORG_NAME = "Клиника";
            medical.OrganizationInfo.ORG_OGRN = "1027700000000";
            medical.LegalAddress.ADDR_TOWN = "Самара";
            Assert.True(medical.Commit());
            // Read after Commit, because the medical record's ID is asserted only once it has been
            // saved.
            int medOrg_ID = (int)medical.MedOrganizationInfo["MEDORG_ID"];
            Assert.Equal("Клиника", Organizations.GetMedOrganizationByID(medOrg_ID).MEDORG_NAME);
            Assert.Equal(medical.MedOrganizationInfo.PRICE_TYPE_ID, Organizations.GetDefaultPriceTypeIDForMedOrganization(medOrg_ID));

            Organization employer = Organizations.CreateOrganization(OrgType.Other);
            employer.OrganizationInfo.ORG_NAME = "Завод";
            // The contract belongs to the employer and points at the clinic through MEDORG_ID, and
            // it is saved by the employer's Commit.
            Contract contract = employer.CreateContract("Договор на медосмотры");
            contract.ContractInfo.MEDORG_ID = medOrg_ID;
            Assert.True(employer.Commit());
            Organization loaded = Organizations.GetOrganization(OrgType.Other, employer.OrganizationInfo.ORG_ID);
            // Filtering the contract view by the clinic's MEDORG_ID should give exactly the one
            // contract added above.
            Assert.Equal(1, loaded.CreateContractsDataView(medOrg_ID).Count);
            Assert.Equal("Договор на медосмотры", Organizations.GetContractName(contract.ContractInfo.CONT_ID));

            // Reloads the clinic from the database before conversion, so the sender reflects the
            // saved values.
            PackageSender sender = Organizations.GetOrganization(OrgType.Medical, medical.OrganizationInfo.ORG_ID).ToPackageSender();
            Assert.Equal("Клиника", sender.Name);
            Assert.Equal("Самара", sender.LegalAddress.Town);
            PackageReciever reciever = loaded.ToPackageReceiver();
            Assert.Equal("Завод", reciever.Name);

            sender.Name = "Клиника №1";
            sender.LegalAddress.Town = "";
            sender.LegalAddress.Place = "Поселок";
            // The employer is updated from the clinic's sender: the name becomes the full name,
            // and with Town empty the test expects Place to fill ADDR_TOWN.
            Assert.True(loaded.UpdateFromExchangePackageSender(sender));
            Assert.Equal("Клиника №1", loaded.OrganizationInfo.ORG_FULLNAME);
            Assert.Equal("Поселок", loaded.LegalAddress.ADDR_TOWN);

            // Организация без почтового адреса открывается и сохраняется
            int addr_ID = ProgramStart.ClinicApp.CurrentDB.GetNewID("Address");
            // ADDR_ID is inserted explicitly, so a fresh value comes from GetNewID.
            DatabaseFixture.Sql("INSERT INTO ADDRESS (ADDR_ID, ADDR_TOWN) VALUES (@ID, N'Тверь')", "@ID", addr_ID);
            // ORG_POST_ADDR is left null. SCOPE_IDENTITY returns a decimal, hence Convert.ToInt32.
            int bare_ID = Convert.ToInt32(DatabaseFixture.Sql("INSERT INTO ORGANIZATION (ORG_NAME, ORG_LEGAL_ADDR) VALUES (N'Без почтового адреса', @ADDR); SELECT SCOPE_IDENTITY()", "@ADDR", addr_ID));
            Organization bare = Organizations.GetOrganization(OrgType.Other, bare_ID);
            Assert.Equal("Тверь", bare.LegalAddress.ADDR_TOWN);
            // Saving must succeed even though the organization has no post address.
            Assert.True(bare.Commit());
        }

        [Fact]
        public void ProperContractIsChosenByDateAndInspectionType()
        {
            Organization organization = Organizations.CreateOrganization(OrgType.Other);
            // Null bounds are stored as DBNull, meaning no start or no end. The contracts are
            // never committed, so GetProperContract works on the in-memory list.
            Func<string, int, int, bool, DateTime?, DateTime?, Contract> add = (name, medOrg, type, isDefault, begin, end) =>
            {
                Contract c = organization.CreateContract(name);
                c.ContractInfo.MEDORG_ID = medOrg;
                c.ContractInfo.MI_TYPE_ID = type;
                c.ContractInfo.CONT_DEFAULT = isDefault;
                c.ContractInfo["CONT_DATE_BEGIN"] = begin.HasValue ? (object)begin.Value : DBNull.Value;
                c.ContractInfo["CONT_DATE_END"] = end.HasValue ? (object)end.Value : DBNull.Value;
                return c;
            };
            DateTime day = new DateTime(2024, 6, 1);
            MedInspectionType periodic = MedInspectionType.Periodic;

            // Valid 2023-06-01 to 2024-05-31, any type: 2024-06-01 is past its end, 2024-05-22 is
            // inside, and medical organization 3 has no contracts.
            add("один", 2, 0, false, day.AddYears(-1), day.AddDays(-1));
            Assert.Null(organization.GetProperContract(2, periodic, day));
            Assert.Equal("один", organization.GetProperContract(2, periodic, day.AddDays(-10)).ContractName);
            Assert.Null(organization.GetProperContract(3, periodic, day));
            // Its period ended 2023-05-31, so the periodic type alone does not make it eligible.
            add("два", 2, (int)periodic, false, day.AddYears(-2), day.AddYears(-1).AddDays(-1));
            Assert.Null(organization.GetProperContract(2, periodic, day));

            add("все виды", 1, 0, false, null, null);
            add("старый", 1, (int)periodic, true, null, day.AddDays(-1));
            // "старый" ended the day before, so the open-ended any-type contract is chosen even
            // though "старый" is marked default.
            Assert.Equal("все виды", organization.GetProperContract(1, periodic, day).ContractName);
            add("периодический", 1, (int)periodic, false, day.AddDays(-1), null);
            add("все виды 2", 1, 0, false, null, null);
            add("предварительный", 1, (int)MedInspectionType.Preliminary, true, null, null);
            // Valid since 2024-05-31 with the exact type, it wins over both any-type contracts;
            // the preliminary default does not apply to a periodic inspection.
            Assert.Equal("периодический", organization.GetProperContract(1, periodic, day).ContractName);
            add("основной", 1, (int)periodic, true, day, day);
            // It begins and ends on the day itself, so both bounds are inclusive, and as the
            // default of the exact type it wins.
            Assert.Equal("основной", organization.GetProperContract(1, periodic, day).ContractName);
            Assert.Equal("предварительный", organization.GetProperContract(1, MedInspectionType.Preliminary, day).ContractName);
            // On 2024-05-30 "периодический" and "основной" have not started, which leaves the
            // default "старый".
            Assert.Equal("старый", organization.GetProperContract(1, periodic, day.AddDays(-2)).ContractName);
        }
    }
}
