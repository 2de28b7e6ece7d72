using System;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Представляет фильтр
    /// </summary>
    class PayDocumentsFilter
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
        /// Показывать только определённый вид документов
        /// </summary>
        public PayDocType SelectedDocs;

        /// <summary>
        /// Фильтровать по автору
        /// </summary>
        public bool FilterByAuthor;

        /// <summary>
        /// Автор
        /// </summary>
        public string Author;

        /// <summary>
        /// Инициализирует экземпляр класса значениями по умолчанию
        /// </summary>
        public PayDocumentsFilter()
        {
            // The defaults come from Clear, so a new filter and a cleared filter always match.
            Clear();
        }

        /// <summary>
        /// Проверяет, что был установлен тип фильтра платежных документов
        /// </summary>
        /// <returns></returns>
        public bool IsPayDocTypeSetted()
        {
            // PayDocType.None means no restriction by document kind.
            if (SelectedDocs != PayDocType.None) return true;

            return false;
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
            // ByPerson with Per_ID 0 counts as no person chosen.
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

            SelectedDocs = PayDocType.None;

            FilterByAuthor = false;
            Author = "";
        }
    }
}
