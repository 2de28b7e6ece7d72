namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Отображение списка материалов разделённых по группам
    /// </summary>
    internal class MaterialView
    {
        /// <summary>
        /// Создать отображение списка материалов
        /// </summary>
        public MaterialView()
        {//по умолчанию отабражение выполняется по группам материалов
            // Grouped display is the default. SelectedGroup_ID stays 0 until it is set.
            ByGroup = true;
        }

        /// <summary>
        /// Производить поиск по группам
        /// </summary>
        public bool ByGroup { get; set; }

        /// <summary>
        /// Выбранная группа - если ByGroup == false, то эта группа будет использоваться как фильтр
        /// </summary>
        public int SelectedGroup_ID { get; set; }
    }
}
