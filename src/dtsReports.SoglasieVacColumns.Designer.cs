namespace NorbeZa.Clinic {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dtsReports : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SoglasieVacDataTable : global::System.Data.TypedTableBase<SoglasieVacRow> {
            
            private global::System.Data.DataColumn columnPER_ID;
            
            private global::System.Data.DataColumn columnBGROUP_ID;
            
            private global::System.Data.DataColumn columnBEN_ID;
            
            private global::System.Data.DataColumn columnPOST_ID;
            
            private global::System.Data.DataColumn columnDIS_ID;
            
            private global::System.Data.DataColumn columnPER_SURNAME;
            
            private global::System.Data.DataColumn columnPER_NAME;
            
            private global::System.Data.DataColumn columnPER_PATRONIMIC;
            
            private global::System.Data.DataColumn columnPER_SEX;
            
            private global::System.Data.DataColumn columnPER_BORN_DATE;
            
            private global::System.Data.DataColumn columnPER_PAS_SERIAL;
            
            private global::System.Data.DataColumn columnPER_PAS_NUMBER;
            
            private global::System.Data.DataColumn columnPER_PAS_DATE;
            
            private global::System.Data.DataColumn columnPER_PAS_ORG;
            
            private global::System.Data.DataColumn columnPER_SNILS;
            
            private global::System.Data.DataColumn columnPER_OMS_NUMBER;
            
            private global::System.Data.DataColumn columnPER_OMS_ORG;
            
            private global::System.Data.DataColumn columnPER_BENEFIT_DOC;
            
            private global::System.Data.DataColumn columnPER_PROFESSION;
            
            private global::System.Data.DataColumn columnPER_DEPENDENT;
            
            private global::System.Data.DataColumn columnPERSON_DOC_TYPE_ID;
            
            private global::System.Data.DataColumn columnPER_DOC_SERIAL;
            
            private global::System.Data.DataColumn columnPER_DOC_NUMBER;
            
            private global::System.Data.DataColumn columnPER_DOC_DATE;
            
            private global::System.Data.DataColumn columnPER_DOC_ORG;
            
            private global::System.Data.DataColumn columnPER_AMB_NUMBER;
            
            private global::System.Data.DataColumn columnPER_INPUT_DATE;
            
            private global::System.Data.DataColumn columnPOST_NAME;
            
            private global::System.Data.DataColumn columnPOST_DEPARTMENT;
            
            private global::System.Data.DataColumn columnPOST_PHONE;
            
            private global::System.Data.DataColumn columnPER_DOCTYPE_NAME;
            
            private global::System.Data.DataColumn columnORG_ID;
            
            private global::System.Data.DataColumn columnORG_NAME;
            
            private global::System.Data.DataColumn columnORG_FORM;
            
            private global::System.Data.DataColumn columnORG_OGRN;
            
            private global::System.Data.DataColumn columnORG_INN;
            
            private global::System.Data.DataColumn columnORG_KPP;
            
            private global::System.Data.DataColumn columnORG_IP;
            
            private global::System.Data.DataColumn columnORG_OKVED;
            
            private global::System.Data.DataColumn columnORG_OKPO;
            
            private global::System.Data.DataColumn columnPERSON_LIVE_ADDR;
            
            private global::System.Data.DataColumn columnPERSON_REG_ADDR;
            
            private global::System.Data.DataColumn columnPER_PHONE;
            
            private global::System.Data.DataColumn columnORG_LEGAL_ADDR;
            
            private global::System.Data.DataColumn columnORG_POST_ADDR;
            
            private global::System.Data.DataColumn columnMEDORG_LEGAL_ADDR;
            
            private global::System.Data.DataColumn columnMEDORG_ID;
            
            private global::System.Data.DataColumn columnMO_ORG_ID;
            
            private global::System.Data.DataColumn columnMEDORG_NAME;
            
            private global::System.Data.DataColumn columnMEDORG_LICENSE;
            
            private global::System.Data.DataColumn columnMEDORG_DIRECTOR_POS;
            
            private global::System.Data.DataColumn columnMEDORG_DIRECTOR_FIO;
            
            private global::System.Data.DataColumn columnMEDORG_FOR_CONTRACT;
            
            private global::System.Data.DataColumn columnMEDORG_INN;
            
            private global::System.Data.DataColumn columnMEDORG_KPP;
            
            private global::System.Data.DataColumn columnMEDORG_OGRN;
            
            private global::System.Data.DataColumn columnMEDORG_OKVED;
            
            private global::System.Data.DataColumn columnDOC_COMMENT;
            
            private global::System.Data.DataColumn columnDOC_NUMBER;
            
            private global::System.Data.DataColumn columnDOC_DATE;
            
            private global::System.Data.DataColumn columnDOCTYPE_ID;
            
            private global::System.Data.DataColumn columnDOC_SUM_DISCOUNT;
            
            private global::System.Data.DataColumn columnDOC_SUM;
            
            private global::System.Data.DataColumn columnDOC_DISCOUNT;
            
            private global::System.Data.DataColumn columnDISC_NAME;
            
            private global::System.Data.DataColumn columnDISC_VALUE;
            
            private global::System.Data.DataColumn columnSERVICE_NAME;
            
            private global::System.Data.DataColumn columnDOC_SUM_DISCOUNT_STR;
            
            private global::System.Data.DataColumn columnDOC_SUM_STR;
            
            private global::System.Data.DataColumn columnLEG_PER_SURNAME;
            
            private global::System.Data.DataColumn columnLEG_PER_NAME;
            
            private global::System.Data.DataColumn columnLEG_PER_PATRONIMIC;
            
            private global::System.Data.DataColumn columnLEG_PER_BORN_DATE;
            
            private global::System.Data.DataColumn columnLEG_PER_PAS_DATE;
            
            private global::System.Data.DataColumn columnLEG_PER_PAS_SERIAL;
            
            private global::System.Data.DataColumn columnLEG_PER_PAS_NUMBER;
            
            private global::System.Data.DataColumn columnLEG_PER_PAS_ORG;
            
            private global::System.Data.DataColumn columnLEG_PER_DOCTYPE_NAME;
            
            private global::System.Data.DataColumn columnLEG_PER_DOC_DATE;
            
            private global::System.Data.DataColumn columnLEG_PER_DOC_SERIAL;
            
            private global::System.Data.DataColumn columnLEG_PER_DOC_NUMBER;
            
            private global::System.Data.DataColumn columnLEG_PER_DOC_ORG;
            
            private global::System.Data.DataColumn columnLEG_PERSON_LIVE_ADDR;
            
            private global::System.Data.DataColumn columnLEG_PERSON_REG_ADDR;
            
            private global::System.Data.DataColumn columnLEG_PER_SEX;
            
            private global::System.Data.DataColumn columnLEG_PER_SNILS;
            
            private global::System.Data.DataColumn columnLEG_PER_PHONE;
            
            private global::System.Data.DataColumn columnVACCINATIONS_NAME;
            
            private global::System.Data.DataColumn columnPER_LIVE_ADDR_ID;
            
            private global::System.Data.DataColumn columnPER_REG_ADDR_ID;
            
            private global::System.Data.DataColumn columnLEG_PER_LIVE_ADDR_ID;
            
            private global::System.Data.DataColumn columnLEG_PER_REG_ADDR_ID;
            
            private global::System.Data.DataColumn columnWORK_NAME;
            
            private global::System.Data.DataColumn columnWORK_PATRONIMIC;
            
            private global::System.Data.DataColumn columnWORK_SURNAME;
            
            private global::System.Data.DataColumn columnDOCT_NAME;
            
            private global::System.Data.DataColumn columnMEDORG_NAME_SHORT;
            
            private global::System.Data.DataColumn columnBRA_NAME;
            
            private global::System.Data.DataColumn columnBRA_POST_ADDR;
            
            private global::System.Data.DataColumn columnMEDORG_PAY_REQ;
            
            private global::System.Data.DataColumn columnMEDORG_LICENSE_CONT;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnPER_ID = base.Columns["PER_ID"];
                this.columnBGROUP_ID = base.Columns["BGROUP_ID"];
                this.columnBEN_ID = base.Columns["BEN_ID"];
                this.columnPOST_ID = base.Columns["POST_ID"];
                this.columnDIS_ID = base.Columns["DIS_ID"];
                this.columnPER_SURNAME = base.Columns["PER_SURNAME"];
                this.columnPER_NAME = base.Columns["PER_NAME"];
                this.columnPER_PATRONIMIC = base.Columns["PER_PATRONIMIC"];
                this.columnPER_SEX = base.Columns["PER_SEX"];
                this.columnPER_BORN_DATE = base.Columns["PER_BORN_DATE"];
                this.columnPER_PAS_SERIAL = base.Columns["PER_PAS_SERIAL"];
                this.columnPER_PAS_NUMBER = base.Columns["PER_PAS_NUMBER"];
                this.columnPER_PAS_DATE = base.Columns["PER_PAS_DATE"];
                this.columnPER_PAS_ORG = base.Columns["PER_PAS_ORG"];
                this.columnPER_SNILS = base.Columns["PER_SNILS"];
                this.columnPER_OMS_NUMBER = base.Columns["PER_OMS_NUMBER"];
                this.columnPER_OMS_ORG = base.Columns["PER_OMS_ORG"];
                this.columnPER_BENEFIT_DOC = base.Columns["PER_BENEFIT_DOC"];
                this.columnPER_PROFESSION = base.Columns["PER_PROFESSION"];
                this.columnPER_DEPENDENT = base.Columns["PER_DEPENDENT"];
                this.columnPERSON_DOC_TYPE_ID = base.Columns["PERSON_DOC_TYPE_ID"];
                this.columnPER_DOC_SERIAL = base.Columns["PER_DOC_SERIAL"];
                this.columnPER_DOC_NUMBER = base.Columns["PER_DOC_NUMBER"];
                this.columnPER_DOC_DATE = base.Columns["PER_DOC_DATE"];
                this.columnPER_DOC_ORG = base.Columns["PER_DOC_ORG"];
                this.columnPER_AMB_NUMBER = base.Columns["PER_AMB_NUMBER"];
                this.columnPER_INPUT_DATE = base.Columns["PER_INPUT_DATE"];
                this.columnPOST_NAME = base.Columns["POST_NAME"];
                this.columnPOST_DEPARTMENT = base.Columns["POST_DEPARTMENT"];
                this.columnPOST_PHONE = base.Columns["POST_PHONE"];
                this.columnPER_DOCTYPE_NAME = base.Columns["PER_DOCTYPE_NAME"];
                this.columnORG_ID = base.Columns["ORG_ID"];
                this.columnORG_NAME = base.Columns["ORG_NAME"];
                this.columnORG_FORM = base.Columns["ORG_FORM"];
                this.columnORG_OGRN = base.Columns["ORG_OGRN"];
                this.columnORG_INN = base.Columns["ORG_INN"];
                this.columnORG_KPP = base.Columns["ORG_KPP"];
                this.columnORG_IP = base.Columns["ORG_IP"];
                this.columnORG_OKVED = base.Columns["ORG_OKVED"];
                this.columnORG_OKPO = base.Columns["ORG_OKPO"];
                this.columnPERSON_LIVE_ADDR = base.Columns["PERSON_LIVE_ADDR"];
                this.columnPERSON_REG_ADDR = base.Columns["PERSON_REG_ADDR"];
                this.columnPER_PHONE = base.Columns["PER_PHONE"];
                this.columnORG_LEGAL_ADDR = base.Columns["ORG_LEGAL_ADDR"];
                this.columnORG_POST_ADDR = base.Columns["ORG_POST_ADDR"];
                this.columnMEDORG_LEGAL_ADDR = base.Columns["MEDORG_LEGAL_ADDR"];
                this.columnMEDORG_ID = base.Columns["MEDORG_ID"];
                this.columnMO_ORG_ID = base.Columns["MO_ORG_ID"];
                this.columnMEDORG_NAME = base.Columns["MEDORG_NAME"];
                this.columnMEDORG_LICENSE = base.Columns["MEDORG_LICENSE"];
                this.columnMEDORG_DIRECTOR_POS = base.Columns["MEDORG_DIRECTOR_POS"];
                this.columnMEDORG_DIRECTOR_FIO = base.Columns["MEDORG_DIRECTOR_FIO"];
                this.columnMEDORG_FOR_CONTRACT = base.Columns["MEDORG_FOR_CONTRACT"];
                this.columnMEDORG_INN = base.Columns["MEDORG_INN"];
                this.columnMEDORG_KPP = base.Columns["MEDORG_KPP"];
                this.columnMEDORG_OGRN = base.Columns["MEDORG_OGRN"];
                this.columnMEDORG_OKVED = base.Columns["MEDORG_OKVED"];
                this.columnDOC_COMMENT = base.Columns["DOC_COMMENT"];
                this.columnDOC_NUMBER = base.Columns["DOC_NUMBER"];
                this.columnDOC_DATE = base.Columns["DOC_DATE"];
                this.columnDOCTYPE_ID = base.Columns["DOCTYPE_ID"];
                this.columnDOC_SUM_DISCOUNT = base.Columns["DOC_SUM_DISCOUNT"];
                this.columnDOC_SUM = base.Columns["DOC_SUM"];
                this.columnDOC_DISCOUNT = base.Columns["DOC_DISCOUNT"];
                this.columnDISC_NAME = base.Columns["DISC_NAME"];
                this.columnDISC_VALUE = base.Columns["DISC_VALUE"];
                this.columnSERVICE_NAME = base.Columns["SERVICE_NAME"];
                this.columnDOC_SUM_DISCOUNT_STR = base.Columns["DOC_SUM_DISCOUNT_STR"];
                this.columnDOC_SUM_STR = base.Columns["DOC_SUM_STR"];
                this.columnLEG_PER_SURNAME = base.Columns["LEG_PER_SURNAME"];
                this.columnLEG_PER_NAME = base.Columns["LEG_PER_NAME"];
                this.columnLEG_PER_PATRONIMIC = base.Columns["LEG_PER_PATRONIMIC"];
                this.columnLEG_PER_BORN_DATE = base.Columns["LEG_PER_BORN_DATE"];
                this.columnLEG_PER_PAS_DATE = base.Columns["LEG_PER_PAS_DATE"];
                this.columnLEG_PER_PAS_SERIAL = base.Columns["LEG_PER_PAS_SERIAL"];
                this.columnLEG_PER_PAS_NUMBER = base.Columns["LEG_PER_PAS_NUMBER"];
                this.columnLEG_PER_PAS_ORG = base.Columns["LEG_PER_PAS_ORG"];
                this.columnLEG_PER_DOCTYPE_NAME = base.Columns["LEG_PER_DOCTYPE_NAME"];
                this.columnLEG_PER_DOC_DATE = base.Columns["LEG_PER_DOC_DATE"];
                this.columnLEG_PER_DOC_SERIAL = base.Columns["LEG_PER_DOC_SERIAL"];
                this.columnLEG_PER_DOC_NUMBER = base.Columns["LEG_PER_DOC_NUMBER"];
                this.columnLEG_PER_DOC_ORG = base.Columns["LEG_PER_DOC_ORG"];
                this.columnLEG_PERSON_LIVE_ADDR = base.Columns["LEG_PERSON_LIVE_ADDR"];
                this.columnLEG_PERSON_REG_ADDR = base.Columns["LEG_PERSON_REG_ADDR"];
                this.columnLEG_PER_SEX = base.Columns["LEG_PER_SEX"];
                this.columnLEG_PER_SNILS = base.Columns["LEG_PER_SNILS"];
                this.columnLEG_PER_PHONE = base.Columns["LEG_PER_PHONE"];
                this.columnVACCINATIONS_NAME = base.Columns["VACCINATIONS_NAME"];
                this.columnPER_LIVE_ADDR_ID = base.Columns["PER_LIVE_ADDR_ID"];
                this.columnPER_REG_ADDR_ID = base.Columns["PER_REG_ADDR_ID"];
                this.columnLEG_PER_LIVE_ADDR_ID = base.Columns["LEG_PER_LIVE_ADDR_ID"];
                this.columnLEG_PER_REG_ADDR_ID = base.Columns["LEG_PER_REG_ADDR_ID"];
                this.columnWORK_NAME = base.Columns["WORK_NAME"];
                this.columnWORK_PATRONIMIC = base.Columns["WORK_PATRONIMIC"];
                this.columnWORK_SURNAME = base.Columns["WORK_SURNAME"];
                this.columnDOCT_NAME = base.Columns["DOCT_NAME"];
                this.columnMEDORG_NAME_SHORT = base.Columns["MEDORG_NAME_SHORT"];
                this.columnBRA_NAME = base.Columns["BRA_NAME"];
                this.columnBRA_POST_ADDR = base.Columns["BRA_POST_ADDR"];
                this.columnMEDORG_PAY_REQ = base.Columns["MEDORG_PAY_REQ"];
                this.columnMEDORG_LICENSE_CONT = base.Columns["MEDORG_LICENSE_CONT"];
            }
        }
    }
    #pragma warning restore 1591
}

#pragma warning restore 1591
