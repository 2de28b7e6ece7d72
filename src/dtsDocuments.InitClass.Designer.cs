namespace NorbeZa.Clinic {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dtsDocuments")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dtsDocuments : global::System.Data.DataSet {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dtsDocuments";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dtsDocuments.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableDOCUMENT = new DOCUMENTDataTable();
            base.Tables.Add(this.tableDOCUMENT);
            this.tableMED_INSPECTION = new MED_INSPECTIONDataTable();
            base.Tables.Add(this.tableMED_INSPECTION);
            this.tableMED_INSPECTION_CONTEXT = new MED_INSPECTION_CONTEXTDataTable();
            base.Tables.Add(this.tableMED_INSPECTION_CONTEXT);
            this.tableMED_REFERENCE_DRIVE = new MED_REFERENCE_DRIVEDataTable();
            base.Tables.Add(this.tableMED_REFERENCE_DRIVE);
            this.tableMED_REFERENCE_GUN = new MED_REFERENCE_GUNDataTable();
            base.Tables.Add(this.tableMED_REFERENCE_GUN);
            this.tableDOCUMENTS = new DOCUMENTSDataTable();
            base.Tables.Add(this.tableDOCUMENTS);
            this.tableMED_INSPECTION_LIST = new MED_INSPECTION_LISTDataTable();
            base.Tables.Add(this.tableMED_INSPECTION_LIST);
            this.tableMED_INSP_RECOMMENDATIONS = new MED_INSP_RECOMMENDATIONSDataTable();
            base.Tables.Add(this.tableMED_INSP_RECOMMENDATIONS);
            this.tableMED_REFERENCE_MIGRANT = new MED_REFERENCE_MIGRANTDataTable();
            base.Tables.Add(this.tableMED_REFERENCE_MIGRANT);
            this.tableMED_REFERENCE_GOVERNMENT = new MED_REFERENCE_GOVERNMENTDataTable();
            base.Tables.Add(this.tableMED_REFERENCE_GOVERNMENT);
            this.tableMED_REFERENCE_UNIVERSITY = new MED_REFERENCE_UNIVERSITYDataTable();
            base.Tables.Add(this.tableMED_REFERENCE_UNIVERSITY);
            this.tableRECEPTION_DOCUMENT = new RECEPTION_DOCUMENTDataTable();
            base.Tables.Add(this.tableRECEPTION_DOCUMENT);
            this.tableRECEPTION_DOCUMENT_CONTEXT = new RECEPTION_DOCUMENT_CONTEXTDataTable();
            base.Tables.Add(this.tableRECEPTION_DOCUMENT_CONTEXT);
            this.tableDOCUMENTS_CHILDREN = new DOCUMENTS_CHILDRENDataTable();
            base.Tables.Add(this.tableDOCUMENTS_CHILDREN);
            this.tableMED_REFERENCE_POOL = new MED_REFERENCE_POOLDataTable();
            base.Tables.Add(this.tableMED_REFERENCE_POOL);
            this.tableMED_REFERENCE_SPORT = new MED_REFERENCE_SPORTDataTable();
            base.Tables.Add(this.tableMED_REFERENCE_SPORT);
            this.tableMED_REFERENCE_SPA = new MED_REFERENCE_SPADataTable();
            base.Tables.Add(this.tableMED_REFERENCE_SPA);
            this.tableMED_INSPECTION_DIAGNOSIS = new MED_INSPECTION_DIAGNOSISDataTable();
            base.Tables.Add(this.tableMED_INSPECTION_DIAGNOSIS);
            this.tableMED_REFERENCE_SECRET = new MED_REFERENCE_SECRETDataTable();
            base.Tables.Add(this.tableMED_REFERENCE_SECRET);
            this.tableRECEPTION_DOCUMENT_MATERIAL = new RECEPTION_DOCUMENT_MATERIALDataTable();
            base.Tables.Add(this.tableRECEPTION_DOCUMENT_MATERIAL);
            this.tableDataTable1 = new DataTable1DataTable();
            base.Tables.Add(this.tableDataTable1);
            this.tableDOCUMENT_MATERIAL = new DOCUMENT_MATERIALDataTable();
            base.Tables.Add(this.tableDOCUMENT_MATERIAL);
            this.tableMED_INSP_DIAGNOSIS_RECOMMENDATIONS = new MED_INSP_DIAGNOSIS_RECOMMENDATIONSDataTable();
            base.Tables.Add(this.tableMED_INSP_DIAGNOSIS_RECOMMENDATIONS);
            this.tableDOCUMENT_MATERIAL1 = new DOCUMENT_MATERIAL1DataTable();
            base.Tables.Add(this.tableDOCUMENT_MATERIAL1);
            this.tableDIRECTION = new DIRECTIONDataTable();
            base.Tables.Add(this.tableDIRECTION);
            this.tableMED_REFERENCE_COMMISSION = new MED_REFERENCE_COMMISSIONDataTable();
            base.Tables.Add(this.tableMED_REFERENCE_COMMISSION);
            this.tablePAY_DOCUMENTS = new PAY_DOCUMENTSDataTable();
            base.Tables.Add(this.tablePAY_DOCUMENTS);
            this.tableRECEPTION_DOCUMENT_CONTEXT_PAYMENT = new RECEPTION_DOCUMENT_CONTEXT_PAYMENTDataTable();
            base.Tables.Add(this.tableRECEPTION_DOCUMENT_CONTEXT_PAYMENT);
            this.tableRECEPTION_DOCUMENT_MATERIAL_PAYMENT = new RECEPTION_DOCUMENT_MATERIAL_PAYMENTDataTable();
            base.Tables.Add(this.tableRECEPTION_DOCUMENT_MATERIAL_PAYMENT);
            this.tableDOCUMENT_DIAGNOSIS = new DOCUMENT_DIAGNOSISDataTable();
            base.Tables.Add(this.tableDOCUMENT_DIAGNOSIS);
            this.tableMED_REF_DRIVE_TRANSPORT_CATEGORY = new MED_REF_DRIVE_TRANSPORT_CATEGORYDataTable();
            base.Tables.Add(this.tableMED_REF_DRIVE_TRANSPORT_CATEGORY);
            this.tableMED_REF_DRIVE_TRANSPORT_MED_CONDITION = new MED_REF_DRIVE_TRANSPORT_MED_CONDITIONDataTable();
            base.Tables.Add(this.tableMED_REF_DRIVE_TRANSPORT_MED_CONDITION);
            this.tableMEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT = new MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENTDataTable();
            base.Tables.Add(this.tableMEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT);
            this.tableRECEPTION_DOCUMENT_CONTEXT.Constraints.Add(new global::System.Data.ForeignKeyConstraint("FK_REC_DOCUMENT_REC_CONTEXT", new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT.REC_DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT_CONTEXT.REC_DOC_IDColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableRECEPTION_DOCUMENT_CONTEXT.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableRECEPTION_DOCUMENT_CONTEXT.Constraints[0])).DeleteRule = global::System.Data.Rule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableRECEPTION_DOCUMENT_CONTEXT.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableRECEPTION_DOCUMENT_MATERIAL.Constraints.Add(new global::System.Data.ForeignKeyConstraint("RECEPTION_DOCUMENT_RECEPTION_DOCUMENT_MATERIAL", new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT.REC_DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT_MATERIAL.REC_DOC_IDColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableRECEPTION_DOCUMENT_MATERIAL.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableRECEPTION_DOCUMENT_MATERIAL.Constraints[0])).DeleteRule = global::System.Data.Rule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableRECEPTION_DOCUMENT_MATERIAL.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableRECEPTION_DOCUMENT_MATERIAL.Constraints.Add(new global::System.Data.ForeignKeyConstraint("FK_RECEPT_DOC_CONT_MAT", new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT_CONTEXT.REC_DOC_CONT_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT_MATERIAL.REC_DOC_CONT_IDColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableRECEPTION_DOCUMENT_MATERIAL.Constraints[1])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableRECEPTION_DOCUMENT_MATERIAL.Constraints[1])).DeleteRule = global::System.Data.Rule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableRECEPTION_DOCUMENT_MATERIAL.Constraints[1])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableMED_INSP_DIAGNOSIS_RECOMMENDATIONS.Constraints.Add(new global::System.Data.ForeignKeyConstraint("FK_MED_INSP_MED_INSP_MED_INSP2", new global::System.Data.DataColumn[] {
                        this.tableMED_INSPECTION_DIAGNOSIS.MED_INSP_DIAG_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_INSP_DIAGNOSIS_RECOMMENDATIONS.MED_INSP_DIAG_IDColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableMED_INSP_DIAGNOSIS_RECOMMENDATIONS.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableMED_INSP_DIAGNOSIS_RECOMMENDATIONS.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableMED_INSP_DIAGNOSIS_RECOMMENDATIONS.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableMED_REF_DRIVE_TRANSPORT_CATEGORY.Constraints.Add(new global::System.Data.ForeignKeyConstraint("FK_MED_REF__MR_DRIVE__MED_REFE", new global::System.Data.DataColumn[] {
                        this.tableMED_REFERENCE_DRIVE.MR_DRIVE_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_REF_DRIVE_TRANSPORT_CATEGORY.MR_DRIVE_IDColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableMED_REF_DRIVE_TRANSPORT_CATEGORY.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableMED_REF_DRIVE_TRANSPORT_CATEGORY.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableMED_REF_DRIVE_TRANSPORT_CATEGORY.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableMED_REF_DRIVE_TRANSPORT_MED_CONDITION.Constraints.Add(new global::System.Data.ForeignKeyConstraint("FK_MED_REF__MR_DRIVE_MED_REFE1", new global::System.Data.DataColumn[] {
                        this.tableMED_REFERENCE_DRIVE.MR_DRIVE_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_REF_DRIVE_TRANSPORT_MED_CONDITION.MR_DRIVE_IDColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableMED_REF_DRIVE_TRANSPORT_MED_CONDITION.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableMED_REF_DRIVE_TRANSPORT_MED_CONDITION.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableMED_REF_DRIVE_TRANSPORT_MED_CONDITION.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.relationFK_REC_DOCUMENT_REC_CONTEXT = new global::System.Data.DataRelation("FK_REC_DOCUMENT_REC_CONTEXT", new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT.REC_DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT_CONTEXT.REC_DOC_IDColumn}, false);
            this.Relations.Add(this.relationFK_REC_DOCUMENT_REC_CONTEXT);
            this.relationRECEPTION_DOCUMENT_RECEPTION_DOCUMENT_MATERIAL = new global::System.Data.DataRelation("RECEPTION_DOCUMENT_RECEPTION_DOCUMENT_MATERIAL", new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT.REC_DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT_MATERIAL.REC_DOC_IDColumn}, false);
            this.Relations.Add(this.relationRECEPTION_DOCUMENT_RECEPTION_DOCUMENT_MATERIAL);
            this.relationFK_RECEPT_DOC_CONT_MAT = new global::System.Data.DataRelation("FK_RECEPT_DOC_CONT_MAT", new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT_CONTEXT.REC_DOC_CONT_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT_MATERIAL.REC_DOC_CONT_IDColumn}, false);
            this.Relations.Add(this.relationFK_RECEPT_DOC_CONT_MAT);
            this.relationFK_MED_INSP_MED_INSP_MED_INSP2 = new global::System.Data.DataRelation("FK_MED_INSP_MED_INSP_MED_INSP2", new global::System.Data.DataColumn[] {
                        this.tableMED_INSPECTION_DIAGNOSIS.MED_INSP_DIAG_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_INSP_DIAGNOSIS_RECOMMENDATIONS.MED_INSP_DIAG_IDColumn}, false);
            this.Relations.Add(this.relationFK_MED_INSP_MED_INSP_MED_INSP2);
            this.relationFK_MED_REF__MR_DRIVE__MED_REFE = new global::System.Data.DataRelation("FK_MED_REF__MR_DRIVE__MED_REFE", new global::System.Data.DataColumn[] {
                        this.tableMED_REFERENCE_DRIVE.MR_DRIVE_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_REF_DRIVE_TRANSPORT_CATEGORY.MR_DRIVE_IDColumn}, false);
            this.Relations.Add(this.relationFK_MED_REF__MR_DRIVE__MED_REFE);
            this.relationFK_MED_REF__MR_DRIVE_MED_REFE1 = new global::System.Data.DataRelation("FK_MED_REF__MR_DRIVE_MED_REFE1", new global::System.Data.DataColumn[] {
                        this.tableMED_REFERENCE_DRIVE.MR_DRIVE_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_REF_DRIVE_TRANSPORT_MED_CONDITION.MR_DRIVE_IDColumn}, false);
            this.Relations.Add(this.relationFK_MED_REF__MR_DRIVE_MED_REFE1);
            this.relationFK_MED_REFE_DOC_ID_DOCUMENT = new global::System.Data.DataRelation("FK_MED_REFE_DOC_ID_DOCUMENT", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_REFERENCE_DRIVE.DOC_IDColumn}, false);
            this.Relations.Add(this.relationFK_MED_REFE_DOC_ID_DOCUMENT);
            this.relationFK_MED_REFE_DOC_ID2_DOCUMENT = new global::System.Data.DataRelation("FK_MED_REFE_DOC_ID2_DOCUMENT", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_REFERENCE_GUN.DOC_IDColumn}, false);
            this.Relations.Add(this.relationFK_MED_REFE_DOC_ID2_DOCUMENT);
            this.relationFK_MED_INSP_MED_INSPE_MED_INSP = new global::System.Data.DataRelation("FK_MED_INSP_MED_INSPE_MED_INSP", new global::System.Data.DataColumn[] {
                        this.tableMED_INSPECTION.MED_INSP_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_INSPECTION_CONTEXT.MED_INSP_IDColumn}, false);
            this.Relations.Add(this.relationFK_MED_INSP_MED_INSPE_MED_INSP);
            this.relationFK_MED_INSP_DOC_ID3_DOCUMENT = new global::System.Data.DataRelation("FK_MED_INSP_DOC_ID3_DOCUMENT", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_INSPECTION.DOC_IDColumn}, false);
            this.Relations.Add(this.relationFK_MED_INSP_DOC_ID3_DOCUMENT);
            this.relationMED_INSPECTION_MED_INSP_RECOMMENDATIONS = new global::System.Data.DataRelation("MED_INSPECTION_MED_INSP_RECOMMENDATIONS", new global::System.Data.DataColumn[] {
                        this.tableMED_INSPECTION.MED_INSP_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_INSP_RECOMMENDATIONS.MED_INSP_IDColumn}, false);
            this.Relations.Add(this.relationMED_INSPECTION_MED_INSP_RECOMMENDATIONS);
            this.relationDOCUMENT_MED_REFERENCE_MIGRANT = new global::System.Data.DataRelation("DOCUMENT_MED_REFERENCE_MIGRANT", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_REFERENCE_MIGRANT.DOC_IDColumn}, false);
            this.Relations.Add(this.relationDOCUMENT_MED_REFERENCE_MIGRANT);
            this.relationDOCUMENT_MED_REFERENCE_GOVERNMENT = new global::System.Data.DataRelation("DOCUMENT_MED_REFERENCE_GOVERNMENT", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_REFERENCE_GOVERNMENT.DOC_IDColumn}, false);
            this.Relations.Add(this.relationDOCUMENT_MED_REFERENCE_GOVERNMENT);
            this.relationDOCUMENT_MED_REFERENCE_UNIVERSITY = new global::System.Data.DataRelation("DOCUMENT_MED_REFERENCE_UNIVERSITY", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_REFERENCE_UNIVERSITY.DOC_IDColumn}, false);
            this.Relations.Add(this.relationDOCUMENT_MED_REFERENCE_UNIVERSITY);
            this.relationDOCUMENT_RECEPTION_DOCUMENT = new global::System.Data.DataRelation("DOCUMENT_RECEPTION_DOCUMENT", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT.DOC_IDColumn}, false);
            this.Relations.Add(this.relationDOCUMENT_RECEPTION_DOCUMENT);
            this.relationDOCUMENT_MED_REFERENCE_POOL = new global::System.Data.DataRelation("DOCUMENT_MED_REFERENCE_POOL", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_REFERENCE_POOL.DOC_IDColumn}, false);
            this.Relations.Add(this.relationDOCUMENT_MED_REFERENCE_POOL);
            this.relationDOCUMENT_MED_REFERENCE_SPORT = new global::System.Data.DataRelation("DOCUMENT_MED_REFERENCE_SPORT", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_REFERENCE_SPORT.DOC_IDColumn}, false);
            this.Relations.Add(this.relationDOCUMENT_MED_REFERENCE_SPORT);
            this.relationDOCUMENT_MED_REFERENCE_SPA = new global::System.Data.DataRelation("DOCUMENT_MED_REFERENCE_SPA", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_REFERENCE_SPA.DOC_IDColumn}, false);
            this.Relations.Add(this.relationDOCUMENT_MED_REFERENCE_SPA);
            this.relationMED_INSPECTION_MED_INSPECTION_DIAGNOSIS = new global::System.Data.DataRelation("MED_INSPECTION_MED_INSPECTION_DIAGNOSIS", new global::System.Data.DataColumn[] {
                        this.tableMED_INSPECTION.MED_INSP_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_INSPECTION_DIAGNOSIS.MED_INSP_IDColumn}, false);
            this.Relations.Add(this.relationMED_INSPECTION_MED_INSPECTION_DIAGNOSIS);
            this.relationDOCUMENT_MED_REFERENCE_SECRET = new global::System.Data.DataRelation("DOCUMENT_MED_REFERENCE_SECRET", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_REFERENCE_SECRET.DOC_IDColumn}, false);
            this.Relations.Add(this.relationDOCUMENT_MED_REFERENCE_SECRET);
            this.relationFK_DOCUMENT_DOCUMENT_MATERIAL = new global::System.Data.DataRelation("FK_DOCUMENT_DOCUMENT_MATERIAL", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT_MATERIAL.DOC_IDColumn}, false);
            this.Relations.Add(this.relationFK_DOCUMENT_DOCUMENT_MATERIAL);
            this.relationMED_INSPECTION_DIRECTION = new global::System.Data.DataRelation("MED_INSPECTION_DIRECTION", new global::System.Data.DataColumn[] {
                        this.tableMED_INSPECTION.MED_INSP_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableDIRECTION.MED_INSP_IDColumn}, false);
            this.Relations.Add(this.relationMED_INSPECTION_DIRECTION);
            this.relationFK_DOCUMENT_DOC_DOCUM_DOCUMENT = new global::System.Data.DataRelation("FK_DOCUMENT_DOC_DOCUM_DOCUMENT", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT_MATERIAL1.DOC_IDColumn}, false);
            this.Relations.Add(this.relationFK_DOCUMENT_DOC_DOCUM_DOCUMENT);
            this.relationDOCUMENT_MED_REFERENCE_COMMISSION = new global::System.Data.DataRelation("DOCUMENT_MED_REFERENCE_COMMISSION", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMED_REFERENCE_COMMISSION.DOC_IDColumn}, false);
            this.Relations.Add(this.relationDOCUMENT_MED_REFERENCE_COMMISSION);
            this.relationDOCUMENT_PAY_DOCUMENTS = new global::System.Data.DataRelation("DOCUMENT_PAY_DOCUMENTS", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePAY_DOCUMENTS.DOC_IDColumn}, false);
            this.Relations.Add(this.relationDOCUMENT_PAY_DOCUMENTS);
            this.relationRECEPTION_DOCUMENT_CONTEXT_RECEPTION_DOCUMENT_CONTEXT_PAYMENT = new global::System.Data.DataRelation("RECEPTION_DOCUMENT_CONTEXT_RECEPTION_DOCUMENT_CONTEXT_PAYMENT", new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT_CONTEXT.REC_DOC_CONT_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT_CONTEXT_PAYMENT.REC_DOC_CONT_IDColumn}, false);
            this.Relations.Add(this.relationRECEPTION_DOCUMENT_CONTEXT_RECEPTION_DOCUMENT_CONTEXT_PAYMENT);
            this.relationRECEPTION_DOCUMENT_MATERIAL_RECEPTION_DOCUMENT_MATERIAL_PAYMENT = new global::System.Data.DataRelation("RECEPTION_DOCUMENT_MATERIAL_RECEPTION_DOCUMENT_MATERIAL_PAYMENT", new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT_MATERIAL.REC_DOC_MAT_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT_MATERIAL_PAYMENT.REC_DOC_MAT_IDColumn}, false);
            this.Relations.Add(this.relationRECEPTION_DOCUMENT_MATERIAL_RECEPTION_DOCUMENT_MATERIAL_PAYMENT);
            this.relationDOCUMENT_DOCUMENT_DIAGNOSIS = new global::System.Data.DataRelation("DOCUMENT_DOCUMENT_DIAGNOSIS", new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT.DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableDOCUMENT_DIAGNOSIS.DOC_IDColumn}, false);
            this.Relations.Add(this.relationDOCUMENT_DOCUMENT_DIAGNOSIS);
            this.relationRECEPTION_DOCUMENT_MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT = new global::System.Data.DataRelation("RECEPTION_DOCUMENT_MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT", new global::System.Data.DataColumn[] {
                        this.tableRECEPTION_DOCUMENT.REC_DOC_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT.REC_DOC_IDColumn}, false);
            this.Relations.Add(this.relationRECEPTION_DOCUMENT_MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeDOCUMENT() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeMED_INSPECTION() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeMED_INSPECTION_CONTEXT() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeMED_REFERENCE_DRIVE() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeMED_REFERENCE_GUN() {
            return false;
        }
    }
}
