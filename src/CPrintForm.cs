/*
 * Describes the print forms of reports. Each CPrintForm holds its paper formats, picks a default
 * one and resolves a format by name. CReportSettings records a printing choice that points at one
 * form and one of that form's formats. Two settings are compared by the form they name and the
 * format name, not by object references.
 */
using System.Collections.Generic;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Формат печатной формы: бумага (FormatName - имя PaperKind, например "A4"), форма отчета для нее,
    /// ориентация и формы, которыми ее можно заменить
    /// </summary>
    class CPrintFormFormat
    {
        public string FormatName { get; private set; }
        public string FormName { get; private set; }
        public LayoutType Layout { get; private set; }
        public bool Default { get; private set; }
        public List<string> AlternativeFormNames { get; private set; }

        public CPrintFormFormat(string _FormatName, string _FormName, LayoutType _Layout, bool _Default, params string[] _AlternativeFormNames)
        {
            FormatName = _FormatName;
            FormName = _FormName;
            Layout = _Layout;
            Default = _Default;
            // The params array is copied into a new list, so each format keeps its own list of
            // replacement forms.
            AlternativeFormNames = new List<string>(_AlternativeFormNames);
        }
    }

    /// <summary>
    /// Печатная форма отчета с ее форматами; основной формат - отмеченный Default, иначе первый
    /// </summary>
    class CPrintForm
    {
        private List<CPrintFormFormat> m_Formats;

        public ClinicReportType ReportType { get; private set; }
        public int PrintFormID { get; private set; }
        public string ReportName { get; private set; }

        public CPrintForm(ClinicReportType _ReportType, int _PrintFormID, string _ReportName, params CPrintFormFormat[] _Formats)
        {
            ReportType = _ReportType;
            PrintFormID = _PrintFormID;
            ReportName = _ReportName;
            // Formats keep the order given here, and DefaultFormat and GetFormat rely on that
            // order when several formats match.
            m_Formats = new List<CPrintFormFormat>(_Formats);
        }

        public IEnumerable<CPrintFormFormat> AvailableFormats
        {
            get { return m_Formats; }
        }

        public CPrintFormFormat DefaultFormat
        {
            get
            {
                // The scan goes in list order, so when several formats are marked Default the
                // first of them wins. When none is marked the first format is used, and an empty
                // list gives null.
                foreach (CPrintFormFormat format in m_Formats)
                {
                    if (format.Default)
                    {
                        return format;
                    }
                }
                return m_Formats.Count > 0 ? m_Formats[0] : null;
            }
        }

        /// <summary>
        /// Формат с этим именем; неизвестное или пустое имя - основной формат
        /// </summary>
        public CPrintFormFormat GetFormat(string _FormatName)
        {
            foreach (CPrintFormFormat format in m_Formats)
            {
                // String == is an ordinal, case-sensitive comparison, so "a4" does not match "A4"
                // and falls back to the default format.
                if (format.FormatName == _FormatName)
                {
                    return format;
                }
            }
            return DefaultFormat;
        }
    }

    /// <summary>
    /// Сохраненный выбор печати печатной формы: принтер, лоток, формат, двусторонняя печать, замена формы
    /// </summary>
    class CReportSettings
    {
        public string PrinterName { get; set; }
        public string SourceName { get; set; }
        public bool Duplex { get; set; }
        public string AlternativePrintFormName { get; set; }
        public CPrintForm PrintForm { get; set; }
        public CPrintFormFormat Format { get; set; }

        public CReportSettings()
        {
            PrinterName = "";
            SourceName = "";
            AlternativePrintFormName = "";
        }

        public override bool Equals(object obj)
        {
            CReportSettings rs = obj as CReportSettings;
            if (rs == null)
            {
                return false;
            }
            // Forms are matched by report type and ID, and formats by name. Settings built from
            // different CPrintForm objects for the same form are therefore equal. Both sides need
            // a non-null PrintForm and Format.
            return rs.PrintForm.ReportType == PrintForm.ReportType && rs.PrintForm.PrintFormID == PrintForm.PrintFormID &&
                rs.Format.FormatName == Format.FormatName && rs.PrinterName == PrinterName && rs.SourceName == SourceName &&
                rs.Duplex == Duplex && rs.AlternativePrintFormName == AlternativePrintFormName;
        }
    }
}
