namespace NorbeZa.Clinic {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dtsReports")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dtsReports : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class DogovorInfoDataTable : global::System.Data.TypedTableBase<DogovorInfoRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnPER_ID = new global::System.Data.DataColumn("PER_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_ID);
                this.columnBGROUP_ID = new global::System.Data.DataColumn("BGROUP_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBGROUP_ID);
                this.columnBEN_ID = new global::System.Data.DataColumn("BEN_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBEN_ID);
                this.columnPOST_ID = new global::System.Data.DataColumn("POST_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOST_ID);
                this.columnDIS_ID = new global::System.Data.DataColumn("DIS_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIS_ID);
                this.columnPER_SURNAME = new global::System.Data.DataColumn("PER_SURNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_SURNAME);
                this.columnPER_NAME = new global::System.Data.DataColumn("PER_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_NAME);
                this.columnPER_PATRONIMIC = new global::System.Data.DataColumn("PER_PATRONIMIC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_PATRONIMIC);
                this.columnPER_SEX = new global::System.Data.DataColumn("PER_SEX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_SEX);
                this.columnPER_BORN_DATE = new global::System.Data.DataColumn("PER_BORN_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_BORN_DATE);
                this.columnPER_PAS_SERIAL = new global::System.Data.DataColumn("PER_PAS_SERIAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_PAS_SERIAL);
                this.columnPER_PAS_NUMBER = new global::System.Data.DataColumn("PER_PAS_NUMBER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_PAS_NUMBER);
                this.columnPER_PAS_DATE = new global::System.Data.DataColumn("PER_PAS_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_PAS_DATE);
                this.columnPER_PAS_ORG = new global::System.Data.DataColumn("PER_PAS_ORG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_PAS_ORG);
                this.columnPER_SNILS = new global::System.Data.DataColumn("PER_SNILS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_SNILS);
                this.columnPER_OMS_NUMBER = new global::System.Data.DataColumn("PER_OMS_NUMBER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_OMS_NUMBER);
                this.columnPER_OMS_ORG = new global::System.Data.DataColumn("PER_OMS_ORG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_OMS_ORG);
                this.columnPER_BENEFIT_DOC = new global::System.Data.DataColumn("PER_BENEFIT_DOC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_BENEFIT_DOC);
                this.columnPER_PROFESSION = new global::System.Data.DataColumn("PER_PROFESSION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_PROFESSION);
                this.columnPER_DEPENDENT = new global::System.Data.DataColumn("PER_DEPENDENT", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_DEPENDENT);
                this.columnPERSON_DOC_TYPE_ID = new global::System.Data.DataColumn("PERSON_DOC_TYPE_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERSON_DOC_TYPE_ID);
                this.columnPER_DOC_SERIAL = new global::System.Data.DataColumn("PER_DOC_SERIAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_DOC_SERIAL);
                this.columnPER_DOC_NUMBER = new global::System.Data.DataColumn("PER_DOC_NUMBER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_DOC_NUMBER);
                this.columnPER_DOC_DATE = new global::System.Data.DataColumn("PER_DOC_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_DOC_DATE);
                this.columnPER_DOC_ORG = new global::System.Data.DataColumn("PER_DOC_ORG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_DOC_ORG);
                this.columnPER_AMB_NUMBER = new global::System.Data.DataColumn("PER_AMB_NUMBER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_AMB_NUMBER);
                this.columnPER_INPUT_DATE = new global::System.Data.DataColumn("PER_INPUT_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_INPUT_DATE);
                this.columnPOST_NAME = new global::System.Data.DataColumn("POST_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOST_NAME);
                this.columnPOST_DEPARTMENT = new global::System.Data.DataColumn("POST_DEPARTMENT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOST_DEPARTMENT);
                this.columnPOST_PHONE = new global::System.Data.DataColumn("POST_PHONE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOST_PHONE);
                this.columnORG_ID = new global::System.Data.DataColumn("ORG_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_ID);
                this.columnORG_NAME = new global::System.Data.DataColumn("ORG_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_NAME);
                this.columnORG_FORM = new global::System.Data.DataColumn("ORG_FORM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_FORM);
                this.columnORG_OGRN = new global::System.Data.DataColumn("ORG_OGRN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_OGRN);
                this.columnORG_INN = new global::System.Data.DataColumn("ORG_INN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_INN);
                this.columnORG_KPP = new global::System.Data.DataColumn("ORG_KPP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_KPP);
                this.columnORG_IP = new global::System.Data.DataColumn("ORG_IP", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_IP);
                this.columnORG_OKVED = new global::System.Data.DataColumn("ORG_OKVED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_OKVED);
                this.columnORG_OKPO = new global::System.Data.DataColumn("ORG_OKPO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_OKPO);
                this.columnMEDORG_ID = new global::System.Data.DataColumn("MEDORG_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_ID);
                this.columnMEDORG_NAME = new global::System.Data.DataColumn("MEDORG_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_NAME);
                this.columnMEDORG_LICENSE = new global::System.Data.DataColumn("MEDORG_LICENSE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_LICENSE);
                this.columnMEDORG_DIRECTOR_POS = new global::System.Data.DataColumn("MEDORG_DIRECTOR_POS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_DIRECTOR_POS);
                this.columnMEDORG_DIRECTOR_FIO = new global::System.Data.DataColumn("MEDORG_DIRECTOR_FIO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_DIRECTOR_FIO);
                this.columnMEDORG_INN = new global::System.Data.DataColumn("MEDORG_INN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_INN);
                this.columnMEDORG_KPP = new global::System.Data.DataColumn("MEDORG_KPP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_KPP);
                this.columnMEDORG_OGRN = new global::System.Data.DataColumn("MEDORG_OGRN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_OGRN);
                this.columnMEDORG_OKVED = new global::System.Data.DataColumn("MEDORG_OKVED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_OKVED);
                this.columnMO_ORG_ID = new global::System.Data.DataColumn("MO_ORG_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMO_ORG_ID);
                this.columnMEDORG_LEGAL_ADDR = new global::System.Data.DataColumn("MEDORG_LEGAL_ADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_LEGAL_ADDR);
                this.columnPERSON_LIVE_ADDR = new global::System.Data.DataColumn("PERSON_LIVE_ADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERSON_LIVE_ADDR);
                this.columnPERSON_REG_ADDR = new global::System.Data.DataColumn("PERSON_REG_ADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERSON_REG_ADDR);
                this.columnDOC_COMMENT = new global::System.Data.DataColumn("DOC_COMMENT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOC_COMMENT);
                this.columnDOC_NUMBER = new global::System.Data.DataColumn("DOC_NUMBER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOC_NUMBER);
                this.columnDOC_SUM_DISCOUNT = new global::System.Data.DataColumn("DOC_SUM_DISCOUNT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOC_SUM_DISCOUNT);
                this.columnDOC_SUM = new global::System.Data.DataColumn("DOC_SUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOC_SUM);
                this.columnDOC_DISCOUNT = new global::System.Data.DataColumn("DOC_DISCOUNT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOC_DISCOUNT);
                this.columnDISC_NAME = new global::System.Data.DataColumn("DISC_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISC_NAME);
                this.columnDISC_VALUE = new global::System.Data.DataColumn("DISC_VALUE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISC_VALUE);
                this.columnSERVICE_NAME = new global::System.Data.DataColumn("SERVICE_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSERVICE_NAME);
                this.columnDOC_SUM_DISCOUNT_STR = new global::System.Data.DataColumn("DOC_SUM_DISCOUNT_STR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOC_SUM_DISCOUNT_STR);
                this.columnDOC_SUM_STR = new global::System.Data.DataColumn("DOC_SUM_STR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOC_SUM_STR);
                this.columnMEDORG_FOR_CONTRACT = new global::System.Data.DataColumn("MEDORG_FOR_CONTRACT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_FOR_CONTRACT);
                this.columnORG_LEGAL_ADDR = new global::System.Data.DataColumn("ORG_LEGAL_ADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_LEGAL_ADDR);
                this.columnORG_POST_ADDR = new global::System.Data.DataColumn("ORG_POST_ADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_POST_ADDR);
                this.columnDOC_DATE = new global::System.Data.DataColumn("DOC_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOC_DATE);
                this.columnDOCTYPE_ID = new global::System.Data.DataColumn("DOCTYPE_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCTYPE_ID);
                this.columnPER_DOCTYPE_NAME = new global::System.Data.DataColumn("PER_DOCTYPE_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_DOCTYPE_NAME);
                this.columnPER_PHONE = new global::System.Data.DataColumn("PER_PHONE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_PHONE);
                this.columnLEG_PER_NAME = new global::System.Data.DataColumn("LEG_PER_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_NAME);
                this.columnLEG_PER_PATRONIMIC = new global::System.Data.DataColumn("LEG_PER_PATRONIMIC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_PATRONIMIC);
                this.columnLEG_PER_BORN_DATE = new global::System.Data.DataColumn("LEG_PER_BORN_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_BORN_DATE);
                this.columnLEG_PER_PAS_DATE = new global::System.Data.DataColumn("LEG_PER_PAS_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_PAS_DATE);
                this.columnLEG_PER_PAS_SERIAL = new global::System.Data.DataColumn("LEG_PER_PAS_SERIAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_PAS_SERIAL);
                this.columnLEG_PER_PAS_NUMBER = new global::System.Data.DataColumn("LEG_PER_PAS_NUMBER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_PAS_NUMBER);
                this.columnLEG_PER_PAS_ORG = new global::System.Data.DataColumn("LEG_PER_PAS_ORG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_PAS_ORG);
                this.columnLEG_PER_DOCTYPE_NAME = new global::System.Data.DataColumn("LEG_PER_DOCTYPE_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_DOCTYPE_NAME);
                this.columnLEG_PER_DOC_DATE = new global::System.Data.DataColumn("LEG_PER_DOC_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_DOC_DATE);
                this.columnLEG_PER_DOC_SERIAL = new global::System.Data.DataColumn("LEG_PER_DOC_SERIAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_DOC_SERIAL);
                this.columnLEG_PER_DOC_NUMBER = new global::System.Data.DataColumn("LEG_PER_DOC_NUMBER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_DOC_NUMBER);
                this.columnLEG_PER_DOC_ORG = new global::System.Data.DataColumn("LEG_PER_DOC_ORG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_DOC_ORG);
                this.columnLEG_PERSON_LIVE_ADDR = new global::System.Data.DataColumn("LEG_PERSON_LIVE_ADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PERSON_LIVE_ADDR);
                this.columnLEG_PERSON_REG_ADDR = new global::System.Data.DataColumn("LEG_PERSON_REG_ADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PERSON_REG_ADDR);
                this.columnLEG_PER_SEX = new global::System.Data.DataColumn("LEG_PER_SEX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_SEX);
                this.columnLEG_PER_SNILS = new global::System.Data.DataColumn("LEG_PER_SNILS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_SNILS);
                this.columnLEG_PER_PHONE = new global::System.Data.DataColumn("LEG_PER_PHONE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_PHONE);
                this.columnLEG_PER_SURNAME = new global::System.Data.DataColumn("LEG_PER_SURNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_SURNAME);
                this.columnPER_LIVE_ADDR_ID = new global::System.Data.DataColumn("PER_LIVE_ADDR_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_LIVE_ADDR_ID);
                this.columnPER_REG_ADDR_ID = new global::System.Data.DataColumn("PER_REG_ADDR_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_REG_ADDR_ID);
                this.columnLEG_PER_LIVE_ADDR_ID = new global::System.Data.DataColumn("LEG_PER_LIVE_ADDR_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_LIVE_ADDR_ID);
                this.columnLEG_PER_REG_ADDR_ID = new global::System.Data.DataColumn("LEG_PER_REG_ADDR_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEG_PER_REG_ADDR_ID);
                this.columnMEDORG_NAME_SHORT = new global::System.Data.DataColumn("MEDORG_NAME_SHORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_NAME_SHORT);
                this.columnDOC_CONT_NUMBER = new global::System.Data.DataColumn("DOC_CONT_NUMBER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOC_CONT_NUMBER);
                this.columnDOC_CONT_DATE = new global::System.Data.DataColumn("DOC_CONT_DATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOC_CONT_DATE);
                this.columnDOC_CONT_DATE_END = new global::System.Data.DataColumn("DOC_CONT_DATE_END", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOC_CONT_DATE_END);
                this.columnDOC_CONT_PERIOD = new global::System.Data.DataColumn("DOC_CONT_PERIOD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOC_CONT_PERIOD);
                this.columnSERVICE_LIST = new global::System.Data.DataColumn("SERVICE_LIST", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSERVICE_LIST);
                this.columnBRA_NAME = new global::System.Data.DataColumn("BRA_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBRA_NAME);
                this.columnBRA_POST_ADDR = new global::System.Data.DataColumn("BRA_POST_ADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBRA_POST_ADDR);
                this.columnMEDORG_PAY_REQ = new global::System.Data.DataColumn("MEDORG_PAY_REQ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_PAY_REQ);
                this.columnMEDORG_LICENSE_CONT = new global::System.Data.DataColumn("MEDORG_LICENSE_CONT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_LICENSE_CONT);
                this.columnPER_ID.AllowDBNull = false;
                this.columnPER_SURNAME.AllowDBNull = false;
                this.columnPER_SURNAME.MaxLength = 40;
                this.columnPER_NAME.AllowDBNull = false;
                this.columnPER_NAME.MaxLength = 40;
                this.columnPER_PATRONIMIC.MaxLength = 40;
                this.columnPER_SEX.MaxLength = 3;
                this.columnPER_PAS_SERIAL.MaxLength = 5;
                this.columnPER_PAS_NUMBER.MaxLength = 6;
                this.columnPER_PAS_ORG.MaxLength = 200;
                this.columnPER_SNILS.MaxLength = 14;
                this.columnPER_OMS_NUMBER.MaxLength = 30;
                this.columnPER_OMS_ORG.MaxLength = 100;
                this.columnPER_BENEFIT_DOC.MaxLength = 100;
                this.columnPER_PROFESSION.MaxLength = 60;
                this.columnPER_DOC_SERIAL.MaxLength = 10;
                this.columnPER_DOC_NUMBER.MaxLength = 10;
                this.columnPER_DOC_ORG.MaxLength = 200;
                this.columnPER_INPUT_DATE.AllowDBNull = false;
                this.columnPOST_NAME.MaxLength = 200;
                this.columnPOST_DEPARTMENT.MaxLength = 200;
                this.columnPOST_PHONE.MaxLength = 20;
                this.columnORG_NAME.MaxLength = 150;
                this.columnORG_FORM.MaxLength = 60;
                this.columnORG_OGRN.MaxLength = 15;
                this.columnORG_INN.MaxLength = 12;
                this.columnORG_KPP.MaxLength = 9;
                this.columnORG_OKVED.MaxLength = 60;
                this.columnORG_OKPO.MaxLength = 10;
                this.columnMEDORG_ID.AutoIncrementSeed = -1;
                this.columnMEDORG_ID.AutoIncrementStep = -1;
                this.columnMEDORG_ID.AllowDBNull = false;
                this.columnMEDORG_ID.ReadOnly = true;
                this.columnMEDORG_NAME.MaxLength = 150;
                this.columnMEDORG_LICENSE.MaxLength = 200;
                this.columnMEDORG_DIRECTOR_POS.MaxLength = 50;
                this.columnMEDORG_DIRECTOR_FIO.MaxLength = 50;
                this.columnMEDORG_INN.MaxLength = 12;
                this.columnMEDORG_KPP.MaxLength = 9;
                this.columnMEDORG_OGRN.MaxLength = 15;
                this.columnMEDORG_OKVED.MaxLength = 60;
                this.columnMO_ORG_ID.AllowDBNull = false;
                this.columnMEDORG_LEGAL_ADDR.MaxLength = 150;
                this.columnPERSON_LIVE_ADDR.MaxLength = 150;
                this.columnPERSON_REG_ADDR.MaxLength = 150;
                this.columnDOC_COMMENT.MaxLength = 40;
                this.columnDISC_NAME.MaxLength = 30;
                this.columnSERVICE_NAME.MaxLength = 2147483647;
                this.columnDOC_SUM_DISCOUNT_STR.MaxLength = 300;
                this.columnDOC_SUM_STR.MaxLength = 300;
                this.columnMEDORG_FOR_CONTRACT.MaxLength = 400;
                this.columnORG_LEGAL_ADDR.MaxLength = 150;
                this.columnORG_POST_ADDR.MaxLength = 150;
                this.columnPER_DOCTYPE_NAME.MaxLength = 100;
                this.columnPER_PHONE.MaxLength = 20;
                this.columnLEG_PER_NAME.MaxLength = 40;
                this.columnLEG_PER_PATRONIMIC.MaxLength = 40;
                this.columnLEG_PER_PAS_SERIAL.MaxLength = 5;
                this.columnLEG_PER_PAS_NUMBER.MaxLength = 6;
                this.columnLEG_PER_PAS_ORG.MaxLength = 200;
                this.columnLEG_PER_DOCTYPE_NAME.MaxLength = 100;
                this.columnLEG_PER_DOC_SERIAL.MaxLength = 10;
                this.columnLEG_PER_DOC_NUMBER.MaxLength = 10;
                this.columnLEG_PER_DOC_ORG.MaxLength = 200;
                this.columnLEG_PERSON_LIVE_ADDR.MaxLength = 150;
                this.columnLEG_PERSON_REG_ADDR.MaxLength = 150;
                this.columnLEG_PER_SEX.MaxLength = 3;
                this.columnLEG_PER_SNILS.MaxLength = 14;
                this.columnLEG_PER_PHONE.MaxLength = 20;
                this.columnLEG_PER_SURNAME.MaxLength = 40;
                this.columnMEDORG_NAME_SHORT.MaxLength = 40;
                this.columnDOC_CONT_NUMBER.ReadOnly = true;
                this.columnDOC_CONT_NUMBER.MaxLength = 50;
                this.columnDOC_CONT_DATE.ReadOnly = true;
                this.columnDOC_CONT_DATE.MaxLength = 50;
                this.columnDOC_CONT_DATE_END.ReadOnly = true;
                this.columnDOC_CONT_DATE_END.MaxLength = 50;
                this.columnDOC_CONT_PERIOD.ReadOnly = true;
                this.columnDOC_CONT_PERIOD.MaxLength = 50;
                this.columnSERVICE_LIST.MaxLength = 2147483647;
                this.columnBRA_NAME.AllowDBNull = false;
                this.columnBRA_NAME.MaxLength = 100;
                this.columnBRA_POST_ADDR.ReadOnly = true;
                this.columnBRA_POST_ADDR.MaxLength = 150;
                this.columnMEDORG_PAY_REQ.MaxLength = 1000;
                this.columnMEDORG_LICENSE_CONT.MaxLength = 2147483647;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public DogovorInfoRow NewDogovorInfoRow() {
                return ((DogovorInfoRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DogovorInfoRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(DogovorInfoRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DogovorInfoRowChanged != null)) {
                    this.DogovorInfoRowChanged(this, new DogovorInfoRowChangeEvent(((DogovorInfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DogovorInfoRowChanging != null)) {
                    this.DogovorInfoRowChanging(this, new DogovorInfoRowChangeEvent(((DogovorInfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DogovorInfoRowDeleted != null)) {
                    this.DogovorInfoRowDeleted(this, new DogovorInfoRowChangeEvent(((DogovorInfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DogovorInfoRowDeleting != null)) {
                    this.DogovorInfoRowDeleting(this, new DogovorInfoRowChangeEvent(((DogovorInfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemoveDogovorInfoRow(DogovorInfoRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}
#pragma warning restore 1591
