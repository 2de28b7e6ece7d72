namespace NorbeZa.Clinic {
    public partial class dtsReports {
        public partial class MedicalRef_AmbulatorDataTable : global::System.Data.TypedTableBase<MedicalRef_AmbulatorRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn COMMISSION_NAMEColumn {
                get {
                    return this.columnCOMMISSION_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public MedicalRef_AmbulatorRow this[int index] {
                get {
                    return ((MedicalRef_AmbulatorRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event MedicalRef_AmbulatorRowChangeEventHandler MedicalRef_AmbulatorRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event MedicalRef_AmbulatorRowChangeEventHandler MedicalRef_AmbulatorRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event MedicalRef_AmbulatorRowChangeEventHandler MedicalRef_AmbulatorRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event MedicalRef_AmbulatorRowChangeEventHandler MedicalRef_AmbulatorRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void AddMedicalRef_AmbulatorRow(MedicalRef_AmbulatorRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public MedicalRef_AmbulatorRow AddMedicalRef_AmbulatorRow(string MEDORG_SHORT_NAME, string MEDORG_LICENSE, string MEDORG_NAME, string MEDORG_OGRN, string MEDORG_OKPO, string MEDORG_LEGAL_ADDR, string MEDORG_POST_ADDR, string PER_SURNAME, string PER_NAME, string PER_PATRONIMIC, string PER_SEX, System.DateTime PER_BORN_DATE, string PER_PAS_SERIAL, string PER_PAS_NUMBER, System.DateTime PER_PAS_DATE, string PER_PAS_ORG, string PER_BENEFIT_DOC, string PER_PROFESSION, bool PER_DEPENDENT, string PERSON_REG_ADDR, string PERSON_LIVE_ADDR, string PER_LIVE_ADDR_PHONE, string PER_OMS_NUMBER, string PER_OMS_ORG, string PER_SNILS, string POST_NAME, string POST_DEPARTMENT, string POST_PHONE, string ORG_NAME, string DIS_NAME, string BEN_NAME, string BEN_CODE, string BGROUP_NAME, string DRUGINT_NAME, int PER_ID, int PER_AMB_NUMBER, System.DateTime PER_INPUT_DATE, string COMMISSION_NAME) {
                MedicalRef_AmbulatorRow rowMedicalRef_AmbulatorRow = ((MedicalRef_AmbulatorRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        MEDORG_SHORT_NAME,
                        MEDORG_LICENSE,
                        MEDORG_NAME,
                        MEDORG_OGRN,
                        MEDORG_OKPO,
                        MEDORG_LEGAL_ADDR,
                        MEDORG_POST_ADDR,
                        PER_SURNAME,
                        PER_NAME,
                        PER_PATRONIMIC,
                        PER_SEX,
                        PER_BORN_DATE,
                        PER_PAS_SERIAL,
                        PER_PAS_NUMBER,
                        PER_PAS_DATE,
                        PER_PAS_ORG,
                        PER_BENEFIT_DOC,
                        PER_PROFESSION,
                        PER_DEPENDENT,
                        PERSON_REG_ADDR,
                        PERSON_LIVE_ADDR,
                        PER_LIVE_ADDR_PHONE,
                        PER_OMS_NUMBER,
                        PER_OMS_ORG,
                        PER_SNILS,
                        POST_NAME,
                        POST_DEPARTMENT,
                        POST_PHONE,
                        ORG_NAME,
                        DIS_NAME,
                        BEN_NAME,
                        BEN_CODE,
                        BGROUP_NAME,
                        DRUGINT_NAME,
                        PER_ID,
                        PER_AMB_NUMBER,
                        PER_INPUT_DATE,
                        COMMISSION_NAME};
                rowMedicalRef_AmbulatorRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMedicalRef_AmbulatorRow);
                return rowMedicalRef_AmbulatorRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public MedicalRef_AmbulatorRow FindByPER_ID(int PER_ID) {
                return ((MedicalRef_AmbulatorRow)(this.Rows.Find(new object[] {
                            PER_ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                MedicalRef_AmbulatorDataTable cln = ((MedicalRef_AmbulatorDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MedicalRef_AmbulatorDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnMEDORG_SHORT_NAME = base.Columns["MEDORG_SHORT_NAME"];
                this.columnMEDORG_LICENSE = base.Columns["MEDORG_LICENSE"];
                this.columnMEDORG_NAME = base.Columns["MEDORG_NAME"];
                this.columnMEDORG_OGRN = base.Columns["MEDORG_OGRN"];
                this.columnMEDORG_OKPO = base.Columns["MEDORG_OKPO"];
                this.columnMEDORG_LEGAL_ADDR = base.Columns["MEDORG_LEGAL_ADDR"];
                this.columnMEDORG_POST_ADDR = base.Columns["MEDORG_POST_ADDR"];
                this.columnPER_SURNAME = base.Columns["PER_SURNAME"];
                this.columnPER_NAME = base.Columns["PER_NAME"];
                this.columnPER_PATRONIMIC = base.Columns["PER_PATRONIMIC"];
                this.columnPER_SEX = base.Columns["PER_SEX"];
                this.columnPER_BORN_DATE = base.Columns["PER_BORN_DATE"];
                this.columnPER_PAS_SERIAL = base.Columns["PER_PAS_SERIAL"];
                this.columnPER_PAS_NUMBER = base.Columns["PER_PAS_NUMBER"];
                this.columnPER_PAS_DATE = base.Columns["PER_PAS_DATE"];
                this.columnPER_PAS_ORG = base.Columns["PER_PAS_ORG"];
                this.columnPER_BENEFIT_DOC = base.Columns["PER_BENEFIT_DOC"];
                this.columnPER_PROFESSION = base.Columns["PER_PROFESSION"];
                this.columnPER_DEPENDENT = base.Columns["PER_DEPENDENT"];
                this.columnPERSON_REG_ADDR = base.Columns["PERSON_REG_ADDR"];
                this.columnPERSON_LIVE_ADDR = base.Columns["PERSON_LIVE_ADDR"];
                this.columnPER_LIVE_ADDR_PHONE = base.Columns["PER_LIVE_ADDR_PHONE"];
                this.columnPER_OMS_NUMBER = base.Columns["PER_OMS_NUMBER"];
                this.columnPER_OMS_ORG = base.Columns["PER_OMS_ORG"];
                this.columnPER_SNILS = base.Columns["PER_SNILS"];
                this.columnPOST_NAME = base.Columns["POST_NAME"];
                this.columnPOST_DEPARTMENT = base.Columns["POST_DEPARTMENT"];
                this.columnPOST_PHONE = base.Columns["POST_PHONE"];
                this.columnORG_NAME = base.Columns["ORG_NAME"];
                this.columnDIS_NAME = base.Columns["DIS_NAME"];
                this.columnBEN_NAME = base.Columns["BEN_NAME"];
                this.columnBEN_CODE = base.Columns["BEN_CODE"];
                this.columnBGROUP_NAME = base.Columns["BGROUP_NAME"];
                this.columnDRUGINT_NAME = base.Columns["DRUGINT_NAME"];
                this.columnPER_ID = base.Columns["PER_ID"];
                this.columnPER_AMB_NUMBER = base.Columns["PER_AMB_NUMBER"];
                this.columnPER_INPUT_DATE = base.Columns["PER_INPUT_DATE"];
                this.columnCOMMISSION_NAME = base.Columns["COMMISSION_NAME"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnMEDORG_SHORT_NAME = new global::System.Data.DataColumn("MEDORG_SHORT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_SHORT_NAME);
                this.columnMEDORG_LICENSE = new global::System.Data.DataColumn("MEDORG_LICENSE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_LICENSE);
                this.columnMEDORG_NAME = new global::System.Data.DataColumn("MEDORG_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_NAME);
                this.columnMEDORG_OGRN = new global::System.Data.DataColumn("MEDORG_OGRN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_OGRN);
                this.columnMEDORG_OKPO = new global::System.Data.DataColumn("MEDORG_OKPO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_OKPO);
                this.columnMEDORG_LEGAL_ADDR = new global::System.Data.DataColumn("MEDORG_LEGAL_ADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_LEGAL_ADDR);
                this.columnMEDORG_POST_ADDR = new global::System.Data.DataColumn("MEDORG_POST_ADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDORG_POST_ADDR);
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
                this.columnPER_BENEFIT_DOC = new global::System.Data.DataColumn("PER_BENEFIT_DOC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_BENEFIT_DOC);
                this.columnPER_PROFESSION = new global::System.Data.DataColumn("PER_PROFESSION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_PROFESSION);
                this.columnPER_DEPENDENT = new global::System.Data.DataColumn("PER_DEPENDENT", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_DEPENDENT);
                this.columnPERSON_REG_ADDR = new global::System.Data.DataColumn("PERSON_REG_ADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERSON_REG_ADDR);
                this.columnPERSON_LIVE_ADDR = new global::System.Data.DataColumn("PERSON_LIVE_ADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERSON_LIVE_ADDR);
                this.columnPER_LIVE_ADDR_PHONE = new global::System.Data.DataColumn("PER_LIVE_ADDR_PHONE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_LIVE_ADDR_PHONE);
                this.columnPER_OMS_NUMBER = new global::System.Data.DataColumn("PER_OMS_NUMBER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_OMS_NUMBER);
                this.columnPER_OMS_ORG = new global::System.Data.DataColumn("PER_OMS_ORG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_OMS_ORG);
                this.columnPER_SNILS = new global::System.Data.DataColumn("PER_SNILS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_SNILS);
                this.columnPOST_NAME = new global::System.Data.DataColumn("POST_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOST_NAME);
                this.columnPOST_DEPARTMENT = new global::System.Data.DataColumn("POST_DEPARTMENT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOST_DEPARTMENT);
                this.columnPOST_PHONE = new global::System.Data.DataColumn("POST_PHONE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOST_PHONE);
                this.columnORG_NAME = new global::System.Data.DataColumn("ORG_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_NAME);
                this.columnDIS_NAME = new global::System.Data.DataColumn("DIS_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIS_NAME);
                this.columnBEN_NAME = new global::System.Data.DataColumn("BEN_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBEN_NAME);
                this.columnBEN_CODE = new global::System.Data.DataColumn("BEN_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBEN_CODE);
                this.columnBGROUP_NAME = new global::System.Data.DataColumn("BGROUP_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBGROUP_NAME);
                this.columnDRUGINT_NAME = new global::System.Data.DataColumn("DRUGINT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDRUGINT_NAME);
                this.columnPER_ID = new global::System.Data.DataColumn("PER_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_ID);
                this.columnPER_AMB_NUMBER = new global::System.Data.DataColumn("PER_AMB_NUMBER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_AMB_NUMBER);
                this.columnPER_INPUT_DATE = new global::System.Data.DataColumn("PER_INPUT_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPER_INPUT_DATE);
                this.columnCOMMISSION_NAME = new global::System.Data.DataColumn("COMMISSION_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMMISSION_NAME);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPER_ID}, true));
                this.columnMEDORG_SHORT_NAME.MaxLength = 40;
                this.columnMEDORG_LICENSE.MaxLength = 200;
                this.columnMEDORG_NAME.MaxLength = 150;
                this.columnMEDORG_OGRN.MaxLength = 15;
                this.columnMEDORG_OKPO.MaxLength = 10;
                this.columnMEDORG_LEGAL_ADDR.ReadOnly = true;
                this.columnMEDORG_LEGAL_ADDR.MaxLength = 150;
                this.columnMEDORG_POST_ADDR.ReadOnly = true;
                this.columnMEDORG_POST_ADDR.MaxLength = 150;
                this.columnPER_SURNAME.AllowDBNull = false;
                this.columnPER_SURNAME.MaxLength = 40;
                this.columnPER_NAME.AllowDBNull = false;
                this.columnPER_NAME.MaxLength = 40;
                this.columnPER_PATRONIMIC.MaxLength = 40;
                this.columnPER_SEX.MaxLength = 3;
                this.columnPER_PAS_SERIAL.MaxLength = 5;
                this.columnPER_PAS_NUMBER.MaxLength = 6;
                this.columnPER_PAS_ORG.MaxLength = 200;
                this.columnPER_BENEFIT_DOC.MaxLength = 100;
                this.columnPER_PROFESSION.MaxLength = 60;
                this.columnPERSON_REG_ADDR.ReadOnly = true;
                this.columnPERSON_REG_ADDR.MaxLength = 150;
                this.columnPERSON_LIVE_ADDR.ReadOnly = true;
                this.columnPERSON_LIVE_ADDR.MaxLength = 150;
                this.columnPER_LIVE_ADDR_PHONE.MaxLength = 20;
                this.columnPER_OMS_NUMBER.MaxLength = 30;
                this.columnPER_OMS_ORG.MaxLength = 100;
                this.columnPER_SNILS.MaxLength = 14;
                this.columnPOST_NAME.MaxLength = 200;
                this.columnPOST_DEPARTMENT.MaxLength = 200;
                this.columnPOST_PHONE.MaxLength = 20;
                this.columnORG_NAME.MaxLength = 150;
                this.columnDIS_NAME.MaxLength = 40;
                this.columnBEN_NAME.MaxLength = 300;
                this.columnBEN_CODE.MaxLength = 20;
                this.columnBGROUP_NAME.MaxLength = 40;
                this.columnDRUGINT_NAME.ReadOnly = true;
                this.columnDRUGINT_NAME.MaxLength = 2147483647;
                this.columnPER_ID.AllowDBNull = false;
                this.columnPER_ID.Unique = true;
                this.columnPER_INPUT_DATE.AllowDBNull = false;
                this.columnCOMMISSION_NAME.ReadOnly = true;
                this.columnCOMMISSION_NAME.MaxLength = 2147483647;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public MedicalRef_AmbulatorRow NewMedicalRef_AmbulatorRow() {
                return ((MedicalRef_AmbulatorRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MedicalRef_AmbulatorRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(MedicalRef_AmbulatorRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MedicalRef_AmbulatorRowChanged != null)) {
                    this.MedicalRef_AmbulatorRowChanged(this, new MedicalRef_AmbulatorRowChangeEvent(((MedicalRef_AmbulatorRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MedicalRef_AmbulatorRowChanging != null)) {
                    this.MedicalRef_AmbulatorRowChanging(this, new MedicalRef_AmbulatorRowChangeEvent(((MedicalRef_AmbulatorRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MedicalRef_AmbulatorRowDeleted != null)) {
                    this.MedicalRef_AmbulatorRowDeleted(this, new MedicalRef_AmbulatorRowChangeEvent(((MedicalRef_AmbulatorRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MedicalRef_AmbulatorRowDeleting != null)) {
                    this.MedicalRef_AmbulatorRowDeleting(this, new MedicalRef_AmbulatorRowChangeEvent(((MedicalRef_AmbulatorRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemoveMedicalRef_AmbulatorRow(MedicalRef_AmbulatorRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}
