// Stand-in for Microsoft ReportViewer (WinForms), written for running the clinic program on Mono. It has only the
// members the program calls; it is not the real component. This file holds the internal types: the ones that
// ReportViewerExtension.SilentPrint finds by name (ReportViewerStatus, PostRenderArgs, ReportPrintDocument) and
// the helpers that render the data sources as text tables and print them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>The viewer's state after the last refresh.</summary>
    internal sealed class ReportViewerStatus
    {
        internal bool Rendered;
        internal string Error;

        internal static bool DoesStateAllowPrinting(ReportViewerStatus state)
        {
            return state != null && state.Rendered && state.Error == null;
        }
    }

    /// <summary>Passed along with a rendering to its completion callback.</summary>
    internal sealed class PostRenderArgs
    {
        internal readonly bool IsDifferentReport;
        internal readonly bool IsPartialRendering;

        public PostRenderArgs(bool isDifferentReport, bool isPartialRendering)
        {
            IsDifferentReport = isDifferentReport;
            IsPartialRendering = isPartialRendering;
        }
    }

    internal sealed class LocalProcessingException : Exception
    {
        internal LocalProcessingException(string message) : base(message) { }
    }

    /// <summary>The streams a print rendering wrote; their text is pages separated by form feeds.</summary>
    internal sealed class FileManager
    {
        private readonly List<Stream> m_streams = new List<Stream>();

        internal void Register(Stream stream) { m_streams.Add(stream); }

        internal void Clean()
        {
            foreach (Stream stream in m_streams)
                stream.Dispose();
            m_streams.Clear();
        }

        internal List<string[]> ReadPages()
        {
            List<string[]> pages = new List<string[]>();
            foreach (Stream stream in m_streams)
            {
                stream.Position = 0;
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8, false, 4096, true))
                {
                    string text = reader.ReadToEnd();
                    if (text.Length > 0)
                        foreach (string page in text.Split('\f'))
                            pages.Add(page.Split('\n'));
                }
            }
            return pages;
        }
    }

    /// <summary>Prints the pages held by a FileManager, one text line under the other.</summary>
    internal sealed class ReportPrintDocument : PrintDocument
    {
        internal static readonly Font PrintFont = new Font(FontFamily.GenericMonospace, 8f);

        // Mono's print graphics (libgdiplus) take coordinates in points whatever PageUnit says; .NET's take
        // hundredths of an inch, the unit of the page bounds.
        private static readonly float UnitScale = Type.GetType("Mono.Runtime") != null ? 0.72f : 1f;

        private readonly FileManager m_fileManager;
        private readonly PageSettings m_pageSettings;
        private List<string[]> m_pages;
        private int m_page;

        internal ReportPrintDocument(FileManager fileManager, PageSettings pageSettings)
        {
            m_fileManager = fileManager;
            m_pageSettings = pageSettings;
            DefaultPageSettings = pageSettings;
        }

        /// <summary>Line height in hundredths of an inch, the unit of page settings and of printing.</summary>
        internal static float LineHeight { get { return PrintFont.GetHeight(100f); } }

        /// <summary>Splits lines into pages (lines joined by '\n') by the page height and margins of deviceInfo
        /// (A4 with 1in margins when it gives none) and keeps pages StartPage..EndPage (0 = first / last).</summary>
        internal static List<string> Paginate(List<string> lines, string deviceInfo)
        {
            double height = 11.69, top = 1, bottom = 1;
            int start = 0, end = 0;
            try
            {
                XmlDocument info = new XmlDocument();
                info.LoadXml(deviceInfo);
                height = ReadNumber(info, "PageHeight", height);
                top = ReadNumber(info, "MarginTop", top);
                bottom = ReadNumber(info, "MarginBottom", bottom);
                start = (int)ReadNumber(info, "StartPage", 0);
                end = (int)ReadNumber(info, "EndPage", 0);
            }
            catch (XmlException) { }
            int perPage = Math.Max(1, (int)((height - top - bottom) * 100 / LineHeight));
            List<string> pages = new List<string>();
            for (int first = 0, number = 1; first < lines.Count; first += perPage, number++)
                if ((start <= 0 || number >= start) && (end <= 0 || number <= end))
                    pages.Add(string.Join("\n", lines.GetRange(first, Math.Min(perPage, lines.Count - first)).ToArray()));
            return pages;
        }

        private static double ReadNumber(XmlDocument info, string name, double missing)
        {
            XmlNode node = info.DocumentElement.SelectSingleNode(name);
            if (node == null)
                return missing;
            return double.Parse(node.InnerText.Trim().Replace("in", ""), CultureInfo.InvariantCulture);
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            DefaultPageSettings = m_pageSettings;
            m_pages = m_fileManager.ReadPages();
            m_page = 0;
            if (m_pages.Count == 0)
                e.Cancel = true;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            string[] lines = m_pages[m_page];
            string longest = "";
            foreach (string line in lines)
                if (line.Length > longest.Length)
                    longest = line;
            // A page wider than the margins is printed in a smaller font, so that no column is cut off.
            float width = e.Graphics.MeasureString(longest, PrintFont).Width;
            float fit = width > 0 ? Math.Min(1f, e.MarginBounds.Width * UnitScale / width) : 1f;
            using (Font font = new Font(PrintFont.FontFamily, PrintFont.Size * fit))
            {
                float y = e.MarginBounds.Top;
                foreach (string line in lines)
                {
                    e.Graphics.DrawString(line, font, Brushes.Black, e.MarginBounds.Left * UnitScale, y * UnitScale);
                    y += LineHeight * fit;
                }
            }
            m_page++;
            e.HasMorePages = m_page < m_pages.Count;
        }
    }

    /// <summary>Writes a data source as a heading and a table of column values.</summary>
    internal static class TextTable
    {
        private const int MaxWidth = 40;

        internal static void Render(string name, object value, List<string> lines)
        {
            lines.Add(name);
            lines.Add(new string('-', string.IsNullOrEmpty(name) ? 1 : name.Length));
            if (value is DataTable)
                value = ((DataTable)value).DefaultView;
            IEnumerable items = value as IEnumerable;
            if (value == null || value is string || items == null)
                items = new object[] { value };
            List<object> rows = new List<object>();
            foreach (object item in items)
                rows.Add(item);

            // Columns: ITypedList (DataView, BindingSource) or the first item's properties; child relations are left out.
            PropertyDescriptorCollection properties = null;
            if (value is ITypedList)
                properties = ((ITypedList)value).GetItemProperties(null);
            else if (rows.Count > 0 && !IsScalar(rows[0]))
                properties = TypeDescriptor.GetProperties(rows[0]);
            List<PropertyDescriptor> columns = new List<PropertyDescriptor>();
            if (properties != null)
                foreach (PropertyDescriptor property in properties)
                    if (!typeof(IBindingList).IsAssignableFrom(property.PropertyType))
                        columns.Add(property);

            List<string[]> cells = new List<string[]>();
            cells.Add(columns.Count > 0 ? columns.ConvertAll(delegate(PropertyDescriptor p) { return p.Name; }).ToArray() : new string[] { "Value" });
            foreach (object row in rows)
            {
                string[] cell = new string[cells[0].Length];
                for (int i = 0; i < cell.Length; i++)
                    cell[i] = Format(columns.Count > 0 ? columns[i].GetValue(row) : row);
                cells.Add(cell);
            }
            int[] widths = new int[cells[0].Length];
            foreach (string[] cell in cells)
                for (int i = 0; i < cell.Length; i++)
                    widths[i] = Math.Min(MaxWidth, Math.Max(widths[i], cell[i].Length));
            for (int r = 0; r < cells.Count; r++)
            {
                StringBuilder line = new StringBuilder();
                for (int i = 0; i < widths.Length; i++)
                {
                    string text = cells[r][i].Length > widths[i] ? cells[r][i].Substring(0, widths[i] - 1) + "~" : cells[r][i];
                    line.Append(i == 0 ? "" : " | ").Append(text.PadRight(widths[i]));
                }
                lines.Add(line.ToString().TrimEnd());
                if (r == 0)
                {
                    StringBuilder rule = new StringBuilder();
                    for (int i = 0; i < widths.Length; i++)
                        rule.Append(i == 0 ? "" : "-+-").Append(new string('-', widths[i]));
                    lines.Add(rule.ToString());
                }
            }
            lines.Add(string.Format(CultureInfo.CurrentCulture, "({0})", rows.Count));
        }

        private static bool IsScalar(object item)
        {
            return item == null || item is string || item is decimal || item is DateTime || item.GetType().IsPrimitive;
        }

        private static string Format(object value)
        {
            if (value == null || value is DBNull)
                return "";
            if (value is DateTime && ((DateTime)value).TimeOfDay == TimeSpan.Zero)
                return ((DateTime)value).ToShortDateString();
            if (value is byte[])
                return "<" + ((byte[])value).Length + " bytes>";
            string text = value is IFormattable ? ((IFormattable)value).ToString(null, CultureInfo.CurrentCulture) : value.ToString();
            return text.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ').Replace('\t', ' ').Replace('\f', ' ');
        }
    }
}
