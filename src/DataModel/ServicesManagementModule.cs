namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Услуги (CurrentDB.Services)
    /// </summary>
    internal partial class ServicesManagementModule
    {
        /// <summary>
        /// Услуга по идентификатору; null, если ее нет
        /// </summary>
        public dtsDictionaries.SERVICERow GetServiceByID(int _Serv_ID)
        {
            return m_dtsDictionares.SERVICE.FindBySERV_ID(_Serv_ID);
        }
    }
}
