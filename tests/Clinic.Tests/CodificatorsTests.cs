/*
 * Checks the code tables that the program loads at start, read through the application object that
 * the shared database fixture started. It tests look-ups by id and that each enum stored in a
 * column matches the ids of its table. It also tests the filters of the data views, the service
 * type name search and the fillers of name lists. All tests only read from the same loaded code
 * tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NorbeZa.Clinic.DataModel;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// Joining the Database collection makes xUnit create DatabaseFixture once for these tests.
    /// Tests in the collection are not run in parallel with each other.
    /// </summary>
    [Collection("Database")]
    public class CodificatorsTests
    {
        /// <summary>
        /// The code tables come from the program object that the fixture started, so this class
        /// depends on StartApplication having succeeded.
        /// </summary>
        private static Codificators Codes
        {
            get { return ProgramStart.ClinicApp.CurrentDB.Codificators; }
        }

        /// <summary>
        /// Reads column 0 of each row as an int, so every view passed here must have its integer id
        /// as the first column.
        /// </summary>
        private static int[] Ids(DataView _View)
        {
            return _View.Cast<DataRowView>().Select(r => (int)r.Row[0]).ToArray();
        }

        // The start loads the code tables; look-ups and views return their rows
        [Fact]
        public void CodeTablesLoadAtStartAndLookUpByID()
        {
            // Look-ups return typed rows, and an id with no row gives null, as the checks further
            // down show.
            Assert.Equal("Медосмотр", Codes.GetDocTypeByID((int)DocType.MedInspection).DOCTYPE_NAME);
            Assert.Equal("Лицевой счет", Codes.GetPayDocTypeByID((int)PayDocType.Account).PAY_DOCTYPE_NAME);
            Assert.Equal("Периодический", Codes.GetMedInspectionTypeByID((int)MedInspectionType.Periodic).MI_TYPE_NAME);
            // The Recorded state has no colour stored, so a caller must test for null before
            // reading the colour.
            Assert.True(Codes.GetReceptionRecordStateByID((int)ReceptionRecordState.Recorded).IsREC_REC_STATE_COLORNull());
            Assert.Contains(21, Ids(Codes.CreatePersonDocTypeDataView()));
            Assert.Contains(643, Ids(Codes.CreateCitizenshipDataView()));

            Assert.Null(Codes.GetDocTypeByID(999));
            Assert.Null(Codes.GetMedInspectionResultByID(-1));
            Assert.Null(Codes.GetLimitationAgeTypeByID(999));
        }

        // Every enum value stored in a column is the id of a row of its table, and every row has its value
        private static void AssertEnumMatchesTable<TEnum>(DataView _View, params int[] _NotStored)
        {
            // Values in _NotStored are dropped, Distinct removes enum names that share a number,
            // and both sides are sorted so row order does not matter. For example, an enum of 0, 1
            // and 2 with 0 not stored must match a table whose ids are exactly 1 and 2. An extra
            // or absent row fails the test.
            int[] values = Enum.GetValues(typeof(TEnum)).Cast<int>().Except(_NotStored).Distinct().OrderBy(v => v).ToArray();
            Assert.Equal(values, Ids(_View).OrderBy(v => v).ToArray());
        }

        [Fact]
        public void StoredEnumValuesAreRowIDs()
        {
            // Where 0 is passed, the enum's zero value has no table row; for the other enums every
            // value, zero included, must have a row.
            AssertEnumMatchesTable<DocType>(Codes.CreateDocTypeDataView(), 0);
            AssertEnumMatchesTable<PersonType>(Codes.CreatePersonTypeDataView(), 0);
            AssertEnumMatchesTable<RequestType>(Codes.CreateMedInspectionRequestTypeDataView(), 0);
            AssertEnumMatchesTable<MedInspectionType>(Codes.CreateMedInspectionTypeDataView());
            AssertEnumMatchesTable<MedInspectionResultType>(Codes.CreateMedInspectionResultDataView());
            AssertEnumMatchesTable<LimitationAgeType>(Codes.CreateLimitationAgeTypeDataView());
            AssertEnumMatchesTable<PayOperation>(Codes.CreatePayOperationDataView());
            AssertEnumMatchesTable<PayDocType>(Codes.CreatePayDocTypeDataView(), 0);
            AssertEnumMatchesTable<SalesChannelType>(Codes.CreateSalesChannelTypeDataView(), 0);
            AssertEnumMatchesTable<MedCommissionResult>(Codes.CreateMedCommissionResultDataView());
            AssertEnumMatchesTable<IntervalType>(Codes.CreateIntervalTypeDataView());
            AssertEnumMatchesTable<MedDirectionsState>(Codes.CreateMedDirectionStateDataView());
            AssertEnumMatchesTable<TransportMedConditionType>(Codes.CreateTransportMedConditionTypeDataView());
            AssertEnumMatchesTable<InspectionType>(Codes.CreateInspectionTypeDataView());
            AssertEnumMatchesTable<ReceptionRecordState>(Codes.CreateReceptionRecordStateDataView());
            AssertEnumMatchesTable<HazardType>(Codes.CreateHazardTypeDataView());
            AssertEnumMatchesTable<DataModel.StatementType>(Codes.CreateStatementTypeDataView());
            AssertEnumMatchesTable<PromotionFormula>(Codes.CreatePromotionFormulaDataView());
            AssertEnumMatchesTable<Degree>(Codes.CreateDegreeFullDataView());
        }

        [Fact]
        public void ViewsApplyTheirFilters()
        {
            // Given a list of interval types, the view holds just those ids: Every_Month and
            // Every_Day give 1 and 3. An empty list applies no filter and all four rows come back.
            Assert.Equal(new[] { 1, 3 }, Ids(Codes.CreateIntervalTypeDataView(new[] { IntervalType.Every_Month, IntervalType.Every_Day })).OrderBy(v => v));
            Assert.Equal(4, Codes.CreateIntervalTypeDataView(new IntervalType[0]).Count);
            Assert.Equal(new[] { 3 }, Ids(Codes.CreatePromotionFormulaDataView(new[] { PromotionFormula.FixedPrice })));

            foreach (TransportMedConditionType type in new[] { TransportMedConditionType.Limitation, TransportMedConditionType.Adaptation })
            {
                // Without the flag, obsolete conditions are hidden; with true, all conditions of
                // the type appear. Both views keep only the given type.
                DataView shown = Codes.CreateTransportMedConditionDataView(type);
                DataView all = Codes.CreateTransportMedConditionDataView(type, true);
                Assert.True(shown.Count > 0);
                Assert.All(all.Cast<DataRowView>(), r => Assert.Equal((int)type, ((dtsCodificators.TRANSPORT_MED_CONDITIONRow)r.Row).TRANSP_MED_COND_TYPE_ID));
                Assert.All(shown.Cast<DataRowView>(), r => Assert.False((bool)r["TRANSP_MED_COND_OBSOLETE"]));
            }
            // Requires the data to hold at least one obsolete limitation, so that the flag visibly
            // adds rows.
            Assert.True(Codes.CreateTransportMedConditionDataView(TransportMedConditionType.Limitation, true).Count
                > Codes.CreateTransportMedConditionDataView(TransportMedConditionType.Limitation).Count);

            // Category E is hidden by default and shows up when true is passed.
            string[] categories = Codes.CreateTransportCategoryDataView().Cast<DataRowView>().Select(r => (string)r["TRANSP_CAT_CODE"]).ToArray();
            Assert.Contains("B", categories);
            Assert.DoesNotContain("E", categories);
            Assert.Contains("E", Codes.CreateTransportCategoryDataView(true).Cast<DataRowView>().Select(r => (string)r["TRANSP_CAT_CODE"]));

            // The plain degree view leaves out the row with id 0, which the full view keeps.
            Assert.DoesNotContain(0, Ids(Codes.CreateDegreeDataView()));
            Assert.Contains(0, Ids(Codes.CreateDegreeFullDataView()));
            int[] reasons = Ids(Codes.CreateMedInspRejectionReasonDataView());
            // Rejection reasons must come back already ordered by id.
            Assert.Equal(reasons.OrderBy(v => v), reasons);
        }

        [Fact]
        public void ServiceTypesByNameAndNameLists()
        {
            // By default a partial name matches, and lower-case "лаборатор" finds the laboratory
            // service type. With true the same fragment finds nothing, while the whole name
            // "Прочее" finds exactly one row.
            Assert.Equal(new[] { "Лабораторное исследование" }, Codes.GetServiceTypeByName("лаборатор").Select(r => (string)r["SERV_TYPE_NAME"]));
            Assert.Empty(Codes.GetServiceTypeByName("лаборатор", true));
            Assert.Single(Codes.GetServiceTypeByName("Прочее", true));
            // The quote, brackets and percent sign are special in DataView filter text. The search
            // must neither throw on them nor match anything.
            Assert.Empty(Codes.GetServiceTypeByName("O'Neil [50%]"));

            List<string> names = new List<string> { "первый" };
            // The filler appends after the existing item instead of clearing the list, and the
            // first two names it adds are Прием and Медосмотр.
            Assert.True(Codes.FillWithDocTypes(names));
            Assert.Equal("первый", names[0]);
            Assert.Equal(new[] { "Прием", "Медосмотр" }, names.Skip(1).Take(2));
            names.Clear();
            Assert.True(Codes.FillWithPayDocTypes(names));
            // One name fewer than PayDocType has values, which fits the zero value that
            // StoredEnumValuesAreRowIDs also leaves out.
            Assert.Equal(Enum.GetValues(typeof(PayDocType)).Length - 1, names.Count);
        }
    }
}
