/*
 * Keeps per-report-type printer settings and lets the user choose among each type's print forms,
 * loads and saves those settings as XML, and turns them into System.Drawing.Printing
 * PrinterSettings. The constructor groups the known print forms by report type. LoadSettings and
 * SetReportSettings build CReportSettings entries through CreateReportSettings, which only accepts
 * forms and formats that exist for that type. GetPrinterSettings then looks up a type's stored
 * setting and builds a PrinterSettings from it. If no setting is stored, it falls back to the
 * form's default format. Both dictionaries are shared state, and m_PrintForms must be filled, by
 * the constructor, before any lookup.
 */
using System.Collections.Generic;
using System.Xml;
using System;
using System.Drawing.Printing;

namespace NorbeZa.Clinic
{
    class CReportsSettings
    {
        /// <summary>
        /// Stored user settings per report type. Within a list, lookups return the first entry
        /// whose print form matches.
        /// </summary>
        Dictionary<ClinicReportType, List<CReportSettings>> m_ReportsSettings;
        /// <summary>
        /// Available print forms per report type, in the order they were passed to the constructor.
        /// Index 0 of each list acts as the form chosen when a print form ID of 0 is given.
        /// </summary>
        Dictionary<ClinicReportType, List<CPrintForm>> m_PrintForms;
        
        public CReportsSettings(List<CPrintForm> _PrintForms)
        {
            m_ReportsSettings = new Dictionary<ClinicReportType, List<CReportSettings>>();
            m_PrintForms = new Dictionary<ClinicReportType, List<CPrintForm>>();
            
            List<CPrintForm> temp_PrintForms;
            // Groups the forms by ReportType, appending to an existing list or starting a new one.
            // For example, forms A(type X), B(type Y), C(type X) give X→[A,C] and Y→[B], so A
            // becomes X's default form.
            foreach (CPrintForm pf in _PrintForms)
            {
                temp_PrintForms = null;
                try
                {
                    temp_PrintForms = m_PrintForms[pf.ReportType];
                }
                catch (KeyNotFoundException ex)
                {
                    temp_PrintForms = new List<CPrintForm>();
                }

                temp_PrintForms.Add(pf);
                m_PrintForms[pf.ReportType] = temp_PrintForms;
            }
        }

        public Dictionary<ClinicReportType, List<CReportSettings>> ReportsSettings
        {
            get { return m_ReportsSettings; }
        }

        public Dictionary<ClinicReportType, List<CPrintForm>> PrintForms
        {
            get { return m_PrintForms; }
        }

        /// <summary>
        /// Returns null when the report type has no print forms or the requested form ID is not
        /// among them, so callers must treat null as "no usable setting". Printer name, source and
        /// duplex are copied as given; form and format are resolved against m_PrintForms.
        /// </summary>
        private CReportSettings CreateReportSettings(ClinicReportType _ReportType, int _PrintFormID, string _PrinterName, string _SourceName, string _FormatName, bool _Duplex, string _AlternativePrintFormName)
        {
            CReportSettings rs = new CReportSettings();

            rs.PrinterName = _PrinterName;
            rs.SourceName = _SourceName;
            rs.Duplex = _Duplex;
            // Starts empty, so an alternative form name is kept only after it is checked against
            // the chosen format below.
            rs.AlternativePrintFormName = "";

            List<CPrintForm> rtype_print_forms = null;
            try
            {
                rtype_print_forms = m_PrintForms[_ReportType];
            }
            catch (KeyNotFoundException ex)
            {
                return null;
            }

            bool bPrintFormNotFound = true;
            // ID 0 means the type's first form; with an empty list no form is chosen and null is
            // returned.
            if (_PrintFormID == 0)
            {
                if (rtype_print_forms.Count > 0)
                {
                    bPrintFormNotFound = false;
                    rs.PrintForm = rtype_print_forms[0];
                }
            }
            else
            {
                foreach (CPrintForm pf in rtype_print_forms)
                {
                    if (pf.PrintFormID == _PrintFormID)
                    {
                        bPrintFormNotFound = false;
                        rs.PrintForm = pf;
                        break;
                    }
                }
            }

            if (bPrintFormNotFound)
            {
                return null;
            }

            // An empty format name selects the form's default format. Otherwise the format is
            // matched by FormatName among the form's available formats.
            if (_FormatName == "")
            {
                rs.Format = rs.PrintForm.DefaultFormat;
            }
            else
            {
                foreach (CPrintFormFormat format in rs.PrintForm.AvailableFormats)
                {
                    if (format.FormatName == _FormatName)
                    {
                        rs.Format = format;
                        // The alternative name is accepted only if it appears in that format's
                        // AlternativeFormNames; any other name leaves the field empty.
                        if (_AlternativePrintFormName != "")
                        {
                            int fIndex = format.AlternativeFormNames.IndexOf(_AlternativePrintFormName);
                            if (fIndex >= 0)
                            {
                                rs.AlternativePrintFormName = _AlternativePrintFormName;
                            }
                        }
                        break;
                    }
                }

                // No format matched the given name, so the default format is used instead of
                // leaving Format null.
                if (rs.Format == null)
                {
                    rs.Format = rs.PrintForm.DefaultFormat;
                }
            }
            return rs;
        }

