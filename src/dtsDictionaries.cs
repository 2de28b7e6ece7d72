/*
 * Builds the dictionary DataSet. The constructor names the set, creates each dictionary table
 * through Add and keeps it in its field, calls AddServicesTables for the service and price tables,
 * links tables through Relate and finally calls InitVars. The order matters: tables come before
 * relations, MEASURE comes before AddServicesTables because a relation built there reads it, and
 * InitVars runs once everything exists. Each nested table class lists its columns and defaults in
 * its constructor, and its row class exposes typed properties through Get and the row indexer,
 * with read-only public properties returning the tables.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Справочники: таблицы набора данных (поля tableX и relationX читает InitVars из dtsDictionaries.Designer.cs)
    /// </summary>
    [Serializable]
    public partial class dtsDictionaries : DataSet
    {
        /// <summary>
        /// Each field is assigned once in the constructor, in the same order in which the tables
        /// are added to Tables.
        /// </summary>
        private TIME_PERIODDataTable tableTIME_PERIOD;
        private BENEFITDataTable tableBENEFIT;
        private BLOODGROUPDataTable tableBLOODGROUP;
        private CABINETDataTable tableCABINET;
        private DEPARTMENTDataTable tableDEPARTMENT;
        private DISABILITYDataTable tableDISABILITY;
        private DISCOUNTDataTable tableDISCOUNT;
        private DISCOUNT_CARD_TYPEDataTable tableDISCOUNT_CARD_TYPE;
        private DISPENSARYGROUPDataTable tableDISPENSARYGROUP;
        private MEASUREDataTable tableMEASURE;
        private PAY_ACCOUNTDataTable tablePAY_ACCOUNT;
        private PAY_CASHDataTable tablePAY_CASH;
        private PAY_TERMINALDataTable tablePAY_TERMINAL;
        private PAY_FUNDS_FLOWDataTable tablePAY_FUNDS_FLOW;
        private PAY_WORKPLACEDataTable tablePAY_WORKPLACE;
        private PAY_WORKPLACE_TERMINALDataTable tablePAY_WORKPLACE_TERMINAL;
        private PROJECTDataTable tablePROJECT;
        private PROMOTIONDataTable tablePROMOTION;
        private PROMOTION_CONTEXTDataTable tablePROMOTION_CONTEXT;
        private PROMOTION_MATERIALSDataTable tablePROMOTION_MATERIALS;
        private SALES_CHANNELDataTable tableSALES_CHANNEL;
        private SCHEDULE_MODELDataTable tableSCHEDULE_MODEL;
        private STATEMENTDataTable tableSTATEMENT;
        private SUBDOCTYPEDataTable tableSUBDOCTYPE;
        private WORKER_POSTDataTable tableWORKER_POST;
        private SALARY_CALCULATION_TYPEDataTable tableSALARY_CALCULATION_TYPE;
        private PRICE_TYPEDataTable tablePRICE_TYPE;
        private PRICE_TYPE_FOR_FILTERDataTable tablePRICE_TYPE_FOR_FILTER;
        private BRANCHESDataTable tableBRANCHES;
        private BRANCHDataTable tableBRANCH;
        private BRANCH_ADDRESSDataTable tableBRANCH_ADDRESS;

        /// <summary>
        /// Relation fields for the tables of this part; row classes such as BRANCHRow look
        /// relations up by name in Relations, so these names must match those lookups.
        /// </summary>
        private DataRelation relationFK_PAY_WORK_PAY_WORKP_PAY_WORK;
        private DataRelation relationFK_PROMOTIO_PROMO_ID1_PROMOTIO;
        private DataRelation relationFK_PROMOTIO_PROMO_ID3_PROMOTIO;
        private DataRelation relationFK_BRANCH_ADDR_ID_ADDRESS1;
        private DataRelation relationFK_DISCOUNT_CARD_TYPE_DISCOUNT;

        /// <summary>
        /// DataSetName is set before any table is added; it is the name the set carries when
        /// written as XML.
        /// </summary>
        public dtsDictionaries()
        {
            DataSetName = "dtsDictionaries";
            tableTIME_PERIOD = Add(new TIME_PERIODDataTable());
            tableBENEFIT = Add(new BENEFITDataTable());
            tableBLOODGROUP = Add(new BLOODGROUPDataTable());
            tableCABINET = Add(new CABINETDataTable());
            tableDEPARTMENT = Add(new DEPARTMENTDataTable());
            tableDISABILITY = Add(new DISABILITYDataTable());
            tableDISCOUNT = Add(new DISCOUNTDataTable());
            tableDISCOUNT_CARD_TYPE = Add(new DISCOUNT_CARD_TYPEDataTable());
            tableDISPENSARYGROUP = Add(new DISPENSARYGROUPDataTable());
            // MEASURE must be in the set before AddServicesTables runs, because the
            // MEASURE→MATERIAL relation built there reads tableMEASURE.
            tableMEASURE = Add(new MEASUREDataTable());
            tablePAY_ACCOUNT = Add(new PAY_ACCOUNTDataTable());
            tablePAY_CASH = Add(new PAY_CASHDataTable());
            tablePAY_TERMINAL = Add(new PAY_TERMINALDataTable());
            tablePAY_FUNDS_FLOW = Add(new PAY_FUNDS_FLOWDataTable());
            tablePAY_WORKPLACE = Add(new PAY_WORKPLACEDataTable());
            tablePAY_WORKPLACE_TERMINAL = Add(new PAY_WORKPLACE_TERMINALDataTable());
            tablePROJECT = Add(new PROJECTDataTable());
            tablePROMOTION = Add(new PROMOTIONDataTable());
            tablePROMOTION_CONTEXT = Add(new PROMOTION_CONTEXTDataTable());
            tablePROMOTION_MATERIALS = Add(new PROMOTION_MATERIALSDataTable());
            tableSALES_CHANNEL = Add(new SALES_CHANNELDataTable());
            tableSCHEDULE_MODEL = Add(new SCHEDULE_MODELDataTable());
            tableSTATEMENT = Add(new STATEMENTDataTable());
            tableSUBDOCTYPE = Add(new SUBDOCTYPEDataTable());
            tableWORKER_POST = Add(new WORKER_POSTDataTable());
            tableSALARY_CALCULATION_TYPE = Add(new SALARY_CALCULATION_TYPEDataTable());
            tablePRICE_TYPE = Add(new PRICE_TYPEDataTable());
            tablePRICE_TYPE_FOR_FILTER = Add(new PRICE_TYPE_FOR_FILTERDataTable());
            tableBRANCHES = Add(new BRANCHESDataTable());
            tableBRANCH = Add(new BRANCHDataTable());
            tableBRANCH_ADDRESS = Add(new BRANCH_ADDRESSDataTable());
            // AddServicesTables adds its own tables and relations in one step. The relations below
            // join only tables of this part, but Relations.Add still refuses a name already used
            // there.
            AddServicesTables();

            // Подчиненные строки рабочих мест и акций сохраняются вместе с родительскими
            // (TableAdapterManager): ограничение переносит на них ключ, выданный БД
            relationFK_PAY_WORK_PAY_WORKP_PAY_WORK = Relate("FK_PAY_WORK_PAY_WORKP_PAY_WORK", tablePAY_WORKPLACE, tablePAY_WORKPLACE_TERMINAL, "PAY_WORKPLACE_ID", true);
            // Like the workplace relation above, both promotion relations carry constraints on
            // PROMO_ID. Deleting a PROMOTION row deletes its PROMOTION_CONTEXT and
            // PROMOTION_MATERIALS rows, and while constraints are enforced neither child accepts a
            // non-null PROMO_ID without its promotion.
            relationFK_PROMOTIO_PROMO_ID1_PROMOTIO = Relate("FK_PROMOTIO_PROMO_ID1_PROMOTIO", tablePROMOTION, tablePROMOTION_CONTEXT, "PROMO_ID", true);
            relationFK_PROMOTIO_PROMO_ID3_PROMOTIO = Relate("FK_PROMOTIO_PROMO_ID3_PROMOTIO", tablePROMOTION, tablePROMOTION_MATERIALS, "PROMO_ID", true);
            // The address is the parent and the branch the child. Without constraints, a branch's
            // ADDR_ID need not exist in BRANCH_ADDRESS, and BRANCHRow.BRANCH_ADDRESSRow then
            // returns null.
            relationFK_BRANCH_ADDR_ID_ADDRESS1 = Relate("FK_BRANCH_ADDR_ID_ADDRESS1", tableBRANCH_ADDRESS, tableBRANCH, "ADDR_ID", false);
            // The discount is the parent of card types, with no constraint, so a card type's
            // DISC_ID is unchecked and deleting a discount leaves card types pointing at it.
            relationFK_DISCOUNT_CARD_TYPE_DISCOUNT = Relate("FK_DISCOUNT_CARD_TYPE_DISCOUNT", tableDISCOUNT, tableDISCOUNT_CARD_TYPE, "DISC_ID", false);
            // InitVars comes after all tables and relations, including those from
            // AddServicesTables, so every field it reads is already set.
            InitVars(true);
        }

        /// <summary>
        /// Add is generic so the constructor can add a table and keep it in its typed field in one
        /// expression. Tables.Add throws if a table of the same name is already in the set, so each
        /// table class needs its own name.
        /// </summary>
        private T Add<T>(T _Table) where T : DataTable
        {
            Tables.Add(_Table);
            return _Table;
        }

        /// <summary>
        /// Связь по одноименному столбцу; _Constraint - с ограничением внешнего ключа (каскадное изменение ключа)
        /// </summary>
        private DataRelation Relate(string _Name, DataTable _Parent, DataTable _Child, string _Column, bool _Constraint)
        {
            // Both ends use the column of the same name. If either table lacks it,
            // Columns[_Column] yields null and the DataRelation constructor throws. With
            // _Constraint true, the set also gets a unique rule on the parent column and a child
            // foreign key whose update and delete rules cascade.
            DataRelation relation = new DataRelation(_Name, _Parent.Columns[_Column], _Child.Columns[_Column], _Constraint);
            // The relation is both registered here and returned, so the caller can keep it in its
            // field. A duplicate name or mismatched column types make the constructor or
            // Relations.Add throw.
            Relations.Add(relation);
            return relation;
        }

        /// <summary>
        /// These accessors have no setters, so the table set changes only through the instances
        /// created in the constructor.
        /// </summary>
        public TIME_PERIODDataTable TIME_PERIOD { get { return tableTIME_PERIOD; } }
        public BENEFITDataTable BENEFIT { get { return tableBENEFIT; } }
        public BLOODGROUPDataTable BLOODGROUP { get { return tableBLOODGROUP; } }
        public CABINETDataTable CABINET { get { return tableCABINET; } }
        public DEPARTMENTDataTable DEPARTMENT { get { return tableDEPARTMENT; } }
        public DISABILITYDataTable DISABILITY { get { return tableDISABILITY; } }
        public DISCOUNTDataTable DISCOUNT { get { return tableDISCOUNT; } }
        public DISCOUNT_CARD_TYPEDataTable DISCOUNT_CARD_TYPE { get { return tableDISCOUNT_CARD_TYPE; } }
        public DISPENSARYGROUPDataTable DISPENSARYGROUP { get { return tableDISPENSARYGROUP; } }
        public MEASUREDataTable MEASURE { get { return tableMEASURE; } }
        public PAY_ACCOUNTDataTable PAY_ACCOUNT { get { return tablePAY_ACCOUNT; } }
        public PAY_CASHDataTable PAY_CASH { get { return tablePAY_CASH; } }
        public PAY_TERMINALDataTable PAY_TERMINAL { get { return tablePAY_TERMINAL; } }
        public PAY_FUNDS_FLOWDataTable PAY_FUNDS_FLOW { get { return tablePAY_FUNDS_FLOW; } }
        public PAY_WORKPLACEDataTable PAY_WORKPLACE { get { return tablePAY_WORKPLACE; } }
        public PAY_WORKPLACE_TERMINALDataTable PAY_WORKPLACE_TERMINAL { get { return tablePAY_WORKPLACE_TERMINAL; } }
        public PROJECTDataTable PROJECT { get { return tablePROJECT; } }
        public PROMOTIONDataTable PROMOTION { get { return tablePROMOTION; } }
        public PROMOTION_CONTEXTDataTable PROMOTION_CONTEXT { get { return tablePROMOTION_CONTEXT; } }
        public PROMOTION_MATERIALSDataTable PROMOTION_MATERIALS { get { return tablePROMOTION_MATERIALS; } }
        public SALES_CHANNELDataTable SALES_CHANNEL { get { return tableSALES_CHANNEL; } }
        public SCHEDULE_MODELDataTable SCHEDULE_MODEL { get { return tableSCHEDULE_MODEL; } }
        public STATEMENTDataTable STATEMENT { get { return tableSTATEMENT; } }
        public SUBDOCTYPEDataTable SUBDOCTYPE { get { return tableSUBDOCTYPE; } }
        public WORKER_POSTDataTable WORKER_POST { get { return tableWORKER_POST; } }
        public SALARY_CALCULATION_TYPEDataTable SALARY_CALCULATION_TYPE { get { return tableSALARY_CALCULATION_TYPE; } }
        public PRICE_TYPEDataTable PRICE_TYPE { get { return tablePRICE_TYPE; } }
        public PRICE_TYPE_FOR_FILTERDataTable PRICE_TYPE_FOR_FILTER { get { return tablePRICE_TYPE_FOR_FILTER; } }
        public BRANCHESDataTable BRANCHES { get { return tableBRANCHES; } }
        public BRANCHDataTable BRANCH { get { return tableBRANCH; } }
        public BRANCH_ADDRESSDataTable BRANCH_ADDRESS { get { return tableBRANCH_ADDRESS; } }

        public class TIME_PERIODDataTable : ClinicDataTable<TIME_PERIODRow>
        {
            public TIME_PERIODDataTable() : base("TIME_PERIOD")
            {
                // TIME_PER_BEGIN, TIME_PER_END and TIME_PER_PERSON_COUNT are plain integers with
                // no defaults, and nothing here checks that the begin value precedes the end
                // value.
                Key("TIME_PER_ID", typeof(int), true);
                Column("TIME_PER_NAME", typeof(string));
                Column("TIME_PER_BEGIN", typeof(int));
                Column("TIME_PER_END", typeof(int));
                Column("TIME_PER_PERSON_COUNT", typeof(int));
            }
        }

        public class TIME_PERIODRow : ClinicDataRow
        {
            internal TIME_PERIODRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int TIME_PER_ID { get { return Get<int>("TIME_PER_ID"); } set { this["TIME_PER_ID"] = value; } }
            public string TIME_PER_NAME { get { return Get<string>("TIME_PER_NAME"); } set { this["TIME_PER_NAME"] = value; } }
            public int TIME_PER_BEGIN { get { return Get<int>("TIME_PER_BEGIN"); } set { this["TIME_PER_BEGIN"] = value; } }
            public int TIME_PER_END { get { return Get<int>("TIME_PER_END"); } set { this["TIME_PER_END"] = value; } }
            public int TIME_PER_PERSON_COUNT { get { return Get<int>("TIME_PER_PERSON_COUNT"); } set { this["TIME_PER_PERSON_COUNT"] = value; } }
        }

        // Льготы
        public class BENEFITDataTable : ClinicDataTable<BENEFITRow>
        {
            public BENEFITDataTable() : base("BENEFIT") { Key("BEN_ID", typeof(int), true); Column("BEN_CODE", typeof(string)); Column("BEN_NAME", typeof(string)); }
        }
        public class BENEFITRow : ClinicDataRow { internal BENEFITRow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Группы крови
        public class BLOODGROUPDataTable : ClinicDataTable<BLOODGROUPRow>
        {
            public BLOODGROUPDataTable() : base("BLOODGROUP") { Key("BGROUP_ID", typeof(int), true); Column("BGROUP_NAME", typeof(string)); }
        }
        public class BLOODGROUPRow : ClinicDataRow { internal BLOODGROUPRow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Кабинеты поликлиник
        public class CABINETDataTable : ClinicDataTable<CABINETRow>
        {
            public CABINETDataTable() : base("CABINET")
            {
                // BRA_ID holds a branch id, but no relation joins CABINET to BRANCH or BRANCHES,
                // so the id is not checked inside the set.
                Key("CAB_ID", typeof(int), true); Column("CAB_NAME", typeof(string)); Column("CAB_NUMBER", typeof(string)); Column("BRA_ID", typeof(int));
            }
            public CABINETRow FindByCAB_ID(int _ID) { return Find(_ID); }
        }
        public class CABINETRow : ClinicDataRow { internal CABINETRow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Подразделения
        public class DEPARTMENTDataTable : ClinicDataTable<DEPARTMENTRow>
        {
            public DEPARTMENTDataTable() : base("DEPARTMENT") { Key("DEP_ID", typeof(int), true); Column("DEP_NAME", typeof(string)); }
            public DEPARTMENTRow FindByDEP_ID(int _ID) { return Find(_ID); }
        }
        public class DEPARTMENTRow : ClinicDataRow { internal DEPARTMENTRow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Группы инвалидности
        public class DISABILITYDataTable : ClinicDataTable<DISABILITYRow>
        {
            public DISABILITYDataTable() : base("DISABILITY") { Key("DIS_ID", typeof(int), true); Column("DIS_NAME", typeof(string)); }
        }
        public class DISABILITYRow : ClinicDataRow { internal DISABILITYRow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Скидки (процент)
        public class DISCOUNTDataTable : ClinicDataTable<DISCOUNTRow>
        {
            /// <summary>
            /// DISCOUNT is the parent of DISCOUNT_CARD_TYPE by DISC_ID through an unconstrained
            /// relation, so discounts and card types can be loaded in either order.
            /// </summary>
            public DISCOUNTDataTable() : base("DISCOUNT") { Key("DISC_ID", typeof(int), true); Column("DISC_NAME", typeof(string)); Column("DISC_VALUE", typeof(double)); }
            public DISCOUNTRow FindByDISC_ID(int _ID) { return Find(_ID); }
        }
        public class DISCOUNTRow : ClinicDataRow
        {
            internal DISCOUNTRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// DISC_VALUE is a double with no default; a row whose value is DBNull is read through
            /// Get&lt;double&gt;.
            /// </summary>
            public double DISC_VALUE { get { return Get<double>("DISC_VALUE"); } set { this["DISC_VALUE"] = value; } }
        }

        // Типы дисконтных карт и скидка по карте
        public class DISCOUNT_CARD_TYPEDataTable : ClinicDataTable<DISCOUNT_CARD_TYPERow>
        {
            /// <summary>
            /// DISC_ID is the child end of FK_DISCOUNT_CARD_TYPE_DISCOUNT and is not unique, so
            /// several card types may share one discount.
            /// </summary>
            public DISCOUNT_CARD_TYPEDataTable() : base("DISCOUNT_CARD_TYPE") { Key("DIS_CARD_TYPE_ID", typeof(int), true); Column("DIS_CARD_TYPE_NAME", typeof(string)); Column("DISC_ID", typeof(int)); }
        }
        public class DISCOUNT_CARD_TYPERow : ClinicDataRow { internal DISCOUNT_CARD_TYPERow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Диспансерные группы
        public class DISPENSARYGROUPDataTable : ClinicDataTable<DISPENSARYGROUPRow>
        {
            public DISPENSARYGROUPDataTable() : base("DISPENSARYGROUP") { Key("DISGRP_ID", typeof(int), true); Column("DISGRP_NAME", typeof(string)); }
            public DISPENSARYGROUPRow FindByDISGRP_ID(int _ID) { return Find(_ID); }
        }
        public class DISPENSARYGROUPRow : ClinicDataRow { internal DISPENSARYGROUPRow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Единицы измерения
        public class MEASUREDataTable : ClinicDataTable<MEASURERow>
        {
            public MEASUREDataTable() : base("MEASURE") { Key("MEAS_ID", typeof(int), true); Column("MEAS_NAME", typeof(string)); }
        }
        public class MEASURERow : ClinicDataRow { internal MEASURERow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Счета, кассы, терминалы и направления поступления средств (название счета - из БД)
        public class PAY_ACCOUNTDataTable : ClinicDataTable<PAY_ACCOUNTRow>
        {
            public PAY_ACCOUNTDataTable() : base("PAY_ACCOUNT") { Key("PAY_ACC_ID", typeof(int), true); Column("PAY_ACC_NAME", typeof(string)); }
        }
        public class PAY_ACCOUNTRow : ClinicDataRow { internal PAY_ACCOUNTRow(DataRowBuilder _Builder) : base(_Builder) { } }

        public class PAY_CASHDataTable : ClinicDataTable<PAY_CASHRow>
        {
            /// <summary>
            /// PAY_CASH, PAY_TERMINAL and PAY_FUNDS_FLOW each carry PAY_ACC_ID plus their own
            /// PAY_ACC_NAME column. No relation ties them to PAY_ACCOUNT, so the name is whatever
            /// the loaded row holds and does not follow later changes in PAY_ACCOUNT.
            /// </summary>
            public PAY_CASHDataTable() : base("PAY_CASH") { Key("PAY_CASH_ID", typeof(int), true); Column("PAY_CASH_NAME", typeof(string)); Column("PAY_ACC_ID", typeof(int)); Column("PAY_ACC_NAME", typeof(string)); }
            public PAY_CASHRow FindByPAY_CASH_ID(int _ID) { return Find(_ID); }
        }
        public class PAY_CASHRow : ClinicDataRow { internal PAY_CASHRow(DataRowBuilder _Builder) : base(_Builder) { } }

        public class PAY_TERMINALDataTable : ClinicDataTable<PAY_TERMINALRow>
        {
            public PAY_TERMINALDataTable() : base("PAY_TERMINAL") { Key("PAY_TERM_ID", typeof(int), true); Column("PAY_TERM_NAME", typeof(string)); Column("PAY_ACC_ID", typeof(int)); Column("PAY_ACC_NAME", typeof(string)); }
            public PAY_TERMINALRow FindByPAY_TERM_ID(int _ID) { return Find(_ID); }
        }
        public class PAY_TERMINALRow : ClinicDataRow { internal PAY_TERMINALRow(DataRowBuilder _Builder) : base(_Builder) { } }

        public class PAY_FUNDS_FLOWDataTable : ClinicDataTable<PAY_FUNDS_FLOWRow>
        {
            public PAY_FUNDS_FLOWDataTable() : base("PAY_FUNDS_FLOW") { Key("PAY_FF_ID", typeof(int), true); Column("PAY_FF_NAME", typeof(string)); Column("PAY_ACC_ID", typeof(int)); Column("PAY_ACC_NAME", typeof(string)); }
            public PAY_FUNDS_FLOWRow FindByPAY_FF_ID(int _ID) { return Find(_ID); }
        }
        public class PAY_FUNDS_FLOWRow : ClinicDataRow { internal PAY_FUNDS_FLOWRow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Рабочие места для оплаты и их терминалы
        public class PAY_WORKPLACEDataTable : ClinicDataTable<PAY_WORKPLACERow>
        {
            /// <summary>
            /// PAY_CASH_ID is not related to PAY_CASH. PAY_WORKPLACE_ID is the parent column of the
            /// constrained relation to PAY_WORKPLACE_TERMINAL, so deleting a workplace deletes its
            /// terminal links.
            /// </summary>
            public PAY_WORKPLACEDataTable() : base("PAY_WORKPLACE") { Key("PAY_WORKPLACE_ID", typeof(int), true); Column("PAY_WORKPLACE_NAME", typeof(string)); Column("PAY_CASH_ID", typeof(int)); }
        }
        public class PAY_WORKPLACERow : ClinicDataRow { internal PAY_WORKPLACERow(DataRowBuilder _Builder) : base(_Builder) { } }

        public class PAY_WORKPLACE_TERMINALDataTable : ClinicDataTable<PAY_WORKPLACE_TERMINALRow>
        {
            /// <summary>
            /// Each row links one workplace to one terminal. Only the workplace side is checked,
            /// because no relation joins PAY_TERM_ID to PAY_TERMINAL.
            /// </summary>
            public PAY_WORKPLACE_TERMINALDataTable() : base("PAY_WORKPLACE_TERMINAL") { Key("PAY_WP_TERM_ID", typeof(int), true); Column("PAY_WORKPLACE_ID", typeof(int)); Column("PAY_TERM_ID", typeof(int)); }
        }
        public class PAY_WORKPLACE_TERMINALRow : ClinicDataRow { internal PAY_WORKPLACE_TERMINALRow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Проекты (серия бланков строгой отчетности)
        public class PROJECTDataTable : ClinicDataTable<PROJECTRow>
        {
            public PROJECTDataTable() : base("PROJECT") { Key("PRJ_ID", typeof(int), true); Column("PRJ_NAME", typeof(string)); Column("PRJ_BSO_SERIAL", typeof(string)); }
            public PROJECTRow FindByPRJ_ID(int _ID) { return Find(_ID); }
        }
        public class PROJECTRow : ClinicDataRow
        {
            internal PROJECTRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// PROJECTRow gives typed access to the series only; PRJ_ID and PRJ_NAME have no typed
            /// properties.
            /// </summary>
            public string PRJ_BSO_SERIAL { get { return Get<string>("PRJ_BSO_SERIAL"); } set { this["PRJ_BSO_SERIAL"] = value; } }
        }

        // Акции, их услуги и материалы
        public class PROMOTIONDataTable : ClinicDataTable<PROMOTIONRow>
        {
            public PROMOTIONDataTable() : base("PROMOTION")
            {
                // PROMO_OBSOLETE reads false on a new row until set, while PROMO_FORM_ID and
                // PROMO_VALUE have no defaults.
                Key("PROMO_ID", typeof(int), true); Column("PROMO_NAME", typeof(string)); Column("PROMO_FORM_ID", typeof(int)); Column("PROMO_VALUE", typeof(double));
                Column("PROMO_OBSOLETE", typeof(bool)).DefaultValue = false;
            }
            public PROMOTIONRow FindByPROMO_ID(int _ID) { return Find(_ID); }
        }
        public class PROMOTIONRow : ClinicDataRow { internal PROMOTIONRow(DataRowBuilder _Builder) : base(_Builder) { } }

        public class PROMOTION_CONTEXTDataTable : ClinicDataTable<PROMOTION_CONTEXTRow>
        {
            /// <summary>
            /// PROMO_ID is the child end of a constrained relation, so while constraints are
            /// enforced a context row must name a promotion already loaded; SERV_ID is not checked.
            /// </summary>
            public PROMOTION_CONTEXTDataTable() : base("PROMOTION_CONTEXT") { Key("PROMO_CONT_ID", typeof(int), true); Column("PROMO_ID", typeof(int)); Column("SERV_ID", typeof(int)); }
        }
        public class PROMOTION_CONTEXTRow : ClinicDataRow { internal PROMOTION_CONTEXTRow(DataRowBuilder _Builder) : base(_Builder) { } }

        public class PROMOTION_MATERIALSDataTable : ClinicDataTable<PROMOTION_MATERIALSRow>
        {
            /// <summary>
            /// As with the context table, PROMO_ID is constrained and MAT_ID is not;
            /// PROMO_MAT_COUNT is a double without a default.
            /// </summary>
            public PROMOTION_MATERIALSDataTable() : base("PROMOTION_MATERIALS") { Key("PROMO_MAT_ID", typeof(int), true); Column("PROMO_ID", typeof(int)); Column("MAT_ID", typeof(int)); Column("PROMO_MAT_COUNT", typeof(double)); }
        }
        public class PROMOTION_MATERIALSRow : ClinicDataRow { internal PROMOTION_MATERIALSRow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Каналы продаж
        public class SALES_CHANNELDataTable : ClinicDataTable<SALES_CHANNELRow>
        {
            public SALES_CHANNELDataTable() : base("SALES_CHANNEL")
            {
                Key("SAL_CHAN_ID", typeof(int), true); Column("SAL_CHAN_NAME", typeof(string)); Column("SAL_CHAN_TYPE_ID", typeof(int));
                // SAL_CHAN_OBSOLETE reads false on a new channel until set.
                Column("SAL_CHAN_OBSOLETE", typeof(bool)).DefaultValue = false;
            }
            public SALES_CHANNELRow FindBySAL_CHAN_ID(int _ID) { return Find(_ID); }
        }
        public class SALES_CHANNELRow : ClinicDataRow { internal SALES_CHANNELRow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Модели расписания
        public class SCHEDULE_MODELDataTable : ClinicDataTable<SCHEDULE_MODELRow>
        {
            public SCHEDULE_MODELDataTable() : base("SCHEDULE_MODEL") { Key("SCHED_MOD_ID", typeof(int), true); Column("SCHED_MOD_NAME", typeof(string)); }
            public SCHEDULE_MODELRow FindBySCHED_MOD_ID(int _ID) { return Find(_ID); }
        }
        public class SCHEDULE_MODELRow : ClinicDataRow { internal SCHEDULE_MODELRow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Формулировки (заключений, рекомендаций) по типам
        public class STATEMENTDataTable : ClinicDataTable<STATEMENTRow>
        {
            public STATEMENTDataTable() : base("STATEMENT") { Key("STATEMENT_ID", typeof(int), true); Column("STATEMENT_TYPE_ID", typeof(int)); Column("STATEMENT_TEXT", typeof(string)); }
        }
        public class STATEMENTRow : ClinicDataRow { internal STATEMENTRow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Подтипы документов (ключ выдает последовательность SubDocType)
        public class SUBDOCTYPEDataTable : ClinicDataTable<SUBDOCTYPERow>
        {
            public SUBDOCTYPEDataTable() : base("SUBDOCTYPE")
            {
                // Key is called here without the third argument that most tables in this set pass
                // as true.
                Key("SUBDOCTYPE_ID", typeof(int)); Column("DOCTYPE_ID", typeof(int)); Column("SUBDOCTYPE_NAME", typeof(string));
                // SUBDOCTYPE_MANDATORY defaults to false, so a new subtype reads as not mandatory
                // until set.
                Column("SUBDOCTYPE_MANDATORY", typeof(bool)).DefaultValue = false;
            }
            public SUBDOCTYPERow FindBySUBDOCTYPE_ID(int _ID) { return Find(_ID); }
        }
        public class SUBDOCTYPERow : ClinicDataRow
        {
            internal SUBDOCTYPERow(DataRowBuilder _Builder) : base(_Builder) { }
            public int SUBDOCTYPE_ID { get { return Get<int>("SUBDOCTYPE_ID"); } set { this["SUBDOCTYPE_ID"] = value; } }
            public int DOCTYPE_ID { get { return Get<int>("DOCTYPE_ID"); } set { this["DOCTYPE_ID"] = value; } }
            public bool SUBDOCTYPE_MANDATORY { get { return Get<bool>("SUBDOCTYPE_MANDATORY"); } set { this["SUBDOCTYPE_MANDATORY"] = value; } }
        }

        // Должности персонала
        public class WORKER_POSTDataTable : ClinicDataTable<WORKER_POSTRow>
        {
            public WORKER_POSTDataTable() : base("WORKER_POST") { Key("WORK_POST_ID", typeof(int), true); Column("WORK_POST_NAME", typeof(string)); Column("WORK_POST_TYPE_ID", typeof(int)); }
        }
        public class WORKER_POSTRow : ClinicDataRow { internal WORKER_POSTRow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Виды расчета зарплаты (наименование строит БД по формуле и числам)
        public class SALARY_CALCULATION_TYPEDataTable : ClinicDataTable<SALARY_CALCULATION_TYPERow>
        {
            public SALARY_CALCULATION_TYPEDataTable() : base("SALARY_CALCULATION_TYPE")
            {
                Key("SAL_CALC_TYPE_ID", typeof(int), true); Column("SAL_CALC_TYPE_NAME", typeof(string));
                // SAL_CALC_FORM_ID defaults to 0 and the four figures below to 0.0, so a new
                // calculation type has every number filled. The names in the array must match the
                // strings that SALARY_CALCULATION_TYPERow reads and writes, SAC prefix included.
                Column("SAL_CALC_FORM_ID", typeof(int)).DefaultValue = 0;
                foreach (string name in new string[] { "SAC_CALC_TYPE_PERCENT1", "SAC_CALC_TYPE_PERCENT2", "SAC_CALC_TYPE_SUMM1", "SAC_CALC_TYPE_SUMM2" })
                    Column(name, typeof(double)).DefaultValue = 0.0;
            }
            public SALARY_CALCULATION_TYPERow FindBySAL_CALC_TYPE_ID(int _ID) { return Find(_ID); }
        }
        public class SALARY_CALCULATION_TYPERow : ClinicDataRow
        {
            internal SALARY_CALCULATION_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
            public string SAL_CALC_TYPE_NAME { get { return Get<string>("SAL_CALC_TYPE_NAME"); } set { this["SAL_CALC_TYPE_NAME"] = value; } }
            public int SAL_CALC_FORM_ID { get { return Get<int>("SAL_CALC_FORM_ID"); } set { this["SAL_CALC_FORM_ID"] = value; } }
            public double SAC_CALC_TYPE_PERCENT1 { get { return Get<double>("SAC_CALC_TYPE_PERCENT1"); } set { this["SAC_CALC_TYPE_PERCENT1"] = value; } }
            public double SAC_CALC_TYPE_PERCENT2 { get { return Get<double>("SAC_CALC_TYPE_PERCENT2"); } set { this["SAC_CALC_TYPE_PERCENT2"] = value; } }
            public double SAC_CALC_TYPE_SUMM1 { get { return Get<double>("SAC_CALC_TYPE_SUMM1"); } set { this["SAC_CALC_TYPE_SUMM1"] = value; } }
            public double SAC_CALC_TYPE_SUMM2 { get { return Get<double>("SAC_CALC_TYPE_SUMM2"); } set { this["SAC_CALC_TYPE_SUMM2"] = value; } }
        }

        // Уровни цен
        public class PRICE_TYPEDataTable : ClinicDataTable<PRICE_TYPERow>
        {
            public PRICE_TYPEDataTable() : base("PRICE_TYPE")
            {
                Key("PRICE_TYPE_ID", typeof(int), true); Column("PRICE_TYPE_NAME", typeof(string));
                // PRICE_TYPE_ID is stored by value in PRICE_SERVICE, INSPECTION, PRICE and
                // PRICE_SERVICE_SIMPLE, but no relation ties them to PRICE_TYPE, so removing a
                // price type leaves those rows untouched.
                Column("PRICE_TYPE_OBSOLETE", typeof(bool)).DefaultValue = false;
            }
            public PRICE_TYPERow NewPRICE_TYPERow() { return (PRICE_TYPERow)NewRow(); }
            public void AddPRICE_TYPERow(PRICE_TYPERow _Row) { Rows.Add(_Row); }
            public PRICE_TYPERow FindByPRICE_TYPE_ID(int _ID) { return Find(_ID); }
        }
        public class PRICE_TYPERow : ClinicDataRow
        {
            internal PRICE_TYPERow(DataRowBuilder _Builder) : base(_Builder) { }
            public int PRICE_TYPE_ID { get { return Get<int>("PRICE_TYPE_ID"); } set { this["PRICE_TYPE_ID"] = value; } }
            public string PRICE_TYPE_NAME { get { return Get<string>("PRICE_TYPE_NAME"); } set { this["PRICE_TYPE_NAME"] = value; } }
            public bool PRICE_TYPE_OBSOLETE { get { return Get<bool>("PRICE_TYPE_OBSOLETE"); } set { this["PRICE_TYPE_OBSOLETE"] = value; } }
        }

        // Уровни цен для фильтров: особые пункты (порядок ниже PriceTypeFilterType.OnlyPriceTypes) и уровни цен
        public class PRICE_TYPE_FOR_FILTERDataTable : ClinicDataTable<PRICE_TYPE_FOR_FILTERRow>
        {
            public PRICE_TYPE_FOR_FILTERDataTable() : base("PRICE_TYPE_FOR_FILTER")
            {
                // Unlike PRICE_TYPE, PRICE_TYPE_OBSOLETE has no default here, so a row added
                // without it holds DBNull; PRICE_TYPE_ORDER is a separate integer column.
                Key("PRICE_TYPE_ID", typeof(int)); Column("PRICE_TYPE_NAME", typeof(string)); Column("PRICE_TYPE_OBSOLETE", typeof(bool)); Column("PRICE_TYPE_ORDER", typeof(int));
            }
        }
        public class PRICE_TYPE_FOR_FILTERRow : ClinicDataRow { internal PRICE_TYPE_FOR_FILTERRow(DataRowBuilder _Builder) : base(_Builder) { } }

        // Список поликлиник со строкой BRA_ID = 0 "<Все поликлиники>"
        public class BRANCHESDataTable : ClinicDataTable<BRANCHESRow>
        {
            public BRANCHESDataTable() : base("BRANCHES")
            {
                // BRANCHES has no relation to BRANCH or BRANCH_ADDRESS. Its rows, including the
                // one with BRA_ID 0, are plain list entries.
                Key("BRA_ID", typeof(int)); Column("BRA_NAME", typeof(string)); Column("BRA_DISPLAY_NAME", typeof(string)); Column("MEDORG_ID", typeof(int));
            }
        }
        public class BRANCHESRow : ClinicDataRow
        {
            internal BRANCHESRow(DataRowBuilder _Builder) : base(_Builder) { }
            /// <summary>
            /// The property has a getter only, so typed code cannot change MEDORG_ID, although the
            /// row indexer still can.
            /// </summary>
            public int MEDORG_ID { get { return Get<int>("MEDORG_ID"); } }
        }

        // Одна поликлиника и ее адрес
        public class BRANCHDataTable : ClinicDataTable<BRANCHRow>
        {
            public BRANCHDataTable() : base("BRANCH")
            {
                // ADDR_ID is the child end of the unconstrained address relation; nothing here
                // limits the table to a single branch row.
                Key("BRA_ID", typeof(int), true); Column("BRA_NAME", typeof(string)); Column("BRA_DISPLAY_NAME", typeof(string)); Column("ADDR_ID", typeof(int)); Column("MEDORG_ID", typeof(int));
            }
            public BRANCHRow NewBRANCHRow() { return (BRANCHRow)NewRow(); }
            public void AddBRANCHRow(BRANCHRow _Row) { Rows.Add(_Row); }
        }
        public class BRANCHRow : ClinicDataRow
        {
            internal BRANCHRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int BRA_ID { get { return Get<int>("BRA_ID"); } set { this["BRA_ID"] = value; } }
            public string BRA_NAME { get { return Get<string>("BRA_NAME"); } set { this["BRA_NAME"] = value; } }
            public string BRA_DISPLAY_NAME { get { return Get<string>("BRA_DISPLAY_NAME"); } set { this["BRA_DISPLAY_NAME"] = value; } }
            public int ADDR_ID { get { return Get<int>("ADDR_ID"); } set { this["ADDR_ID"] = value; } }
            public int MEDORG_ID { get { return Get<int>("MEDORG_ID"); } set { this["MEDORG_ID"] = value; } }
            /// <summary>
            /// GetParentRow follows FK_BRANCH_ADDR_ID_ADDRESS1 by name and returns null when
            /// ADDR_ID is DBNull or no BRANCH_ADDRESS row has that id, so callers must test the
            /// result before using it.
            /// </summary>
            public BRANCH_ADDRESSRow BRANCH_ADDRESSRow { get { return (BRANCH_ADDRESSRow)GetParentRow(Table.DataSet.Relations["FK_BRANCH_ADDR_ID_ADDRESS1"]); } }
        }

        public class BRANCH_ADDRESSDataTable : ClinicDataTable<BRANCH_ADDRESSRow>
        {
            public BRANCH_ADDRESSDataTable() : base("BRANCH_ADDRESS")
            {
                // ADDR_ID is the parent column for BRANCH.ADDR_ID; every other column is a string
                // named in BranchAddressColumns.
                Key("ADDR_ID", typeof(int));
                // The static array is filled before any instance constructor runs, even though it
                // is declared below. Adding a name to it adds a string column to the table.
                foreach (string name in BranchAddressColumns)
                    Column(name, typeof(string));
            }
            /// <summary>
            /// Поля адреса (таблица ADDRESS)
            /// </summary>
            internal static readonly string[] BranchAddressColumns = { "ADDR_INDEX", "ADDR_REGION", "ADDR_AREA", "ADDR_TOWN", "ADDR_STREET", "ADDR_HOUSE", "ADDR_CORPS", "ADDR_FLAT", "ADDR_PHONE" };
            public BRANCH_ADDRESSRow NewBRANCH_ADDRESSRow() { return (BRANCH_ADDRESSRow)NewRow(); }
            public void AddBRANCH_ADDRESSRow(BRANCH_ADDRESSRow _Row) { Rows.Add(_Row); }
        }
        public class BRANCH_ADDRESSRow : ClinicDataRow
        {
            internal BRANCH_ADDRESSRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int ADDR_ID { get { return Get<int>("ADDR_ID"); } set { this["ADDR_ID"] = value; } }
        }
    }
}
