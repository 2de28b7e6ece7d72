/*
 * Holds the numerator settings in a private dtsOptions dataset that the constructor creates, so it
 * stays empty until Load fills the object types and numerators from the database. Edits made
 * through the views are written back by Save or discarded by Rollback, and IsModified tells
 * whether any are pending. Failures are logged, kept in LastException and reported as false.
 */
using System;
using System.Data;

namespace NorbeZa.Clinic.Options
{
    /// <summary>
    /// Нумераторы
    /// </summary>
    class Numerators
    {
        private dtsOptions m_dtsOptions;
        private Exception m_LastException;
        public Exception LastException
        {
            get { return m_LastException; }
        }
        public DataView DefaultDataView
        {
            get { return m_dtsOptions.NUMERATOR.DefaultView; }
        }
        public Numerators()
        {
            m_dtsOptions = new dtsOptions();
        }
        /// <summary>
        /// Проверяет на внесение изменений
        /// </summary>
        /// <returns>Метод возвращает true если изменения внесены и false если нет</returns>
        public bool IsModified()
        {
            // Any row that is not Unchanged counts, so added, edited and deleted numerators all
            // make this true. Deleted rows remain in Rows until their changes are accepted.
            foreach (DataRow _Row in m_dtsOptions.NUMERATOR.Rows)
            {
                dtsOptions.NUMERATORRow _NumeratorRow = (dtsOptions.NUMERATORRow)_Row;
                if (_NumeratorRow.RowState != DataRowState.Unchanged)
                    return true;
            }
            return false;
        }
        public bool Load()
        {
            dtsOptionsTableAdapters.NUMERATOR_OBJECT_TYPETableAdapter _NumeratorObjectTypeAdapter = new dtsOptionsTableAdapters.NUMERATOR_OBJECT_TYPETableAdapter();
            dtsOptionsTableAdapters.NUMERATORTableAdapter _NumeratorAdapter = new dtsOptionsTableAdapters.NUMERATORTableAdapter();
            try
            {
                // Only NUMERATOR is cleared here, which also throws away unsaved numerator edits.
                // NUMERATOR_OBJECT_TYPE is filled without an explicit clear.
                m_dtsOptions.NUMERATOR.Clear();
                _NumeratorObjectTypeAdapter.Fill(m_dtsOptions.NUMERATOR_OBJECT_TYPE);
                _NumeratorAdapter.Fill(m_dtsOptions.NUMERATOR);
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
        /// Reload does the same as Load, so pending edits are lost unless they are saved first.
        /// </summary>
        public bool Reload()
        {
            return Load();
        }
        public bool Save()
        {
            dtsOptionsTableAdapters.NUMERATORTableAdapter _NumeratorAdapter = new dtsOptionsTableAdapters.NUMERATORTableAdapter();
            try
            {
                // Only NUMERATOR is written back; this class never saves the object types.
                _NumeratorAdapter.Update(m_dtsOptions.NUMERATOR);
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
        public bool Rollback()
        {
            try
            {
                m_dtsOptions.NUMERATOR.RejectChanges();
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
        /// Each call returns a new view, so its filter and sort are independent of DefaultDataView
        /// and of other views.
        /// </summary>
        public DataView CreateNumeratorDataView()
        {
            DataView _DataView = new DataView(m_dtsOptions.NUMERATOR);
            return _DataView;
        }
        public DataView CreateNumeratorObjectTypeDataView()
        {
            DataView _DataView = new DataView(m_dtsOptions.NUMERATOR_OBJECT_TYPE);
            return _DataView;
        }
    }
}
