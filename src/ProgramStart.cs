using System;
using System.Windows.Forms;
using NorbeZa.Clinic.GUI;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Точка входа программы
    /// </summary>
    static class ProgramStart
    {
        /// <summary>
        /// Приложение
        /// </summary>
        public static CClinicApp ClinicApp;
        /// <summary>
        /// Число рабочих мест, которое можно импортировать в пробной версии
        /// </summary>
        public const int MaxPrereq = 10;

        /// <summary>
        /// Создает приложение и запускает его; false, если запуск не удался
        /// </summary>
        public static bool StartApplication()
        {
            ClinicApp = new CClinicApp();
            return ClinicApp.Start();
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!StartApplication())
                return;
            Application.Run(new MainForm());
            // Внешний вид форм и настройки пользователя
            ClinicApp.Options.SaveHKCUOptions();
        }
    }
}
