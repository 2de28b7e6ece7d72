/*
 * Holds one price level for editing in its own PRICE_TYPE table, as filled by
 * PriceTypes.CreatePriceType and GetPriceType. The constructor fixes PriceTypeInfo on a row, and
 * CreateDataView exposes the whole table. Commit pushes the table's pending changes through a new
 * table adapter and keeps any failure in LastException.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    class PriceType
    {
        /// <summary>
        /// Таблица с типами цен
        /// </summary>
        dtsDictionaries.PRICE_TYPEDataTable m_dtPriceTypes;
        /// <summary>
        /// Строка с описанием уровня цен
        /// </summary>
        dtsDictionaries.PRICE_TYPERow m_PriceTypeInfo = null;
        System.Exception m_LastException = null; // последняя ошибка доступа
        /// <summary>
        /// Информация об ошибке
        /// </summary>
        public System.Exception LastException { get { return m_LastException; } }
        /// <summary>
        /// Строка с описанием типа цен
        /// </summary>
        public dtsDictionaries.PRICE_TYPERow PriceTypeInfo { get { return m_PriceTypeInfo; } }
        
        public PriceType(dtsDictionaries.PRICE_TYPEDataTable _dtPriceTypes)
        {
            m_dtPriceTypes = _dtPriceTypes;
            // Only the first row is used. An empty table gets a new row that is marked not
            // obsolete and given a default name, and it is added so that Commit inserts it.
            if (m_dtPriceTypes.Rows.Count > 0)
            {
                m_PriceTypeInfo = (dtsDictionaries.PRICE_TYPERow)m_dtPriceTypes.Rows[0];
            }
            else
            {
                m_PriceTypeInfo = m_dtPriceTypes.NewPRICE_TYPERow();
                m_PriceTypeInfo.PRICE_TYPE_OBSOLETE = false;
                m_PriceTypeInfo.PRICE_TYPE_NAME = "Новый уровень цен";
                m_dtPriceTypes.AddPRICE_TYPERow(m_PriceTypeInfo);
            }
            
        }
        public DataView CreateDataView()
        {
            DataView dvPriceTypes = new DataView(m_dtPriceTypes);
            return dvPriceTypes;
        }
        public bool Commit()
        {
            try
            {
                // Update sends the table's added, changed and deleted rows. On an exception the
                // error is stored and logged, and false is returned.
                dtsDictionariesTableAdapters.PRICE_TYPETableAdapter PriceTypesTableAdapter = new dtsDictionariesTableAdapters.PRICE_TYPETableAdapter();
                PriceTypesTableAdapter.Update(m_dtPriceTypes);
            }
            catch(Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
            return true;
        }
        public bool Rollback()
        {
            return true;
        }
    }
}
