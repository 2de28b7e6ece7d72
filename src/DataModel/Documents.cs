using System;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Selects whether documents are shown for a date range or for one person.
    /// </summary>
    enum DocFilterType { ByPeriod, ByPerson};

    // Фильтр для документов
    class DocumentsFilter
    {
        // Если нужно вывести выборку  диапазоне дат
        public DateTime BeginPeriodDate;
        public DateTime EndPeriodDate;

        // Если нужно вывести выборку по Person
        public int Per_ID;
        public string Per_FIO;

        // ColumnFilter 
        public DocFilterType DocFilterType;
        public DocType SelectedDocs;
        public bool FilterByAuthor;
        public string Author;
        

        public DocumentsFilter()
        {
            // Sets the defaults: today's date range, by period, no document types and no author
            // filter.
            Clear(); // вызываем Clear() т.к. по умолчанию он  прописывает информацию.
        }


        // возвращает установлен ли тип документов. Если нет, то фильтр срабатывать не должен.
        public bool IsDocTypeSetted()
        {
            // With DocType.None nothing is selected and the filter is not applied.
            if (SelectedDocs != DocType.None)
                return true;

            return false;
        }

        // установлены ли даты
        public bool IsPeriodSetted()
        {
            if (DocFilterType == DocFilterType.ByPeriod)
                return true;

            return false;
        }

        // Установлен ли Person
        public bool IsPersonSetted()
        {
            // A person filter counts only when a person is actually chosen; Per_ID 0 means none.
            if (DocFilterType == DocFilterType.ByPerson && Per_ID != 0)
                return true;

            return false;
        }

        public void Clear()
        {
            // Если нужно вывести выборку  диапазоне дат
             BeginPeriodDate = DateTime.Now.Date;
             EndPeriodDate = DateTime.Now.Date;

             this.DocFilterType = DocFilterType.ByPeriod;
             SelectedDocs = DocType.None;
             FilterByAuthor = false;
             Author = "";
        }

    }
}