        /// <summary>
        /// Returns true on success. Any exception, such as an unknown ReportType name or a
        /// non-numeric PrintFormID, aborts the whole load with false. Entries added before the
        /// failure remain in the new dictionary.
        /// </summary>
        public bool LoadSettings(XmlDocument doc)
        {
            try
            {
                XmlNodeList xmlNodeList = doc.SelectNodes("settings/printersettings/printersetting");

                // Existing settings are discarded before parsing, so a load replaces rather than
                // merges.
                m_ReportsSettings = new Dictionary<ClinicReportType, List<CReportSettings>>();
                // Accepts both layouts: settings nested under a settings root, or printersettings
                // as the root element.
                if (xmlNodeList.Count == 0)
                {
                    xmlNodeList = doc.SelectNodes("printersettings/printersetting");
                }

                foreach (XmlNode xmlNode in xmlNodeList)
                {
                    ClinicReportType rType = ClinicReportType.None;
                    int PrintFormID = 0;
                    string PrinterName = "";
                    string SourceName = "";
                    string FormatName = "";                    
                    string AlternativePrintFormName = "";
                    int iDuplex = 0;

                    // Each child element is optional; a missing one keeps the default set above. A
                    // missing ReportType stays ClinicReportType.None.
                    if (xmlNode.SelectSingleNode("ReportType") != null)
                    {
                        rType = (ClinicReportType)Enum.Parse(typeof(ClinicReportType), xmlNode.SelectSingleNode("ReportType").InnerText);
                    }
                    if (xmlNode.SelectSingleNode("PrintFormID") != null)
                    {
                        PrintFormID = Convert.ToInt32(xmlNode.SelectSingleNode("PrintFormID").InnerText);
                    }
                    if (xmlNode.SelectSingleNode("PrinterName") != null)
                    {
                        PrinterName = xmlNode.SelectSingleNode("PrinterName").InnerText;
                    }
                    if (xmlNode.SelectSingleNode("SourceName") != null)
                    {
                        SourceName = xmlNode.SelectSingleNode("SourceName").InnerText;
                    }
                    if (xmlNode.SelectSingleNode("FormatName") != null)
                    {
                        FormatName = xmlNode.SelectSingleNode("FormatName").InnerText;
                    }                    
                    if (xmlNode.SelectSingleNode("AlternativePrintFormName") != null)
                    {
                        AlternativePrintFormName = xmlNode.SelectSingleNode("AlternativePrintFormName").InnerText;
                    }
                    if (xmlNode.SelectSingleNode("Duplex") != null)
                    {
                        // Only Duplex tolerates bad text; an unparsable value counts as 0, that
                        // is, not duplex.
                        try
                        {
                            iDuplex = Convert.ToInt32(xmlNode.SelectSingleNode("Duplex").InnerText);
                        }
                        catch (Exception ex)
                        {
                            iDuplex = 0;
                        }
                    }

                    // Any positive number enables duplex, so "1" and "2" both give true, while "0"
                    // or "-1" give false.
                    bool duplex = iDuplex > 0;
                    CReportSettings rs = CreateReportSettings(rType, PrintFormID, PrinterName, SourceName, FormatName, duplex, AlternativePrintFormName);
                    // Entries whose form or type is unknown come back null and are silently
                    // dropped. A second entry for the same form is kept but is shadowed by the
                    // first in GetReportSettings.
                    if (rs != null)
                    {
                        List<CReportSettings> rTypeSettings = null;
                        try
                        {
                            rTypeSettings = m_ReportsSettings[rType];
                        }
                        catch (KeyNotFoundException ex)
                        {
                            rTypeSettings = new List<CReportSettings>();
                        }

                        rTypeSettings.Add(rs);
                        m_ReportsSettings[rType] = rTypeSettings;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Appends a new printersettings element under the document's root on every call, so the
        /// document must already have a root element. Without one, the exception is caught and
        /// false is returned.
        /// </summary>
        public bool SaveSettings(XmlDocument doc)
        {
            try
            {
                XmlElement xmlPrinterSettings = doc.CreateElement("printersettings");
                doc.DocumentElement.AppendChild(xmlPrinterSettings);

                foreach (List<CReportSettings> rsList in m_ReportsSettings.Values)
                {
                    foreach (CReportSettings rs in rsList)
                    {
                        XmlElement xmlPrinterSetting = doc.CreateElement("printersetting");
                        XmlElement xmlReportType = doc.CreateElement("ReportType");
                        XmlElement xmlPrintFormID = doc.CreateElement("PrintFormID");
                        XmlElement xmlPrinterName = doc.CreateElement("PrinterName");
                        XmlElement xmlSourceName = doc.CreateElement("SourceName");
                        XmlElement xmlFormatName = doc.CreateElement("FormatName");
                        XmlElement xmlDuplex = doc.CreateElement("Duplex");
                        XmlElement xmlAlternativePrintFormName = doc.CreateElement("AlternativePrintFormName");
                        
                        // ReportType and PrintFormID come from the resolved print form, not from
                        // the dictionary key. LoadSettings reads them back as the enum name and as
                        // an integer.
                        xmlReportType.AppendChild(doc.CreateTextNode(rs.PrintForm.ReportType.ToString()));
                        xmlPrintFormID.AppendChild(doc.CreateTextNode(rs.PrintForm.PrintFormID.ToString()));
                        xmlPrinterName.AppendChild(doc.CreateTextNode(rs.PrinterName));
                        xmlSourceName.AppendChild(doc.CreateTextNode(rs.SourceName));
                        // The format's FormatName is written. CreateReportSettings matches it
                        // again on load and falls back to the default format if it no longer
                        // exists.
                        xmlFormatName.AppendChild(doc.CreateTextNode(rs.Format.FormatName));
                        xmlAlternativePrintFormName.AppendChild(doc.CreateTextNode(rs.AlternativePrintFormName));

                        // Written as "1" or "0" so that the iDuplex > 0 test in LoadSettings
                        // restores the same value.
                        if (rs.Duplex)
                        {
                            xmlDuplex.AppendChild(doc.CreateTextNode("1"));
                        }
                        else
                        {
                            xmlDuplex.AppendChild(doc.CreateTextNode("0"));
                        }

                        xmlPrinterSetting.AppendChild(xmlReportType);
                        xmlPrinterSetting.AppendChild(xmlPrintFormID);
                        xmlPrinterSetting.AppendChild(xmlPrinterName);
                        xmlPrinterSetting.AppendChild(xmlSourceName);
                        xmlPrinterSetting.AppendChild(xmlFormatName);
                        xmlPrinterSetting.AppendChild(xmlDuplex);
                        // The element is written only when a name is set; on load a missing
                        // element means the same empty string.
                        if (rs.AlternativePrintFormName != "")
                        {
                            xmlPrinterSetting.AppendChild(xmlAlternativePrintFormName);
                        }
                        xmlPrinterSettings.AppendChild(xmlPrinterSetting);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// ID 0 returns the type's first form; a non-zero ID returns the form with that ID. An
        /// unknown type or an unmatched ID gives null.
        /// </summary>
        public CPrintForm GetPrintForm(ClinicReportType _ReportType, int _PrintFormID = 0)
        {
            List<CPrintForm> rtype_print_forms = null;
            try
            {
                rtype_print_forms = m_PrintForms[_ReportType];
                if (_PrintFormID == 0)
                {
                    return rtype_print_forms[0];
                }
                else
                {
                    foreach (CPrintForm pf in rtype_print_forms)
                    {
                        if (pf.PrintFormID == _PrintFormID)
                        {
                            return pf;
                        }
                    }
                }
            }
            catch (KeyNotFoundException ex)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Gives the FormName of the selected form's default format, or an empty string when the
        /// type or ID is unknown. It is used when no stored setting applies.
        /// </summary>
        private string GetFormName(ClinicReportType _ReportType, int _PrintFormID = 0)
        {
            List<CPrintForm> rtype_print_forms = null;
            try
            {
                rtype_print_forms = m_PrintForms[_ReportType];
                if (_PrintFormID == 0)
                {
                    return rtype_print_forms[0].DefaultFormat.FormName;
                }
                else
                {
                    foreach (CPrintForm pf in rtype_print_forms)
                    {
                        if (pf.PrintFormID == _PrintFormID)
                        {
                            return pf.DefaultFormat.FormName;
                        }
                    }
                }
            }
            catch (KeyNotFoundException ex)
            {
                return "";
            }
            return "";
        }

        /// <summary>
        /// A new PrinterSettings starts on the system default printer. An empty stored printer name
        /// keeps that default.
        /// </summary>
        private PrinterSettings GetPrinterSettingsAccorgingToFormat(CReportSettings _ReportSettings, int _PrintFormID)
        {
            PrinterSettings ps = new PrinterSettings();

            if (_ReportSettings.PrinterName != "")
            {
                ps.PrinterName = _ReportSettings.PrinterName;
            }

            //Setting Duplex
            if (_ReportSettings.Duplex)
            {
                // With duplex on, the program option decides the flip direction. FromReport
                // derives it from the format layout: portrait gives Vertical and landscape gives
                // Horizontal. Any other option value leaves the duplex unchanged.
                switch (ProgramStart.ClinicApp.Options.ReportOptions.PrinterDuplexType)
                {
                    case PrinterDuplexType.FromReport:
                        {
                            if (_ReportSettings.Format.Layout == LayoutType.Portrait)
                            {
                                ps.Duplex = Duplex.Vertical;
                            }
                            else
                            {
                                ps.Duplex = Duplex.Horizontal;
                            }
                        }
                        break;
                    case PrinterDuplexType.Vertical:
                        {
                            ps.Duplex = Duplex.Vertical;
                        }
                        break;
                    case PrinterDuplexType.Horizontal:
                        {
                            ps.Duplex = Duplex.Horizontal;
                        }
                        break;
                }
            }
            else
            {
                ps.Duplex = Duplex.Default;
            }

            // A printer that reports no paper sources gets a fresh PrinterSettings. This drops the
            // printer name and duplex chosen above.
            if (ps.PaperSources.Count == 0)
            {
                return new PrinterSettings();
            }
            // The paper source is matched by exact name; if none matches, the printer's default
            // source stays.
            for (int i = 0; i < ps.PaperSources.Count; i++)
            {
                if (ps.PaperSources[i].SourceName == _ReportSettings.SourceName)
                {
                    ps.DefaultPageSettings.PaperSource = ps.PaperSources[i];
                    break;
                }
            }

            // Paper size is matched by the PaperKind enum name against FormatName. For example,
            // FormatName "A5" selects the size whose Kind is PaperKind.A5.
            for (int i = 0; i < ps.PaperSizes.Count; i++)
            {
                if (ps.PaperSizes[i].Kind.ToString() == _ReportSettings.Format.FormatName)
                {
                    ps.DefaultPageSettings.PaperSize = ps.PaperSizes[i];
                    break;
                }
            }

            //For prinitng two print-forms on one page
            if (!_ReportSettings.Format.Default && 
                _ReportSettings.Format.FormName == _ReportSettings.PrintForm.DefaultFormat.FormName && 
                _ReportSettings.PrintForm.DefaultFormat.FormatName == "A4" && _ReportSettings.Format.FormatName == "A5")
            {
                ps.DefaultPageSettings.Margins = new Margins(18, 18, 18, 18);
                // A landscape default prints only page 2 in portrait; a portrait default prints
                // only page 1 in landscape. MinimumPage and MaximumPage pin the range so only that
                // page can be chosen.
                if (_ReportSettings.PrintForm.DefaultFormat.Layout == LayoutType.Landscape)
                {
                    ps.DefaultPageSettings.Landscape = false;
                    ps.MaximumPage = 2;
                    ps.MinimumPage = 2;
                    ps.PrintRange = PrintRange.SomePages;
                    ps.FromPage = 2;
                    ps.ToPage = 2;
                }
                else
                {                    
                    ps.DefaultPageSettings.Landscape = true;
                    ps.MaximumPage = 1;
                    ps.MinimumPage = 1;
                    ps.PrintRange = PrintRange.SomePages;
                    ps.FromPage = 1;
                    ps.ToPage = 1;
                }                
            }

            return ps;
        }

        /// <summary>
        /// This is the fallback when no stored setting exists. It uses the default printer and sets
        /// only the paper size from the selected form's default format. An unknown type or ID
        /// returns the unchanged default PrinterSettings.
        /// </summary>
        private PrinterSettings GetDefaultPrinterSettingsAccorgingToFormat(ClinicReportType _ReportType, int _PrintFormID)
        {
            PrinterSettings ps = new PrinterSettings();

            List<CPrintForm> rtype_print_forms = null;
            CPrintFormFormat print_form_format = null;
            try
            {
                rtype_print_forms = m_PrintForms[_ReportType];
                if (_PrintFormID == 0)
                {
                    print_form_format = rtype_print_forms[0].DefaultFormat;
                }
                else
                {
                    foreach (CPrintForm pf in rtype_print_forms)
                    {
                        if (pf.PrintFormID == _PrintFormID)
                        {
                            print_form_format = pf.DefaultFormat;
                            break;
                        }
                    }
                }
            }
            catch (KeyNotFoundException ex)
            {
                return ps;
            }

            if (print_form_format == null)
            {
                return ps;
            }

            for (int i = 0; i < ps.PaperSizes.Count; i++)
            {
                if (ps.PaperSizes[i].Kind.ToString() == print_form_format.FormatName)
                {
                    ps.DefaultPageSettings.PaperSize = ps.PaperSizes[i];
                    break;
                }
            }

            return ps;
        }

        /// <summary>
        /// Fills _FormName and _ps through ref parameters. It returns false only when a stored
        /// setting uses a non-default format; both the no-setting path and the exception path
        /// return true with default-format values.
        /// </summary>
        public bool GetPrinterSettings(ClinicReportType _ReportType, int _PrintFormID, ref string _FormName, ref PrinterSettings _ps)
        {
            try
            {
                CReportSettings rs = GetReportSettings(_ReportType, _PrintFormID);
                if (rs == null)
                {
                    _ps = GetDefaultPrinterSettingsAccorgingToFormat(_ReportType, _PrintFormID);
                    _FormName = GetFormName(_ReportType, _PrintFormID);
                    return true;
                }

                // A validated alternative form name takes precedence over the format's own
                // FormName.
                if (rs.AlternativePrintFormName == "")
                {
                    _FormName = rs.Format.FormName;
                }
                else
                {
                    _FormName = rs.AlternativePrintFormName;
                }

                _ps = GetPrinterSettingsAccorgingToFormat(rs, _PrintFormID);
                if (rs.Format.Default)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any failure while building from stored settings falls back to the same defaults
                // as the no-setting path.
                _FormName = GetFormName(_ReportType, _PrintFormID);
                _ps = GetDefaultPrinterSettingsAccorgingToFormat(_ReportType, _PrintFormID);
                return true;                
            }
        }


        /// <summary>
        /// An unknown type or an unmatched non-zero ID gives null. ID 0 returns the type's first
        /// stored setting, whichever form it refers to.
        /// </summary>
        public CReportSettings GetReportSettings(ClinicReportType _ReportType, int _PrintFormID = 0)
        {
            try
            {
                List<CReportSettings> rTypeSettings = m_ReportsSettings[_ReportType];

                if (_PrintFormID == 0)
                {
                    return rTypeSettings[0];
                }
                else
                {
                    foreach (CReportSettings rs in rTypeSettings)
                    {
                        if (rs.PrintForm.PrintFormID == _PrintFormID)
                        {
                            return rs;
                        }
                    }                    
                }
                return null;
            }
            catch(KeyNotFoundException ex)
            {
                return null;
            }            
        }

        public void SetReportSettings(ClinicReportType _ReportType, int _PrintFormID, string _PrinterName, string _SourceName, string _FormatName, bool _Duplex, string _AlternativePrintFormName)
        {
            List<CReportSettings> rTypeSettings = null;
            try
            {
                rTypeSettings = m_ReportsSettings[_ReportType];
            }
            catch (KeyNotFoundException ex)
            {
                rTypeSettings = new List<CReportSettings>();
            }

            // An existing setting for this print form (ID 0 is the type's first form) is updated in
            // place. Otherwise a new one is created, which is added only if the form exists for the type.
            foreach (CReportSettings rs in rTypeSettings)
            {
                // Compares form references with GetPrintForm's result. If that returns null, for
                // example for an ID that does not exist, no stored setting matches, and
                // CreateReportSettings then also returns null, so nothing changes.
                if (rs.PrintForm == GetPrintForm(_ReportType, _PrintFormID))
                {
                    rs.PrinterName = _PrinterName;
                    rs.SourceName = _SourceName;
                    rs.Duplex = _Duplex;
                    // Unlike CreateReportSettings, the alternative name here is stored as given,
                    // without checking it against the format's AlternativeFormNames. It is kept
                    // only when a format name was supplied.
                    rs.Format = rs.PrintForm.GetFormat(_FormatName);    
                    if (_FormatName != "")
                    {
                        rs.AlternativePrintFormName = _AlternativePrintFormName;
                    }
                    else
                    {
                        rs.AlternativePrintFormName = "";
                    }
                    return;
                }
            }

            CReportSettings rsNew = CreateReportSettings(_ReportType, _PrintFormID, _PrinterName, _SourceName, _FormatName, _Duplex, _AlternativePrintFormName);            
            if (rsNew != null)
            {
                rTypeSettings.Add(rsNew);                
                // The dictionary is written only when a new setting was created, so an unknown
                // form does not leave an empty list under the type.
                m_ReportsSettings[_ReportType] = rTypeSettings;
            }
            return;
        }

        /// <summary>
        /// Two instances are equal when they have the same number of report types. For each type of
        /// the other instance, this instance must have the same key with a list of equal length.
        /// Each setting in the other's list must equal some setting in this one under
        /// CReportSettings.Equals. Duplicates are not counted, so [a,a] against [a,b] passes when a
        /// equals a.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is CReportsSettings))
            {
                return false;
            }
            CReportsSettings reportsSettings = (CReportsSettings)obj;

            if (reportsSettings.ReportsSettings.Count != m_ReportsSettings.Count)
            {
                return false;
            }

            foreach (System.Collections.Generic.KeyValuePair<ClinicReportType, List<CReportSettings>> e in reportsSettings.ReportsSettings)
            {
                bool equalreportType = false;

                // Scans for the matching key. A key whose list length differs is skipped, and the
                // type then counts as unmatched.
                foreach (System.Collections.Generic.KeyValuePair<ClinicReportType, List<CReportSettings>> r in ReportsSettings)
                {
                    if ((e.Key == r.Key) && (e.Value.Count == r.Value.Count))
                    {
                        foreach (CReportSettings s in e.Value)
                        {
                            bool equalsetting = false;
                            foreach (CReportSettings setting in r.Value)
                            {
                                if (s.Equals(setting))
                                {
                                    equalsetting = true;
                                    break;
                                }
                            }

                            if (!equalsetting)
                            {
                                return false;                                
                            }
                        }

                        equalreportType = true;
                        break;
                    }                    
                }

                if (!equalreportType)
                {
                    return false;                                                    
                }
            }

            return true;
        }
    }

}
