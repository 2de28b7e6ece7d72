using System;
using System.IO;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;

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
        /// Текущая база данных
        /// </summary>
        public ClinicDB CurrentDB { get; private set; }

        /// <summary>
        /// Запуск приложения в порядке, которого требует код
        /// </summary>
        public bool Start()
        {
            CurrentDB = new ClinicDB();
            if (!CurrentDB.Connect())
            {
                SaveExceptionToFile(CurrentDB.LastException, GetType().Name);
                MessageBox.Show("Нет соединения с базой данных: " + CurrentDB.LastException.Message, "Поликлиника",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return CurrentDB.Load();
        }

        public void SaveExceptionToLog(Exception _Exception, string _Source, string _Message = "")
        {
            SaveExceptionToFile(_Exception, _Source);
        }

        /// <summary>
        /// Запись исключения в текстовый файл рядом с настройками
        /// </summary>
        public void SaveExceptionToFile(Exception _Exception, string _Source)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "NorbeZa", "Clinic");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "Clinic.log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + _Source + ": " + _Exception + Environment.NewLine);
        }
    }
}
