using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Корзина услуг, назначенных на прием или в направление
    /// </summary>
    internal class ServiceBasket
    {
        private dtsDictionaries.ServiceBasketRowsDataTable m_dtBasketRows;

        public ServiceBasket(dtsDictionaries.ServiceBasketRowsDataTable _dtBasketRows)
        {
            m_dtBasketRows = _dtBasketRows;
        }

        /// <summary>
        /// Строки корзины
        /// </summary>
        public DataView CreateBasketRowDataView()
        {
            return new DataView(m_dtBasketRows);
        }
    }
}
