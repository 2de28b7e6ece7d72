/*
 * Wraps a single clinic branch and its address for editing, backed by a branch table and an
 * address table that the caller supplies. The constructor either adopts the first branch row
 * already in the table along with its related address row, or creates a new address row with a
 * fresh ID and a new branch row that references it. ToString picks a display label. Commit writes
 * both tables back through table adapters, addresses first, and keeps any failure in
 * LastException.
 */
using System;
using System.Data;

using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.dtsDictionariesTableAdapters;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Класс поликлиники
    /// </summary>
    internal class Branch
    {
        private dtsDictionaries.BRANCHDataTable m_dtBranch;
        private dtsDictionaries.BRANCH_ADDRESSDataTable m_dtBranchAddress;
        private dtsDictionaries.BRANCHRow m_BranchInfo;
        private dtsDictionaries.BRANCH_ADDRESSRow m_AddressInfo;

        private Exception m_LastException;
        public Exception LastException { get { return m_LastException; } }
        public dtsDictionaries.BRANCHRow BranchInfo { get { return m_BranchInfo; } }
        public dtsDictionaries.BRANCH_ADDRESSRow AddressInfo { get { return m_AddressInfo; } }

        public Branch(dtsDictionaries.BRANCHDataTable _dtBranch, dtsDictionaries.BRANCH_ADDRESSDataTable _dtBranchAddress)
        {
            m_dtBranch = _dtBranch;
            m_dtBranchAddress = _dtBranchAddress;

            // Если поликлиника уже существует в таблице - информация о ней в строке BRANCH 
            if (m_dtBranch.Rows.Count > 0)
            {
                // Only the first row is used, and any further rows in the table are ignored.
                m_BranchInfo = (dtsDictionaries.BRANCHRow)m_dtBranch.Rows[0];
                m_AddressInfo = m_BranchInfo.BRANCH_ADDRESSRow;
                return;
            }
            // создаем информацию по адресу и поликлинике
            m_AddressInfo = m_dtBranchAddress.NewBRANCH_ADDRESSRow();
            // The ID comes from the current database so that the new branch row can point to this
            // address through ADDR_ID.
            m_AddressInfo.ADDR_ID = ProgramStart.ClinicApp.CurrentDB.GetNewID("Address");
            m_dtBranchAddress.AddBRANCH_ADDRESSRow(m_AddressInfo);
            m_BranchInfo = m_dtBranch.NewBRANCHRow();
            m_BranchInfo.BRA_NAME = "Новая поликлиника";
            m_BranchInfo.ADDR_ID = m_AddressInfo.ADDR_ID;
            m_dtBranch.AddBRANCHRow(m_BranchInfo);
        }

        public DataView CreateDataView()
        {
            DataView dvBranch = new DataView(m_dtBranch);
            return dvBranch;
        }

        public DataRowView GetAddressDataView()
        {
            // Scans the address table's default view for the row view that wraps m_AddressInfo,
            // and returns null if no row view wraps it.
            foreach (DataRowView drv in m_dtBranchAddress.DefaultView)
                if (drv.Row == m_AddressInfo)
                    return drv;
            return null;
        }

        /// <summary>
        /// Строка с названием поликлиники
        /// </summary>
        public override string ToString()
        {
            // Falls back from the display name to the name, and returns the placeholder "<...>"
            // when both are null.
            if (!m_BranchInfo.IsNull("BRA_DISPLAY_NAME"))
                return m_BranchInfo.BRA_DISPLAY_NAME;
            else if (!m_BranchInfo.IsNull("BRA_NAME"))
                return m_BranchInfo.BRA_NAME;
            else
                return "<...>";
        }

        /// <summary>
        /// Сохранить информацию о поликлинике в БД
        /// </summary>
        /// <returns></returns>
        public bool Commit()
        {
            try
            {
                BRANCH_ADDRESSTableAdapter taBranchAddress = new BRANCH_ADDRESSTableAdapter();
                BRANCHTableAdapter taBranch = new BRANCHTableAdapter();
                // Addresses are updated before branches, so a newly added address is written
                // before the branch row that refers to it.
                taBranchAddress.Update(m_dtBranchAddress);
                taBranch.Update(m_dtBranch);
            }
            catch (Exception ex)
            {
                // On failure the exception is kept and logged under this class's name, and the
                // method returns false.
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Отменить текущие редактирования
        /// </summary>
        /// <returns></returns>
        public bool Rollback()
        {
            return true;
        }

    }

}
