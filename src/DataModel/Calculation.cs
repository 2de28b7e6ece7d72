/*
 * Builds or reopens a medical-examination cost calculation held in a dtsCalculation dataset and
 * tied to a Request. When the dataset already holds a CALCULATION row, the constructor only wraps
 * it. Otherwise it creates a row keyed by the accompanying document's POSTDOC_ID and fills
 * CALCULATION_CONTEXT with men and women counts per hazard, summed over the request's hazard
 * groups. Commit writes the document, calculation, context and scheduled-inspection tables in one
 * call and then defers to OnCommitEvent. Rollback reverts the whole dataset and then defers to
 * OnRollbackEvent, and errors stay in LastException.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Расчет стоимости медосмотра по заявке над набором данных заявки (Request.GetCalculation).
    /// Новый расчет получает код своего сопроводительного документа и число мужчин и женщин заявки по вредностям;
    /// Commit сохраняет расчет и сообщает о нем заявке (OnCommitEvent)
    /// </summary>
    class Calculation
    {
        /// <summary>
        /// Handlers return false to report failure and may set the exception through the ref
        /// argument. Commit and Rollback pass m_LastException, so whatever a handler assigns
        /// becomes LastException.
        /// </summary>
        public delegate bool CommitDelegate(Calculation _Calculation, ref Exception _Exception);
        public delegate bool RollbackDelegate(Calculation _Calculation, ref Exception _Exception);
        public CommitDelegate OnCommitEvent;
        public RollbackDelegate OnRollbackEvent;

        private dtsCalculation m_dtsCalculation;
        private Request m_Request;
        private dtsCalculation.CALCULATIONRow m_CalculationRow;
        private Exception m_LastException;

        public Calculation(dtsCalculation _dtsCalculation, Request _Request)
        {
            m_dtsCalculation = _dtsCalculation;
            m_Request = _Request;
            // An existing row means a loaded calculation: the first row is used and the context
            // rows are not recounted, so the stored counts stay as they are.
            if (m_dtsCalculation.CALCULATION.Count > 0)
            {
                m_CalculationRow = m_dtsCalculation.CALCULATION[0];
                return;
            }

            m_CalculationRow = m_dtsCalculation.CALCULATION.NewCALCULATIONRow();
            // POSTDOCUMENT must already hold a row, or the indexer throws. The calculation takes
            // its document's id as CALC_ID, so both share one key.
            m_CalculationRow.CALC_ID = m_dtsCalculation.POSTDOCUMENT[0].POSTDOC_ID;
            m_CalculationRow.MI_REQ_ID = m_Request.RequestInfo.MI_REQ_ID;
            // The value is copied through the untyped indexer, so a DBNull price type is carried
            // over as it is. With no RequestInfo row the column is not assigned here.
            if (m_dtsCalculation.RequestInfo.Count > 0)
                m_CalculationRow["PRICE_TYPE_ID"] = m_dtsCalculation.RequestInfo[0]["PRICE_TYPE_ID"];
            // Adding the row gives it RowState Added, which is what IsNew tests.
            m_dtsCalculation.CALCULATION.AddCALCULATIONRow(m_CalculationRow);

            // Число мужчин и женщин по каждой вредности: лица группы с набором вредностей считаются в каждой из них
            Dictionary<int, dtsCalculation.CALCULATION_CONTEXTRow> rows = new Dictionary<int, dtsCalculation.CALCULATION_CONTEXTRow>();
            foreach (RequestItemsGroup group in m_Request.GetRequestItemsGroups(new HashSet<RequestItemsGroupType> { RequestItemsGroupType.ByHazards }, false))
            {
                foreach (HazardInfo hazard in group.Hazards)
                {
                    dtsCalculation.CALCULATION_CONTEXTRow row;
                    // Keying by Haz_ID keeps one context row per hazard even when it occurs in
                    // several groups. For example, group A (3 men, 2 women) has hazards 5 and 7,
                    // and group B (1 man, 4 women) has hazard 5. Hazard 5 ends with 4 men and 6
                    // women, and hazard 7 with 3 men and 2 women.
                    if (!rows.TryGetValue(hazard.Haz_ID, out row))
                    {
                        row = m_dtsCalculation.CALCULATION_CONTEXT.NewCALCULATION_CONTEXTRow();
                        row.CALC_ID = m_CalculationRow.CALC_ID;
                        row.HAZ_ID = hazard.Haz_ID;
                        row["HAZ_NAME"] = hazard.Haz_Name;
                        row.MAN_COUNT = 0;
                        row.WOMAN_COUNT = 0;
                        m_dtsCalculation.CALCULATION_CONTEXT.AddCALCULATION_CONTEXTRow(row);
                        rows.Add(hazard.Haz_ID, row);
                    }
                    row.MAN_COUNT += group.ManCount;
                    row.WOMAN_COUNT += group.WomanCount;
                }
            }
        }

        /// <summary>
        /// Расчет (CALC_ID - код сопроводительного документа)
        /// </summary>
        public dtsCalculation.CALCULATIONRow CalculationInfo { get { return m_CalculationRow; } }

        /// <summary>
        /// Сведения заявки: прейскурант и число мужчин и женщин
        /// </summary>
        public dtsCalculation.RequestInfoRow RequestInfo { get { return m_dtsCalculation.RequestInfo[0]; } }

        public dtsCalculation dtsCalculation { get { return m_dtsCalculation; } }

        public Exception LastException { get { return m_LastException; } }

        public bool IsNew()
        {
            // True for a row created by the constructor and not yet accepted. A row that was
            // already in the dataset in another state gives false.
            return m_CalculationRow.RowState == DataRowState.Added;
        }

        /// <summary>
        /// Сохраняет сопроводительный документ, расчет и его строки в одной транзакции, затем вызывает OnCommitEvent
        /// </summary>
        public bool Commit()
        {
            try
            {
                // The tables are passed parent first: the accompanying document, the calculation,
                // its per-hazard rows, then the scheduled inspections.
                ClinicTableAdapterManager.UpdateInTransaction(
                    new dtsCalculationTableAdapters.POSTDOCUMENTTableAdapter(), m_dtsCalculation.POSTDOCUMENT,
                    new dtsCalculationTableAdapters.CALCULATIONTableAdapter(), m_dtsCalculation.CALCULATION,
                    new dtsCalculationTableAdapters.CALCULATION_CONTEXTTableAdapter(), m_dtsCalculation.CALCULATION_CONTEXT,
                    new dtsCalculationTableAdapters.SHEDULED_INSPECTIONTableAdapter(), m_dtsCalculation.SHEDULED_INSPECTION);
            }
            catch (Exception ex)
            {
                // On a failed save the error is logged under the class name and OnCommitEvent is
                // not called.
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }

            // With no subscriber, a successful save alone counts as success.
            if (OnCommitEvent == null)
                return true;
            return OnCommitEvent(this, ref m_LastException);
        }

        /// <summary>
        /// Отменяет несохраненные изменения расчета
        /// </summary>
        public bool Rollback()
        {
            // RejectChanges reverts every table of the dataset, not only CALCULATION. Rows added
            // since the last accept, such as a new calculation and its context rows, are removed.
            m_dtsCalculation.RejectChanges();
            if (OnRollbackEvent == null)
                return true;
            return OnRollbackEvent(this, ref m_LastException);
        }
    }
}
