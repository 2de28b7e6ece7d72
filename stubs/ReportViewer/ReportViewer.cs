// Stand-in for Microsoft ReportViewer (WinForms), written for running the clinic program on Mono. It has only the
// members the program calls (RepForm and ReportViewerExtension, including the non-public members that
// ReportViewerExtension.SilentPrint reaches by name); it is not the real component. It shows and prints the report's
// data sources as text tables.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.ReportingServices.Interfaces;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// ZoomMode here has only PageWidth, and the viewer keeps the value without acting on it. The
    /// public enum also has FullPage and Percent, and the public control zooms the rendered pages
    /// by it.
    /// </summary>
    public enum ZoomMode { PageWidth }

    public enum DisplayMode { Normal, PrintLayout }

    /// <summary>
    /// PageCountMode here has only Actual, and BeginAsyncRender ignores the value. The public enum
    /// also has Estimate.
    /// </summary>
    public enum PageCountMode { Actual }

    /// <summary>
    /// Only the parameterless constructor exists here. The public ReportDataSource also has
    /// constructors that take the name and the value.
    /// </summary>
    public sealed class ReportDataSource
    {
        public ReportDataSource() { }

        public string Name { get; set; }

        /// <summary>A DataTable, DataView, BindingSource or any IEnumerable of rows.</summary>
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        internal ReportDataSourceCollection() { }
    }

    public sealed class LocalReport
    {
        private readonly ReportDataSourceCollection m_dataSources = new ReportDataSourceCollection();
        private readonly FileManager m_fileManager = new FileManager();
        private string m_reportEmbeddedResource;
        private Assembly m_resourceAssembly;

        /// <summary>
        /// Here only ReportViewer creates a LocalReport. The public LocalReport also has a public
        /// constructor for use without a viewer.
        /// </summary>
        internal LocalReport() { }

        public ReportDataSourceCollection DataSources { get { return m_dataSources; } }

        /// <summary>Manifest resource name of the .rdlc; it is looked up first in the assembly that sets it.</summary>
        public string ReportEmbeddedResource
        {
            get { return m_reportEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_reportEmbeddedResource = value; m_resourceAssembly = Assembly.GetCallingAssembly(); }
        }

        /// <summary>Holds the streams of the last print rendering.</summary>
        internal FileManager FileManager { get { return m_fileManager; } }

        /// <summary>Renders the report as text lines; a processing error is thrown as LocalProcessingException.</summary>
        internal List<string> Render()
        {
            XmlDocument definition = LoadDefinition();
            foreach (XmlElement dataSet in definition.GetElementsByTagName("DataSet", "*"))
            {
                string name = dataSet.GetAttribute("Name");
                if (FindDataSource(name) == null)
                    throw new LocalProcessingException("A data source instance has not been supplied for the data source '" + name + "'.");
            }
            string title = definition.DocumentElement.GetAttribute("Name");
            if (title.Length == 0)
            {
                title = Path.GetFileNameWithoutExtension(m_reportEmbeddedResource);
                title = title.Substring(title.LastIndexOf('.') + 1);
            }
            List<string> lines = new List<string>();
            lines.Add(title);
            lines.Add(new string('=', title.Length));
            foreach (ReportDataSource source in m_dataSources)
            {
                lines.Add("");
                TextTable.Render(source.Name, source.Value, lines);
            }
            return lines;
        }

        private ReportDataSource FindDataSource(string name)
        {
            foreach (ReportDataSource source in m_dataSources)
                if (string.Equals(source.Name, name, StringComparison.OrdinalIgnoreCase))
                    return source;
            return null;
        }

        private XmlDocument LoadDefinition()
        {
            if (string.IsNullOrEmpty(m_reportEmbeddedResource))
                throw new LocalProcessingException("The report definition for the report has not been specified.");
            Stream stream = OpenResource(m_reportEmbeddedResource);
            if (stream == null)
                throw new LocalProcessingException("The report definition '" + m_reportEmbeddedResource +
                    "' has not been found among the embedded resources of the program.");
            XmlDocument definition = new XmlDocument();
            using (stream)
            {
                try { definition.Load(stream); }
                catch (XmlException ex)
                {
                    throw new LocalProcessingException("The report definition '" + m_reportEmbeddedResource + "' is not valid. " + ex.Message);
                }
            }
            if (definition.DocumentElement.LocalName != "Report")
                throw new LocalProcessingException("The report definition '" + m_reportEmbeddedResource + "' is not valid: its root is not <Report>.");
            return definition;
        }

        private Stream OpenResource(string name)
        {
            List<Assembly> assemblies = new List<Assembly>();
            if (m_resourceAssembly != null)
                assemblies.Add(m_resourceAssembly);
            if (Assembly.GetEntryAssembly() != null)
                assemblies.Add(Assembly.GetEntryAssembly());
            assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies());
            foreach (Assembly assembly in assemblies)
            {
                if (assembly.IsDynamic)
                    continue;
                Stream stream = assembly.GetManifestResourceStream(name);
                if (stream != null)
                    return stream;
            }
            return null;
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly LocalReport m_localReport = new LocalReport();
        private readonly TextBox m_text = new TextBox();
        private readonly List<MethodInvoker> m_pendingInvokes = new List<MethodInvoker>();
        private ReportViewerStatus m_lastUIState = new ReportViewerStatus();
        private DisplayMode m_displayMode = DisplayMode.Normal;
        private PrinterSettings m_printerSettings;
        private List<string> m_lines;
        private bool m_showParameterPrompts = true;
        private bool m_showPromptAreaButton = true;
        private ZoomMode m_zoomMode = ZoomMode.PageWidth;
        private bool m_printDialogDisplayed;

        public ReportViewer()
        {
            m_text.Multiline = true;
            m_text.ReadOnly = true;
            m_text.WordWrap = false;
            m_text.ScrollBars = ScrollBars.Both;
            m_text.BackColor = SystemColors.Window;
            m_text.Font = ReportPrintDocument.PrintFont;
            m_text.Dock = DockStyle.Fill;
            Controls.Add(m_text);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LocalReport LocalReport { get { return m_localReport; } }

        /// <summary>
        /// ShowParameterPrompts and ShowPromptAreaButton are only stored here and change nothing on
        /// screen. In the public control they show or hide the parameter and prompt areas.
        /// </summary>
        public bool ShowParameterPrompts { get { return m_showParameterPrompts; } set { m_showParameterPrompts = value; } }

        public bool ShowPromptAreaButton { get { return m_showPromptAreaButton; } set { m_showPromptAreaButton = value; } }

        public ZoomMode ZoomMode { get { return m_zoomMode; } set { m_zoomMode = value; } }

        /// <summary>Set by ReportViewerExtension.SilentPrint (by name, so it must be public).</summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool PrintDialogDisplayed { get { return m_printDialogDisplayed; } set { m_printDialogDisplayed = value; } }

        /// <summary>Renders the data sources as text tables; an error is shown in the control, not thrown.</summary>
        public void RefreshReport()
        {
            m_lastUIState = new ReportViewerStatus();
            try
            {
                // Render lists every supplied data source as a table, including sources the .rdlc
                // never names, and lays out none of the report's own items. The public viewer
                // processes and draws the report body.
                m_lines = m_localReport.Render();
                m_lastUIState.Rendered = true;
            }
            catch (LocalProcessingException ex)
            {
                m_lastUIState.Error = ex.Message;
                m_lines = null;
            }
            ShowReport();
        }

        /// <summary>PrintLayout shows the text split into the pages of the current page settings.</summary>
        public void SetDisplayMode(DisplayMode mode)
        {
            m_displayMode = mode;
            ShowReport();
        }

        /// <summary>The page settings of the printer given for printing, else of the default printer.</summary>
        public PageSettings GetPageSettings()
        {
            // The public control takes the page size and margins from the report definition, or
            // from SetPageSettings. This stub ignores the definition and uses the printer's
            // default page settings, from the printer last passed to OnPrintingBegin or else the
            // default printer.
            PrinterSettings printer = m_printerSettings != null ? m_printerSettings : new PrinterSettings();
            return (PageSettings)printer.DefaultPageSettings.Clone();
        }

        private LocalReport CurrentReport { get { return m_localReport; } }

        private void ShowReport()
        {
            if (m_lastUIState.Error != null)
            {
                m_text.Text = "An error occurred during local report processing." + Environment.NewLine + m_lastUIState.Error;
                return;
            }
            if (m_lines == null)
            {
                m_text.Text = "";
                return;
            }
            if (m_displayMode != DisplayMode.PrintLayout)
            {
                m_text.Lines = m_lines.ToArray();
                return;
            }
            List<string> shown = new List<string>();
            List<string> pages;
            try { pages = ReportPrintDocument.Paginate(m_lines, CreateEMFDeviceInfo(0, 0)); }
            catch (InvalidPrinterException) { pages = ReportPrintDocument.Paginate(m_lines, ""); }
            for (int i = 0; i < pages.Count; i++)
            {
                shown.Add(string.Format(CultureInfo.CurrentCulture, "---------- {0} / {1} ----------", i + 1, pages.Count));
                shown.AddRange(pages[i].Split('\n'));
            }
            m_text.Lines = shown.ToArray();
        }

        // The members below are called only through reflection, by ReportViewerExtension.SilentPrint, in this order.

        private void OnPrintingBegin(object sender, PrinterSettings printerSettings)
        {
            m_printerSettings = printerSettings;
            m_printDialogDisplayed = false;
        }

        /// <summary>Device info for the print renderer: page height and margins of GetPageSettings(); pages
        /// startPage..endPage (0 = first / last).</summary>
        private string CreateEMFDeviceInfo(int startPage, int endPage)
        {
            PageSettings page = GetPageSettings();
            int height = page.Landscape ? page.PaperSize.Width : page.PaperSize.Height;
            return string.Format(CultureInfo.InvariantCulture,
                "<DeviceInfo><OutputFormat>EMF</OutputFormat><PageHeight>{0}in</PageHeight><MarginTop>{1}in</MarginTop>" +
                "<MarginBottom>{2}in</MarginBottom><StartPage>{3}</StartPage><EndPage>{4}</EndPage></DeviceInfo>",
                height / 100.0, page.Margins.Top / 100.0, page.Margins.Bottom / 100.0, startPage, endPage);
        }

        private void ProcessAsyncInvokes()
        {
            while (m_pendingInvokes.Count > 0)
            {
                MethodInvoker invoke = m_pendingInvokes[0];
                m_pendingInvokes.RemoveAt(0);
                invoke();
            }
        }

        /// <summary>Renders the report into pages (all in one stream, separated by form feeds) and then calls
        /// onCompleteCallback. The stand-in has one renderer, so format is not looked at; the rendering is done
        /// at once, and only the completion is deferred when requireCompletionOnUIThread asks for it.</summary>
        private void BeginAsyncRender(string format, bool allowInternalRenderers, string deviceInfo, PageCountMode pageCountMode,
            CreateAndRegisterStream createStreamCallback, AsyncCompletedEventHandler onCompleteCallback,
            PostRenderArgs postRenderArgs, bool requireCompletionOnUIThread)
        {
            Exception error = null;
            CurrentReport.FileManager.Clean();
            try
            {
                if (!ReportViewerStatus.DoesStateAllowPrinting(m_lastUIState))
                    throw new LocalProcessingException(m_lastUIState.Error != null ? m_lastUIState.Error : "The report has not been refreshed.");
                List<string> pages = ReportPrintDocument.Paginate(CurrentReport.Render(), deviceInfo);
                Stream stream = createStreamCallback(Name, "txt", Encoding.UTF8, "text/plain", false, StreamOper.CreateAndRegister);
                if (stream != null)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(string.Join("\f", pages.ToArray()));
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (LocalProcessingException ex)
            {
                error = ex;
            }
            AsyncCompletedEventArgs args = new AsyncCompletedEventArgs(error, false, postRenderArgs);
            if (requireCompletionOnUIThread && IsHandleCreated)
            {
                m_pendingInvokes.Add(delegate { onCompleteCallback(this, args); });
                BeginInvoke(new MethodInvoker(ProcessAsyncInvokes));
            }
            else
            {
                onCompleteCallback(this, args);
            }
        }

        private void OnRenderingCompletePrintOnly(object sender, AsyncCompletedEventArgs args)
        {
            if (args.Error != null)
            {
                m_lastUIState.Error = args.Error.Message;
                ShowReport();
            }
        }

        private Stream CreateStreamEMFPrintOnly(string name, string extension, Encoding encoding, string mimeType,
            bool willSeek, StreamOper operation)
        {
            MemoryStream stream = new MemoryStream();
            CurrentReport.FileManager.Register(stream);
            return stream;
        }
    }
}
