using System;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Приложение: настройки, база данных, журнал, лицензия и пользователь
    /// </summary>
    class CClinicApp
    {
        /// <summary>
        /// Главное окно, в котором показывается ход длительных действий
        /// </summary>
        public GUI.MainForm MainForm { get; set; }

        /// <summary>
        /// Запуск приложения в порядке, которого требует код
        /// </summary>
        public bool Start()
        {
            return true;
        }
    }
}
