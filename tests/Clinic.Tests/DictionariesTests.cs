/*
 * Tests the dictionary modules against the shared database. Most modules are built by reflection
 * over a new dtsDictionaries, with each constructor parameter matched to a dataset table by type,
 * and their Load, Save, Rollback and Reload methods are called by name. This lets one theory cover
 * many dictionaries. Other tests cover modules whose child rows are saved together, look-ups and
 * filtered views, names computed from other columns, checks before deletion, the MKB10 class tree,
 * hazards, and branches with their addresses. Sql from the fixture, imported statically, reads and
 * writes tables directly to set up or check state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using NorbeZa.Clinic.DataModel;
using Xunit;
using static NorbeZa.Clinic.Tests.DatabaseFixture;

namespace NorbeZa.Clinic.Tests
{
    [Collection("Database")]
    public class DictionariesTests
    {
        /// <summary>
        /// The fixture is taken but not kept; the tests reach the database through the static Sql
        /// helper and the program object the fixture started.
        /// </summary>
        public DictionariesTests(DatabaseFixture _Database)
        {
        }

        /// <summary>
        /// Модуль справочника, созданный так, как его создает программа: по таблицам нового набора данных
        /// </summary>
        private static object CreateModule(string _Name, dtsDictionaries _Data)
        {
            // The module type is found by name in the data model assembly, and its first
            // constructor is used.
            ConstructorInfo ctor = typeof(ClinicDB).Assembly.GetType("NorbeZa.Clinic.DataModel." + _Name).GetConstructors()[0];
            // Each parameter gets the first table of the dataset whose type fits it; for example,
            // a parameter typed as the PAY_TERMINAL table gets data.PAY_TERMINAL.
            object[] args = ctor.GetParameters().Select(p => (object)_Data.Tables.Cast<DataTable>().First(t => p.ParameterType.IsInstanceOfType(t))).ToArray();
            return ctor.Invoke(args);
        }

        private static bool Call(object _Module, string _Method, params object[] _Args)
        {
            // The method must return bool, and the module must have LastException. A false result
            // fails with that exception in the message, showing the database error rather than
            // just false.
            bool result = (bool)_Module.GetType().GetMethod(_Method).Invoke(_Module, _Args);
            Assert.True(result, _Module.GetType().Name + "." + _Method + ": " + _Module.GetType().GetProperty("LastException").GetValue(_Module));
            return result;
        }

        private static DataTable TableOf(object _Module)
        {
            return ((DataView)_Module.GetType().GetProperty("DefaultDataView").GetValue(_Module)).Table;
        }

        /// <summary>
        /// Convert.ToInt32 accepts whatever numeric type the scalar returns and turns a null result
        /// into 0.
        /// </summary>
        private static int Execute(string _SQL, params object[] _Parameters)
        {
            return Convert.ToInt32(Sql(_SQL, _Parameters));
        }

        /// <summary>
        /// Each case gives the module, its name column, and other required values as
        /// semicolon-separated column=value pairs; an empty string means the name alone is enough.
        /// </summary>
        [Theory]
        [InlineData("Benefits", "BEN_NAME", "BEN_CODE=12")]
        [InlineData("BloodGroups", "BGROUP_NAME", "")]
        [InlineData("Cabinets", "CAB_NAME", "CAB_NUMBER=101;BRA_ID=1")]
        [InlineData("Departments", "DEP_NAME", "")]
        [InlineData("Disabilities", "DIS_NAME", "")]
        [InlineData("DiscountCardTypes", "DIS_CARD_TYPE_NAME", "DISC_ID=2")]
        [InlineData("Discounts", "DISC_NAME", "DISC_VALUE=7")]
        [InlineData("DispensaryGroups", "DISGRP_NAME", "")]
        [InlineData("Measures", "MEAS_NAME", "")]
        [InlineData("PayAccounts", "PAY_ACC_NAME", "")]
        [InlineData("PayCashes", "PAY_CASH_NAME", "")]
        [InlineData("PayTerminals", "PAY_TERM_NAME", "")]
        [InlineData("PayFundsFlow", "PAY_FF_NAME", "")]
        [InlineData("Projects", "PRJ_NAME", "PRJ_BSO_SERIAL=АБ")]
        [InlineData("ScheduleModels", "SCHED_MOD_NAME", "")]
        [InlineData("Statements", "STATEMENT_TEXT", "STATEMENT_TYPE_ID=2")]
        [InlineData("SubDocTypes", "SUBDOCTYPE_NAME", "")]
        [InlineData("SalesChannels", "SAL_CHAN_NAME", "SAL_CHAN_TYPE_ID=4")]
        [InlineData("WorkerPosts", "WORK_POST_NAME", "")]
        [InlineData("SalaryCalculationTypes", "SAL_CALC_TYPE_NAME", "")]
        [InlineData("PriceTypes", "PRICE_TYPE_NAME", "")]
        public void DictionaryRowIsAddedEditedRolledBackAndDeleted(string _Module, string _NameColumn, string _Values)
        {
            object module = CreateModule(_Module, new dtsDictionaries());
            Call(module, "Load", true);
            DataTable table = TableOf(module);
            DataRow row = table.NewRow();
            // SubDocTypes needs FillNewRow to give a new row its values for a document type before
            // it can be saved.
            if (module is SubDocTypes)
                Call(module, "FillNewRow", row, DocType.Reception);
            row[_NameColumn] = "Новая запись";
            // Values are assigned as strings and converted to each column's type; for example,
            // "101" goes into CAB_NUMBER.
            foreach (string pair in _Values.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                row[pair.Split('=')[0]] = pair.Split('=')[1];
            table.Rows.Add(row);
            Call(module, "Save");
            // Save brings back the key assigned by the database, which must be positive.
            int id = (int)row[table.PrimaryKey[0]];
            Assert.True(id > 0);

            row[_NameColumn] = "Исправленная запись";
            Call(module, "Save");
            // A change made after the last save is undone by Rollback, leaving the saved name.
            row[_NameColumn] = "Отмененная правка";
            Call(module, "Rollback");
            Assert.Equal("Исправленная запись", row[_NameColumn]);

            // A second module over a new dataset must see the saved name and the same row count,
            // showing the edit reached the database.
            object loaded = CreateModule(_Module, new dtsDictionaries());
            Call(loaded, "Load", true);
            Assert.Equal("Исправленная запись", TableOf(loaded).Rows.Find(id)[_NameColumn]);
            Assert.Equal(table.Rows.Count, TableOf(loaded).Rows.Count);

            row.Delete();
            Call(module, "Save");
            // After the delete is saved through the first module, Reload(true) on the second no
            // longer finds the id.
            Call(loaded, "Reload", true);
            Assert.Null(TableOf(loaded).Rows.Find(id));
        }

        [Fact]
        public void WorkplacesAndPromotionsAreSavedWithTheirRowsInOneGo()
        {
            dtsDictionaries data = new dtsDictionaries();
            // Workplaces and promotions take the whole dataset because they work with parent and
            // child tables together.
            PayWorkplaces workplaces = new PayWorkplaces(data);
            Promotions promotions = new Promotions(data);
            PayTerminals terminals = new PayTerminals(data.PAY_TERMINAL);
            Call(terminals, "Load", true);
            // A terminal is saved first, so the workplace link below can later point at a real
            // terminal id.
            DataRow terminal = data.PAY_TERMINAL.Rows.Add(null, "Терминал 1", null, null);
            Call(terminals, "Save");
            Call(workplaces, "Load", true);
            Call(promotions, "Load", true);

            // Ошибка в подчиненной строке откатывает всю запись; исправленные строки записываются заново
            DataRow workplace = data.PAY_WORKPLACE.Rows.Add(null, "Регистратура", null);
            // -5 matches no terminal, so the save fails. The count of 0 shows the workplace was
            // not written either, and its row stays Added so it can be saved again once the link
            // is corrected.
            DataRow workplaceTerminal = data.PAY_WORKPLACE_TERMINAL.Rows.Add(null, workplace["PAY_WORKPLACE_ID"], -5);
            Assert.False(workplaces.Save());
            Assert.Equal(0, Execute("SELECT COUNT(*) FROM PAY_WORKPLACE WHERE PAY_WORKPLACE_NAME = @NAME", "@NAME", "Регистратура"));
            Assert.Equal(DataRowState.Added, workplace.RowState);
            workplaceTerminal["PAY_TERM_ID"] = terminal["PAY_TERM_ID"];
            DataRow promotion = data.PROMOTION.Rows.Add(null, "Осенняя", (int)PromotionFormula.DiscountPercent, 10.0, false);
            data.PROMOTION_CONTEXT.Rows.Add(null, promotion["PROMO_ID"], 5);
            data.PROMOTION_MATERIALS.Rows.Add(null, promotion["PROMO_ID"], 7, 1.0);
            Call(workplaces, "Save");
            Call(promotions, "Save");
            int workplaceID = (int)workplace["PAY_WORKPLACE_ID"];
            int promoID = (int)promotion["PROMO_ID"];
            Assert.True(workplaceID > 0 && promoID > 0);
            // The child link ends up with the workplace's saved id, so keys assigned on save reach
            // the child rows.
            Assert.Equal(workplaceID, workplaceTerminal["PAY_WORKPLACE_ID"]);

            dtsDictionaries fresh = new dtsDictionaries();
            Promotions loaded = new Promotions(fresh);
            Call(new PayWorkplaces(fresh), "Load", true);
            Call(loaded, "Load", true);
            // A fresh load finds one terminal link for the workplace, and one context row and one
            // material row for the promotion, through the named relations.
            Assert.Single(fresh.PAY_WORKPLACE.Rows.Find(workplaceID).GetChildRows("FK_PAY_WORK_PAY_WORKP_PAY_WORK"));
            Assert.Single(loaded.FindByID(promoID).GetChildRows("FK_PROMOTIO_PROMO_ID1_PROMOTIO"));
            Assert.Single(loaded.FindByID(promoID).GetChildRows("FK_PROMOTIO_PROMO_ID3_PROMOTIO"));

            // Архивная акция видна, только если она выбрана или показываются архивные
            loaded.FindByID(promoID)["PROMO_OBSOLETE"] = true;
            Call(loaded, "Save");
            // With the archive flag off, the obsolete promotion shows only when its id is passed
            // as the selected one; with true it always shows.
            Assert.Equal(0, loaded.CreateDataView(false, 0).Cast<DataRowView>().Count(r => (int)r["PROMO_ID"] == promoID));
            Assert.Equal(1, loaded.CreateDataView(false, promoID).Cast<DataRowView>().Count(r => (int)r["PROMO_ID"] == promoID));
            Assert.Equal(1, loaded.CreateDataView(true).Cast<DataRowView>().Count(r => (int)r["PROMO_ID"] == promoID));
            loaded.FindByID(promoID)["PROMO_NAME"] = "Отмененная правка";
            Call(loaded, "Rollback");
            Assert.Equal("Осенняя", loaded.FindByID(promoID)["PROMO_NAME"]);

            // Удаление акции и рабочего места удаляет их строки раньше них самих
            loaded.FindByID(promoID).Delete();
            fresh.PAY_WORKPLACE.Rows.Find(workplaceID).Delete();
            Call(loaded, "Save");
            Call(new PayWorkplaces(fresh), "Save");
            Assert.Equal(0, Execute("SELECT COUNT(*) FROM PROMOTION_CONTEXT WHERE PROMO_ID = @ID", "@ID", promoID));
            Assert.Equal(0, Execute("SELECT COUNT(*) FROM PAY_WORKPLACE WHERE PAY_WORKPLACE_ID = @ID", "@ID", workplaceID));
        }

        [Fact]
        public void LookUpsAndViewsAnswerFromTheDatabase()
        {
            ClinicDB db = ProgramStart.ClinicApp.CurrentDB;
            // No discount and the unknown id -5 both give 0 percent; discount 2 gives 5 percent in
            // the schema's data.
            Assert.Equal(0.0, db.Discounts.GetDiscountPercent(Discounts.NoDiscount));
            Assert.Equal(5.0, db.Discounts.GetDiscountPercent(2));
            Assert.Equal(0.0, db.Discounts.GetDiscountPercent(-5));
            // FindByID gives null for an id with no row.
            Assert.NotNull(db.DispensaryGroups.GetByID(1));
            Assert.Null(db.PayCashes.FindByID(-5));

            dtsDictionaries data = new dtsDictionaries();
            SalesChannels channels = new SalesChannels(data.SALES_CHANNEL);
            SubDocTypes subDocTypes = new SubDocTypes(data.SUBDOCTYPE);
            Measures measures = new Measures(data.MEASURE);
            Call(channels, "Load", true);
            Call(subDocTypes, "Load", true);
            Call(measures, "Load", true);
            // The Self and Worker channels have fixed ids, and the Worker view holds exactly one
            // channel.
            Assert.Equal((int)SalesChannelType.Self, channels.GetByID(SalesChannels.SalesChannelSelf)["SAL_CHAN_TYPE_ID"]);
            DataView workers = channels.CreateDataView(SalesChannelType.Worker);
            Assert.Equal(SalesChannels.SalesChannelWorker, (int)workers.Cast<DataRowView>().Single()["SAL_CHAN_ID"]);
            // Medical inspections default to sub-type 31, the periodic inspection sub-type belongs
            // to that document type, and the document type has two sub-types.
            Assert.Equal(31, subDocTypes.GetDefaultSubDocType(DocType.MedInspection));
            int periodic = subDocTypes.GetSubDocTypeForMedInspectionType(MedInspectionType.Periodic);
            Assert.Equal((int)DocType.MedInspection, subDocTypes.GetByID(periodic).DOCTYPE_ID);
            Assert.Equal(2, subDocTypes.CreateDataView(DocType.MedInspection).Count);
            Assert.Equal("мл", measures.GetMeasureByID(2)["MEAS_NAME"]);
        }

        [Fact]
        public void SalaryCalculationTypeIsNamedByTheDatabaseAndNotDeletedWhileUsed()
        {
            dtsDictionaries data = new dtsDictionaries();
            SalaryCalculationTypes types = new SalaryCalculationTypes(data.SALARY_CALCULATION_TYPE);
            Call(types, "Load", true);
            // Values go in column order, with null for the id that Save fills in. The name given
            // here is replaced by ChangeFormula below.
            DataRow row = data.SALARY_CALCULATION_TYPE.Rows.Add(null, "Новый вид", 0, 15.0, 0.0, 1500.0, 0.0);
            Call(types, "Save");
            int id = (int)row["SAL_CALC_TYPE_ID"];

            // ChangeFormula rebuilds the name from the formula and the row's numbers: 15 gives
            // "Процент стоимости: 15%", 1500 gives "Оклад: 1500 руб.", and no formula gives "Не
            // задано".
            Assert.True(types.ChangeFormula(id, SalaryCalculationFormula.ПроцентСтоимости));
            Assert.Equal("Процент стоимости: 15%", row["SAL_CALC_TYPE_NAME"]);
            Assert.True(types.ChangeFormula(id, SalaryCalculationFormula.Оклад));
            Assert.Equal("Оклад: 1500 руб.", row["SAL_CALC_TYPE_NAME"]);
            Assert.True(types.ChangeFormula(id, SalaryCalculationFormula.НеЗадано));
            Assert.Equal("Не задано", row["SAL_CALC_TYPE_NAME"]);

            Assert.True(types.IsSalaryCalcTypeCanBeDeleted(id));
            // A SalaryParameter row that refers to the type makes deletion refused; "SELECT 0"
            // gives Execute a value to convert.
            Execute("INSERT INTO SalaryParameter (WORK_ID, SAL_CALC_TYPE_ID) VALUES (1, @ID); SELECT 0", "@ID", id);
            Assert.False(types.IsSalaryCalcTypeCanBeDeleted(id));
        }

        [Fact]
        public void PriceTypeFiltersAndTheAvailablePriceType()
        {
            dtsDictionaries data = new dtsDictionaries();
            PriceTypes priceTypes = new PriceTypes(data.PRICE_TYPE, data.PRICE_TYPE_FOR_FILTER);
            // CreatePriceType gives an unsaved object; Commit stores it and fills in its id.
            PriceType archived = priceTypes.CreatePriceType();
            archived.PriceTypeInfo.PRICE_TYPE_NAME = "Архивный";
            archived.PriceTypeInfo.PRICE_TYPE_OBSOLETE = true;
            Assert.True(archived.Commit());
            int archivedID = archived.PriceTypeInfo.PRICE_TYPE_ID;
            Assert.Equal("Архивный", priceTypes.GetPriceType(archivedID).PriceTypeInfo.PRICE_TYPE_NAME);
            // Asking for -1 gives a new, unsaved price type with its default name.
            Assert.Equal("Новый уровень цен", priceTypes.GetPriceType(-1).PriceTypeInfo.PRICE_TYPE_NAME);
            Call(priceTypes, "Load", true);

            Func<DataView, List<int>> ids = v => v.Cast<DataRowView>().Select(r => (int)r["PRICE_TYPE_ID"]).ToList();
            // The default view hides obsolete types; true shows them but never id 0; passing an id
            // keeps that obsolete type; a filter value below OnlyPriceTypes adds row 0.
            Assert.Contains(1, ids(priceTypes.CreateDataView()));
            Assert.DoesNotContain(archivedID, ids(priceTypes.CreateDataView()));
            Assert.DoesNotContain(0, ids(priceTypes.CreateDataView(true)));
            Assert.Contains(archivedID, ids(priceTypes.CreateDataView(false, archivedID)));
            Assert.Contains(archivedID, ids(priceTypes.CreateDataView(true)));
            Assert.Contains(0, ids(priceTypes.CreateDataViewForFilter(PriceTypeFilterType.OnlyPriceTypes - 1)));

            // Уровень 1 предпочитается; закрытый - первый действующий
            Assert.Equal(1, priceTypes.GetAvailablePriceTypeID());
            priceTypes.GetPriceTypeByID(1).PRICE_TYPE_OBSOLETE = true;
            int expected = data.PRICE_TYPE.Where(r => !r.PRICE_TYPE_OBSOLETE).Select(r => r.PRICE_TYPE_ID).DefaultIfEmpty(0).Min();
            Assert.Equal(expected, priceTypes.GetAvailablePriceTypeID());

            // Уровень цен и подтип, на которые ссылается документ, удалить нельзя
            SubDocTypes subDocTypes = new SubDocTypes(data.SUBDOCTYPE);
            // FillNewRow sets up a new sub-type for receptions before it is added and saved.
            dtsDictionaries.SUBDOCTYPERow subDocType = (dtsDictionaries.SUBDOCTYPERow)data.SUBDOCTYPE.NewRow();
            Assert.True(subDocTypes.FillNewRow(subDocType, DocType.Reception));
            data.SUBDOCTYPE.Rows.Add(subDocType);
            Call(subDocTypes, "Save");
            Assert.True(priceTypes.IsPriceTypeCanBeDeleted(archivedID));
            Assert.False(subDocTypes.IsSubDocTypeUsing(subDocType.SUBDOCTYPE_ID));
            // A DOCUMENT row with id -7 refers to both the sub-type and the price type, so the
            // sub-type counts as used and the price type can no longer be deleted. The row is
            // deleted again right after.
            Execute("INSERT INTO DOCUMENT (DOC_ID, DOCTYPE_ID, SUBDOCTYPE_ID, DOC_DATE, PRICE_TYPE_ID) VALUES (-7, 1, @SUB, GETDATE(), @ID); SELECT 0",
                "@SUB", subDocType.SUBDOCTYPE_ID, "@ID", archivedID);
            Assert.False(priceTypes.IsPriceTypeCanBeDeleted(archivedID));
            Assert.True(subDocTypes.IsSubDocTypeUsing(subDocType.SUBDOCTYPE_ID));
            Execute("DELETE FROM DOCUMENT WHERE DOC_ID = -7; SELECT 0");
            // Once the reference is gone, DeletePriceType succeeds and a reload no longer has the
            // type.
            Assert.True(priceTypes.DeletePriceType(archivedID));
            Call(priceTypes, "Load", true);
            Assert.Null(priceTypes.GetPriceTypeByID(archivedID));
        }

        [Fact]
        public void BranchesListHoldsAllBranchesRow()
        {
            Branches branches = ProgramStart.ClinicApp.CurrentDB.Branches;
            // With true, the view adds the row of id 0 named AllBranches. The first argument keeps
            // only that branch id, so 2 gives nothing, and a list of ids filters the same way.
            Assert.True(branches.Reload(true));
            DataRowView all = branches.CreateDataView(0, true).Cast<DataRowView>().Single(r => (int)r["BRA_ID"] == 0);
            Assert.Equal(Branches.AllBranches, all["BRA_NAME"]);
            Func<DataView, List<int>> ids = v => v.Cast<DataRowView>().Select(r => (int)r["BRA_ID"]).ToList();
            Assert.Equal(new List<int> { 0, 1 }, ids(branches.CreateDataView(1, true)));
            Assert.Equal(new List<int> { 1 }, ids(branches.CreateDataView(1, false)));
            Assert.Empty(ids(branches.CreateDataView(2, false)));
            Assert.Equal(new List<int> { 0, 1 }, ids(branches.CreateDataView(new List<int> { 1 }, true)));
        }

        [Fact]
        public void MKB10ClassTreeAndCodes()
        {
            dtsMKB10 data = new dtsMKB10();
            MKB10 mkb = new MKB10(data);
            Assert.True(mkb.Load());
            Assert.Equal(new[] { "I", "IX" }, mkb.ClassesTrees.Select(c => c.MKB10ClassInfo.MKB_CLASS_CODE));
            Assert.Equal(new[] { "A00-A09", "A15-A19" }, mkb.ClassesTrees[0].Chidren.Select(c => c.MKB10ClassInfo.MKB_CLASS_CODE));
            Assert.Equal("I10-I15", mkb.ClassesTrees[1].Chidren.Single().MKB10ClassInfo.MKB_CLASS_CODE);
            dtsMKB10.MKB10Row code = mkb.GetMKB10ByCode("A00.0");
            // A code finds its block through the class relation, so A00.0 lies in A00-A09.
            Assert.Equal("A00-A09", code.GetParentRow(mkb.GetMKB10ClassesDataRelaion())["MKB_CLASS_CODE"]);
            Assert.Null(mkb.GetMKB10ByCode("Z99"));
            // Compare treats A00.0 and A00 as equal (0) and orders A15 after A09.
            Assert.Equal(0, MKB10.Compare("A00.0", "A00"));
            Assert.True(MKB10.Compare("A15", "A09") > 0);

            code["MKB_NAME"] = "Холера классическая";
            // Глава II, ее блоки вложены, и первый блок каждого уровня начинается с первого кода главы
            data.MKB10_CLASSES.Rows.Add("II", "Новообразования", null, "C00", "D48");
            data.MKB10_CLASSES.Rows.Add("C00-C97", "Злокачественные новообразования", "II", "C00", "C97");
            data.MKB10_CLASSES.Rows.Add("C00-C75", "Первичные злокачественные новообразования", "C00-C97", "C00", "C75");
            data.MKB10_CLASSES.Rows.Add("C00-C14", "Губы, полости рта и глотки", "C00-C75", "C00", "C14");
            data.MKB10_CLASSES.Rows.Add("C15-C26", "Органов пищеварения", "C00-C75", "C15", "C26");
            Assert.True(mkb.Save());
            MKB10 loaded = new MKB10(new dtsMKB10());
            Assert.True(loaded.Load());
            Assert.Equal("Холера классическая", loaded.GetMKB10ByCode("A00.0")["MKB_NAME"]);
            // Chapter II has one child, C00-C97, which has one child, C00-C75, which has the two
            // blocks C00-C14 and C15-C26.
            Assert.Equal(new[] { "C00-C14", "C15-C26" }, loaded.ClassesTrees.Single(c => c.MKB10ClassInfo.MKB_CLASS_CODE == "II")
                .Chidren.Single().Chidren.Single().Chidren.Select(c => c.MKB10ClassInfo.MKB_CLASS_CODE));
        }

        [Fact]
        public void HazardsAreNamedByTheModeAndFoundByCode()
        {
            Hazards hazards = ProgramStart.ClinicApp.CurrentDB.Hazards;
            // In the default mode, a hazard's text equals its name, and the same code under
            // another hazard type is not found.
            Assert.Equal(Hazards.WithoutHazards_Haz_Code, hazards.GetWithoutHazardRowView()["HAZ_CODE"]);
            dtsHazards.HAZARDRow noise = hazards.GetHazardByCode("4.4", HazardType.Factor);
            Assert.Equal(noise["HAZ_NAME"], noise["HAZ_TEXT"]);
            Assert.Null(hazards.GetHazardByCode("4.4", HazardType.Work));

            Execute("INSERT INTO HAZARD_DOCTORS (HAZ_ID, INSP_ID) VALUES (@ID, 7); SELECT 0", "@ID", (int)noise["HAZ_ID"]);
            // The mode is set to 1 only around Load and restored in finally, even if Load throws,
            // so other tests keep mode 0. The names are taken at load time, so objects loaded
            // earlier keep their texts.
            ProgramStart.ClinicApp.Options.GeneralSystemOptions.nHazardNames_Mode = 1;
            Hazards shortNames = new Hazards(new dtsHazards());
            try
            {
                Assert.True(shortNames.Load());
            }
            finally
            {
                ProgramStart.ClinicApp.Options.GeneralSystemOptions.nHazardNames_Mode = 0;
            }
            dtsHazards.HAZARDRow shortNoise = shortNames.GetHazardByCode("4.4", HazardType.Factor);
            // In mode 1 the text is the short name "Шум"; for work hazard 18 the text still equals
            // the full name.
            Assert.Equal("Шум", shortNoise["HAZ_TEXT"]);
            Assert.Equal(shortNames.GetHazardByCode("18", HazardType.Work)["HAZ_NAME"], shortNames.GetHazardByCode("18", HazardType.Work)["HAZ_TEXT"]);
            // The doctor link inserted directly is reached through the hazard-doctors relation.
            Assert.Equal(7, shortNoise.GetChildRows(shortNames.GetHazardDoctorsDataRelaion()).Single()["INSP_ID"]);

            // The short name is saved, an unsaved change is rolled back, and a fresh load confirms
            // what was stored.
            shortNoise["HAZ_SHORT_NAME"] = "Производственный шум";
            Assert.True(shortNames.Save());
            shortNoise["HAZ_SHORT_NAME"] = "Отмененная правка";
            Assert.True(shortNames.Rollback());
            Assert.Equal("Производственный шум", shortNoise["HAZ_SHORT_NAME"]);
            Hazards loaded = new Hazards(new dtsHazards());
            Assert.True(loaded.Load());
            Assert.Equal("Производственный шум", loaded.GetHazardByCode("4.4", HazardType.Factor)["HAZ_SHORT_NAME"]);
        }

        [Fact]
        public void NewBranchGetsNewAddressAndItsKeyOnCommit()
        {
            Branches branches = ProgramStart.ClinicApp.CurrentDB.Branches;
            // The last Address id given out is read first, because CreateBranch takes the next one
            // at once, before Commit.
            int lastAddress = Execute("SELECT GEN_VALUE FROM ID_GENERATOR WHERE GEN_NAME = 'Address'");
            Branch branch = branches.CreateBranch();
            Assert.Equal("Новая поликлиника", branch.ToString());
            Assert.Equal(lastAddress + 1, branch.AddressInfo.ADDR_ID);
            Assert.Equal(branch.AddressInfo.ADDR_ID, branch.BranchInfo.ADDR_ID);
            // The address view wraps the very row held as AddressInfo, so edits through either
            // reach the same data.
            Assert.Same(branch.AddressInfo, branch.GetAddressDataView().Row);
            branch.BranchInfo.BRA_DISPLAY_NAME = "Филиал на Садовой";
            branch.BranchInfo.MEDORG_ID = 1;
            branch.AddressInfo["ADDR_STREET"] = "Садовая";
            // Concatenating with "" turns a null LastException into text for the failure message.
            Assert.True(branch.Commit(), "" + branch.LastException);
            int id = branch.BranchInfo.BRA_ID;
            // The new id must be above 1, the id of the branch already in the schema's data.
            Assert.True(id > 1);

            Branch loaded = branches.GetBranch(id);
            Assert.Equal("Филиал на Садовой", loaded.ToString());
            Assert.Equal("Садовая", loaded.BranchInfo.BRANCH_ADDRESSRow["ADDR_STREET"]);
            Assert.True(branches.Reload());
            Assert.Contains(id, branches.CreateDataView(1, false).Cast<DataRowView>().Select(r => (int)r["BRA_ID"]));

            // DeleteBranch removes the row from the database, which the count of 0 confirms.
            Assert.True(branches.DeleteBranch(id));
            Assert.Equal(0, Execute("SELECT COUNT(*) FROM BRANCH WHERE BRA_ID = @ID", "@ID", id));
        }
    }
}
