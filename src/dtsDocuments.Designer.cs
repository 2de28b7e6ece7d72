namespace NorbeZa.Clinic {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dtsDocuments : global::System.Data.DataSet {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableDOCUMENT = ((DOCUMENTDataTable)(base.Tables["DOCUMENT"]));
            if ((initTable == true)) {
                if ((this.tableDOCUMENT != null)) {
                    this.tableDOCUMENT.InitVars();
                }
            }
            this.tableMED_INSPECTION = ((MED_INSPECTIONDataTable)(base.Tables["MED_INSPECTION"]));
            if ((initTable == true)) {
                if ((this.tableMED_INSPECTION != null)) {
                    this.tableMED_INSPECTION.InitVars();
                }
            }
            this.tableMED_INSPECTION_CONTEXT = ((MED_INSPECTION_CONTEXTDataTable)(base.Tables["MED_INSPECTION_CONTEXT"]));
            if ((initTable == true)) {
                if ((this.tableMED_INSPECTION_CONTEXT != null)) {
                    this.tableMED_INSPECTION_CONTEXT.InitVars();
                }
            }
            this.tableMED_REFERENCE_DRIVE = ((MED_REFERENCE_DRIVEDataTable)(base.Tables["MED_REFERENCE_DRIVE"]));
            if ((initTable == true)) {
                if ((this.tableMED_REFERENCE_DRIVE != null)) {
                    this.tableMED_REFERENCE_DRIVE.InitVars();
                }
            }
            this.tableMED_REFERENCE_GUN = ((MED_REFERENCE_GUNDataTable)(base.Tables["MED_REFERENCE_GUN"]));
            if ((initTable == true)) {
                if ((this.tableMED_REFERENCE_GUN != null)) {
                    this.tableMED_REFERENCE_GUN.InitVars();
                }
            }
            this.tableDOCUMENTS = ((DOCUMENTSDataTable)(base.Tables["DOCUMENTS"]));
            if ((initTable == true)) {
                if ((this.tableDOCUMENTS != null)) {
                    this.tableDOCUMENTS.InitVars();
                }
            }
            this.tableMED_INSPECTION_LIST = ((MED_INSPECTION_LISTDataTable)(base.Tables["MED_INSPECTION_LIST"]));
            if ((initTable == true)) {
                if ((this.tableMED_INSPECTION_LIST != null)) {
                    this.tableMED_INSPECTION_LIST.InitVars();
                }
            }
            this.tableMED_INSP_RECOMMENDATIONS = ((MED_INSP_RECOMMENDATIONSDataTable)(base.Tables["MED_INSP_RECOMMENDATIONS"]));
            if ((initTable == true)) {
                if ((this.tableMED_INSP_RECOMMENDATIONS != null)) {
                    this.tableMED_INSP_RECOMMENDATIONS.InitVars();
                }
            }
            this.tableMED_REFERENCE_MIGRANT = ((MED_REFERENCE_MIGRANTDataTable)(base.Tables["MED_REFERENCE_MIGRANT"]));
            if ((initTable == true)) {
                if ((this.tableMED_REFERENCE_MIGRANT != null)) {
                    this.tableMED_REFERENCE_MIGRANT.InitVars();
                }
            }
            this.tableMED_REFERENCE_GOVERNMENT = ((MED_REFERENCE_GOVERNMENTDataTable)(base.Tables["MED_REFERENCE_GOVERNMENT"]));
            if ((initTable == true)) {
                if ((this.tableMED_REFERENCE_GOVERNMENT != null)) {
                    this.tableMED_REFERENCE_GOVERNMENT.InitVars();
                }
            }
            this.tableMED_REFERENCE_UNIVERSITY = ((MED_REFERENCE_UNIVERSITYDataTable)(base.Tables["MED_REFERENCE_UNIVERSITY"]));
            if ((initTable == true)) {
                if ((this.tableMED_REFERENCE_UNIVERSITY != null)) {
                    this.tableMED_REFERENCE_UNIVERSITY.InitVars();
                }
            }
            this.tableRECEPTION_DOCUMENT = ((RECEPTION_DOCUMENTDataTable)(base.Tables["RECEPTION_DOCUMENT"]));
            if ((initTable == true)) {
                if ((this.tableRECEPTION_DOCUMENT != null)) {
                    this.tableRECEPTION_DOCUMENT.InitVars();
                }
            }
            this.tableRECEPTION_DOCUMENT_CONTEXT = ((RECEPTION_DOCUMENT_CONTEXTDataTable)(base.Tables["RECEPTION_DOCUMENT_CONTEXT"]));
            if ((initTable == true)) {
                if ((this.tableRECEPTION_DOCUMENT_CONTEXT != null)) {
                    this.tableRECEPTION_DOCUMENT_CONTEXT.InitVars();
                }
            }
            this.tableDOCUMENTS_CHILDREN = ((DOCUMENTS_CHILDRENDataTable)(base.Tables["DOCUMENTS_CHILDREN"]));
            if ((initTable == true)) {
                if ((this.tableDOCUMENTS_CHILDREN != null)) {
                    this.tableDOCUMENTS_CHILDREN.InitVars();
                }
            }
            this.tableMED_REFERENCE_POOL = ((MED_REFERENCE_POOLDataTable)(base.Tables["MED_REFERENCE_POOL"]));
            if ((initTable == true)) {
                if ((this.tableMED_REFERENCE_POOL != null)) {
                    this.tableMED_REFERENCE_POOL.InitVars();
                }
            }
            this.tableMED_REFERENCE_SPORT = ((MED_REFERENCE_SPORTDataTable)(base.Tables["MED_REFERENCE_SPORT"]));
            if ((initTable == true)) {
                if ((this.tableMED_REFERENCE_SPORT != null)) {
                    this.tableMED_REFERENCE_SPORT.InitVars();
                }
            }
            this.tableMED_REFERENCE_SPA = ((MED_REFERENCE_SPADataTable)(base.Tables["MED_REFERENCE_SPA"]));
            if ((initTable == true)) {
                if ((this.tableMED_REFERENCE_SPA != null)) {
                    this.tableMED_REFERENCE_SPA.InitVars();
                }
            }
            this.tableMED_INSPECTION_DIAGNOSIS = ((MED_INSPECTION_DIAGNOSISDataTable)(base.Tables["MED_INSPECTION_DIAGNOSIS"]));
            if ((initTable == true)) {
                if ((this.tableMED_INSPECTION_DIAGNOSIS != null)) {
                    this.tableMED_INSPECTION_DIAGNOSIS.InitVars();
                }
            }
            this.tableMED_REFERENCE_SECRET = ((MED_REFERENCE_SECRETDataTable)(base.Tables["MED_REFERENCE_SECRET"]));
            if ((initTable == true)) {
                if ((this.tableMED_REFERENCE_SECRET != null)) {
                    this.tableMED_REFERENCE_SECRET.InitVars();
                }
            }
            this.tableRECEPTION_DOCUMENT_MATERIAL = ((RECEPTION_DOCUMENT_MATERIALDataTable)(base.Tables["RECEPTION_DOCUMENT_MATERIAL"]));
            if ((initTable == true)) {
                if ((this.tableRECEPTION_DOCUMENT_MATERIAL != null)) {
                    this.tableRECEPTION_DOCUMENT_MATERIAL.InitVars();
                }
            }
            this.tableDataTable1 = ((DataTable1DataTable)(base.Tables["DataTable1"]));
            if ((initTable == true)) {
                if ((this.tableDataTable1 != null)) {
                    this.tableDataTable1.InitVars();
                }
            }
            this.tableDOCUMENT_MATERIAL = ((DOCUMENT_MATERIALDataTable)(base.Tables["DOCUMENT_MATERIAL"]));
            if ((initTable == true)) {
                if ((this.tableDOCUMENT_MATERIAL != null)) {
                    this.tableDOCUMENT_MATERIAL.InitVars();
                }
            }
            this.tableMED_INSP_DIAGNOSIS_RECOMMENDATIONS = ((MED_INSP_DIAGNOSIS_RECOMMENDATIONSDataTable)(base.Tables["MED_INSP_DIAGNOSIS_RECOMMENDATIONS"]));
            if ((initTable == true)) {
                if ((this.tableMED_INSP_DIAGNOSIS_RECOMMENDATIONS != null)) {
                    this.tableMED_INSP_DIAGNOSIS_RECOMMENDATIONS.InitVars();
                }
            }
            this.tableDOCUMENT_MATERIAL1 = ((DOCUMENT_MATERIAL1DataTable)(base.Tables["DOCUMENT_MATERIAL1"]));
            if ((initTable == true)) {
                if ((this.tableDOCUMENT_MATERIAL1 != null)) {
                    this.tableDOCUMENT_MATERIAL1.InitVars();
                }
            }
            this.tableDIRECTION = ((DIRECTIONDataTable)(base.Tables["DIRECTION"]));
            if ((initTable == true)) {
                if ((this.tableDIRECTION != null)) {
                    this.tableDIRECTION.InitVars();
                }
            }
            this.tableMED_REFERENCE_COMMISSION = ((MED_REFERENCE_COMMISSIONDataTable)(base.Tables["MED_REFERENCE_COMMISSION"]));
            if ((initTable == true)) {
                if ((this.tableMED_REFERENCE_COMMISSION != null)) {
                    this.tableMED_REFERENCE_COMMISSION.InitVars();
                }
            }
            this.tablePAY_DOCUMENTS = ((PAY_DOCUMENTSDataTable)(base.Tables["PAY_DOCUMENTS"]));
            if ((initTable == true)) {
                if ((this.tablePAY_DOCUMENTS != null)) {
                    this.tablePAY_DOCUMENTS.InitVars();
                }
            }
            this.tableRECEPTION_DOCUMENT_CONTEXT_PAYMENT = ((RECEPTION_DOCUMENT_CONTEXT_PAYMENTDataTable)(base.Tables["RECEPTION_DOCUMENT_CONTEXT_PAYMENT"]));
            if ((initTable == true)) {
                if ((this.tableRECEPTION_DOCUMENT_CONTEXT_PAYMENT != null)) {
                    this.tableRECEPTION_DOCUMENT_CONTEXT_PAYMENT.InitVars();
                }
            }
            this.tableRECEPTION_DOCUMENT_MATERIAL_PAYMENT = ((RECEPTION_DOCUMENT_MATERIAL_PAYMENTDataTable)(base.Tables["RECEPTION_DOCUMENT_MATERIAL_PAYMENT"]));
            if ((initTable == true)) {
                if ((this.tableRECEPTION_DOCUMENT_MATERIAL_PAYMENT != null)) {
                    this.tableRECEPTION_DOCUMENT_MATERIAL_PAYMENT.InitVars();
                }
            }
            this.tableDOCUMENT_DIAGNOSIS = ((DOCUMENT_DIAGNOSISDataTable)(base.Tables["DOCUMENT_DIAGNOSIS"]));
            if ((initTable == true)) {
                if ((this.tableDOCUMENT_DIAGNOSIS != null)) {
                    this.tableDOCUMENT_DIAGNOSIS.InitVars();
                }
            }
            this.tableMED_REF_DRIVE_TRANSPORT_CATEGORY = ((MED_REF_DRIVE_TRANSPORT_CATEGORYDataTable)(base.Tables["MED_REF_DRIVE_TRANSPORT_CATEGORY"]));
            if ((initTable == true)) {
                if ((this.tableMED_REF_DRIVE_TRANSPORT_CATEGORY != null)) {
                    this.tableMED_REF_DRIVE_TRANSPORT_CATEGORY.InitVars();
                }
            }
            this.tableMED_REF_DRIVE_TRANSPORT_MED_CONDITION = ((MED_REF_DRIVE_TRANSPORT_MED_CONDITIONDataTable)(base.Tables["MED_REF_DRIVE_TRANSPORT_MED_CONDITION"]));
            if ((initTable == true)) {
                if ((this.tableMED_REF_DRIVE_TRANSPORT_MED_CONDITION != null)) {
                    this.tableMED_REF_DRIVE_TRANSPORT_MED_CONDITION.InitVars();
                }
            }
            this.tableMEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT = ((MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENTDataTable)(base.Tables["MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT"]));
            if ((initTable == true)) {
                if ((this.tableMEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT != null)) {
                    this.tableMEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT.InitVars();
                }
            }
            this.relationFK_REC_DOCUMENT_REC_CONTEXT = this.Relations["FK_REC_DOCUMENT_REC_CONTEXT"];
            this.relationRECEPTION_DOCUMENT_RECEPTION_DOCUMENT_MATERIAL = this.Relations["RECEPTION_DOCUMENT_RECEPTION_DOCUMENT_MATERIAL"];
            this.relationFK_RECEPT_DOC_CONT_MAT = this.Relations["FK_RECEPT_DOC_CONT_MAT"];
            this.relationFK_MED_INSP_MED_INSP_MED_INSP2 = this.Relations["FK_MED_INSP_MED_INSP_MED_INSP2"];
            this.relationFK_MED_REF__MR_DRIVE__MED_REFE = this.Relations["FK_MED_REF__MR_DRIVE__MED_REFE"];
            this.relationFK_MED_REF__MR_DRIVE_MED_REFE1 = this.Relations["FK_MED_REF__MR_DRIVE_MED_REFE1"];
            this.relationFK_MED_REFE_DOC_ID_DOCUMENT = this.Relations["FK_MED_REFE_DOC_ID_DOCUMENT"];
            this.relationFK_MED_REFE_DOC_ID2_DOCUMENT = this.Relations["FK_MED_REFE_DOC_ID2_DOCUMENT"];
            this.relationFK_MED_INSP_MED_INSPE_MED_INSP = this.Relations["FK_MED_INSP_MED_INSPE_MED_INSP"];
            this.relationFK_MED_INSP_DOC_ID3_DOCUMENT = this.Relations["FK_MED_INSP_DOC_ID3_DOCUMENT"];
            this.relationMED_INSPECTION_MED_INSP_RECOMMENDATIONS = this.Relations["MED_INSPECTION_MED_INSP_RECOMMENDATIONS"];
            this.relationDOCUMENT_MED_REFERENCE_MIGRANT = this.Relations["DOCUMENT_MED_REFERENCE_MIGRANT"];
            this.relationDOCUMENT_MED_REFERENCE_GOVERNMENT = this.Relations["DOCUMENT_MED_REFERENCE_GOVERNMENT"];
            this.relationDOCUMENT_MED_REFERENCE_UNIVERSITY = this.Relations["DOCUMENT_MED_REFERENCE_UNIVERSITY"];
            this.relationDOCUMENT_RECEPTION_DOCUMENT = this.Relations["DOCUMENT_RECEPTION_DOCUMENT"];
            this.relationDOCUMENT_MED_REFERENCE_POOL = this.Relations["DOCUMENT_MED_REFERENCE_POOL"];
            this.relationDOCUMENT_MED_REFERENCE_SPORT = this.Relations["DOCUMENT_MED_REFERENCE_SPORT"];
            this.relationDOCUMENT_MED_REFERENCE_SPA = this.Relations["DOCUMENT_MED_REFERENCE_SPA"];
            this.relationMED_INSPECTION_MED_INSPECTION_DIAGNOSIS = this.Relations["MED_INSPECTION_MED_INSPECTION_DIAGNOSIS"];
            this.relationDOCUMENT_MED_REFERENCE_SECRET = this.Relations["DOCUMENT_MED_REFERENCE_SECRET"];
            this.relationFK_DOCUMENT_DOCUMENT_MATERIAL = this.Relations["FK_DOCUMENT_DOCUMENT_MATERIAL"];
            this.relationMED_INSPECTION_DIRECTION = this.Relations["MED_INSPECTION_DIRECTION"];
            this.relationFK_DOCUMENT_DOC_DOCUM_DOCUMENT = this.Relations["FK_DOCUMENT_DOC_DOCUM_DOCUMENT"];
            this.relationDOCUMENT_MED_REFERENCE_COMMISSION = this.Relations["DOCUMENT_MED_REFERENCE_COMMISSION"];
            this.relationDOCUMENT_PAY_DOCUMENTS = this.Relations["DOCUMENT_PAY_DOCUMENTS"];
            this.relationRECEPTION_DOCUMENT_CONTEXT_RECEPTION_DOCUMENT_CONTEXT_PAYMENT = this.Relations["RECEPTION_DOCUMENT_CONTEXT_RECEPTION_DOCUMENT_CONTEXT_PAYMENT"];
            this.relationRECEPTION_DOCUMENT_MATERIAL_RECEPTION_DOCUMENT_MATERIAL_PAYMENT = this.Relations["RECEPTION_DOCUMENT_MATERIAL_RECEPTION_DOCUMENT_MATERIAL_PAYMENT"];
            this.relationDOCUMENT_DOCUMENT_DIAGNOSIS = this.Relations["DOCUMENT_DOCUMENT_DIAGNOSIS"];
            this.relationRECEPTION_DOCUMENT_MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT = this.Relations["RECEPTION_DOCUMENT_MEDICAL_RECORDS_FOR_RECEPTION_DOCUMENT"];
        }
    }
}
#pragma warning restore 1591
