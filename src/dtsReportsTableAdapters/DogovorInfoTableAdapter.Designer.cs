namespace NorbeZa.Clinic.dtsReportsTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class DogovorInfoTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlTransaction _transaction;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;

        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public DogovorInfoTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal global::System.Data.SqlClient.SqlConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal global::System.Data.SqlClient.SqlTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                this._transaction = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public bool ClearBeforeFill
        {
            get { return this._clearBeforeFill; }
            set { this._clearBeforeFill = value; }
        }
        

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "DogovorInfo";
            tableMapping.ColumnMappings.Add("PER_ID", "PER_ID");
            tableMapping.ColumnMappings.Add("BGROUP_ID", "BGROUP_ID");
            tableMapping.ColumnMappings.Add("BEN_ID", "BEN_ID");
            tableMapping.ColumnMappings.Add("POST_ID", "POST_ID");
            tableMapping.ColumnMappings.Add("DIS_ID", "DIS_ID");
            tableMapping.ColumnMappings.Add("PER_SURNAME", "PER_SURNAME");
            tableMapping.ColumnMappings.Add("PER_NAME", "PER_NAME");
            tableMapping.ColumnMappings.Add("PER_PATRONIMIC", "PER_PATRONIMIC");
            tableMapping.ColumnMappings.Add("PER_SEX", "PER_SEX");
            tableMapping.ColumnMappings.Add("PER_BORN_DATE", "PER_BORN_DATE");
            tableMapping.ColumnMappings.Add("PER_PAS_SERIAL", "PER_PAS_SERIAL");
            tableMapping.ColumnMappings.Add("PER_PAS_NUMBER", "PER_PAS_NUMBER");
            tableMapping.ColumnMappings.Add("PER_PAS_DATE", "PER_PAS_DATE");
            tableMapping.ColumnMappings.Add("PER_PAS_ORG", "PER_PAS_ORG");
            tableMapping.ColumnMappings.Add("PER_SNILS", "PER_SNILS");
            tableMapping.ColumnMappings.Add("PER_OMS_NUMBER", "PER_OMS_NUMBER");
            tableMapping.ColumnMappings.Add("PER_OMS_ORG", "PER_OMS_ORG");
            tableMapping.ColumnMappings.Add("PER_BENEFIT_DOC", "PER_BENEFIT_DOC");
            tableMapping.ColumnMappings.Add("PER_PROFESSION", "PER_PROFESSION");
            tableMapping.ColumnMappings.Add("PER_DEPENDENT", "PER_DEPENDENT");
            tableMapping.ColumnMappings.Add("PERSON_DOC_TYPE_ID", "PERSON_DOC_TYPE_ID");
            tableMapping.ColumnMappings.Add("PER_DOC_SERIAL", "PER_DOC_SERIAL");
            tableMapping.ColumnMappings.Add("PER_DOC_NUMBER", "PER_DOC_NUMBER");
            tableMapping.ColumnMappings.Add("PER_DOC_DATE", "PER_DOC_DATE");
            tableMapping.ColumnMappings.Add("PER_DOC_ORG", "PER_DOC_ORG");
            tableMapping.ColumnMappings.Add("PER_AMB_NUMBER", "PER_AMB_NUMBER");
            tableMapping.ColumnMappings.Add("PER_INPUT_DATE", "PER_INPUT_DATE");
            tableMapping.ColumnMappings.Add("POST_NAME", "POST_NAME");
            tableMapping.ColumnMappings.Add("POST_DEPARTMENT", "POST_DEPARTMENT");
            tableMapping.ColumnMappings.Add("POST_PHONE", "POST_PHONE");
            tableMapping.ColumnMappings.Add("ORG_ID", "ORG_ID");
            tableMapping.ColumnMappings.Add("ORG_NAME", "ORG_NAME");
            tableMapping.ColumnMappings.Add("ORG_FORM", "ORG_FORM");
            tableMapping.ColumnMappings.Add("ORG_OGRN", "ORG_OGRN");
            tableMapping.ColumnMappings.Add("ORG_INN", "ORG_INN");
            tableMapping.ColumnMappings.Add("ORG_KPP", "ORG_KPP");
            tableMapping.ColumnMappings.Add("ORG_IP", "ORG_IP");
            tableMapping.ColumnMappings.Add("ORG_OKVED", "ORG_OKVED");
            tableMapping.ColumnMappings.Add("ORG_OKPO", "ORG_OKPO");
            tableMapping.ColumnMappings.Add("MEDORG_ID", "MEDORG_ID");
            tableMapping.ColumnMappings.Add("MEDORG_NAME", "MEDORG_NAME");
            tableMapping.ColumnMappings.Add("MEDORG_LICENSE", "MEDORG_LICENSE");
            tableMapping.ColumnMappings.Add("MEDORG_DIRECTOR_POS", "MEDORG_DIRECTOR_POS");
            tableMapping.ColumnMappings.Add("MEDORG_DIRECTOR_FIO", "MEDORG_DIRECTOR_FIO");
            tableMapping.ColumnMappings.Add("MEDORG_INN", "MEDORG_INN");
            tableMapping.ColumnMappings.Add("MEDORG_KPP", "MEDORG_KPP");
            tableMapping.ColumnMappings.Add("MEDORG_OGRN", "MEDORG_OGRN");
            tableMapping.ColumnMappings.Add("MEDORG_OKVED", "MEDORG_OKVED");
            tableMapping.ColumnMappings.Add("MO_ORG_ID", "MO_ORG_ID");
            tableMapping.ColumnMappings.Add("MEDORG_LEGAL_ADDR", "MEDORG_LEGAL_ADDR");
            tableMapping.ColumnMappings.Add("PERSON_LIVE_ADDR", "PERSON_LIVE_ADDR");
            tableMapping.ColumnMappings.Add("PERSON_REG_ADDR", "PERSON_REG_ADDR");
            tableMapping.ColumnMappings.Add("DOC_COMMENT", "DOC_COMMENT");
            tableMapping.ColumnMappings.Add("DOC_NUMBER", "DOC_NUMBER");
            tableMapping.ColumnMappings.Add("DOC_SUM_DISCOUNT", "DOC_SUM_DISCOUNT");
            tableMapping.ColumnMappings.Add("DOC_SUM", "DOC_SUM");
            tableMapping.ColumnMappings.Add("DOC_DISCOUNT", "DOC_DISCOUNT");
            tableMapping.ColumnMappings.Add("DISC_NAME", "DISC_NAME");
            tableMapping.ColumnMappings.Add("DISC_VALUE", "DISC_VALUE");
            tableMapping.ColumnMappings.Add("SERVICE_NAME", "SERVICE_NAME");
            tableMapping.ColumnMappings.Add("DOC_SUM_DISCOUNT_STR", "DOC_SUM_DISCOUNT_STR");
            tableMapping.ColumnMappings.Add("DOC_SUM_STR", "DOC_SUM_STR");
            tableMapping.ColumnMappings.Add("MEDORG_FOR_CONTRACT", "MEDORG_FOR_CONTRACT");
            tableMapping.ColumnMappings.Add("ORG_LEGAL_ADDR", "ORG_LEGAL_ADDR");
            tableMapping.ColumnMappings.Add("ORG_POST_ADDR", "ORG_POST_ADDR");
            tableMapping.ColumnMappings.Add("DOC_DATE", "DOC_DATE");
            tableMapping.ColumnMappings.Add("DOCTYPE_ID", "DOCTYPE_ID");
            tableMapping.ColumnMappings.Add("PER_DOCTYPE_NAME", "PER_DOCTYPE_NAME");
            tableMapping.ColumnMappings.Add("PER_PHONE", "PER_PHONE");
            tableMapping.ColumnMappings.Add("LEG_PER_NAME", "LEG_PER_NAME");
            tableMapping.ColumnMappings.Add("LEG_PER_PATRONIMIC", "LEG_PER_PATRONIMIC");
            tableMapping.ColumnMappings.Add("LEG_PER_BORN_DATE", "LEG_PER_BORN_DATE");
            tableMapping.ColumnMappings.Add("LEG_PER_PAS_DATE", "LEG_PER_PAS_DATE");
            tableMapping.ColumnMappings.Add("LEG_PER_PAS_SERIAL", "LEG_PER_PAS_SERIAL");
            tableMapping.ColumnMappings.Add("LEG_PER_PAS_NUMBER", "LEG_PER_PAS_NUMBER");
            tableMapping.ColumnMappings.Add("LEG_PER_PAS_ORG", "LEG_PER_PAS_ORG");
            tableMapping.ColumnMappings.Add("LEG_PER_DOCTYPE_NAME", "LEG_PER_DOCTYPE_NAME");
            tableMapping.ColumnMappings.Add("LEG_PER_DOC_DATE", "LEG_PER_DOC_DATE");
            tableMapping.ColumnMappings.Add("LEG_PER_DOC_SERIAL", "LEG_PER_DOC_SERIAL");
            tableMapping.ColumnMappings.Add("LEG_PER_DOC_NUMBER", "LEG_PER_DOC_NUMBER");
            tableMapping.ColumnMappings.Add("LEG_PER_DOC_ORG", "LEG_PER_DOC_ORG");
            tableMapping.ColumnMappings.Add("LEG_PERSON_LIVE_ADDR", "LEG_PERSON_LIVE_ADDR");
            tableMapping.ColumnMappings.Add("LEG_PERSON_REG_ADDR", "LEG_PERSON_REG_ADDR");
            tableMapping.ColumnMappings.Add("LEG_PER_SEX", "LEG_PER_SEX");
            tableMapping.ColumnMappings.Add("LEG_PER_SNILS", "LEG_PER_SNILS");
            tableMapping.ColumnMappings.Add("LEG_PER_PHONE", "LEG_PER_PHONE");
            tableMapping.ColumnMappings.Add("LEG_PER_SURNAME", "LEG_PER_SURNAME");
            tableMapping.ColumnMappings.Add("PER_LIVE_ADDR_ID", "PER_LIVE_ADDR_ID");
            tableMapping.ColumnMappings.Add("PER_REG_ADDR_ID", "PER_REG_ADDR_ID");
            tableMapping.ColumnMappings.Add("LEG_PER_LIVE_ADDR_ID", "LEG_PER_LIVE_ADDR_ID");
            tableMapping.ColumnMappings.Add("LEG_PER_REG_ADDR_ID", "LEG_PER_REG_ADDR_ID");
            tableMapping.ColumnMappings.Add("MEDORG_NAME_SHORT", "MEDORG_NAME_SHORT");
            tableMapping.ColumnMappings.Add("DOC_CONT_NUMBER", "DOC_CONT_NUMBER");
            tableMapping.ColumnMappings.Add("DOC_CONT_DATE", "DOC_CONT_DATE");
            tableMapping.ColumnMappings.Add("DOC_CONT_DATE_END", "DOC_CONT_DATE_END");
            tableMapping.ColumnMappings.Add("DOC_CONT_PERIOD", "DOC_CONT_PERIOD");
            tableMapping.ColumnMappings.Add("SERVICE_LIST", "SERVICE_LIST");
            tableMapping.ColumnMappings.Add("BRA_NAME", "BRA_NAME");
            tableMapping.ColumnMappings.Add("BRA_POST_ADDR", "BRA_POST_ADDR");
            tableMapping.ColumnMappings.Add("MEDORG_PAY_REQ", "MEDORG_PAY_REQ");
            tableMapping.ColumnMappings.Add("MEDORG_LICENSE_CONT", "MEDORG_LICENSE_CONT");
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::NorbeZa.Clinic.Properties.Settings.Default.clinicConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "--DECLARE @PER_ID INT;\r\n--DECLARE @MEDORG_ID INT;\r\n--DECLARE @DOC_ID INT;\r\n--DECLARE @" +
                "BRA_ID INT;\r\n\r\n--SET @PER_ID = 3029;\r\n--SET @MEDORG_ID = 1;\r\n--SET @DOC_ID = 32" +
                "19;\r\n--SET @DOC_ID = 3159;\r\n--SET @BRA_ID = 1;\r\n\r\nSELECT        P.PER_ID, P.BGR" +
                "OUP_ID, P.BEN_ID, P.POST_ID, P.DIS_ID, P.PER_SURNAME, P.PER_NAME, P.PER_PATRONIMIC, " +
                "\r\n\t\t\t\t\t\tP.PER_LIVE_ADDR AS PER_LIVE_ADDR_ID, \r\n\t\t\t\t\t\tP.PER_REG_ADDR AS P" +
                "ER_REG_ADDR_ID, \r\n                         P.PER_SEX, P.PER_BORN_DATE, P.PER_PA" +
                "S_SERIAL, P.PER_PAS_NUMBER, P.PER_PAS_DATE, P.PER_PAS_ORG, P.PER_SNILS, P.PER_OMS_N" +
                "UMBER, \r\n                         P.PER_OMS_ORG, P.PER_BENEFIT_DOC, P.PER_PROFESSI" +
                "ON, P.PER_DEPENDENT, P.PERSON_DOC_TYPE_ID, P.PER_DOC_SERIAL, P.PER_DOC_NUMBER, " +
                "\r\n                         P.PER_DOC_DATE, P.PER_DOC_ORG, P.PER_AMB_NUMBER, P.PER_" +
                "INPUT_DATE, PO.POST_NAME, PO.POST_DEPARTMENT, PO.POST_PHONE, \r\n\t\t\t\t\t\t PDT.PERSON_D" +
                "OC_TYPE_NAME AS PER_DOCTYPE_NAME,\r\n\t\t\t\t\t\t O.ORG_ID, O.ORG_FULLNAME AS ORG_NAME, O" +
                ".ORG_FORM, O.ORG_OGRN, O.ORG_INN, \r\n\t\t\t\t\t\t O.ORG_KPP, O.ORG_IP, O.ORG_OKVED, O.OR" +
                "G_OKPO, \r\n                         dbo.ADDRESS_NAME(P.PER_LIVE_ADDR, 1, 0) AS PERSON_" +
                "LIVE_ADDR, dbo.ADDRESS_NAME(P.PER_REG_ADDR, 1, 0) AS PERSON_REG_ADDR, \r\n\t\t\t\t\t\t A.ADD" +
                "R_PHONE AS PER_PHONE,\r\n                         dbo.ADDRESS_NAME(O.ORG_LEGAL_ADDR" +
                ", 2, 0) AS ORG_LEGAL_ADDR, dbo.ADDRESS_NAME(O.ORG_POST_ADDR, 2, 1) AS ORG_POST_ADDR," +
                "\r\n\t\t\t\t\t\t dbo.ADDRESS_NAME(MO_O.ORG_LEGAL_ADDR, 2, 0) AS MEDORG_LEGAL_ADDR, \r\n\t" +
                "\t\t\t\t\t MO.MEDORG_ID, MO.ORG_ID AS MO_ORG_ID, MO.MEDORG_NAME AS MEDORG_NAME_SHOR" +
                "T, \r\n\t\t\t\t\t\t MO.MEDORG_LICENSE, MO.MEDORG_LICENSE_CONTEXT AS MEDORG_LICENSE_CONT" +
                ",\r\n\t\t\t\t\t\t MO.MEDORG_DIRECTOR_POS, MO.MEDORG_DIRECTOR_FIO, MO.MEDORG_FOR_CONTRACT" +
                ", \r\n\t\t\t\t\t\t MO_O.ORG_INN AS MEDORG_INN, MO_O.ORG_KPP AS MEDORG_KPP, MO_O.ORG_OGR" +
                "N AS MEDORG_OGRN, \r\n\t\t\t\t\t\t MO_O.ORG_FULLNAME AS MEDORG_NAME,\r\n                    " +
                "     MO_O.ORG_OKVED AS MEDORG_OKVED,\r\n\t\t\t\t\t\t MO_O.ORG_PAYMENT_REQUISITES AS MEDOR" +
                "G_PAY_REQ,\r\n\t\t\t\t\t\t D.DOC_COMMENT, D.DOC_NUMBER, D.DOC_DATE, D.DOCTYPE_ID,\r\n\t\t\t\t\t" +
                "\t D.DOC_SUM_DISCOUNT, D.DOC_SUM,\r\n\t\t\t\t\t\t (D.DOC_SUM - D.DOC_SUM_DISCOUNT) AS DOC_DIS" +
                "COUNT,\r\n\t\t\t\t\t\t DIS.DISC_NAME, DIS.DISC_VALUE,\r\n\t\t\t\t\t\t dbo.GetServiceName(D.DOC" +
                "_ID) AS SERVICE_NAME,\r\n\t\t\t\t\t\t '' AS DOC_SUM_DISCOUNT_STR,\r\n\t\t\t\t\t\t '' AS DOC_SUM_S" +
                "TR,\r\n\t\t\t\t\t\t P2.PER_SURNAME AS LEG_PER_SURNAME,\r\n\t\t\t\t\t\t P2.PER_NAME AS LEG_PE" +
                "R_NAME,\r\n\t\t\t\t\t\t P2.PER_PATRONIMIC AS LEG_PER_PATRONIMIC,\r\n\t\t\t\t\t\t P2.PER_BORN_D" +
                "ATE AS LEG_PER_BORN_DATE,\r\n\t\t\t\t\t\t P2.PER_PAS_DATE AS LEG_PER_PAS_DATE,\r\n\t\t\t\t\t\t" +
                " P2.PER_PAS_SERIAL AS LEG_PER_PAS_SERIAL,\r\n\t\t\t\t\t\t P2.PER_PAS_NUMBER AS LEG_PER_P" +
                "AS_NUMBER,\r\n\t\t\t\t\t\t P2.PER_PAS_ORG AS LEG_PER_PAS_ORG,\r\n\t\t\t\t\t\t PDT2.PERSON_DOC_T" +
                "YPE_NAME AS LEG_PER_DOCTYPE_NAME,\r\n\t\t\t\t\t\t P2.PER_DOC_DATE AS LEG_PER_DOC_DATE,\r\n\t" +
                "\t\t\t\t\t P2.PER_DOC_SERIAL AS LEG_PER_DOC_SERIAL,\r\n\t\t\t\t\t\t P2.PER_DOC_NUMBER AS LEG_" +
                "PER_DOC_NUMBER,\r\n\t\t\t\t\t\t P2.PER_DOC_ORG AS LEG_PER_DOC_ORG,\r\n                     " +
                "    dbo.ADDRESS_NAME(P2.PER_LIVE_ADDR, 1, 0) AS LEG_PERSON_LIVE_ADDR, \r\n\t\t\t\t\t\t dbo" +
                ".ADDRESS_NAME(P2.PER_REG_ADDR, 1, 0) AS LEG_PERSON_REG_ADDR, \r\n\t\t\t\t\t\t P2.PER_LIVE" +
                "_ADDR AS LEG_PER_LIVE_ADDR_ID,\r\n\t\t\t\t\t\t P2.PER_REG_ADDR AS LEG_PER_REG_ADDR_ID,\r\n" +
                "\t\t\t\t\t\t P2.PER_SEX AS LEG_PER_SEX,\r\n\t\t\t\t\t\t P2.PER_SNILS AS LEG_PER_SNILS,\r\n\t\t\t" +
                "\t\t\t A2.ADDR_PHONE AS LEG_PER_PHONE,\r\n\t\t\t\t\t\t ISNULL(CONVERT(VARCHAR(50), D.DOC_CONT" +
                "_NUMBER), \'              \') AS DOC_CONT_NUMBER,\r\n\t\t\t\t\t\t ISNULL(CONVERT(VARCHAR(50)" +
                ", D.DOC_CONT_DATE, 104), \'\') AS DOC_CONT_DATE,\r\n\t\t\t\t\t\t ISNULL(CONVERT(VARCHAR(50)," +
                " D.DOC_CONT_DATE_END, 104), \'\') AS DOC_CONT_DATE_END,\r\n\t\t\t\t\t\t ISNULL(CONVERT(VARCH" +
                "AR(50), DATEDIFF(day, D.DOC_CONT_DATE, D.DOC_CONT_DATE_END)), \'\') AS DOC_CONT_PERIOD" +
                ",\r\n\t\t\t\t\t\t dbo.GetServiceListForDocument(@DOC_ID) AS SERVICE_LIST,\r\n\t\t\t\t\t\t B.BRA_" +
                "NAME, \r\n\t\t\t\t\t\t dbo.ADDRESS_NAME(B.ADDR_ID, 2, 1) AS BRA_POST_ADDR\r\n\t\t\t\t\t\t \r\nFRO" +
                "M            PERSON AS P LEFT JOIN\r\n                         POST AS PO ON P.POST" +
                "_ID = PO.POST_ID LEFT JOIN\r\n\t\t\t\t\t\t PERSON_DOC_TYPE PDT ON P.PERSON_DOC_TYPE_ID = " +
                "PDT.PERSON_DOC_TYPE_ID LEFT JOIN\r\n\t\t\t\t\t\t ADDRESS A ON P.PER_LIVE_ADDR = A.ADDR_ID " +
                "LEFT JOIN\r\n                         ORGANIZATION AS O ON PO.ORG_ID = O.ORG_ID LEFT J" +
                "OIN\r\n\t\t\t\t\t\t (\r\n\t\t\t\t\t\t SELECT *\r\n\t\t\t\t\t\t FROM DOCUMENT \r\n\t\t\t\t\t\t WHERE DOC_ID = " +
                "@DOC_ID\r\n\t\t\t\t\t\t ) D ON P.PER_ID = D.PER_ID LEFT JOIN\r\n\t\t\t\t\t\t DISCOUNT DIS ON D" +
                ".DISC_ID = DIS.DISC_ID LEFT JOIN\r\n--\t\t\t\t\t\t RECEPTION_DOCUMENT RD ON D.DOC_ID = RD.DOC" +
                "_ID LEFT JOIN\r\n\t\t\t\t\t\t LEGAL_REPRESENTATIVE LR ON D.LEGAL_REP_ID = LR.LEGAL_REP_ID LE" +
                "FT JOIN\r\n\t\t\t\t\t\t PERSON P2 ON LR.LEGAL_REP_PER_ID = P2.PER_ID LEFT JOIN\r\n\t\t\t\t\t\t PERS" +
                "ON_DOC_TYPE PDT2 ON P2.PERSON_DOC_TYPE_ID = PDT2.PERSON_DOC_TYPE_ID LEFT JOIN\r\n\t\t\t\t\t\t " +
                "ADDRESS A2 ON P2.PER_LIVE_ADDR = A2.ADDR_ID CROSS JOIN\r\n                         MEDICA" +
                "LORGANIZATION AS MO INNER JOIN\r\n                         ORGANIZATION AS MO_O ON " +
                "MO.ORG_ID =MO_O.ORG_ID INNER JOIN\r\n\t\t\t\t\t\t BRANCH B ON MO.MEDORG_ID = B.MEDORG_ID\r\n" +
                "\r\nWHERE        (P.PER_ID = @PER_ID) AND (MO.MEDORG_ID = @MEDORG_ID) AND B.BRA_ID " +
                "= @BRA_ID";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@PER_ID", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "PER_ID", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@MEDORG_ID", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "MEDORG_ID", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BRA_ID", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "BRA_ID", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@DOC_ID", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(dtsReports.DogovorInfoDataTable dataTable, int PER_ID, int MEDORG_ID, int BRA_ID, int DOC_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(PER_ID));
            this.Adapter.SelectCommand.Parameters[1].Value = ((int)(MEDORG_ID));
            this.Adapter.SelectCommand.Parameters[2].Value = ((int)(BRA_ID));
            this.Adapter.SelectCommand.Parameters[3].Value = ((int)(DOC_ID));
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual dtsReports.DogovorInfoDataTable GetData(int PER_ID, int MEDORG_ID, int BRA_ID, int DOC_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(PER_ID));
            this.Adapter.SelectCommand.Parameters[1].Value = ((int)(MEDORG_ID));
            this.Adapter.SelectCommand.Parameters[2].Value = ((int)(BRA_ID));
            this.Adapter.SelectCommand.Parameters[3].Value = ((int)(DOC_ID));
            dtsReports.DogovorInfoDataTable dataTable = new dtsReports.DogovorInfoDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}
#pragma warning restore 1591
