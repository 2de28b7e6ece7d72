using System.Collections.Generic;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Вредность лица или группы заявки
    /// </summary>
    class HazardInfo
    {
        public int Haz_ID { get; set; }
        public string Haz_Name { get; set; }

        public HazardInfo(int _Haz_ID, string _Haz_Name)
        {
            Haz_ID = _Haz_ID;
            Haz_Name = _Haz_Name;
        }
    }

    /// <summary>
    /// Место работы (должность и подразделение) с числом мужчин и женщин на нем. Значение: списки групп
    /// хранят копии, изменяют копию и записывают ее обратно
    /// </summary>
    struct WorkplaceInformation
    {
        public string Post_Name { get; set; }
        public string Post_Department { get; set; }
        public int Man_Count { get; set; }
        public int Woman_Count { get; set; }

        public WorkplaceInformation(WorkplaceInformation _Source)
            : this()
        {
            Post_Name = _Source.Post_Name;
            Post_Department = _Source.Post_Department;
            Man_Count = _Source.Man_Count;
            Woman_Count = _Source.Woman_Count;
        }

        /// <summary>
        /// То же место работы: та же должность и, если подразделения учитываются, то же подразделение
        /// </summary>
        public bool IsEqual(WorkplaceInformation _Other, bool _bUseDepartments)
        {
            if (Post_Name != _Other.Post_Name)
                return false;
            return !_bUseDepartments || Post_Department == _Other.Post_Department;
        }
    }

    /// <summary>
    /// Лицо поименной заявки или строка предварительной заявки (Count лиц одного пола) с вредностями
    /// </summary>
    class RequestItem
    {
        public int Per_ID { get; set; }
        public int Post_ID { get; set; }
        public int Count { get; set; }
        public string Sex { get; set; }
        public double Per_Cost { get; set; }
        // Поле, а не свойство: заявки заполняют место работы по частям (Workplace.Post_Name = ...)
        public WorkplaceInformation Workplace;
        public List<HazardInfo> Hazards { get; set; }

        public RequestItem()
        {
            Hazards = new List<HazardInfo>();
        }
    }

    /// <summary>
    /// Группа лиц заявки (по вредностям, полу, местам работы): лица, места работы, число и стоимость
    /// </summary>
    class RequestItemsGroup
    {
        public List<HazardInfo> Hazards { get; set; }
        public List<RequestItem> Items { get; set; }
        public List<WorkplaceInformation> Workplaces { get; set; }
        public int ManCount { get; set; }
        public int WomanCount { get; set; }
        public double Man_Cost { get; set; }
        public double Woman_Cost { get; set; }
        public double Total_Summ { get; set; }

        public RequestItemsGroup()
        {
            Hazards = new List<HazardInfo>();
            Items = new List<RequestItem>();
            Workplaces = new List<WorkplaceInformation>();
        }
    }
}
