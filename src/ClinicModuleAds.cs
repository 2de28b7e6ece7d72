/*
 * Defines fixed tables of display entries, each pairing a caption with an image index and a help
 * topic ID. Other code reads them by position from the two static arrays, Documents and Modules.
 */
namespace NorbeZa.Clinic
{
    /// <summary>
    /// A plain record whose public fields are set once by the constructor but stay writable
    /// afterwards.
    /// </summary>
    class ModuleAds
    {
        public string Text;
        public int ImageIndex;
        public int HelpTopic_ID;
        public ModuleAds(string _Text, int _ImageIndex, int _HelpTopic_ID)
        {
            Text = _Text;
            ImageIndex = _ImageIndex;
            HelpTopic_ID = _HelpTopic_ID;
        }
    }

    class ModulesAds
    {
        /// <summary>
        /// Repeats the caption of the third Modules entry, so a change to one should be made to
        /// both.
        /// </summary>
        public static string SheduleModuleString = @"Попробуйте новый модуль ""Запись на прием""";

        /// <summary>
        /// Index 0 holds the "-" placeholder, so an entry marked №n sits at index n-1. Entries with
        /// help topic 0 carry no topic ID.
        /// </summary>
        public static ModuleAds[] Documents = new ModuleAds[] 
        {
            new ModuleAds("-", 0, 0), //№1
            new ModuleAds("Карточка пациента", 0, 11355),//№2
            new ModuleAds(@"Воспользуйтесь новым документом ""Медицинский осмотр""", 1, 4101),//№3
            new ModuleAds("Воспользуйтесь возможностями документа \"Мед.справка на права\"", 1, 4968),//№4
            new ModuleAds(@"Воспользуйтесь новым документом ""Мед.справка на оружие""",1, 5033),//№5
            new ModuleAds("Воспользуйтесь возможностями документа \"Акт медицинского освидетельствования иностранных граждан\"",1, 15969),//№6
            new ModuleAds(@"Воспользуйтесь новым документом ""Мед.справка 086/у""",1, 20968),//№7
            new ModuleAds("Воспользуйтесь возможностями документа \"Мед.справка для госслужащего\"",1, 21968),//№8
            new ModuleAds(@"Воспользуйтесь новым документом ""Прием специалиста""",1, 9975),//№9
            new ModuleAds("Воспользуйтесь возможностями документа \"Справка в бассейн\"",1, 12733),//№10
            new ModuleAds(@"Воспользуйтесь новым документом ""Справка для занятий спортом""",1, 13033),//№11
            new ModuleAds("Воспользуйтесь возможностями документа \"Санаторно-курортная карта\"",1, 12153),//№12
            new ModuleAds(@"Воспользуйтесь новым документом ""Справка для гостайны """,1, 0),//№13
            new ModuleAds(@"Воспользуйтесь возможностями универсального документа ""Медицинская комиссия """,1, 0)//№14
        };

        /// <summary>
        /// Uses image indexes 3 to 5, distinct from those in Documents. Both arrays are static and
        /// not readonly, so their contents can be replaced at run time.
        /// </summary>
        public static ModuleAds[] Modules = new ModuleAds[]
        {
          new ModuleAds("-",0, 0),//№1
          new ModuleAds("Воспользуйтесь преимуществами модуля \"Профосмотр\"",3, 3330),//№2
          new ModuleAds(@"Попробуйте новый модуль ""Запись на прием""",4, 0),//№3
          new ModuleAds(@"Попробуйте новый модуль ""Оплата""",5, 0)//№4
        };
    }
}
