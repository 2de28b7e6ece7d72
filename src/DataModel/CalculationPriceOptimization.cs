/*
 * Computes average per-person costs and a grand total for one calculation from its inspection
 * rows, and recomputes the per-row total after a price or count edit. The class works on a dataset
 * shared with the caller and reads request data from the Calculation it was given.
 * LoadCalculationInspection has to fill the inspection table before the averages and TotalSum mean
 * anything. RecalculateSummForInspection writes the TOTAL_SUM values that TotalSum adds up.
 * Failures are logged and kept in LastException, and the method returns false.
 */
using System;
using System.Linq;

namespace NorbeZa.Clinic.DataModel
{
    internal class CalculationPriceOptimization
    {
        private dtsCalculation m_dtsCalculation;
        private Exception m_LastException;

        public Calculation Calculation { get; private set; }
        public Exception LastException { get { return m_LastException; } }
        /// <summary>
        /// Adds WOMAN_COUNT * PRICE_VALUE_WOMAN over every inspection row, divides by the request's
        /// COUNT_WOMAN and rounds to 2 places. For example, rows (2 × 100) and (1 × 50) give 250,
        /// and with COUNT_WOMAN = 4 the result is 62.5.
        /// </summary>
        public double AverageWomanCost
        {
            get
            {
                // A null or zero head count returns 0 before the division is reached.
                if (Calculation.RequestInfo.IsNull("COUNT_WOMAN") || Calculation.RequestInfo.COUNT_WOMAN == 0)
                    return 0;

                double sumTotalWoman = 0;
                foreach (System.Data.DataRow singleRow in m_dtsCalculation.CalculationInspections.Select())
                {                    
                    dtsCalculation.CalculationInspectionsRow ciRow = (dtsCalculation.CalculationInspectionsRow)singleRow;
                    sumTotalWoman += ciRow.WOMAN_COUNT * ciRow.PRICE_VALUE_WOMAN;
                }

                double AVGCost = Math.Round(sumTotalWoman / Calculation.RequestInfo.COUNT_WOMAN, 2);

                return AVGCost;
            }
        }
        /// <summary>
        /// Works the same way as AverageWomanCost, using the MAN_COUNT, PRICE_VALUE_MAN and
        /// COUNT_MAN columns.
        /// </summary>
        public double AverageManCost
        {
            get
            {
                if (Calculation.RequestInfo.IsNull("COUNT_MAN") || Calculation.RequestInfo.COUNT_MAN == 0)
                    return 0;

                double sumTotalMan = 0;
                foreach (System.Data.DataRow singleRow in m_dtsCalculation.CalculationInspections.Select())
                {
                    dtsCalculation.CalculationInspectionsRow ciRow = (dtsCalculation.CalculationInspectionsRow)singleRow;
                    sumTotalMan += ciRow.MAN_COUNT * ciRow.PRICE_VALUE_MAN;
                }

                double AVGCost = Math.Round(sumTotalMan / Calculation.RequestInfo.COUNT_MAN, 2);

                return AVGCost;
            }
        }
        /// <summary>
        /// Adds the stored TOTAL_SUM of every row without rounding again, so it only reflects edits
        /// after RecalculateSummForInspection has refreshed those values.
        /// </summary>
        public double TotalSum
        {
            get
            {
                double totalSum = 0;

                foreach (System.Data.DataRow singleRow in m_dtsCalculation.CalculationInspections.Select())
                {
                    dtsCalculation.CalculationInspectionsRow ciRow = (dtsCalculation.CalculationInspectionsRow)singleRow;
                    totalSum += ciRow.TOTAL_SUM;
                }

                return totalSum;
            }
        }
        
        /// <summary>
        /// Only stores the references; no data is loaded until LoadCalculationInspection runs.
        /// </summary>
        public CalculationPriceOptimization(Calculation _Calculation, dtsCalculation _dtsCalculation)
        {
            Calculation = _Calculation;
            m_dtsCalculation = _dtsCalculation;            
        }

        /// <summary>
        /// Each call returns a new view, so its sort and filter do not affect other views of the
        /// table.
        /// </summary>
        public System.Data.DataView CreateDataView()
        {
            System.Data.DataView dataView = new System.Data.DataView(m_dtsCalculation.CalculationInspections);

            return dataView;
        }

        public bool LoadCalculationInspection()
        {
            try
            {
                NorbeZa.Clinic.dtsCalculationTableAdapters.CalculationInspectionsTableAdapter taCalculationInspections = new NorbeZa.Clinic.dtsCalculationTableAdapters.CalculationInspectionsTableAdapter();
                // Loads only the rows for this calculation's request ID and the request's price
                // type.
                taCalculationInspections.Fill(m_dtsCalculation.CalculationInspections, Calculation.CalculationInfo.MI_REQ_ID, Calculation.RequestInfo.PRICE_TYPE_ID); 
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }

            return true;
        }

        public bool RecalculateSummForInspection(int _Order, int _ID)
        {
            try
            {
                // A service can appear in several rows, so every row matching both the order type
                // and the service ID is recalculated.
                dtsCalculation.CalculationInspectionsRow[] idRows = (dtsCalculation.CalculationInspectionsRow[])m_dtsCalculation.CalculationInspections.Select("ORDER_TYPE = " + _Order.ToString() + " AND SERV_ID = " + _ID.ToString());
                if (idRows.Length == 0)
                    return true;

                foreach (dtsCalculation.CalculationInspectionsRow idRow in idRows)
                {
                    // Null prices are set to 0 so the typed getters in the total below read a
                    // number instead of DBNull.
                    if (idRow.IsNull("PRICE_VALUE_WOMAN"))
                        idRow.PRICE_VALUE_WOMAN = 0;
                    if (idRow.IsNull("PRICE_VALUE_MAN"))
                        idRow.PRICE_VALUE_MAN = 0;
                    
                    // Example: 3 women at 120.5 plus 2 men at 100 gives 361.5 + 200 = 561.5.
                    idRow.TOTAL_SUM = Math.Round(idRow.WOMAN_COUNT * idRow.PRICE_VALUE_WOMAN + idRow.MAN_COUNT * idRow.PRICE_VALUE_MAN, 2);

                    idRow.EndEdit();
                }
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }

            return true;
        }
    }
}
