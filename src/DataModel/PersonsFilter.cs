namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Filter by organization and full name; 0 as the organization code with the name "Все" means
    /// no organization is chosen.
    /// </summary>
    class PersonsFilter
    {
        /// <summary>
        /// Код организации, к которой относятся сотрудники
        /// </summary>
        public int Org_ID { get; private set; }
        /// <summary>
        /// Наименование организации, к которой относятся сотрудники
        /// </summary>
        public string Org_Name { get; private set; }
        /// <summary>
        /// ФИО сотрудников
        /// </summary>
        public string FIO;

        /// <summary>
        /// Starts cleared, so FIO is an empty string rather than null.
        /// </summary>
        public PersonsFilter()
        {
            this.Clear();
        }

        /// <summary>
        /// Устанавливает конкретную организацию в фильтр
        /// </summary>
        /// <param name="_Org_ID">Код организации</param>
        /// <param name="_Org_Name">Наименование организации</param>
        public void SetOrganization(int _Org_ID, string _Org_Name)
        {
            Org_ID = _Org_ID;
            Org_Name = _Org_Name;
        }

        /// <summary>
        /// Очищает информацию об организации в фильтре
        /// </summary>
        public void ClearOrganization()
        {
            Org_ID = 0;
            Org_Name = "Все";
        }

        /// <summary>
        /// Информирует о том, установлена ли в фильтре какая-либо конкретная организация
        /// </summary>
        /// <returns>Истину, если установлена какая-либо организация, в противном случае ложь</returns>
        public bool IsOrganizationSetted()
        {
            if (Org_ID != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Информирует о том, установлена ли в фильтре какая-либо конкретная фамилия
        /// </summary>
        public bool IsFIOSetted()
        {
            // FIO is a public field, so it can be set to null; null is not equal to "" here and
            // counts as a set name.
            if (FIO != "")
                return true;
            return false;
        }

        /// <summary>
        /// Очищает фильтр
        /// </summary>
        public void Clear()
        {
            // These values must match ClearOrganization and the checks in IsOrganizationSetted and
            // IsFIOSetted.
            FIO = "";
            Org_ID = 0;
            Org_Name = "Все";
        }
    }
}
