/*
 * Tests dictionary data against the shared test database: doctors and their services, filling one
 * price list from another with a margin and rounding, the rounding modes themselves, matching of
 * price inspections to sex and age, and stored price queries by sex and degree. Expected names and
 * prices are the seeded values. Some tests change shared data, such as the doctor of service 9 or
 * a new price type; the doctor test gives service 9 back, and the new price type stays in the
 * database.
 */
using System.Data;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.dtsDictionariesTableAdapters;
using NorbeZa.Clinic.Options;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    [Collection("Database")]
    public class ServicesTests
    {
        [Fact]
        public void DoctorWithServicesIsSavedAndReloaded()
        {
            // These asserts pin the seeded dictionary values that later expectations rely on.
            Doctors doctors = ProgramStart.ClinicApp.CurrentDB.Doctors;
            Assert.Equal("Терапевт", doctors.FindByID(1).DOCT_NAME);
            Assert.Equal("Осмотр терапевта", ProgramStart.ClinicApp.CurrentDB.Services.GetServiceByID(5).SERV_NAME);
            Assert.Equal("Пробирка вакуумная с ЭДТА, 4 мл", ProgramStart.ClinicApp.CurrentDB.Materials.GetMaterialByID(1).MAT_DISPLAY_NAME);
            Assert.Equal("Перчатки смотровые", ProgramStart.ClinicApp.CurrentDB.Materials.GetMaterialByID(2).MAT_DISPLAY_NAME);

            Assert.True(doctors.CreateNewDoctor("Кардиолог"));
            dtsDictionaries.DOCTORRow doctor = doctors.FindByName("Кардиолог", true)[0];
            // The view is the child view of the new doctor's row under the doctors–services
            // relation, so rows added through it are linked to that doctor.
            DataView services = doctors.CreateDoctorDataView(DoctorsListType.OnlyDoctors, new System.Collections.Generic.List<int> { doctor.DOCT_ID })[0]
                .CreateChildView(doctors.GetDoctorsServicesDataRelaion());
            foreach (string name in new string[] { "Прием кардиолога", "Холтеровское мониторирование" })
            {
                DataRowView service = services.AddNew();
                service["SERV_NAME"] = name;
                service["SERV_TYPE_ID"] = 1;
                service.EndEdit();
            }
            // Осмотр 302н, переданный новому врачу, делает его занятым еще до сохранения
            ProgramStart.ClinicApp.CurrentDB.Services.GetServiceByID(9).DOCT_ID = doctor.DOCT_ID;
            // Moving service 9 to the new doctor makes him in use already, before Save.
            Assert.True(doctors.IsDoctorUsing(doctor.DOCT_ID));
            Assert.True(doctors.Save());
            // The test requires a positive DOCT_ID once Save has succeeded.
            Assert.True(doctor.DOCT_ID > 0);

            dtsDictionaries loaded = new dtsDictionaries();
            // A separate dataset loaded from the database checks what was stored. The doctor has 3
            // child services: the two added plus inspection 9.
            Assert.True(new ServicesManagementModule(loaded).Load(false));
            dtsDictionaries.DOCTORRow saved = loaded.DOCTOR.FindByDOCT_ID(doctor.DOCT_ID);
            Assert.Equal("Кардиолог", saved.DOCT_NAME);
            Assert.False(saved.DOCT_FOR_MEDINSPECTION);
            Assert.Equal(3, saved.GetChildRows("FK_SERVICE_DOCT_ID_DOCTOR").Length);
            Assert.Equal(doctor.DOCT_ID, ((dtsDictionaries.INSPECTIONRow)loaded.INSPECTION.Select("SERV_ID = 9")[0]).DOCT_ID);

            // Осмотр возвращается врачу осмотров 302н: у врача остаются обычные услуги, он свободен
            Assert.True(doctors.RemoveDoctorsProfosmotr302Service(doctor.DOCT_ID, 9));
            Assert.True(doctors.Save());
            // With service 9 given back, the new doctor is no longer in use while doctor 1 still
            // is. His services are removed before the row is deleted and saved.
            Assert.False(doctors.IsDoctorUsing(doctor.DOCT_ID));
            Assert.True(doctors.IsDoctorUsing(1));
            Assert.True(doctors.RemoveDoctorsServices(doctor.DOCT_ID));
            doctor.Delete();
            Assert.True(doctors.Save());
            Assert.True(doctors.Reload(true));
            Assert.Null(doctors.FindByID(saved.DOCT_ID));
            // After reload, service 9 again belongs to the doctor named "Медосмотр (приказ 302н)".
            Assert.Equal("Медосмотр (приказ 302н)", doctors.FindByID(ProgramStart.ClinicApp.CurrentDB.Services.GetServiceByID(9).DOCT_ID).DOCT_NAME);
        }

        [Fact]
        public void PriceListIsFilledFromAnotherWithMarginAndRounding()
        {
            PriceType corporate = ProgramStart.ClinicApp.CurrentDB.PriceTypes.CreatePriceType();
            corporate.PriceTypeInfo.PRICE_TYPE_NAME = "Корпоративный";
            Assert.True(corporate.Commit());
            // The price type list is reloaded so the new type is known before prices are filled
            // into it.
            Assert.True(ProgramStart.ClinicApp.CurrentDB.PriceTypes.Reload(true));
            int priceType = corporate.PriceTypeInfo.PRICE_TYPE_ID;

            dtsDictionaries dts = new dtsDictionaries();
            PriceService prices = new PriceService(new ServicesManagementModule(dts), dts.PRICE_SERVICE, dts.PRICE_SERVICE_SIMPLE);
            Assert.True(prices.Load());
            // Prices come from price type 1 with a margin of 0.1 and rounding to tens, filling
            // both services and inspections.
            Assert.True(prices.FillPrice(priceType, 1, 0.1, DiscountRoundType.TenRubles, PriceService.FillingType.ServiceAndInspection));
            Assert.True(prices.Save());

            // 1200 + 10% = 1320; 650 + 10% = 715 -> 720; мужская цена осмотра гинеколога 0
            Assert.Equal(1320, prices.GetPriceForService(1, priceType, null, "Муж"));
            Assert.Equal(720, prices.GetPriceForService(10, priceType, null, "Жен"));
            Assert.Equal(0, prices.GetPriceForService(10, priceType, null, "Муж"));
            // The source price list keeps 1200.
            Assert.Equal(1200, prices.GetPriceForService(1, 1, null, "Жен"));

            // Повторное заполнение меняет сохраненные цены, а не добавляет новые
            Assert.True(prices.FillPrice(priceType, 1, 0.2, DiscountRoundType.Rubles, PriceService.FillingType.Service));
            Assert.True(prices.Save());
            Assert.Equal(1440, prices.GetPriceForService(1, priceType, null, "Муж"));
            Assert.Equal(720, prices.GetPriceForService(10, priceType, null, "Жен"));
            double doctorOfSciences = 0;
            // The stored query returns 3000 for the DoctorOfSciences degree in the new price type.
            new QueriesTableAdapter().GetPriceForService(1, priceType, (int)Degree.DoctorOfSciences, "Муж", ref doctorOfSciences);
            Assert.Equal(3000, doctorOfSciences);
            dtsDictionaries loaded = new dtsDictionaries();
            Assert.True(new ServicesManagementModule(loaded).Load(true));
            // The row count for the price type is 16 after the two fills.
            Assert.Equal(16, loaded.PRICE_SERVICE.Select("PRICE_TYPE_ID = " + priceType).Length);
        }

        [Theory]
        [InlineData(DiscountRoundType.None, 904.617)]
        [InlineData(DiscountRoundType.Kopecks, 904.62)]
        [InlineData(DiscountRoundType.Rubles, 905)]
        [InlineData(DiscountRoundType.TenRubles, 900)]
        public void DiscountOfTenPercentIsRoundedAsTheOptionSays(DiscountRoundType _RoundType, double _Expected)
        {
            // 1005.13 × 0.9 = 904.617. None keeps it, Kopecks gives 904.62, Rubles 905 and
            // TenRubles 900; the comparison uses 3 decimal places.
            Assert.Equal(_Expected, CClinicApp.Round(1005.13 * (1 + -0.1), _RoundType), 3);
        }

        [Fact]
        public void InspectionsOfAPriceMatchSexAndAge()
        {
            dtsDictionaries.PRICE_INSPECTIONDataTable inspections = new PRICE_INSPECTIONTableAdapter().GetData();
            // Row (1, 5) matches either sex at ages 18 and 70. Row (1, 15) matches women from 40
            // up but not 39, and never men.
            dtsDictionaries.PRICE_INSPECTIONRow all = (dtsDictionaries.PRICE_INSPECTIONRow)inspections.Select("PRICE_ID = 1 AND SERV_ID = 5")[0];
            dtsDictionaries.PRICE_INSPECTIONRow mammography = (dtsDictionaries.PRICE_INSPECTIONRow)inspections.Select("PRICE_ID = 1 AND SERV_ID = 15")[0];
            Assert.True(all.IsMatch("Муж", 18));
            Assert.True(all.IsMatch("Жен", 70));
            Assert.True(mammography.IsMatch("Жен", 40));
            Assert.False(mammography.IsMatch("Жен", 39));
            Assert.False(mammography.IsMatch("Муж", 50));
            // With Younger, the same limit of 40 flips: 39 matches and 40 does not.
            mammography["LIM_AGE_TYPE"] = (int)LimitationAgeType.Younger;
            Assert.True(mammography.IsMatch("Жен", 39));
            Assert.False(mammography.IsMatch("Жен", 40));
        }

        [Fact]
        public void PricesOfDocumentAndServiceDependOnSexAndDegree()
        {
            QueriesTableAdapter queries = new QueriesTableAdapter();
            double price = 0;
            // Each call overwrites price through ref. The MedInspection document costs 2650 for a
            // woman and 1850 for a man.
            queries.GetPriceForDocument((int)DocType.MedInspection, 31, 1, "Жен", ref price);
            Assert.Equal(2650, price);
            queries.GetPriceForDocument((int)DocType.MedInspection, 31, 1, "Муж", ref price);
            Assert.Equal(1850, price);
            // Service 10 costs 0 for men with any degree.
            queries.GetPriceForService(10, 1, (int)Degree.Any, "Муж", ref price);
            Assert.Equal(0, price);
            // Service 1 costs 2500 for a woman when the degree is DoctorOfSciences, and 1200 when
            // it is CandidateOfSciences.
            queries.GetPriceForService(1, 1, (int)Degree.DoctorOfSciences, "Жен", ref price);
            Assert.Equal(2500, price);
            queries.GetPriceForService(1, 1, (int)Degree.CandidateOfSciences, "Жен", ref price);
            Assert.Equal(1200, price);
        }
    }
}
