/*
 * Keeps the PAY_ACCOUNT dictionary table in memory and moves it to and from the database through a
 * PAY_ACCOUNTTableAdapter created for each call. Save writes the changes and then refreshes the
 * pay cash, terminal and funds flow dictionaries; Rollback discards unsaved edits. Each operation
 * reports failure as false, with the exception logged and kept in LastException.
 */
using System;
using NorbeZa.Clinic;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    class PayAccounts
    {
        private dtsDictionaries.PAY_ACCOUNTDataTable m_dtPayAccounts;
        private Exception m_LastException;
        public Exception LastException
        {
            get { return m_LastException; }
        }
        public DataView DefaultDataView {
            get {
                return m_dtPayAccounts.DefaultView;
            }
        }
        public PayAccounts(dtsDictionaries.PAY_ACCOUNTDataTable _dtPayAccounts)
        {
            m_dtPayAccounts = _dtPayAccounts;
        }
        /// <summary>
        /// Discards unsaved edits first, and a failed rollback skips loading. With the default
        /// false, the fill goes into the existing table without clearing it.
        /// </summary>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            if (!Rollback())
                return false;
            return Load(_ClearBeforeFill);
        }
        /// <summary>
        /// The default here is true, so the table is emptied before filling, unlike Reload's
        /// default.
        /// </summary>
        public bool Load(bool _ClearBeforeFill = true)
        {
            dtsDictionariesTableAdapters.PAY_ACCOUNTTableAdapter _PayAccountTableAdapter = new dtsDictionariesTableAdapters.PAY_ACCOUNTTableAdapter();
            try
            {
                _PayAccountTableAdapter.ClearBeforeFill = _ClearBeforeFill;
                _PayAccountTableAdapter.Fill(m_dtPayAccounts);
            }
            catch (Exception _ex)
            {
                m_LastException = _ex;
                // Залогировать
                ProgramStart.ClinicApp.SaveExceptionToLog(_ex, this.GetType().Name);
                return false;
            }
            return true;
        }
        public bool Save()
        {
            dtsDictionariesTableAdapters.PAY_ACCOUNTTableAdapter _PayAccountTableAdapter = new dtsDictionariesTableAdapters.PAY_ACCOUNTTableAdapter();
            try
            {
                _PayAccountTableAdapter.Update(m_dtPayAccounts);
                // The three reloads share the try block with Update. A failure in any of them
                // makes Save return false even though the accounts were already written.
                ProgramStart.ClinicApp.CurrentDB.PayCashes.Load(true);
                ProgramStart.ClinicApp.CurrentDB.PayTerminals.Load(true);
                ProgramStart.ClinicApp.CurrentDB.PayFundsFlows.Load(true);
            }
            catch (Exception _ex)
            {
                m_LastException = _ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(_ex, this.GetType().Name);
                return false;
            }
            return true;
        }
        public bool Rollback()
        {
            try
            {
                // RejectChanges restores each row to its last accepted values, drops rows added
                // since then and brings back deleted ones.
                m_dtPayAccounts.RejectChanges();
            }
            catch (Exception _ex)
            {
                m_LastException = _ex;
                // Залогировать
                ProgramStart.ClinicApp.SaveExceptionToLog(_ex, this.GetType().Name);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns a new view on each call, so filters and sorting set on it do not affect
        /// DefaultDataView.
        /// </summary>
        public DataView CreateDataView()
        {
            DataView _DataView = new DataView(m_dtPayAccounts);
            return _DataView;
        }
    }
}
