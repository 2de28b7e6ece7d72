/*
 * Keeps one MED_REFERENCE_DRIVE detail row for a document, plus two link tables that tie that row
 * to transport categories and to medical conditions from the codificators. The constructor creates
 * the detail row when none exists and picks its order value from the current clock; ChangeOrder
 * can rewrite it later. Each Get...List method joins a full codificator list against the link rows
 * that are not deleted, producing checkable wrapper items. The matching Update...List method takes
 * those items back, adding link rows for newly checked entries and deleting the rows of unchecked
 * ones. Errors in these methods are stored in m_LastException and logged, not thrown.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace NorbeZa.Clinic.DataModel
{
    class DriveRefDocument : Document
    {
        private dtsDocuments.MED_REFERENCE_DRIVERow m_DriveReferenceRow;

        public dtsDocuments.MED_REFERENCE_DRIVERow DriveReference
        {
            get { return m_DriveReferenceRow; }
        }

        public DriveRefDocument(dtsDocuments _dtsDocument, Person _Person) : base(_dtsDocument, _Person)
        {
            m_CommonName = "Справка на права";
            m_NumeratorName = "DocMedRefDrive";
            // An existing detail row is reused as is, including its stored order. Only a freshly
            // created row gets the date-based order below.
            if (m_dtsDocument.MED_REFERENCE_DRIVE.Rows.Count == 0)
            {
                m_DriveReferenceRow = m_dtsDocument.MED_REFERENCE_DRIVE.NewMED_REFERENCE_DRIVERow();
                m_DriveReferenceRow["DOC_ID"] = m_DocumentRow["DOC_ID"];
                // The current clock is compared with a fixed cutoff. On or after it, the new row
                // gets Order344 (2); before it, the row gets Order831 (1).
                if (DateTime.Now >= new DateTime(2016, 07, 01))
                    m_DriveReferenceRow.MR_DRIVE_ORDER = (int)Order.Order344;
                else
                    m_DriveReferenceRow.MR_DRIVE_ORDER = (int)Order.Order831;
                m_dtsDocument.MED_REFERENCE_DRIVE.Rows.Add(m_DriveReferenceRow);
            }
            else
                m_DriveReferenceRow = (dtsDocuments.MED_REFERENCE_DRIVERow)m_dtsDocument.MED_REFERENCE_DRIVE.Rows[0];
        }

        /// <summary>
        /// Fills DOC_ID from the parent document row only when the detail row's value is still
        /// null, then returns whatever the base commit returns.
        /// </summary>
        public override bool Commit()
        {
            if (m_DriveReferenceRow.IsNull("DOC_ID"))
            {
                m_DriveReferenceRow["DOC_ID"] = m_DocumentRow["DOC_ID"];
            }
            return base.Commit();
        }

        public override bool Rollback()
        {
            return base.Rollback();
        }

        //Данные для таблицы
        public DataView CreateDriveReferenceDataView()
        {
            // The view spans the whole MED_REFERENCE_DRIVE table, not only m_DriveReferenceRow.
            DataView dv = new DataView(m_dtsDocument.MED_REFERENCE_DRIVE);
            return dv;
        }

        /// <summary>
        /// MR_DRIVE_ORDER stores these as their int values. In this class, only the constructor and
        /// ChangeOrder write them.
        /// </summary>
        public enum Order
        {
            Order831 = 1,
            Order344 = 2
        }

        /// <summary>
        /// Pairs a category codificator row with a checkbox state for list controls. ToString shows
        /// code and name, so a row with code B and name Cars appears as "B - Cars".
        /// </summary>
        public class TransportCategory
        {
            public dtsCodificators.TRANSPORT_CATEGORYRow Category { get; set; }
            public bool Checked { get; set; }

            public TransportCategory(dtsCodificators.TRANSPORT_CATEGORYRow _Category, bool _bChecked)
            {
                Category = _Category;
                Checked = _bChecked;
            }

            public override string ToString()
            {
                return Category.TRANSP_CAT_CODE + " - " + Category.TRANSP_CAT_NAME;
            }
        }

        /// <summary>
        /// Builds one item per row of the category view and marks it checked when a non-deleted
        /// link row has the same TRANSP_CAT_ID. Every link row is scanned for each category, so
        /// cost grows as categories times links. On any exception it logs and returns an empty
        /// list, which the caller cannot tell apart from having no categories.
        /// </summary>
        public List<TransportCategory> GetTransportCategoryList()
        {
            try
            {
                List<TransportCategory> CatList = new List<TransportCategory>();
                DataView dvCat = ProgramStart.ClinicApp.CurrentDB.Codificators.CreateTransportCategoryDataView(false);
                foreach (DataRowView row in dvCat)
                {
                    dtsCodificators.TRANSPORT_CATEGORYRow CatRow = (dtsCodificators.TRANSPORT_CATEGORYRow)row.Row;
                    bool bChecked = false;
                    foreach (DataRow referencerow in m_dtsDocument.MED_REF_DRIVE_TRANSPORT_CATEGORY.Select())
                    {
                        dtsDocuments.MED_REF_DRIVE_TRANSPORT_CATEGORYRow mrReferenceRow = (dtsDocuments.MED_REF_DRIVE_TRANSPORT_CATEGORYRow)referencerow;
                        // A row marked Deleted must not count as a link, and reading its fields
                        // would throw. So the state is checked before TRANSP_CAT_ID is read.
                        if (mrReferenceRow.RowState != DataRowState.Deleted)
                        {
                            if (mrReferenceRow.TRANSP_CAT_ID == CatRow.TRANSP_CAT_ID)
                            {
                                bChecked = true;
                                break;
                            }
                        }
                    }
                    CatList.Add(new TransportCategory(CatRow, bChecked));
                }
                return CatList;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return new List<TransportCategory>();
            }
        }

        /// <summary>
        /// Reconciles the link rows with the given items. A checked item with no live link row gets
        /// a new row tied to MR_DRIVE_ID. An unchecked item with a live link row has that row
        /// deleted. Items whose state already matches cause no change, and categories missing from
        /// the list are left alone.
        /// </summary>
        public void UpdateTransportCategoryList(List<TransportCategory> _CategoryList)
        {
            try
            {
                // Deletions are collected and applied after the loop, so no row is marked Deleted
                // while later items are still being matched against the table.
                List<DataRow> rowsToDeleteList = new List<DataRow>();
                foreach (TransportCategory Cat in _CategoryList)
                {
                    bool bChecked = false;
                    foreach (DataRow referencerow in m_dtsDocument.MED_REF_DRIVE_TRANSPORT_CATEGORY.Select())
                    {
                        dtsDocuments.MED_REF_DRIVE_TRANSPORT_CATEGORYRow mrReferenceRow = (dtsDocuments.MED_REF_DRIVE_TRANSPORT_CATEGORYRow)referencerow;
                        if (mrReferenceRow.RowState != DataRowState.Deleted)
                        {
                            if (mrReferenceRow.TRANSP_CAT_ID == Cat.Category.TRANSP_CAT_ID)
                            {
                                if (!Cat.Checked)
                                    rowsToDeleteList.Add(mrReferenceRow);
                                // Here bChecked means a live link row was found, even one that is
                                // queued for removal, so the add branch is skipped for it.
                                bChecked = true;
                                break;
                            }
                        }
                    }
                    // Example: with items {B checked, C unchecked} and a live link for C only, B
                    // gets a new link row and C's row is queued for deletion.
                    if (!bChecked && Cat.Checked)
                    {
                        dtsDocuments.MED_REF_DRIVE_TRANSPORT_CATEGORYRow newTransportCategory =
                            m_dtsDocument.MED_REF_DRIVE_TRANSPORT_CATEGORY.NewMED_REF_DRIVE_TRANSPORT_CATEGORYRow();
                        newTransportCategory.TRANSP_CAT_ID = Cat.Category.TRANSP_CAT_ID;
                        newTransportCategory.MR_DRIVE_ID = m_DriveReferenceRow.MR_DRIVE_ID;
                        m_dtsDocument.MED_REF_DRIVE_TRANSPORT_CATEGORY.AddMED_REF_DRIVE_TRANSPORT_CATEGORYRow(newTransportCategory);
                    }
                }
                foreach (DataRow row in rowsToDeleteList)
                {
                    row.Delete();
                }
            }
            catch (Exception ex)
            {
                // If this fails partway, the queued deletions are never applied, while link rows
                // added before the exception stay in the table.
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
            }
        }

        /// <summary>
        /// Pairs a medical-condition codificator row with a checkbox state. Type casts
        /// TRANSP_MED_COND_TYPE_ID straight to the enum without checking its range.
        /// </summary>
        public class TransportMedCondition
        {
            public dtsCodificators.TRANSPORT_MED_CONDITIONRow MedCondition { get; set; }
            public TransportMedConditionType Type
            {
                get
                {
                    return (TransportMedConditionType)MedCondition.TRANSP_MED_COND_TYPE_ID;
                }
            }
            public bool Checked { get; set; }

            public TransportMedCondition(dtsCodificators.TRANSPORT_MED_CONDITIONRow _MedCondition, bool _bChecked)
            {
                MedCondition = _MedCondition;
                Checked = _bChecked;
            }

            public override string ToString()
            {
                return MedCondition.TRANSP_MED_COND_NAME;
            }
        }

        /// <summary>
        /// Fetches each condition type's view in turn, from Limitation through Adaptation, so the
        /// result is grouped by type in enum order. The ++ loop visits every integer between those
        /// two members, so the enum's numbering decides which views are requested. Items are marked
        /// checked the same way as categories, and any exception logs and yields an empty list.
        /// </summary>
        public List<TransportMedCondition> GetTransportMedConditionList()
        {
            try
            {
                List<TransportMedCondition> MedCondList = new List<TransportMedCondition>();
                for (TransportMedConditionType ConditionType = TransportMedConditionType.Limitation;
                    ConditionType <= TransportMedConditionType.Adaptation;
                    ConditionType++)
                {
                    DataView dvMedCond =
                        ProgramStart.ClinicApp.CurrentDB.Codificators.CreateTransportMedConditionDataView(ConditionType, false);
                    foreach (DataRowView row in dvMedCond)
                    {
                        dtsCodificators.TRANSPORT_MED_CONDITIONRow CondRow = (dtsCodificators.TRANSPORT_MED_CONDITIONRow)row.Row;
                        bool bChecked = false;
                        foreach (DataRow referencerow in
                            m_dtsDocument.MED_REF_DRIVE_TRANSPORT_MED_CONDITION.Select())
                        {
                            dtsDocuments.MED_REF_DRIVE_TRANSPORT_MED_CONDITIONRow mrReferenceRow =
                                (dtsDocuments.MED_REF_DRIVE_TRANSPORT_MED_CONDITIONRow)referencerow;
                            if (mrReferenceRow.RowState != DataRowState.Deleted)
                            {
                                if (mrReferenceRow.TRANSP_MED_COND_ID == CondRow.TRANSP_MED_COND_ID)
                                {
                                    bChecked = true;
                                    break;
                                }
                            }
                        }
                        MedCondList.Add(new TransportMedCondition(CondRow, bChecked));
                    }
                }
                return MedCondList;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return new List<TransportMedCondition>();
            }
        }

        /// <summary>
        /// Performs the same reconcile as UpdateTransportCategoryList, applied to the
        /// medical-condition link table and matched on TRANSP_MED_COND_ID.
        /// </summary>
        public void UpdateTransportMedConditionList(List<TransportMedCondition> _MedConditionList)
        {
            try
            {
                List<DataRow> rowsToDeleteList = new List<DataRow>();
                foreach (TransportMedCondition MedCond in _MedConditionList)
                {
                    bool bChecked = false;
                    foreach (DataRow referencerow in
                        m_dtsDocument.MED_REF_DRIVE_TRANSPORT_MED_CONDITION.Select())
                    {
                        dtsDocuments.MED_REF_DRIVE_TRANSPORT_MED_CONDITIONRow mrReferenceRow =
                            (dtsDocuments.MED_REF_DRIVE_TRANSPORT_MED_CONDITIONRow)referencerow;
                        // Deleted rows are skipped before their id is read, for the same reason as
                        // in the category methods.
                        if (mrReferenceRow.RowState != DataRowState.Deleted)
                        {
                            if (mrReferenceRow.TRANSP_MED_COND_ID == MedCond.MedCondition.TRANSP_MED_COND_ID)
                            {
                                if (!MedCond.Checked)
                                    rowsToDeleteList.Add(mrReferenceRow);
                                bChecked = true;
                                break;
                            }
                        }
                    }
                    if (!bChecked && MedCond.Checked)
                    {
                        dtsDocuments.MED_REF_DRIVE_TRANSPORT_MED_CONDITIONRow newTransportMedCondition =
                            m_dtsDocument.MED_REF_DRIVE_TRANSPORT_MED_CONDITION.NewMED_REF_DRIVE_TRANSPORT_MED_CONDITIONRow();
                        newTransportMedCondition.TRANSP_MED_COND_ID = MedCond.MedCondition.TRANSP_MED_COND_ID;
                        newTransportMedCondition.MR_DRIVE_ID = m_DriveReferenceRow.MR_DRIVE_ID;
                        m_dtsDocument.MED_REF_DRIVE_TRANSPORT_MED_CONDITION.AddMED_REF_DRIVE_TRANSPORT_MED_CONDITIONRow(
                            newTransportMedCondition);
                    }
                }
                foreach (DataRow row in rowsToDeleteList)
                {
                    row.Delete();
                }
            }
            catch (Exception ex)
            {
                // As with categories, a failure leaves any rows already added in place and drops
                // the deletions that were queued but not yet applied.
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
            }
        }

        //Смена приказа, по которому оформляется справка
        public bool ChangeOrder(Order _NewOrder)
        {
            // Returns true when the order already equals the new one or has been written. It
            // returns false only when reading or writing the field throws, with the error stored
            // and logged.
            try
            {
                if (m_DriveReferenceRow.MR_DRIVE_ORDER != (int)_NewOrder)
                    m_DriveReferenceRow.MR_DRIVE_ORDER = (int)_NewOrder;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }
            return true;
        }
    }
}
