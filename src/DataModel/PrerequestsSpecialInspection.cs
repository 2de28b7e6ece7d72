namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Прдварительное условие для выполнения условия
    /// </summary>
    class PrerequestsSpecialInspection
    {
        public int Serv_ID { get; set; }

        /// <summary>
        /// Количество
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Ограничение по полу: "" - все, "Муж", "Жен" 
        /// </summary>
        public string LimitationSex { get; set; }

        /// <summary>
        /// Ограничение по возрасту (сравнивается с LimAgeType)
        /// </summary>
        public int LimitationAge { get; set; }

        /// <summary>
        /// Ограничение по возрасту: тип сравнения: младше или старше
        /// </summary>
        public LimitationAgeType LimAgeType { get; set; }

        /// <summary>
        /// Формурует название по текущему условию
        /// </summary>
        public string Name
        {
            get
            {
                string name = "";

                // Only the exact strings "Жен" and "Муж" restrict the sex; any other value,
                // including null, reads as "Все".
                if (this.LimitationSex == "Жен") name = "Женщины ";
                else if (this.LimitationSex == "Муж") name = "Мужчины ";
                else name = "Все ";

                // With LimitationAgeType.None no age text is appended, so the name keeps a
                // trailing space, e.g. "Мужчины ". Older with age 40 gives "Мужчины старше 40".
                if (this.LimAgeType == LimitationAgeType.Older) name += "старше " + this.LimitationAge.ToString();
                else if (this.LimAgeType == LimitationAgeType.Younger) name += "младше " + this.LimitationAge.ToString();

                return name;
            }
        }

        // Конструктор
        public PrerequestsSpecialInspection()
        {
            Serv_ID = 0;
            Count = 0;
            LimitationSex = "";
            LimitationAge = 0;
            LimAgeType = LimitationAgeType.None;
        }

        /// <summary>
        /// Сравниваем текущий объект с выбранным
        /// </summary>
        public bool isEqual(PrerequestsSpecialInspection A)
        {
            // Count is not compared, so two conditions differing only in Count count as equal. A
            // null argument throws.
            if (Serv_ID == A.Serv_ID && LimitationSex == A.LimitationSex && LimAgeType == A.LimAgeType && LimitationAge == A.LimitationAge) return true;
            return false;
        }
    }
}
