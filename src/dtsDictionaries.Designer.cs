namespace NorbeZa.Clinic {
    public partial class dtsDictionaries : global::System.Data.DataSet {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableBENEFIT = ((BENEFITDataTable)(base.Tables["BENEFIT"]));
            if ((initTable == true)) {
                if ((this.tableBENEFIT != null)) {
                    this.tableBENEFIT.InitVars();
                }
            }
            this.tableBLOODGROUP = ((BLOODGROUPDataTable)(base.Tables["BLOODGROUP"]));
            if ((initTable == true)) {
                if ((this.tableBLOODGROUP != null)) {
                    this.tableBLOODGROUP.InitVars();
                }
            }
            this.tableDISABILITY = ((DISABILITYDataTable)(base.Tables["DISABILITY"]));
            if ((initTable == true)) {
                if ((this.tableDISABILITY != null)) {
                    this.tableDISABILITY.InitVars();
                }
            }
            this.tableDISPENSARYGROUP = ((DISPENSARYGROUPDataTable)(base.Tables["DISPENSARYGROUP"]));
            if ((initTable == true)) {
                if ((this.tableDISPENSARYGROUP != null)) {
                    this.tableDISPENSARYGROUP.InitVars();
                }
            }
            this.tableTIME_PERIOD = ((TIME_PERIODDataTable)(base.Tables["TIME_PERIOD"]));
            if ((initTable == true)) {
                if ((this.tableTIME_PERIOD != null)) {
                    this.tableTIME_PERIOD.InitVars();
                }
            }
            this.tableINSPECTION = ((INSPECTIONDataTable)(base.Tables["INSPECTION"]));
            if ((initTable == true)) {
                if ((this.tableINSPECTION != null)) {
                    this.tableINSPECTION.InitVars();
                }
            }
            this.tableDISCOUNT = ((DISCOUNTDataTable)(base.Tables["DISCOUNT"]));
            if ((initTable == true)) {
                if ((this.tableDISCOUNT != null)) {
                    this.tableDISCOUNT.InitVars();
                }
            }
            this.tablePRICE = ((PRICEDataTable)(base.Tables["PRICE"]));
            if ((initTable == true)) {
                if ((this.tablePRICE != null)) {
                    this.tablePRICE.InitVars();
                }
            }
            this.tablePRICE_INSPECTION = ((PRICE_INSPECTIONDataTable)(base.Tables["PRICE_INSPECTION"]));
            if ((initTable == true)) {
                if ((this.tablePRICE_INSPECTION != null)) {
                    this.tablePRICE_INSPECTION.InitVars();
                }
            }
            this.tableDISCOUNT_CARD_TYPE = ((DISCOUNT_CARD_TYPEDataTable)(base.Tables["DISCOUNT_CARD_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableDISCOUNT_CARD_TYPE != null)) {
                    this.tableDISCOUNT_CARD_TYPE.InitVars();
                }
            }
            this.tableDOCTOR = ((DOCTORDataTable)(base.Tables["DOCTOR"]));
            if ((initTable == true)) {
                if ((this.tableDOCTOR != null)) {
                    this.tableDOCTOR.InitVars();
                }
            }
            this.tableSERVICE = ((SERVICEDataTable)(base.Tables["SERVICE"]));
            if ((initTable == true)) {
                if ((this.tableSERVICE != null)) {
                    this.tableSERVICE.InitVars();
                }
            }
            this.tableSCHEDULE_MODEL = ((SCHEDULE_MODELDataTable)(base.Tables["SCHEDULE_MODEL"]));
            if ((initTable == true)) {
                if ((this.tableSCHEDULE_MODEL != null)) {
                    this.tableSCHEDULE_MODEL.InitVars();
                }
            }
            this.tablePRICE_SERVICE = ((PRICE_SERVICEDataTable)(base.Tables["PRICE_SERVICE"]));
            if ((initTable == true)) {
                if ((this.tablePRICE_SERVICE != null)) {
                    this.tablePRICE_SERVICE.InitVars();
                }
            }
            this.tablePRICE_SERVICE_SIMPLE = ((PRICE_SERVICE_SIMPLEDataTable)(base.Tables["PRICE_SERVICE_SIMPLE"]));
            if ((initTable == true)) {
                if ((this.tablePRICE_SERVICE_SIMPLE != null)) {
                    this.tablePRICE_SERVICE_SIMPLE.InitVars();
                }
            }
            this.tableMEASURE = ((MEASUREDataTable)(base.Tables["MEASURE"]));
            if ((initTable == true)) {
                if ((this.tableMEASURE != null)) {
                    this.tableMEASURE.InitVars();
                }
            }
            this.tableMATERIAL_GROUPS = ((MATERIAL_GROUPSDataTable)(base.Tables["MATERIAL_GROUPS"]));
            if ((initTable == true)) {
                if ((this.tableMATERIAL_GROUPS != null)) {
                    this.tableMATERIAL_GROUPS.InitVars();
                }
            }
            this.tableMATERIAL = ((MATERIALDataTable)(base.Tables["MATERIAL"]));
            if ((initTable == true)) {
                if ((this.tableMATERIAL != null)) {
                    this.tableMATERIAL.InitVars();
                }
            }
            this.tableMATERIAL_TREE = ((MATERIAL_TREEDataTable)(base.Tables["MATERIAL_TREE"]));
            if ((initTable == true)) {
                if ((this.tableMATERIAL_TREE != null)) {
                    this.tableMATERIAL_TREE.InitVars();
                }
            }
            this.tableMATERIAL_NORMS = ((MATERIAL_NORMSDataTable)(base.Tables["MATERIAL_NORMS"]));
            if ((initTable == true)) {
                if ((this.tableMATERIAL_NORMS != null)) {
                    this.tableMATERIAL_NORMS.InitVars();
                }
            }
            this.tableSTATEMENT = ((STATEMENTDataTable)(base.Tables["STATEMENT"]));
            if ((initTable == true)) {
                if ((this.tableSTATEMENT != null)) {
                    this.tableSTATEMENT.InitVars();
                }
            }
            this.tablePRICE_TYPE = ((PRICE_TYPEDataTable)(base.Tables["PRICE_TYPE"]));
            if ((initTable == true)) {
                if ((this.tablePRICE_TYPE != null)) {
                    this.tablePRICE_TYPE.InitVars();
                }
            }
            this.tableSUBDOCTYPE = ((SUBDOCTYPEDataTable)(base.Tables["SUBDOCTYPE"]));
            if ((initTable == true)) {
                if ((this.tableSUBDOCTYPE != null)) {
                    this.tableSUBDOCTYPE.InitVars();
                }
            }
            this.tablePAY_ACCOUNT = ((PAY_ACCOUNTDataTable)(base.Tables["PAY_ACCOUNT"]));
            if ((initTable == true)) {
                if ((this.tablePAY_ACCOUNT != null)) {
                    this.tablePAY_ACCOUNT.InitVars();
                }
            }
            this.tablePAY_CASH = ((PAY_CASHDataTable)(base.Tables["PAY_CASH"]));
            if ((initTable == true)) {
                if ((this.tablePAY_CASH != null)) {
                    this.tablePAY_CASH.InitVars();
                }
            }
            this.tablePAY_TERMINAL = ((PAY_TERMINALDataTable)(base.Tables["PAY_TERMINAL"]));
            if ((initTable == true)) {
                if ((this.tablePAY_TERMINAL != null)) {
                    this.tablePAY_TERMINAL.InitVars();
                }
            }
            this.tablePAY_FUNDS_FLOW = ((PAY_FUNDS_FLOWDataTable)(base.Tables["PAY_FUNDS_FLOW"]));
            if ((initTable == true)) {
                if ((this.tablePAY_FUNDS_FLOW != null)) {
                    this.tablePAY_FUNDS_FLOW.InitVars();
                }
            }
            this.tablePROJECT = ((PROJECTDataTable)(base.Tables["PROJECT"]));
            if ((initTable == true)) {
                if ((this.tablePROJECT != null)) {
                    this.tablePROJECT.InitVars();
                }
            }
            this.tableSALARY_CALCULATION_TYPE = ((SALARY_CALCULATION_TYPEDataTable)(base.Tables["SALARY_CALCULATION_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableSALARY_CALCULATION_TYPE != null)) {
                    this.tableSALARY_CALCULATION_TYPE.InitVars();
                }
            }
            this.tablePAY_WORKPLACE = ((PAY_WORKPLACEDataTable)(base.Tables["PAY_WORKPLACE"]));
            if ((initTable == true)) {
                if ((this.tablePAY_WORKPLACE != null)) {
                    this.tablePAY_WORKPLACE.InitVars();
                }
            }
            this.tablePAY_WORKPLACE_TERMINAL = ((PAY_WORKPLACE_TERMINALDataTable)(base.Tables["PAY_WORKPLACE_TERMINAL"]));
            if ((initTable == true)) {
                if ((this.tablePAY_WORKPLACE_TERMINAL != null)) {
                    this.tablePAY_WORKPLACE_TERMINAL.InitVars();
                }
            }
            this.tableWORKER_POST = ((WORKER_POSTDataTable)(base.Tables["WORKER_POST"]));
            if ((initTable == true)) {
                if ((this.tableWORKER_POST != null)) {
                    this.tableWORKER_POST.InitVars();
                }
            }
            this.tablePRICE_TYPE_FOR_FILTER = ((PRICE_TYPE_FOR_FILTERDataTable)(base.Tables["PRICE_TYPE_FOR_FILTER"]));
            if ((initTable == true)) {
                if ((this.tablePRICE_TYPE_FOR_FILTER != null)) {
                    this.tablePRICE_TYPE_FOR_FILTER.InitVars();
                }
            }
            this.tableSERVICE_GROUPS = ((SERVICE_GROUPSDataTable)(base.Tables["SERVICE_GROUPS"]));
            if ((initTable == true)) {
                if ((this.tableSERVICE_GROUPS != null)) {
                    this.tableSERVICE_GROUPS.InitVars();
                }
            }
            this.tableDEPARTMENT = ((DEPARTMENTDataTable)(base.Tables["DEPARTMENT"]));
            if ((initTable == true)) {
                if ((this.tableDEPARTMENT != null)) {
                    this.tableDEPARTMENT.InitVars();
                }
            }
            this.tableCABINET = ((CABINETDataTable)(base.Tables["CABINET"]));
            if ((initTable == true)) {
                if ((this.tableCABINET != null)) {
                    this.tableCABINET.InitVars();
                }
            }
            this.tableBRANCHES = ((BRANCHESDataTable)(base.Tables["BRANCHES"]));
            if ((initTable == true)) {
                if ((this.tableBRANCHES != null)) {
                    this.tableBRANCHES.InitVars();
                }
            }
            this.tableBRANCH = ((BRANCHDataTable)(base.Tables["BRANCH"]));
            if ((initTable == true)) {
                if ((this.tableBRANCH != null)) {
                    this.tableBRANCH.InitVars();
                }
            }
            this.tableBRANCH_ADDRESS = ((BRANCH_ADDRESSDataTable)(base.Tables["BRANCH_ADDRESS"]));
            if ((initTable == true)) {
                if ((this.tableBRANCH_ADDRESS != null)) {
                    this.tableBRANCH_ADDRESS.InitVars();
                }
            }
            this.tableSERVICES_FOR_CHOOSE = ((SERVICES_FOR_CHOOSEDataTable)(base.Tables["SERVICES_FOR_CHOOSE"]));
            if ((initTable == true)) {
                if ((this.tableSERVICES_FOR_CHOOSE != null)) {
                    this.tableSERVICES_FOR_CHOOSE.InitVars();
                }
            }
            this.tableINSPECTION_FOR_FILTER = ((INSPECTION_FOR_FILTERDataTable)(base.Tables["INSPECTION_FOR_FILTER"]));
            if ((initTable == true)) {
                if ((this.tableINSPECTION_FOR_FILTER != null)) {
                    this.tableINSPECTION_FOR_FILTER.InitVars();
                }
            }
            this.tableSALES_CHANNEL = ((SALES_CHANNELDataTable)(base.Tables["SALES_CHANNEL"]));
            if ((initTable == true)) {
                if ((this.tableSALES_CHANNEL != null)) {
                    this.tableSALES_CHANNEL.InitVars();
                }
            }
            this.tablePROMOTION = ((PROMOTIONDataTable)(base.Tables["PROMOTION"]));
            if ((initTable == true)) {
                if ((this.tablePROMOTION != null)) {
                    this.tablePROMOTION.InitVars();
                }
            }
            this.tablePROMOTION_CONTEXT = ((PROMOTION_CONTEXTDataTable)(base.Tables["PROMOTION_CONTEXT"]));
            if ((initTable == true)) {
                if ((this.tablePROMOTION_CONTEXT != null)) {
                    this.tablePROMOTION_CONTEXT.InitVars();
                }
            }
            this.tablePROMOTION_MATERIALS = ((PROMOTION_MATERIALSDataTable)(base.Tables["PROMOTION_MATERIALS"]));
            if ((initTable == true)) {
                if ((this.tablePROMOTION_MATERIALS != null)) {
                    this.tablePROMOTION_MATERIALS.InitVars();
                }
            }
            this.tableServiceBasketRows = ((ServiceBasketRowsDataTable)(base.Tables["ServiceBasketRows"]));
            if ((initTable == true)) {
                if ((this.tableServiceBasketRows != null)) {
                    this.tableServiceBasketRows.InitVars();
                }
            }
            this.tableServiceBasket = ((ServiceBasketDataTable)(base.Tables["ServiceBasket"]));
            if ((initTable == true)) {
                if ((this.tableServiceBasket != null)) {
                    this.tableServiceBasket.InitVars();
                }
            }
            this.relationFK_SERVICE_DOCT_ID_DOCTOR = this.Relations["FK_SERVICE_DOCT_ID_DOCTOR"];
            this.relationFK_SERVICE_PRICE_SERVICE = this.Relations["FK_SERVICE_PRICE_SERVICE"];
            this.relationFK_MATERIAL_MATERIAL__MATERAIL = this.Relations["FK_MATERIAL_MATERIAL__MATERAIL"];
            this.relationFK_MATERIAL_SERV_ID2_SERVICE = this.Relations["FK_MATERIAL_SERV_ID2_SERVICE"];
            this.relationFK_PAY_WORK_PAY_WORKP_PAY_WORK = this.Relations["FK_PAY_WORK_PAY_WORKP_PAY_WORK"];
            this.relationFK_PROMOTIO_PROMO_ID1_PROMOTIO = this.Relations["FK_PROMOTIO_PROMO_ID1_PROMOTIO"];
            this.relationFK_PROMOTIO_PROMO_ID3_PROMOTIO = this.Relations["FK_PROMOTIO_PROMO_ID3_PROMOTIO"];
            this.relationFK_PRICE_IN_PRICE_INS_PRICE = this.Relations["FK_PRICE_IN_PRICE_INS_PRICE"];
            this.relationPRICE_SERVICE_SIMPLE_PRICE_SERVICE = this.Relations["PRICE_SERVICE_SIMPLE_PRICE_SERVICE"];
            this.relationFK_MATERIAL_MAT_ID_MATERIAL = this.Relations["FK_MATERIAL_MAT_ID_MATERIAL"];
            this.relationFK_MATERIAL_MEAS_ID_MEASURE = this.Relations["FK_MATERIAL_MEAS_ID_MEASURE"];
            this.relationFK_BRANCH_ADDR_ID_ADDRESS1 = this.Relations["FK_BRANCH_ADDR_ID_ADDRESS1"];
            this.relationServiceBasket_ServiceBasketRow = this.Relations["ServiceBasket_ServiceBasketRow"];
            this.relationFK_DISCOUNT_CARD_TYPE_DISCOUNT = this.Relations["FK_DISCOUNT_CARD_TYPE_DISCOUNT"];
        }
    }
}
