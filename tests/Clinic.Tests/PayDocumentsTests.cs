/*
 * Tests payment documents against the shared database. Each test saves a person, sometimes an
 * employer organization, and a priced document. It then creates payments of one kind or another
 * through PayDocuments and checks their default sums, sources and numbers and the document's
 * remaining sum. Each test gives its document a different MEDORG_ID, so payment numbers start at 1
 * regardless of what other tests saved. Options that pick the user's cash desk or terminal are set
 * before paying and reset to 0 in finally, because the options object is shared.
 */
using System;
using System.Data;
using NorbeZa.Clinic.DataModel;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// Shares the Database collection's fixture, so these tests never run in parallel with the
    /// other database tests.
    /// </summary>
    [Collection("Database")]
    public class PayDocumentsTests
    {
        public PayDocumentsTests(DatabaseFixture _Database)
        {
        }

        private static ClinicDB DB
        {
            // Read afresh on each use from ProgramStart.ClinicApp, so helpers and tests work on
            // the same database object.
            get { return ProgramStart.ClinicApp.CurrentDB; }
        }

        private static Organization AddOrganization(string _Name)
        {
            Organization organization = DB.Organizations.CreateOrganization(OrgType.Other);
            organization.OrganizationInfo.ORG_NAME = _Name;
            // The full name is what a cash payment shows as its source once this organization is
            // chosen, as the first payment test checks.
            organization.OrganizationInfo.ORG_FULLNAME = "ООО \"" + _Name + "\"";
            Assert.True(organization.Commit());
            return organization;
        }

        // Лицо, работающее в организации _Org_ID (0 - без работы), с полисом ДМС _DMSPolicy (null - без полиса)
        private static Person AddPerson(string _Surname, int _Org_ID, string _DMSPolicy = null)
        {
            Person person = DB.Persons.CreatePerson(PersonType.Patient);
            person.PersonInfo.PER_SURNAME = _Surname;
            person.PersonInfo.PER_NAME = "Платон";
            if (_Org_ID != 0)
                person.PostInfo.ORG_ID = _Org_ID;
            if (_DMSPolicy != null)
                person.dtsPersons.DMS_POLICY.Rows.Add(null, person.PersonInfo.PER_ID, null, null, _DMSPolicy, new DateTime(2024, 1, 15));
            Assert.True(person.Commit());
            // The person is loaded again after Commit, so callers see the saved rows with their
            // ids, such as the policy's DMS_POL_ID.
            return DB.Persons.GetPerson(person.PersonInfo.PER_ID);
        }

        // Сохраненный документ на сумму _Summ; своя мед. организация - своя нумерация платежей
        private static Document AddDocument(DocType _DocType, int _SubDocType_ID, Person _Person, int _MedOrg_ID, double _Summ)
        {
            Document document = DB.Documents.CreateDocument(_DocType, _SubDocType_ID, _Person);
            document.DocumentInfo.MEDORG_ID = _MedOrg_ID;
            Assert.True(document.ChangeDocumentSumm(_Summ));
            Assert.True(document.Commit());
            return document;
        }

        // Строка справочника (касса, терминал, статья): код - после сохранения модуля
        private static int AddDictionaryRow(DataView _View, Func<bool> _Save, string _Name)
        {
            // The row is added with a null first column. After _Save the same row holds the saved
            // code in column 0, which is cast to int and returned.
            DataRow row = _View.Table.Rows.Add(null, _Name, null);
            Assert.True(_Save());
            return (int)row[0];
        }

        private static PayDocument Pay(PayDocType _PayDocType, Person _Person, Document _Parent, PayOperation _Operation, double _Summ)
        {
            // A null _Parent makes a payment tied to no document, which is how the account
            // deposits below are made.
            PayDocument payment = DB.PayDocuments.CreatePayDocument(_PayDocType, _Person, _Parent);
            payment.Operation = _Operation;
            Assert.True(payment.SetSum(_Summ));
            Assert.True(payment.Commit());
            return payment;
        }

        // Наличные: касса пользователя, плательщик - организация места работы лица; номер по нумератору наличных,
        // остаток документа уменьшается на платеж; платеж загружается с кассой, организацией и документом
        [Fact]
        public void CashPaymentTakesTheUsersCashAndTheEmployerAsPayerAndLowersTheRest()
        {
            Organization employer = AddOrganization("Работодатель");
            Person person = AddPerson("Наличнов", employer.OrganizationInfo.ORG_ID);
            Document document = AddDocument(DocType.SportRef, (int)DocType.SportRef, person, 8101, 1000);
            int cash_ID = AddDictionaryRow(DB.PayCashes.DefaultDataView, DB.PayCashes.Save, "Касса регистратуры");
            // The new cash desk becomes the user's current one, so the payment created next takes
            // it.
            ProgramStart.ClinicApp.Options.GeneralUserOptions.nCashID = cash_ID;
            try
            {
                CashPayDocument cash = (CashPayDocument)DB.PayDocuments.CreatePayDocument(PayDocType.Cash, person, document);
                // A new payment starts at the document's rest, 1000, with the person's name as its
                // source.
                Assert.Equal(1000, cash.PayDocumentInfo.PAY_DOC_SUMM);
                Assert.Equal(person.FIO, cash.PayDocumentInfo.PAY_DOC_SOURCE);
                Assert.True(cash.SetSum(600));
                // Choosing the employer replaces the source with the organization's full name.
                Assert.True(cash.ChangeOrganization(person.PostInfo.ORG_ID));
                Assert.Equal("ООО \"Работодатель\"", cash.PayDocumentInfo.PAY_DOC_SOURCE);
                Assert.True(cash.Commit());
                // The first saved cash payment gets number 1, and the second, for the remaining
                // 400, gets 2. The rest goes 1000 - 600 = 400, then 0.
                Assert.Equal(1, cash.PayDocumentInfo.PAY_DOC_NUMBER);
                Assert.Equal(400, document.RestSumm);
                Assert.Equal(2, Pay(PayDocType.Cash, person, document, PayOperation.Income, 400).PayDocumentInfo.PAY_DOC_NUMBER);
                Assert.Equal(0, document.RestSumm);

                // Loading by id returns the cash subtype with its cash desk, organization, person
                // and parent document filled in.
                CashPayDocument loaded = (CashPayDocument)DB.PayDocuments.GetPayDocument(cash.PayDocumentInfo.PAY_DOC_ID);
                Assert.Equal(600, loaded.PayDocumentInfo.PAY_DOC_SUMM);
                Assert.Equal(1, loaded.PayDocumentInfo.PAY_DOC_NUMBER);
                Assert.Equal(cash_ID, loaded.CashDocInfo.PAY_CASH_ID);
                Assert.Equal(employer.OrganizationInfo.ORG_ID, loaded.Organization.OrganizationInfo.ORG_ID);
                Assert.Equal(person.FIO, loaded.Person.FIO);
                Assert.Equal(0, loaded.ParentDocument.RestSumm);
                Assert.StartsWith("Наличные №1 от ", loaded.GetDocumentsString());
            }
            finally
            {
                ProgramStart.ClinicApp.Options.GeneralUserOptions.nCashID = 0;
            }
        }

        // Карта, ДМС, работодатель по медосмотру: терминал пользователя, полис лица, организация места работы и
        // договор медосмотра; у каждого вида свой нумератор, все три закрывают документ
        [Fact]
        public void CardDmsAndEmployerPaymentsKeepTheirTerminalPolicyAndOrganization()
        {
            Organization employer = AddOrganization("Заказчик");
            // The contract is created on the organization and saved with it. Its id then ties the
            // inspection document to the employer's contract.
            Contract contract = employer.CreateContract("Договор на медосмотры 12");
            Assert.True(employer.Commit());
            Person person = AddPerson("Картов", employer.OrganizationInfo.ORG_ID, "ДМС-77");
            int policy_ID = (int)person.dtsPersons.DMS_POLICY.Rows[0]["DMS_POL_ID"];
            MedInspectionDocument document = (MedInspectionDocument)DB.Documents.CreateDocument(DocType.MedInspection, 32, person);
            document.DocumentInfo.MEDORG_ID = 8102;
            document.MedInspection.CONT_ID = contract.ContractInfo.CONT_ID;
            Assert.True(document.ChangeDocumentSumm(3000));
            Assert.True(document.Commit());
            int terminal_ID = AddDictionaryRow(DB.PayTerminals.DefaultDataView, DB.PayTerminals.Save, "Терминал 2");
            ProgramStart.ClinicApp.Options.GeneralUserOptions.nTermID = terminal_ID;
            try
            {
                // The card payment takes the user's terminal set just above.
                CreditCardPayDocument card = (CreditCardPayDocument)Pay(PayDocType.CreditCard, person, document, PayOperation.Income, 1000);
                Assert.Equal(terminal_ID, card.CreditCardDocInfo.PAY_TERM_ID);

                DMSPayDocument dms = (DMSPayDocument)DB.PayDocuments.CreatePayDocument(PayDocType.DMS, person, document);
                // Choosing the policy puts its serial number into the payment's source-document
                // text.
                Assert.True(dms.ChangeDMSPolicy(policy_ID));
                Assert.Contains("ДМС-77", dms.PayDocumentInfo.PAY_DOC_SOURCE_DOCUMENT);
                Assert.True(dms.SetSum(500));
                Assert.True(dms.Commit());

                // The employer payment picks the person's organization and the document's contract
                // by itself. Its default sum is what remains: 3000 - 1000 - 500 = 1500.
                OrganizationPayDocument byEmployer = (OrganizationPayDocument)DB.PayDocuments.CreatePayDocument(PayDocType.Organization, person, document);
                Assert.Equal(employer.OrganizationInfo.ORG_ID, byEmployer.OrganizationDocInfo.ORG_ID);
                Assert.Equal("Договор на медосмотры 12", byEmployer.PayDocumentInfo.PAY_DOC_SOURCE_DOCUMENT);
                Assert.Equal(1500, byEmployer.PayDocumentInfo.PAY_DOC_SUMM);
                Assert.True(byEmployer.Commit());
                Assert.Equal(0, document.RestSumm);

                // Each of the three kinds loads back as its own subtype, numbered 1, with the same
                // sum and parent.
                foreach (PayDocument payment in new PayDocument[] { card, dms, byEmployer })
                {
                    PayDocument loaded = DB.PayDocuments.GetPayDocument(payment.PayDocumentInfo.PAY_DOC_ID);
                    Assert.IsType(payment.GetType(), loaded);
                    Assert.Equal(1, loaded.PayDocumentInfo.PAY_DOC_NUMBER);
                    Assert.Equal(payment.PayDocumentInfo.PAY_DOC_SUMM, loaded.PayDocumentInfo.PAY_DOC_SUMM);
                    Assert.Equal(document.DocumentInfo.DOC_ID, loaded.ParentDocument.DocumentInfo.DOC_ID);
                }
                // The subtype fields are then checked on fresh loads: the terminal, the policy
                // with its source text, and the organization.
                Assert.Equal(terminal_ID, ((CreditCardPayDocument)DB.PayDocuments.GetPayDocument(card.PayDocumentInfo.PAY_DOC_ID)).CreditCardDocInfo.PAY_TERM_ID);
                DMSPayDocument dmsLoaded = (DMSPayDocument)DB.PayDocuments.GetPayDocument(dms.PayDocumentInfo.PAY_DOC_ID);
                Assert.Equal(policy_ID, dmsLoaded.DMSDocInfo.DMS_POL_ID);
                Assert.Equal(dms.PayDocumentInfo.PAY_DOC_SOURCE_DOCUMENT, dmsLoaded.PayDocumentInfo.PAY_DOC_SOURCE_DOCUMENT);
                Assert.Equal(employer.OrganizationInfo.ORG_ID,
                    ((OrganizationPayDocument)DB.PayDocuments.GetPayDocument(byEmployer.PayDocumentInfo.PAY_DOC_ID)).OrganizationDocInfo.ORG_ID);
            }
            finally
            {
                ProgramStart.ClinicApp.Options.GeneralUserOptions.nTermID = 0;
            }
        }

        // Лицевой счет: деньги, выплаченные на счет, оплачивают документы; оплата со счета не больше его остатка
        [Fact]
        public void MoneyPutOnTheAccountPaysDocumentsAndTheRestFollows()
        {
            Person person = AddPerson("Счетов", 0);
            Document first = AddDocument(DocType.SportRef, (int)DocType.SportRef, person, 8103, 1000);
            Document second = AddDocument(DocType.SportRef, (int)DocType.SportRef, person, 8103, 1000);
            // A Debet payment with no parent document puts 1500 on the person's account.
            Pay(PayDocType.Account, person, null, PayOperation.Debet, 1500);
            // GetPersonAccountRest takes the person, a date and a payment id to leave out; 0
            // leaves nothing out here.
            Assert.Equal(1500, DB.PayDocuments.GetPersonAccountRest(person.PersonInfo.PER_ID, DateTime.Now, 0));

            PayDocument payFirst = DB.PayDocuments.CreatePayDocument(PayDocType.Account, person, first);
            // The default sum is the smaller of the document's rest and the account rest:
            // min(1000, 1500) = 1000, which leaves 500 on the account.
            Assert.Equal(1000, payFirst.PayDocumentInfo.PAY_DOC_SUMM);
            Assert.True(payFirst.Commit());
            Assert.Equal(0, first.RestSumm);
            Assert.Equal(500, DB.PayDocuments.GetPersonAccountRest(person.PersonInfo.PER_ID, DateTime.Now, 0));

            PayDocument paySecond = DB.PayDocuments.CreatePayDocument(PayDocType.Account, person, second);
            // Now min(1000, 500) = 500, so the second document keeps a rest of 500 and the account
            // is emptied.
            Assert.Equal(500, paySecond.PayDocumentInfo.PAY_DOC_SUMM);
            Assert.True(paySecond.Commit());
            Assert.Equal(500, second.RestSumm);
            Assert.Equal(0, DB.PayDocuments.GetPersonAccountRest(person.PersonInfo.PER_ID, DateTime.Now, 0));
            Assert.Equal(2, paySecond.PayDocumentInfo.PAY_DOC_NUMBER);
        }

        // Остаток счета на дату без исключенного документа; оплата больше остатка отклоняется и урезается до него
        [Fact]
        public void AccountRestLeavesOutTheExcludedPaymentAndAPaymentAboveItIsRefused()
        {
            Person person = AddPerson("Остатков", 0);
            int per_ID = person.PersonInfo.PER_ID;
            Document document = AddDocument(DocType.SportRef, (int)DocType.SportRef, person, 8104, 1000);
            PayDocument deposit = Pay(PayDocType.Account, person, null, PayOperation.Debet, 300);
            PayDocument later = DB.PayDocuments.CreatePayDocument(PayDocType.Account, person, null);
            later.Operation = PayOperation.Debet;
            // Because it is dated ten days ahead, this deposit counts in the rest at that later
            // date but not at the current date.
            later.PayDocumentInfo.PAY_DOC_DATE = DateTime.Now.AddDays(10);
            Assert.True(later.SetSum(50));
            Assert.True(later.Commit());
            Assert.Equal(300, DB.PayDocuments.GetPersonAccountRest(per_ID, DateTime.Now, 0));
            Assert.Equal(350, DB.PayDocuments.GetPersonAccountRest(per_ID, DateTime.Now.AddDays(10), 0));
            // Worked through: now the rest is 300; ten days on it is 300 + 50 = 350; on that date
            // leaving out the deposit, it is 50.
            Assert.Equal(50, DB.PayDocuments.GetPersonAccountRest(per_ID, DateTime.Now.AddDays(10), deposit.PayDocumentInfo.PAY_DOC_ID));

            AccountPayDocument payment = (AccountPayDocument)DB.PayDocuments.CreatePayDocument(PayDocType.Account, person, document);
            // The default is capped by the 300 on the account, below the document's 1000.
            Assert.Equal(300, payment.PayDocumentInfo.PAY_DOC_SUMM);
            // SetSum accepts 800 although it exceeds the account. CheckAccountSum then returns
            // false and puts the available 300 into rest.
            Assert.True(payment.SetSum(800));
            double rest = 0;
            Assert.False(payment.CheckAccountSum(ref rest));
            Assert.Equal(300, rest);
            // RefreshSum recomputes the default, back to 300, which then passes the check.
            Assert.True(payment.RefreshSum());
            Assert.Equal(300, payment.PayDocumentInfo.PAY_DOC_SUMM);
            Assert.True(payment.CheckAccountSum(ref rest));
            Assert.True(payment.Commit());
            Assert.Equal(0, DB.PayDocuments.GetPersonAccountRest(per_ID, DateTime.Now, 0));
            // Leaving out the committed payment brings back its 300. Otherwise the rest is 300 -
            // 300 = 0.
            Assert.Equal(300, DB.PayDocuments.GetPersonAccountRest(per_ID, DateTime.Now, payment.PayDocumentInfo.PAY_DOC_ID));
        }

        // Переплата наличными выплачивается на счет лица и закрывает документ; вернуть можно не больше переплаты
        [Fact]
        public void SurplusOfACashPaymentIsPutOnTheAccount()
        {
            Person person = AddPerson("Сдачин", 0);
            Document document = AddDocument(DocType.SportRef, (int)DocType.SportRef, person, 8105, 700);
            PayDocument cash = DB.PayDocuments.CreatePayDocument(PayDocType.Cash, person, document);
            // The payment gets a funds-flow row, so the test can see Fill copy it below.
            cash.PayDocumentInfo.PAY_FF_ID = AddDictionaryRow(DB.PayFundsFlows.DefaultDataView, DB.PayFundsFlows.Save, "Оплата услуг");
            Assert.True(cash.SetSum(1000));
            Assert.True(cash.Commit());
            // Paying 1000 on a 700 document leaves a negative rest of 700 - 1000 = -300, the
            // overpayment.
            Assert.Equal(-300, document.RestSumm);

            PayDocument refund = DB.PayDocuments.CreatePayDocument(PayDocType.Cash, person, document);
            refund.Operation = PayOperation.Debet;
            // A Debet cash payment on this document is refused above the overpayment: 301 fails
            // and 300 is accepted. This refund is never committed.
            Assert.False(refund.SetSum(301));
            Assert.True(refund.SetSum(300));

            AccountPayDocument account = (AccountPayDocument)DB.PayDocuments.CreatePayDocument(PayDocType.Account, person, document);
            account.Operation = PayOperation.Debet;
            // Fill takes the sum, the funds-flow id and a comment naming the cash payment.
            // Committed as a Debet on the account, it brings the document's rest from -300 to 0
            // and the account to 300.
            Assert.True(account.Fill(cash));
            Assert.Equal(300, account.PayDocumentInfo.PAY_DOC_SUMM);
            Assert.Equal(cash.PayDocumentInfo.PAY_FF_ID, account.PayDocumentInfo.PAY_FF_ID);
            Assert.Equal("Введен на основании " + cash.GetDocumentsString(), account.PayDocumentInfo.PAY_DOC_COMMENT);
            Assert.True(account.Commit());
            Assert.Equal(0, document.RestSumm);
            Assert.Equal(300, DB.PayDocuments.GetPersonAccountRest(person.PersonInfo.PER_ID, DateTime.Now, 0));
        }

        // Платеж по приему оплачивает остаток отмеченных услуг; следующий платеж - то, что осталось
        [Fact]
        public void PaymentOfAReceptionPaysTheRestOfEachChosenService()
        {
            Person person = AddPerson("Приемов", 0);
            ReceptionDocument reception = (ReceptionDocument)DB.Documents.CreateDocument(DocType.Reception, 1, person);
            reception.DocumentInfo.MEDORG_ID = 8106;
            foreach (double cost in new double[] { 500, 300 })
                reception.dtsDocuments.RECEPTION_DOCUMENT_CONTEXT.Rows.Add(null, reception.ReceptionDocumentRow.REC_DOC_ID, 1, null, 1, cost);
            Assert.True(reception.ChangeDocumentSumm(800));
            Assert.True(reception.Commit());

            PayDocument first = DB.PayDocuments.CreatePayDocument(PayDocType.Cash, person, reception);
            // The services view lists each service with a USING flag, and the payment starts with
            // both services at 800.
            DataView services = first.CreatePayDocumentServicesDataView();
            Assert.Equal(2, services.Count);
            Assert.Equal(800, first.PayDocumentInfo.PAY_DOC_SUMM);
            services[1]["USING"] = false;
            // RefreshSum(true) recomputes the sum from the services still marked, which is 500
            // once the 300 one is unmarked.
            Assert.True(first.RefreshSum(true));
            Assert.Equal(500, first.PayDocumentInfo.PAY_DOC_SUMM);
            Assert.True(first.Commit());
            Assert.Equal(300, reception.RestSumm);

            PayDocument second = DB.PayDocuments.CreatePayDocument(PayDocType.Cash, person, reception);
            Assert.Equal(300, second.PayDocumentInfo.PAY_DOC_SUMM);
            // The first service is already fully paid, so its remaining sum is 0.0 and the second
            // payment defaults to the 300 left.
            Assert.Equal(0.0, second.CreatePayDocumentServicesDataView()[0]["SERV_REST_SUMM"]);
            Assert.True(second.Commit());
            Assert.Equal(0, reception.RestSumm);
            PayDocument loaded = DB.PayDocuments.GetPayDocument(first.PayDocumentInfo.PAY_DOC_ID);
            DataView loadedServices = loaded.CreatePayDocumentServicesDataView();
            // The saved payment keeps which services it covered and how much went to each.
            Assert.True((bool)loadedServices[0]["USING"]);
            Assert.False((bool)loadedServices[1]["USING"]);
            Assert.Equal(500.0, loadedServices[0]["PAY_DOC_SERV_SUMM"]);
        }
    }
}
