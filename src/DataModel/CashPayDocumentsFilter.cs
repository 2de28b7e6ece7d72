using System;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Представляет фильтр отчета "Приход-расход по кассе"
    /// </summary>
    class CashPayDocumentsFilter
    {
        /// <summary>
        /// Начало периода
        /// </summary>
        public DateTime BeginPeriodDate;

        /// <summary>
        /// Конец периода
        /// </summary>
        public DateTime EndPeriodDate;

        /// <summary>
        /// Идентификатор касса
        /// </summary>
        public int SelectedCash_ID;

        /// <summary>
        /// Идентификатор персоны
        /// </summary>
        public int Per_ID;

        /// <summary>
        /// ФИО персоны
        /// </summary>
        public string Per_FIO;

        /// <summary>
        /// Тип фильтра платежных документов: по периоду или по пациенту
        /// </summary>
        public DocFilterType DocFilterType;

        /// <summary>
        /// Фильтровать по автору
        /// </summary>
        public bool FilterByAuthor;

        /// <summary>
        /// Автор
        /// </summary>
        public string Author;

        /// <summary>
        /// Идентификатор проекта
        /// </summary>
        public int Project_ID;

        /// <summary>
        /// Инициализирует экземпляр класса значениями по умолчанию
        /// </summary>
        public CashPayDocumentsFilter()
        {
            // Clear reads the user options through ProgramStart.ClinicApp, so that object must
            // exist before a filter is created.
            Clear();
        }

        /// <summary>
        /// Проверяет, что был установлен период в фильтре для указанного типа
        /// </summary>
        /// <returns></returns>
        public bool IsPeriodSetted()
        {
            // A period is reported as set whenever the filter type is ByPeriod. The dates
            // themselves are not checked.
            if (DocFilterType == DocFilterType.ByPeriod) return true;

            return false;
        }

        /// <summary>
        /// Проверяет, что был установлен пациент в фильтре для указанного типа
        /// </summary>
        /// <returns></returns>
        public bool IsPersonSetted()
        {
            // A patient counts as set only when a nonzero Per_ID is chosen. ByPerson with Per_ID 0
            // reports neither a person nor a period.
            if (DocFilterType == DocFilterType.ByPerson && Per_ID != 0) return true;

            return false;
        }

        /// <summary>
        /// Очищает фильтр до значений по умолчанию
        /// </summary>
        public void Clear()
        {
            // By default the period begins and ends on today's date, with no time part.
            BeginPeriodDate = System.DateTime.Now.Date;
            EndPeriodDate = System.DateTime.Now.Date;

            DocFilterType = DocFilterType.ByPeriod;

            Project_ID = 0;

            // A user cash ID of 0 means no cash is assigned to the user, so the filter falls back
            // to CashID.UnificatedCash.
            if (ProgramStart.ClinicApp.Options.GeneralUserOptions.nCashID != 0)
            {
                SelectedCash_ID = ProgramStart.ClinicApp.Options.GeneralUserOptions.nCashID;
            }
            else
            {
                SelectedCash_ID = (int)CashID.UnificatedCash;
            }

            FilterByAuthor = false;
            Author = "";
        }
    }
}
