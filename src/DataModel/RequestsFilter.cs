using System;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Класс для хранения параметров, по которым производится фильтрация
    /// </summary>
    class RequestsFilter
    {
        /// <summary>
        /// Начальная дата периода
        /// </summary>
        public DateTime BeginPeriodDate;
        /// <summary>
        /// Конечная дата периода
        /// </summary>
        public DateTime EndPeriodDate;
        /// <summary>
        /// ID организации
        /// </summary>
        public int Org_ID;
        /// <summary>
        /// Имя организации
        /// </summary>
        public string Org_Name;
        /// <summary>
        /// Тип фильтрации (по периоду или ИД организации)
        /// </summary>
        public RequestFilterType RequestFilterType;
        /// <summary>
        /// Выборка заказов (выбор, удаленные, выполненные)
        /// </summary>
        public RequestType SelectedRequests;

        /// <summary>
        /// Конструктор, выполняющий очистку фильтра
        /// </summary>
        public RequestsFilter()
        {
            // A new filter is already in period mode for today.
            Clear();
        }

        public bool IsPeriodSetted()
        {
            // Checks only the mode. The dates themselves are not validated.
            if (RequestFilterType == RequestFilterType.ByPeriod)
                return true;
            else return false;
        }

        public bool IsRequestTypeSetted()
        {
            if (this.SelectedRequests != RequestType.None)
                return true;
            else return false;
        }

        public bool IsOrganizationSetted()
        {
            // Org_ID 0 means no organization is chosen, even in organization mode.
            if (RequestFilterType == RequestFilterType.ByOrganization && Org_ID != 0)
                return true;
            else return false;
        }

        public void Clear()
        {
            // Both dates are today at midnight, so the period covers one day.
            BeginPeriodDate = DateTime.Now.Date;
            EndPeriodDate = DateTime.Now.Date;
            RequestFilterType = RequestFilterType.ByPeriod;
            // Org_ID and Org_Name are left as they were. Because the mode is back to ByPeriod,
            // IsOrganizationSetted still returns false.
            SelectedRequests = RequestType.None;
        }
    }
}
