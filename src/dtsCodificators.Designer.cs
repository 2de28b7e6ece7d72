namespace NorbeZa.Clinic {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dtsCodificators : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PROMOTION_FORMULADataTable PROMOTION_FORMULA {
            get {
                return this.tablePROMOTION_FORMULA;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public override global::System.Data.DataSet Clone() {
            dtsCodificators cln = ((dtsCodificators)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["DOCTYPE"] != null)) {
                    base.Tables.Add(new DOCTYPEDataTable(ds.Tables["DOCTYPE"]));
                }
                if ((ds.Tables["HAZARD_TYPE"] != null)) {
                    base.Tables.Add(new HAZARD_TYPEDataTable(ds.Tables["HAZARD_TYPE"]));
                }
                if ((ds.Tables["INSPECTIONTYPE"] != null)) {
                    base.Tables.Add(new INSPECTIONTYPEDataTable(ds.Tables["INSPECTIONTYPE"]));
                }
                if ((ds.Tables["LIMITATION_AGE_TYPE"] != null)) {
                    base.Tables.Add(new LIMITATION_AGE_TYPEDataTable(ds.Tables["LIMITATION_AGE_TYPE"]));
                }
                if ((ds.Tables["MEDINSPECTION_TYPE"] != null)) {
                    base.Tables.Add(new MEDINSPECTION_TYPEDataTable(ds.Tables["MEDINSPECTION_TYPE"]));
                }
                if ((ds.Tables["MI_REQUEST_TYPE"] != null)) {
                    base.Tables.Add(new MI_REQUEST_TYPEDataTable(ds.Tables["MI_REQUEST_TYPE"]));
                }
                if ((ds.Tables["PERIOD"] != null)) {
                    base.Tables.Add(new PERIODDataTable(ds.Tables["PERIOD"]));
                }
                if ((ds.Tables["PERSON_DOC_TYPE"] != null)) {
                    base.Tables.Add(new PERSON_DOC_TYPEDataTable(ds.Tables["PERSON_DOC_TYPE"]));
                }
                if ((ds.Tables["MED_INSP_RESULT"] != null)) {
                    base.Tables.Add(new MED_INSP_RESULTDataTable(ds.Tables["MED_INSP_RESULT"]));
                }
                if ((ds.Tables["MED_INSP_RECOMMENDATION"] != null)) {
                    base.Tables.Add(new MED_INSP_RECOMMENDATIONDataTable(ds.Tables["MED_INSP_RECOMMENDATION"]));
                }
                if ((ds.Tables["CITIZENSHIP"] != null)) {
                    base.Tables.Add(new CITIZENSHIPDataTable(ds.Tables["CITIZENSHIP"]));
                }
                if ((ds.Tables["DEGREE"] != null)) {
                    base.Tables.Add(new DEGREEDataTable(ds.Tables["DEGREE"]));
                }
                if ((ds.Tables["QUALIFICATION"] != null)) {
                    base.Tables.Add(new QUALIFICATIONDataTable(ds.Tables["QUALIFICATION"]));
                }
                if ((ds.Tables["SERVICE_TYPE"] != null)) {
                    base.Tables.Add(new SERVICE_TYPEDataTable(ds.Tables["SERVICE_TYPE"]));
                }
                if ((ds.Tables["PERSON_TYPE"] != null)) {
                    base.Tables.Add(new PERSON_TYPEDataTable(ds.Tables["PERSON_TYPE"]));
                }
                if ((ds.Tables["SPA_TREATMENT_TYPE"] != null)) {
                    base.Tables.Add(new SPA_TREATMENT_TYPEDataTable(ds.Tables["SPA_TREATMENT_TYPE"]));
                }
                if ((ds.Tables["MED_INSP_DIAGNOSIS_TYPE"] != null)) {
                    base.Tables.Add(new MED_INSP_DIAGNOSIS_TYPEDataTable(ds.Tables["MED_INSP_DIAGNOSIS_TYPE"]));
                }
                if ((ds.Tables["RECEPTION_RECORD_STATE"] != null)) {
                    base.Tables.Add(new RECEPTION_RECORD_STATEDataTable(ds.Tables["RECEPTION_RECORD_STATE"]));
                }
                if ((ds.Tables["STATEMENT_TYPE"] != null)) {
                    base.Tables.Add(new STATEMENT_TYPEDataTable(ds.Tables["STATEMENT_TYPE"]));
                }
                if ((ds.Tables["PRICE_CALCULATION_TYPE"] != null)) {
                    base.Tables.Add(new PRICE_CALCULATION_TYPEDataTable(ds.Tables["PRICE_CALCULATION_TYPE"]));
                }
                if ((ds.Tables["MED_INSP_REJECTION_REASON"] != null)) {
                    base.Tables.Add(new MED_INSP_REJECTION_REASONDataTable(ds.Tables["MED_INSP_REJECTION_REASON"]));
                }
                if ((ds.Tables["PAY_DOCTYPE"] != null)) {
                    base.Tables.Add(new PAY_DOCTYPEDataTable(ds.Tables["PAY_DOCTYPE"]));
                }
                if ((ds.Tables["PAY_OPERATION"] != null)) {
                    base.Tables.Add(new PAY_OPERATIONDataTable(ds.Tables["PAY_OPERATION"]));
                }
                if ((ds.Tables["SALARY_CALCULATION_FORMULA"] != null)) {
                    base.Tables.Add(new SALARY_CALCULATION_FORMULADataTable(ds.Tables["SALARY_CALCULATION_FORMULA"]));
                }
                if ((ds.Tables["WORKER_POST_TYPE"] != null)) {
                    base.Tables.Add(new WORKER_POST_TYPEDataTable(ds.Tables["WORKER_POST_TYPE"]));
                }
                if ((ds.Tables["MED_COMISSION_RESULT"] != null)) {
                    base.Tables.Add(new MED_COMISSION_RESULTDataTable(ds.Tables["MED_COMISSION_RESULT"]));
                }
                if ((ds.Tables["TRANSPORT_CATEGORY"] != null)) {
                    base.Tables.Add(new TRANSPORT_CATEGORYDataTable(ds.Tables["TRANSPORT_CATEGORY"]));
                }
                if ((ds.Tables["TRANSPORT_MED_CONDITION_TYPE"] != null)) {
                    base.Tables.Add(new TRANSPORT_MED_CONDITION_TYPEDataTable(ds.Tables["TRANSPORT_MED_CONDITION_TYPE"]));
                }
                if ((ds.Tables["TRANSPORT_MED_CONDITION"] != null)) {
                    base.Tables.Add(new TRANSPORT_MED_CONDITIONDataTable(ds.Tables["TRANSPORT_MED_CONDITION"]));
                }
                if ((ds.Tables["SALES_CHANNEL_TYPE"] != null)) {
                    base.Tables.Add(new SALES_CHANNEL_TYPEDataTable(ds.Tables["SALES_CHANNEL_TYPE"]));
                }
                if ((ds.Tables["MED_DIRECTION_STATE"] != null)) {
                    base.Tables.Add(new MED_DIRECTION_STATEDataTable(ds.Tables["MED_DIRECTION_STATE"]));
                }
                if ((ds.Tables["INTERVAL_TYPE"] != null)) {
                    base.Tables.Add(new INTERVAL_TYPEDataTable(ds.Tables["INTERVAL_TYPE"]));
                }
                if ((ds.Tables["PROMOTION_FORMULA"] != null)) {
                    base.Tables.Add(new PROMOTION_FORMULADataTable(ds.Tables["PROMOTION_FORMULA"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableDOCTYPE = ((DOCTYPEDataTable)(base.Tables["DOCTYPE"]));
            if ((initTable == true)) {
                if ((this.tableDOCTYPE != null)) {
                    this.tableDOCTYPE.InitVars();
                }
            }
            this.tableHAZARD_TYPE = ((HAZARD_TYPEDataTable)(base.Tables["HAZARD_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableHAZARD_TYPE != null)) {
                    this.tableHAZARD_TYPE.InitVars();
                }
            }
            this.tableINSPECTIONTYPE = ((INSPECTIONTYPEDataTable)(base.Tables["INSPECTIONTYPE"]));
            if ((initTable == true)) {
                if ((this.tableINSPECTIONTYPE != null)) {
                    this.tableINSPECTIONTYPE.InitVars();
                }
            }
            this.tableLIMITATION_AGE_TYPE = ((LIMITATION_AGE_TYPEDataTable)(base.Tables["LIMITATION_AGE_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableLIMITATION_AGE_TYPE != null)) {
                    this.tableLIMITATION_AGE_TYPE.InitVars();
                }
            }
            this.tableMEDINSPECTION_TYPE = ((MEDINSPECTION_TYPEDataTable)(base.Tables["MEDINSPECTION_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableMEDINSPECTION_TYPE != null)) {
                    this.tableMEDINSPECTION_TYPE.InitVars();
                }
            }
            this.tableMI_REQUEST_TYPE = ((MI_REQUEST_TYPEDataTable)(base.Tables["MI_REQUEST_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableMI_REQUEST_TYPE != null)) {
                    this.tableMI_REQUEST_TYPE.InitVars();
                }
            }
            this.tablePERIOD = ((PERIODDataTable)(base.Tables["PERIOD"]));
            if ((initTable == true)) {
                if ((this.tablePERIOD != null)) {
                    this.tablePERIOD.InitVars();
                }
            }
            this.tablePERSON_DOC_TYPE = ((PERSON_DOC_TYPEDataTable)(base.Tables["PERSON_DOC_TYPE"]));
            if ((initTable == true)) {
                if ((this.tablePERSON_DOC_TYPE != null)) {
                    this.tablePERSON_DOC_TYPE.InitVars();
                }
            }
            this.tableMED_INSP_RESULT = ((MED_INSP_RESULTDataTable)(base.Tables["MED_INSP_RESULT"]));
            if ((initTable == true)) {
                if ((this.tableMED_INSP_RESULT != null)) {
                    this.tableMED_INSP_RESULT.InitVars();
                }
            }
            this.tableMED_INSP_RECOMMENDATION = ((MED_INSP_RECOMMENDATIONDataTable)(base.Tables["MED_INSP_RECOMMENDATION"]));
            if ((initTable == true)) {
                if ((this.tableMED_INSP_RECOMMENDATION != null)) {
                    this.tableMED_INSP_RECOMMENDATION.InitVars();
                }
            }
            this.tableCITIZENSHIP = ((CITIZENSHIPDataTable)(base.Tables["CITIZENSHIP"]));
            if ((initTable == true)) {
                if ((this.tableCITIZENSHIP != null)) {
                    this.tableCITIZENSHIP.InitVars();
                }
            }
            this.tableDEGREE = ((DEGREEDataTable)(base.Tables["DEGREE"]));
            if ((initTable == true)) {
                if ((this.tableDEGREE != null)) {
                    this.tableDEGREE.InitVars();
                }
            }
            this.tableQUALIFICATION = ((QUALIFICATIONDataTable)(base.Tables["QUALIFICATION"]));
            if ((initTable == true)) {
                if ((this.tableQUALIFICATION != null)) {
                    this.tableQUALIFICATION.InitVars();
                }
            }
            this.tableSERVICE_TYPE = ((SERVICE_TYPEDataTable)(base.Tables["SERVICE_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableSERVICE_TYPE != null)) {
                    this.tableSERVICE_TYPE.InitVars();
                }
            }
            this.tablePERSON_TYPE = ((PERSON_TYPEDataTable)(base.Tables["PERSON_TYPE"]));
            if ((initTable == true)) {
                if ((this.tablePERSON_TYPE != null)) {
                    this.tablePERSON_TYPE.InitVars();
                }
            }
            this.tableSPA_TREATMENT_TYPE = ((SPA_TREATMENT_TYPEDataTable)(base.Tables["SPA_TREATMENT_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableSPA_TREATMENT_TYPE != null)) {
                    this.tableSPA_TREATMENT_TYPE.InitVars();
                }
            }
            this.tableMED_INSP_DIAGNOSIS_TYPE = ((MED_INSP_DIAGNOSIS_TYPEDataTable)(base.Tables["MED_INSP_DIAGNOSIS_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableMED_INSP_DIAGNOSIS_TYPE != null)) {
                    this.tableMED_INSP_DIAGNOSIS_TYPE.InitVars();
                }
            }
            this.tableRECEPTION_RECORD_STATE = ((RECEPTION_RECORD_STATEDataTable)(base.Tables["RECEPTION_RECORD_STATE"]));
            if ((initTable == true)) {
                if ((this.tableRECEPTION_RECORD_STATE != null)) {
                    this.tableRECEPTION_RECORD_STATE.InitVars();
                }
            }
            this.tableSTATEMENT_TYPE = ((STATEMENT_TYPEDataTable)(base.Tables["STATEMENT_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableSTATEMENT_TYPE != null)) {
                    this.tableSTATEMENT_TYPE.InitVars();
                }
            }
            this.tablePRICE_CALCULATION_TYPE = ((PRICE_CALCULATION_TYPEDataTable)(base.Tables["PRICE_CALCULATION_TYPE"]));
            if ((initTable == true)) {
                if ((this.tablePRICE_CALCULATION_TYPE != null)) {
                    this.tablePRICE_CALCULATION_TYPE.InitVars();
                }
            }
            this.tableMED_INSP_REJECTION_REASON = ((MED_INSP_REJECTION_REASONDataTable)(base.Tables["MED_INSP_REJECTION_REASON"]));
            if ((initTable == true)) {
                if ((this.tableMED_INSP_REJECTION_REASON != null)) {
                    this.tableMED_INSP_REJECTION_REASON.InitVars();
                }
            }
            this.tablePAY_DOCTYPE = ((PAY_DOCTYPEDataTable)(base.Tables["PAY_DOCTYPE"]));
            if ((initTable == true)) {
                if ((this.tablePAY_DOCTYPE != null)) {
                    this.tablePAY_DOCTYPE.InitVars();
                }
            }
            this.tablePAY_OPERATION = ((PAY_OPERATIONDataTable)(base.Tables["PAY_OPERATION"]));
            if ((initTable == true)) {
                if ((this.tablePAY_OPERATION != null)) {
                    this.tablePAY_OPERATION.InitVars();
                }
            }
            this.tableSALARY_CALCULATION_FORMULA = ((SALARY_CALCULATION_FORMULADataTable)(base.Tables["SALARY_CALCULATION_FORMULA"]));
            if ((initTable == true)) {
                if ((this.tableSALARY_CALCULATION_FORMULA != null)) {
                    this.tableSALARY_CALCULATION_FORMULA.InitVars();
                }
            }
            this.tableWORKER_POST_TYPE = ((WORKER_POST_TYPEDataTable)(base.Tables["WORKER_POST_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableWORKER_POST_TYPE != null)) {
                    this.tableWORKER_POST_TYPE.InitVars();
                }
            }
            this.tableMED_COMISSION_RESULT = ((MED_COMISSION_RESULTDataTable)(base.Tables["MED_COMISSION_RESULT"]));
            if ((initTable == true)) {
                if ((this.tableMED_COMISSION_RESULT != null)) {
                    this.tableMED_COMISSION_RESULT.InitVars();
                }
            }
            this.tableTRANSPORT_CATEGORY = ((TRANSPORT_CATEGORYDataTable)(base.Tables["TRANSPORT_CATEGORY"]));
            if ((initTable == true)) {
                if ((this.tableTRANSPORT_CATEGORY != null)) {
                    this.tableTRANSPORT_CATEGORY.InitVars();
                }
            }
            this.tableTRANSPORT_MED_CONDITION_TYPE = ((TRANSPORT_MED_CONDITION_TYPEDataTable)(base.Tables["TRANSPORT_MED_CONDITION_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableTRANSPORT_MED_CONDITION_TYPE != null)) {
                    this.tableTRANSPORT_MED_CONDITION_TYPE.InitVars();
                }
            }
            this.tableTRANSPORT_MED_CONDITION = ((TRANSPORT_MED_CONDITIONDataTable)(base.Tables["TRANSPORT_MED_CONDITION"]));
            if ((initTable == true)) {
                if ((this.tableTRANSPORT_MED_CONDITION != null)) {
                    this.tableTRANSPORT_MED_CONDITION.InitVars();
                }
            }
            this.tableSALES_CHANNEL_TYPE = ((SALES_CHANNEL_TYPEDataTable)(base.Tables["SALES_CHANNEL_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableSALES_CHANNEL_TYPE != null)) {
                    this.tableSALES_CHANNEL_TYPE.InitVars();
                }
            }
            this.tableMED_DIRECTION_STATE = ((MED_DIRECTION_STATEDataTable)(base.Tables["MED_DIRECTION_STATE"]));
            if ((initTable == true)) {
                if ((this.tableMED_DIRECTION_STATE != null)) {
                    this.tableMED_DIRECTION_STATE.InitVars();
                }
            }
            this.tableINTERVAL_TYPE = ((INTERVAL_TYPEDataTable)(base.Tables["INTERVAL_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableINTERVAL_TYPE != null)) {
                    this.tableINTERVAL_TYPE.InitVars();
                }
            }
            this.tablePROMOTION_FORMULA = ((PROMOTION_FORMULADataTable)(base.Tables["PROMOTION_FORMULA"]));
            if ((initTable == true)) {
                if ((this.tablePROMOTION_FORMULA != null)) {
                    this.tablePROMOTION_FORMULA.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            this.DataSetName = "dtsCodificators";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/Codificators.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableDOCTYPE = new DOCTYPEDataTable();
            base.Tables.Add(this.tableDOCTYPE);
            this.tableHAZARD_TYPE = new HAZARD_TYPEDataTable();
            base.Tables.Add(this.tableHAZARD_TYPE);
            this.tableINSPECTIONTYPE = new INSPECTIONTYPEDataTable();
            base.Tables.Add(this.tableINSPECTIONTYPE);
            this.tableLIMITATION_AGE_TYPE = new LIMITATION_AGE_TYPEDataTable();
            base.Tables.Add(this.tableLIMITATION_AGE_TYPE);
            this.tableMEDINSPECTION_TYPE = new MEDINSPECTION_TYPEDataTable();
            base.Tables.Add(this.tableMEDINSPECTION_TYPE);
            this.tableMI_REQUEST_TYPE = new MI_REQUEST_TYPEDataTable();
            base.Tables.Add(this.tableMI_REQUEST_TYPE);
            this.tablePERIOD = new PERIODDataTable();
            base.Tables.Add(this.tablePERIOD);
            this.tablePERSON_DOC_TYPE = new PERSON_DOC_TYPEDataTable();
            base.Tables.Add(this.tablePERSON_DOC_TYPE);
            this.tableMED_INSP_RESULT = new MED_INSP_RESULTDataTable();
            base.Tables.Add(this.tableMED_INSP_RESULT);
            this.tableMED_INSP_RECOMMENDATION = new MED_INSP_RECOMMENDATIONDataTable();
            base.Tables.Add(this.tableMED_INSP_RECOMMENDATION);
            this.tableCITIZENSHIP = new CITIZENSHIPDataTable();
            base.Tables.Add(this.tableCITIZENSHIP);
            this.tableDEGREE = new DEGREEDataTable();
            base.Tables.Add(this.tableDEGREE);
            this.tableQUALIFICATION = new QUALIFICATIONDataTable();
            base.Tables.Add(this.tableQUALIFICATION);
            this.tableSERVICE_TYPE = new SERVICE_TYPEDataTable();
            base.Tables.Add(this.tableSERVICE_TYPE);
            this.tablePERSON_TYPE = new PERSON_TYPEDataTable();
            base.Tables.Add(this.tablePERSON_TYPE);
            this.tableSPA_TREATMENT_TYPE = new SPA_TREATMENT_TYPEDataTable();
            base.Tables.Add(this.tableSPA_TREATMENT_TYPE);
            this.tableMED_INSP_DIAGNOSIS_TYPE = new MED_INSP_DIAGNOSIS_TYPEDataTable();
            base.Tables.Add(this.tableMED_INSP_DIAGNOSIS_TYPE);
            this.tableRECEPTION_RECORD_STATE = new RECEPTION_RECORD_STATEDataTable();
            base.Tables.Add(this.tableRECEPTION_RECORD_STATE);
            this.tableSTATEMENT_TYPE = new STATEMENT_TYPEDataTable();
            base.Tables.Add(this.tableSTATEMENT_TYPE);
            this.tablePRICE_CALCULATION_TYPE = new PRICE_CALCULATION_TYPEDataTable();
            base.Tables.Add(this.tablePRICE_CALCULATION_TYPE);
            this.tableMED_INSP_REJECTION_REASON = new MED_INSP_REJECTION_REASONDataTable();
            base.Tables.Add(this.tableMED_INSP_REJECTION_REASON);
            this.tablePAY_DOCTYPE = new PAY_DOCTYPEDataTable();
            base.Tables.Add(this.tablePAY_DOCTYPE);
            this.tablePAY_OPERATION = new PAY_OPERATIONDataTable();
            base.Tables.Add(this.tablePAY_OPERATION);
            this.tableSALARY_CALCULATION_FORMULA = new SALARY_CALCULATION_FORMULADataTable();
            base.Tables.Add(this.tableSALARY_CALCULATION_FORMULA);
            this.tableWORKER_POST_TYPE = new WORKER_POST_TYPEDataTable();
            base.Tables.Add(this.tableWORKER_POST_TYPE);
            this.tableMED_COMISSION_RESULT = new MED_COMISSION_RESULTDataTable();
            base.Tables.Add(this.tableMED_COMISSION_RESULT);
            this.tableTRANSPORT_CATEGORY = new TRANSPORT_CATEGORYDataTable();
            base.Tables.Add(this.tableTRANSPORT_CATEGORY);
            this.tableTRANSPORT_MED_CONDITION_TYPE = new TRANSPORT_MED_CONDITION_TYPEDataTable();
            base.Tables.Add(this.tableTRANSPORT_MED_CONDITION_TYPE);
            this.tableTRANSPORT_MED_CONDITION = new TRANSPORT_MED_CONDITIONDataTable();
            base.Tables.Add(this.tableTRANSPORT_MED_CONDITION);
            this.tableSALES_CHANNEL_TYPE = new SALES_CHANNEL_TYPEDataTable();
            base.Tables.Add(this.tableSALES_CHANNEL_TYPE);
            this.tableMED_DIRECTION_STATE = new MED_DIRECTION_STATEDataTable();
            base.Tables.Add(this.tableMED_DIRECTION_STATE);
            this.tableINTERVAL_TYPE = new INTERVAL_TYPEDataTable();
            base.Tables.Add(this.tableINTERVAL_TYPE);
            this.tablePROMOTION_FORMULA = new PROMOTION_FORMULADataTable();
            base.Tables.Add(this.tablePROMOTION_FORMULA);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeDOCTYPE() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeHAZARD_TYPE() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeINSPECTIONTYPE() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeLIMITATION_AGE_TYPE() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeMEDINSPECTION_TYPE() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeMI_REQUEST_TYPE() {
            return false;
        }
    }
}

#pragma warning restore 1591
