using System;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Платежные документы: остаток лицевого счета лица
    /// </summary>
    internal class PayDocuments
    {
        private Exception m_LastException;

        public Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// Остаток лицевого счета лица на дату _Date (поступления на счет минус списания с него) без платежного документа
        /// _ExcludedPayDoc_ID (0 - без исключения)
        /// </summary>
        public double GetPersonAccountRest(int _Per_ID, DateTime _Date, int _ExcludedPayDoc_ID)
        {
            dtsPayDocumentsTableAdapters.QueriesTableAdapter taQueries = new dtsPayDocumentsTableAdapters.QueriesTableAdapter();
            return taQueries.GetPersonAccountRest(_Per_ID, _Date, _ExcludedPayDoc_ID);
        }
    }
}
