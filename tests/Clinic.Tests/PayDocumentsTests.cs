using System;
using NorbeZa.Clinic.DataModel;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    [Collection("Database")]
    public class PayDocumentsTests
    {
        public PayDocumentsTests(DatabaseFixture _Database)
        {
        }

        // rest of an account: what was paid onto it (an expense of the clinic) minus what was paid from it, up to the date,
        // one document left out
        [Fact]
        public void AccountRestCountsDepositsMinusPaymentsUpToTheDateWithoutTheExcludedDocument()
        {
            DateTime date = new DateTime(2033, 4, 10, 12, 0, 0);
            int deposit = AddPayment(PayDocType.Account, PayOperation.Debet, 501, date, 1000);
            int payment = AddPayment(PayDocType.Account, PayOperation.Income, 501, date.AddDays(1), 300);
            AddPayment(PayDocType.Account, PayOperation.Debet, 501, date.AddDays(5), 50);
            AddPayment(PayDocType.Cash, PayOperation.Debet, 501, date, 70);
            AddPayment(PayDocType.Account, PayOperation.Debet, 502, date, 90);

            PayDocuments pays = ProgramStart.ClinicApp.CurrentDB.PayDocuments;
            Assert.Equal(700, pays.GetPersonAccountRest(501, date.AddDays(2), 0));
            Assert.Equal(1000, pays.GetPersonAccountRest(501, date.AddDays(2), payment));
            Assert.Equal(-300, pays.GetPersonAccountRest(501, date.AddDays(2), deposit));
            Assert.Equal(1000, pays.GetPersonAccountRest(501, date, 0));
            Assert.Equal(750, pays.GetPersonAccountRest(501, date.AddDays(5), 0));
        }

        private static int AddPayment(PayDocType _Type, PayOperation _Operation, int _Per_ID, DateTime _Date, double _Summ)
        {
            dtsPayDocuments dts = new dtsPayDocuments();
            dtsPayDocuments.PAY_DOCUMENTRow row = dts.PAY_DOCUMENT.NewPAY_DOCUMENTRow();
            row.PAY_DOCTYPE_ID = (int)_Type;
            row.PAY_OPER_ID = (int)_Operation;
            row.PER_ID = _Per_ID;
            row.PAY_DOC_DATE = _Date;
            row.PAY_DOC_SUMM = _Summ;
            dts.PAY_DOCUMENT.AddPAY_DOCUMENTRow(row);
            dtsPayDocuments.PAY_DOC_ACCOUNTRow account = dts.PAY_DOC_ACCOUNT.NewPAY_DOC_ACCOUNTRow();
            account.PAY_DOC_ID = row.PAY_DOC_ID;
            dts.PAY_DOC_ACCOUNT.AddPAY_DOC_ACCOUNTRow(account);
            new dtsPayDocumentsTableAdapters.PAY_DOCUMENTTableAdapter().Update(dts.PAY_DOCUMENT);
            new dtsPayDocumentsTableAdapters.PAY_DOC_ACCOUNTTableAdapter().Update(dts.PAY_DOC_ACCOUNT);
            Assert.True(account.PAY_DOC_ID > 0);
            return row.PAY_DOC_ID;
        }
    }
}
