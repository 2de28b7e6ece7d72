using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.Logger;
using NorbeZa.Clinic.Options;
using NorbeZa.Clinic.Security;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Приложение: настройки, база данных, журнал, лицензия и пользователь
    /// </summary>
    class CClinicApp
    {
        /// <summary>
        /// Журнал событий программы и источник ее записей
        /// </summary>
        public const string EventLogName = "NorbeZaLog";
        public const string EventLogSource = "Clinic";

        private CLogger m_Logger;

        public CClinicApp()
        {
            // Записи источника "Clinic" (CLogger) идут в журнал NorbeZaLog, откуда их можно прочитать
            try
            {
                if (!EventLog.SourceExists(EventLogSource))
                    EventLog.CreateEventSource(EventLogSource, EventLogName);
            }
            catch (Exception)
            {
                // Без прав на создание источника записи идут в журнал по умолчанию
            }
            m_Logger = new CLogger();
        }

        /// <summary>
        /// Главное окно, в котором показывается ход длительных действий
        /// </summary>
        public GUI.MainForm MainForm { get; set; }

        /// <summary>
        /// Текущая база данных
        /// </summary>
        public ClinicDB CurrentDB { get; private set; }

        /// <summary>
        /// Настройки программы
        /// </summary>
        public OptionsManager Options { get; private set; }

        /// <summary>
        /// Текущий пользователь
        /// </summary>
        public SecurityToken SecurityToken { get; private set; }

        /// <summary>
        /// Пробная версия. Проверки ключа в программе нет, ни один ключ не принимается
        /// </summary>
        public bool Trial { get; private set; }

        /// <summary>
        /// Что покрывает лицензия; null - лицензии нет
        /// </summary>
        public ClinicLicenseInfo LicenseInfo { get; private set; }

        /// <summary>
        /// Скрытие элементов форм, не покрытых лицензией
        /// </summary>
        public LicenseManager LicenseManager { get; private set; }

        /// <summary>
        /// Отложенные действия: форма, которую они называют, выполняет их (GUIControlProvision.ProcessDeferredActions)
        /// </summary>
        public DeferredActionsList DeferredActionsList { get; private set; }

        /// <summary>
        /// Цвет элемента фильтра, который задан
        /// </summary>
        public static Color EnabledElementFilterColor
        {
            get { return Color.FromArgb(255, 255, 192); }
        }

        /// <summary>
        /// Запуск приложения в порядке, которого требует код: локальные настройки загружаются до
        /// системных, потому что их загрузка сбрасывает системные к значениям по умолчанию
        /// </summary>
        public bool Start()
        {
            Options = new OptionsManager();
            Options.LoadLocalOptions();

            CurrentDB = new ClinicDB();
            if (!CurrentDB.Connect())
            {
                SaveExceptionToFile(CurrentDB.LastException, GetType().Name);
                MessageBox.Show("Нет соединения с базой данных: " + CurrentDB.LastException.Message, "Поликлиника",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                Options.LoadSystemOptions();
            }
            catch (Exception _ex)
            {
                SaveExceptionToLog(_ex, GetType().Name, "Ошибка загрузки системных настроек");
                MessageBox.Show("Ошибка загрузки системных настроек: " + _ex.Message, "Поликлиника",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!CurrentDB.Load())
                return false;

            Trial = true;
            LicenseInfo = null;
            LicenseManager = new LicenseManager();
            LicenseManager.FillCotrolsForClinicItems();

            SecurityToken = new SecurityToken();
            DeferredActionsList = new DeferredActionsList();
            return true;
        }

        #region Журнал
        private void AddLogMessage(string _Message, string _Source, EventLogEntryType _Type)
        {
            CLogMessage message = new CLogMessage();
            message.cMessage = _Message;
            message.cSource = _Source;
            message.Type = _Type;
            m_Logger.AddMessage(message);
        }

        public void SaveExceptionToLog(Exception _Exception, string _Source, string _Message = "")
        {
            AddLogMessage((_Message.Length > 0 ? _Message + Environment.NewLine : "") + _Exception, _Source, EventLogEntryType.Error);
        }

        public void SaveErrorToLog(string _Message, string _Source)
        {
            AddLogMessage(_Message, _Source, EventLogEntryType.Error);
        }

        public void SaveWarrningToLog(string _Message, string _Source)
        {
            AddLogMessage(_Message, _Source, EventLogEntryType.Warning);
        }

        /// <summary>
        /// Файл исключений рядом с файлом настроек
        /// </summary>
        public static string ExceptionFileName
        {
            get { return Path.Combine(new PortableSettingsProvider().GetAppPath(), "ClinicErrors.log"); }
        }

        /// <summary>
        /// Запись исключения в текстовый файл (когда журнал недоступен)
        /// </summary>
        public void SaveExceptionToFile(Exception _Exception, string _Source)
        {
            try
            {
                File.AppendAllText(ExceptionFileName,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + _Source + ": " + _Exception + Environment.NewLine);
            }
            catch (Exception)
            {
                // Записать некуда
            }
        }
        #endregion

        #region Длительные действия в строке состояния главного окна
        private bool HasMainForm
        {
            get { return MainForm != null && !MainForm.IsDisposed; }
        }

        public void ContiniousActionSetActionName(string _Name)
        {
            if (HasMainForm)
                MainForm.SetActionName(_Name);
        }

        public void ContiniousActionStartUndeterminedProgressVisualisation()
        {
            if (HasMainForm)
                MainForm.StartUndeterminedProgress();
        }

        public void ContiniousActionStopAction()
        {
            if (HasMainForm)
                MainForm.StopAction();
        }
        #endregion

        /// <summary>
        /// Округление суммы
        /// </summary>
        public static double Round(double _Value, DiscountRoundType _RoundType)
        {
            switch (_RoundType)
            {
                case DiscountRoundType.Kopecks:
                    return Math.Round(_Value, 2, MidpointRounding.AwayFromZero);
                case DiscountRoundType.Rubles:
                    return Math.Round(_Value, 0, MidpointRounding.AwayFromZero);
                case DiscountRoundType.TenRubles:
                    return Math.Round(_Value / 10, 0, MidpointRounding.AwayFromZero) * 10;
                default:
                    return _Value;
            }
        }
    }
}
