#pragma warning disable 1591

namespace NorbeZa.Clinic {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dtsFinalActData : global::System.Data.DataSet {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        internal void InitVars(bool initTable) {
            this.tableFinalAct = ((FinalActDataTable)(base.Tables["FinalAct"]));
            if ((initTable == true)) {
                if ((this.tableFinalAct != null)) {
                    this.tableFinalAct.InitVars();
                }
            }
            this.tableMedInspectionFinished = ((MedInspectionFinishedDataTable)(base.Tables["MedInspectionFinished"]));
            if ((initTable == true)) {
                if ((this.tableMedInspectionFinished != null)) {
                    this.tableMedInspectionFinished.InitVars();
                }
            }
            this.tableMedInspectionNotFinished = ((MedInspectionNotFinishedDataTable)(base.Tables["MedInspectionNotFinished"]));
            if ((initTable == true)) {
                if ((this.tableMedInspectionNotFinished != null)) {
                    this.tableMedInspectionNotFinished.InitVars();
                }
            }
            this.tableMedInspectionNotExist = ((MedInspectionNotExistDataTable)(base.Tables["MedInspectionNotExist"]));
            if ((initTable == true)) {
                if ((this.tableMedInspectionNotExist != null)) {
                    this.tableMedInspectionNotExist.InitVars();
                }
            }
            this.tableWorkersWithProfIllness = ((WorkersWithProfIllnessDataTable)(base.Tables["WorkersWithProfIllness"]));
            if ((initTable == true)) {
                if ((this.tableWorkersWithProfIllness != null)) {
                    this.tableWorkersWithProfIllness.InitVars();
                }
            }
            this.tableP12_RowData = ((P12_RowDataDataTable)(base.Tables["P12_RowData"]));
            if ((initTable == true)) {
                if ((this.tableP12_RowData != null)) {
                    this.tableP12_RowData.InitVars();
                }
            }
            this.tableP_Data = ((P_DataDataTable)(base.Tables["P_Data"]));
            if ((initTable == true)) {
                if ((this.tableP_Data != null)) {
                    this.tableP_Data.InitVars();
                }
            }
            this.tableP16_RowData = ((P16_RowDataDataTable)(base.Tables["P16_RowData"]));
            if ((initTable == true)) {
                if ((this.tableP16_RowData != null)) {
                    this.tableP16_RowData.InitVars();
                }
            }
            this.tableP17_RowData = ((P17_RowDataDataTable)(base.Tables["P17_RowData"]));
            if ((initTable == true)) {
                if ((this.tableP17_RowData != null)) {
                    this.tableP17_RowData.InitVars();
                }
            }
            this.tableP18_RowData = ((P18_RowDataDataTable)(base.Tables["P18_RowData"]));
            if ((initTable == true)) {
                if ((this.tableP18_RowData != null)) {
                    this.tableP18_RowData.InitVars();
                }
            }
            this.tableChronicSomaticIllness = ((ChronicSomaticIllnessDataTable)(base.Tables["ChronicSomaticIllness"]));
            if ((initTable == true)) {
                if ((this.tableChronicSomaticIllness != null)) {
                    this.tableChronicSomaticIllness.InitVars();
                }
            }
            this.tableProfIllness = ((ProfIllnessDataTable)(base.Tables["ProfIllness"]));
            if ((initTable == true)) {
                if ((this.tableProfIllness != null)) {
                    this.tableProfIllness.InitVars();
                }
            }
            this.tableAnnex = ((AnnexDataTable)(base.Tables["Annex"]));
            if ((initTable == true)) {
                if ((this.tableAnnex != null)) {
                    this.tableAnnex.InitVars();
                }
            }
            this.tableP12_RowTypes = ((P12_RowTypesDataTable)(base.Tables["P12_RowTypes"]));
            if ((initTable == true)) {
                if ((this.tableP12_RowTypes != null)) {
                    this.tableP12_RowTypes.InitVars();
                }
            }
            this.tableParagraph = ((ParagraphDataTable)(base.Tables["Paragraph"]));
            if ((initTable == true)) {
                if ((this.tableParagraph != null)) {
                    this.tableParagraph.InitVars();
                }
            }
            this.tableP16_RowTypes = ((P16_RowTypesDataTable)(base.Tables["P16_RowTypes"]));
            if ((initTable == true)) {
                if ((this.tableP16_RowTypes != null)) {
                    this.tableP16_RowTypes.InitVars();
                }
            }
            this.tableAnnex_Names = ((Annex_NamesDataTable)(base.Tables["Annex_Names"]));
            if ((initTable == true)) {
                if ((this.tableAnnex_Names != null)) {
                    this.tableAnnex_Names.InitVars();
                }
            }
            this.tableCommission = ((CommissionDataTable)(base.Tables["Commission"]));
            if ((initTable == true)) {
                if ((this.tableCommission != null)) {
                    this.tableCommission.InitVars();
                }
            }
            this.tableMedInspRejectionData = ((MedInspRejectionDataDataTable)(base.Tables["MedInspRejectionData"]));
            if ((initTable == true)) {
                if ((this.tableMedInspRejectionData != null)) {
                    this.tableMedInspRejectionData.InitVars();
                }
            }
            this.tableTable8_2 = ((Table8_2DataTable)(base.Tables["Table8_2"]));
            if ((initTable == true)) {
                if ((this.tableTable8_2 != null)) {
                    this.tableTable8_2.InitVars();
                }
            }
            this.relationFinalAct_MedInspectionFinished = base.Relations["FinalAct_MedInspectionFinished"];
            this.relationFinalAct_MedInspectionNotFinished = base.Relations["FinalAct_MedInspectionNotFinished"];
            this.relationFinalAct_MedInspectionNotExist = base.Relations["FinalAct_MedInspectionNotExist"];
            this.relationFinalAct_WorkersWithProfIllness = base.Relations["FinalAct_WorkersWithProfIllness"];
            this.relationFinalAct_P12_RowData = base.Relations["FinalAct_P12_RowData"];
            this.relationFinalAct_OrganizationsWorkerInfo = base.Relations["FinalAct_OrganizationsWorkerInfo"];
            this.relationFinalAct_P16_RowData = base.Relations["FinalAct_P16_RowData"];
            this.relationFinalAct_P17_RowData = base.Relations["FinalAct_P17_RowData"];
            this.relationFinalAct_P18_RowData = base.Relations["FinalAct_P18_RowData"];
            this.relationFinalAct_ChronicSomaticIllness = base.Relations["FinalAct_ChronicSomaticIllness"];
            this.relationFinalAct_ProfIllness = base.Relations["FinalAct_ProfIllness"];
            this.relationFinalAct_Annex1 = base.Relations["FinalAct_Annex1"];
            this.relationP12_Names_P12_RowData = base.Relations["P12_Names_P12_RowData"];
            this.relationParagraph_P_Data = base.Relations["Paragraph_P_Data"];
            this.relationP16_Row_P16_RowData = base.Relations["P16_Row_P16_RowData"];
            this.relationAnnex_Names_Annex = base.Relations["Annex_Names_Annex"];
            this.relationFinalAct_Commission = base.Relations["FinalAct_Commission"];
            this.relationFinalAct_MedInspRejectionData = base.Relations["FinalAct_MedInspRejectionData"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            this.DataSetName = "dtsFinalActData";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSet1.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableFinalAct = new FinalActDataTable();
            base.Tables.Add(this.tableFinalAct);
            this.tableMedInspectionFinished = new MedInspectionFinishedDataTable();
            base.Tables.Add(this.tableMedInspectionFinished);
            this.tableMedInspectionNotFinished = new MedInspectionNotFinishedDataTable();
            base.Tables.Add(this.tableMedInspectionNotFinished);
            this.tableMedInspectionNotExist = new MedInspectionNotExistDataTable();
            base.Tables.Add(this.tableMedInspectionNotExist);
            this.tableWorkersWithProfIllness = new WorkersWithProfIllnessDataTable();
            base.Tables.Add(this.tableWorkersWithProfIllness);
            this.tableP12_RowData = new P12_RowDataDataTable();
            base.Tables.Add(this.tableP12_RowData);
            this.tableP_Data = new P_DataDataTable();
            base.Tables.Add(this.tableP_Data);
            this.tableP16_RowData = new P16_RowDataDataTable();
            base.Tables.Add(this.tableP16_RowData);
            this.tableP17_RowData = new P17_RowDataDataTable();
            base.Tables.Add(this.tableP17_RowData);
            this.tableP18_RowData = new P18_RowDataDataTable();
            base.Tables.Add(this.tableP18_RowData);
            this.tableChronicSomaticIllness = new ChronicSomaticIllnessDataTable();
            base.Tables.Add(this.tableChronicSomaticIllness);
            this.tableProfIllness = new ProfIllnessDataTable();
            base.Tables.Add(this.tableProfIllness);
            this.tableAnnex = new AnnexDataTable();
            base.Tables.Add(this.tableAnnex);
            this.tableP12_RowTypes = new P12_RowTypesDataTable();
            base.Tables.Add(this.tableP12_RowTypes);
            this.tableParagraph = new ParagraphDataTable();
            base.Tables.Add(this.tableParagraph);
            this.tableP16_RowTypes = new P16_RowTypesDataTable();
            base.Tables.Add(this.tableP16_RowTypes);
            this.tableAnnex_Names = new Annex_NamesDataTable();
            base.Tables.Add(this.tableAnnex_Names);
            this.tableCommission = new CommissionDataTable();
            base.Tables.Add(this.tableCommission);
            this.tableMedInspRejectionData = new MedInspRejectionDataDataTable();
            base.Tables.Add(this.tableMedInspRejectionData);
            this.tableTable8_2 = new Table8_2DataTable();
            base.Tables.Add(this.tableTable8_2);
            this.relationFinalAct_MedInspectionFinished = new global::System.Data.DataRelation("FinalAct_MedInspectionFinished", new global::System.Data.DataColumn[] {
                        this.tableFinalAct.Act_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMedInspectionFinished.Act_IDColumn}, false);
            this.relationFinalAct_MedInspectionFinished.Nested = true;
            this.Relations.Add(this.relationFinalAct_MedInspectionFinished);
            this.relationFinalAct_MedInspectionNotFinished = new global::System.Data.DataRelation("FinalAct_MedInspectionNotFinished", new global::System.Data.DataColumn[] {
                        this.tableFinalAct.Act_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMedInspectionNotFinished.Act_IDColumn}, false);
            this.relationFinalAct_MedInspectionNotFinished.Nested = true;
            this.Relations.Add(this.relationFinalAct_MedInspectionNotFinished);
            this.relationFinalAct_MedInspectionNotExist = new global::System.Data.DataRelation("FinalAct_MedInspectionNotExist", new global::System.Data.DataColumn[] {
                        this.tableFinalAct.Act_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMedInspectionNotExist.Act_IDColumn}, false);
            this.relationFinalAct_MedInspectionNotExist.Nested = true;
            this.Relations.Add(this.relationFinalAct_MedInspectionNotExist);
            this.relationFinalAct_WorkersWithProfIllness = new global::System.Data.DataRelation("FinalAct_WorkersWithProfIllness", new global::System.Data.DataColumn[] {
                        this.tableFinalAct.Act_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableWorkersWithProfIllness.Act_IDColumn}, false);
            this.relationFinalAct_WorkersWithProfIllness.Nested = true;
            this.Relations.Add(this.relationFinalAct_WorkersWithProfIllness);
            this.relationFinalAct_P12_RowData = new global::System.Data.DataRelation("FinalAct_P12_RowData", new global::System.Data.DataColumn[] {
                        this.tableFinalAct.Act_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableP12_RowData.Act_IDColumn}, false);
            this.relationFinalAct_P12_RowData.Nested = true;
            this.Relations.Add(this.relationFinalAct_P12_RowData);
            this.relationFinalAct_OrganizationsWorkerInfo = new global::System.Data.DataRelation("FinalAct_OrganizationsWorkerInfo", new global::System.Data.DataColumn[] {
                        this.tableFinalAct.Act_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableP_Data.Act_IDColumn}, false);
            this.relationFinalAct_OrganizationsWorkerInfo.Nested = true;
            this.Relations.Add(this.relationFinalAct_OrganizationsWorkerInfo);
            this.relationFinalAct_P16_RowData = new global::System.Data.DataRelation("FinalAct_P16_RowData", new global::System.Data.DataColumn[] {
                        this.tableFinalAct.Act_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableP16_RowData.Act_IDColumn}, false);
            this.relationFinalAct_P16_RowData.Nested = true;
            this.Relations.Add(this.relationFinalAct_P16_RowData);
            this.relationFinalAct_P17_RowData = new global::System.Data.DataRelation("FinalAct_P17_RowData", new global::System.Data.DataColumn[] {
                        this.tableFinalAct.Act_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableP17_RowData.Act_IDColumn}, false);
            this.relationFinalAct_P17_RowData.Nested = true;
            this.Relations.Add(this.relationFinalAct_P17_RowData);
            this.relationFinalAct_P18_RowData = new global::System.Data.DataRelation("FinalAct_P18_RowData", new global::System.Data.DataColumn[] {
                        this.tableFinalAct.Act_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableP18_RowData.Act_IDColumn}, false);
            this.relationFinalAct_P18_RowData.Nested = true;
            this.Relations.Add(this.relationFinalAct_P18_RowData);
            this.relationFinalAct_ChronicSomaticIllness = new global::System.Data.DataRelation("FinalAct_ChronicSomaticIllness", new global::System.Data.DataColumn[] {
                        this.tableFinalAct.Act_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableChronicSomaticIllness.Act_IDColumn}, false);
            this.relationFinalAct_ChronicSomaticIllness.Nested = true;
            this.Relations.Add(this.relationFinalAct_ChronicSomaticIllness);
            this.relationFinalAct_ProfIllness = new global::System.Data.DataRelation("FinalAct_ProfIllness", new global::System.Data.DataColumn[] {
                        this.tableFinalAct.Act_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableProfIllness.Act_IDColumn}, false);
            this.relationFinalAct_ProfIllness.Nested = true;
            this.Relations.Add(this.relationFinalAct_ProfIllness);
            this.relationFinalAct_Annex1 = new global::System.Data.DataRelation("FinalAct_Annex1", new global::System.Data.DataColumn[] {
                        this.tableFinalAct.Act_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAnnex.Act_IDColumn}, false);
            this.relationFinalAct_Annex1.Nested = true;
            this.Relations.Add(this.relationFinalAct_Annex1);
            this.relationP12_Names_P12_RowData = new global::System.Data.DataRelation("P12_Names_P12_RowData", new global::System.Data.DataColumn[] {
                        this.tableP12_RowTypes.P12Row_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableP12_RowData.P12Row_IDColumn}, false);
            this.Relations.Add(this.relationP12_Names_P12_RowData);
            this.relationParagraph_P_Data = new global::System.Data.DataRelation("Paragraph_P_Data", new global::System.Data.DataColumn[] {
                        this.tableParagraph.P_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableP_Data.P_IDColumn}, false);
            this.Relations.Add(this.relationParagraph_P_Data);
            this.relationP16_Row_P16_RowData = new global::System.Data.DataRelation("P16_Row_P16_RowData", new global::System.Data.DataColumn[] {
                        this.tableP16_RowTypes.P16Row_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableP16_RowData.P16Row_IDColumn}, false);
            this.Relations.Add(this.relationP16_Row_P16_RowData);
            this.relationAnnex_Names_Annex = new global::System.Data.DataRelation("Annex_Names_Annex", new global::System.Data.DataColumn[] {
                        this.tableAnnex_Names.Annex_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAnnex.Annex_IDColumn}, false);
            this.Relations.Add(this.relationAnnex_Names_Annex);
            this.relationFinalAct_Commission = new global::System.Data.DataRelation("FinalAct_Commission", new global::System.Data.DataColumn[] {
                        this.tableFinalAct.Act_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCommission.Act_IDColumn}, false);
            this.Relations.Add(this.relationFinalAct_Commission);
            this.relationFinalAct_MedInspRejectionData = new global::System.Data.DataRelation("FinalAct_MedInspRejectionData", new global::System.Data.DataColumn[] {
                        this.tableFinalAct.Act_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMedInspRejectionData.Act_IDColumn}, false);
            this.Relations.Add(this.relationFinalAct_MedInspRejectionData);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeFinalAct() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeMedInspectionFinished() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeMedInspectionNotFinished() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeMedInspectionNotExist() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeWorkersWithProfIllness() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeP12_RowData() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeP_Data() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeP16_RowData() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeP17_RowData() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeP18_RowData() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeChronicSomaticIllness() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeProfIllness() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeAnnex() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeP12_RowTypes() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeParagraph() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeP16_RowTypes() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeAnnex_Names() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeCommission() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeMedInspRejectionData() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeTable8_2() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            dtsFinalActData ds = new dtsFinalActData();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace)) {
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    dsSchema.Write(s1);
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        s2.SetLength(0);
                        schema.Write(s2);
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            xs.Add(dsSchema);
            return type;
        }

        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class FinalActDataTable : global::System.Data.TypedTableBase<FinalActRow> {
            
            private global::System.Data.DataColumn columnAct_Date;
            
            private global::System.Data.DataColumn columnAct_ID;
            
            private global::System.Data.DataColumn columnMedOrg_ID;
            
            private global::System.Data.DataColumn columnOrg_ID;
            
            private global::System.Data.DataColumn columnAct_Number;
            
            private global::System.Data.DataColumn columnAct_BeginPeriodDate;
            
            private global::System.Data.DataColumn columnAct_EndPeriodDate;
            
            private global::System.Data.DataColumn columnAct_PrevActNotExist;
            
            private global::System.Data.DataColumn columnAct_PrevActNumber;
            
            private global::System.Data.DataColumn columnAct_PrevActDate;
            
            private global::System.Data.DataColumn columnAct_Chairman;
            
            private global::System.Data.DataColumn columnPrint_Annex1;
            
            private global::System.Data.DataColumn columnPrint_Annex2;
            
            private global::System.Data.DataColumn columnPrint_Annex3;
            
            private global::System.Data.DataColumn columnPrint_Annex4;
            
            private global::System.Data.DataColumn columnPrint_Annex5;
            
            private global::System.Data.DataColumn columnPrint_Annex6;
            
            private global::System.Data.DataColumn columnPrint_Annex7;
            
            private global::System.Data.DataColumn columnPrint_Annex8;
            
            private global::System.Data.DataColumn columnAct_Receiver;
            
            private global::System.Data.DataColumn columnMI_REQ_ID;
            
            private global::System.Data.DataColumn columnMI_REQ_NUMBER;
            
            private global::System.Data.DataColumn columnMI_REQ_DATE;
            
            private global::System.Data.DataColumn columnCont_ID;
            
            private global::System.Data.DataColumn columnBRA_ID;
            
            private global::NorbeZa.Clinic.dtsFinalActData.FinalActRowChangeEventHandler FinalActRowChanging;
            
            private global::NorbeZa.Clinic.dtsFinalActData.FinalActRowChangeEventHandler FinalActRowChanged;
            
            private global::NorbeZa.Clinic.dtsFinalActData.FinalActRowChangeEventHandler FinalActRowDeleting;
            
            private global::NorbeZa.Clinic.dtsFinalActData.FinalActRowChangeEventHandler FinalActRowDeleted;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public FinalActDataTable() {
                this.TableName = "FinalAct";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal FinalActDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected FinalActDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn Act_DateColumn {
                get {
                    return this.columnAct_Date;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn Act_IDColumn {
                get {
                    return this.columnAct_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MedOrg_IDColumn {
                get {
                    return this.columnMedOrg_ID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn Org_IDColumn {
                get {
                    return this.columnOrg_ID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn Act_NumberColumn {
                get {
                    return this.columnAct_Number;
                }
            }
		}
	}
}

#pragma warning restore 1591
