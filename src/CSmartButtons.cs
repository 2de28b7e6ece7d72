/*
 * Keeps a set of configurable buttons, each tying a form type and a name to an ordered list of
 * print forms with copy counts, and reads and writes them as XML under
 * settings/smartbuttonssettings. The constructor that takes print forms groups them by report
 * type. LoadSettings uses that grouping to turn each saved ReportId and PrintFormId pair back into
 * a print form object, and drops pairs that match nothing. SaveSettings writes the same element
 * shape that LoadSettings reads. Equals compares the button lists without regard to order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace NorbeZa.Clinic
{
    class CSmartButtons
    {
        public List<CSmartButton> Buttons;

        /// <summary>
        /// Lookup from report type to the print forms of that type. Only the print-form constructor
        /// fills it, and LoadSettings resolves saved references through it.
        /// </summary>
        Dictionary<ClinicReportType, List<CPrintForm>> m_PrintForms;

        public CSmartButtons(List<CPrintForm> _PrintForms)
        {
            Buttons = new List<CSmartButton>();

            // build a dictionary where key is report type, and value is a list
            // of specific print forms assigned to the key
            m_PrintForms = new Dictionary<ClinicReportType, List<CPrintForm>>();

            List<CPrintForm> forms;

            // Groups the forms by report type, keeping input order within each group. For example,
            // forms A (type X), B (type Y) and C (type X) give X:[A, C] and Y:[B].
            foreach (CPrintForm form in _PrintForms)
            {
                forms = null;

                try
                {
                    // A report type not seen yet throws KeyNotFoundException, which is caught to
                    // start a new list for it.
                    forms = m_PrintForms[form.ReportType];
                }
                catch (KeyNotFoundException)
                {
                    forms = new List<CPrintForm>();
                }

                forms.Add(form);

                // Storing the list back is what adds a new group; for an existing group it puts
                // back the same list.
                m_PrintForms[form.ReportType] = forms;
            }
        }

        /// <summary>
        /// Copies each button through CSmartButton's own copy constructor; m_PrintForms is not
        /// assigned here.
        /// </summary>
        public CSmartButtons(CSmartButtons _A)
        {
            Buttons = new List<CSmartButton>();

            foreach (CSmartButton button in _A.Buttons)
            {
                Buttons.Add(new CSmartButton(button));
            }
        }

        /// <summary>
        /// Equal when both hold the same number of buttons and every button of obj has an equal one
        /// here. Duplicates are not counted, so [a, a, b] and [a, b, b] compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is CSmartButtons)) return false;

            CSmartButtons _A = (CSmartButtons)obj;

            if (_A.Buttons.Count != Buttons.Count) return false;

            bool exists;

            foreach (CSmartButton button in _A.Buttons)
            {
                exists = false;

                foreach (CSmartButton localButton in Buttons)
                {
                    if (button.Equals(localButton))
                    {
                        exists = true;
                        break;
                    }
                }

                if (!exists) return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false if any exception escapes, including an unparsable FormType. Buttons has
        /// already been replaced by then, so it keeps the buttons read before the failure.
        /// </summary>
        public bool LoadSettings(XmlDocument doc)
        {
            try
            {
                XmlNodeList itemList = doc.SelectNodes("settings/smartbuttonssettings/smartbutton");

                Buttons = new List<CSmartButton>();

                foreach (XmlNode item in itemList)
                {
                    var sbutton = new CSmartButton();

                    // An unknown FormType value throws outside the per-report handler and aborts
                    // the whole load.
                    if (item.SelectSingleNode("FormType") != null)
                        sbutton.FormType = (EnumClinicFormType)
                           Enum.Parse(typeof(EnumClinicFormType),
                              item.SelectSingleNode("FormType").InnerText);
                    if (item.SelectSingleNode("ButtonName") != null)
                        sbutton.Name = item.SelectSingleNode("ButtonName").InnerText;
                    
                    XmlNode reportIDListNode = item.SelectSingleNode("Reports");
                    XmlNodeList reportsList = item.SelectNodes("Reports/Report");

                    // A report's saved Number is its place in the print queue; a report without one
                    // takes the place after the report before it.
                    int reportNumber = 1;

                    foreach (XmlNode report in reportsList)
                    {
                        // An entry without ReportName is skipped entirely and does not advance
                        // reportNumber.
                        if (report.SelectSingleNode("ReportName") != null)
                        {
                            var reportId = ClinicReportType.None;
                            int printFormId = -1;
                            int printcount = 1;
                            // A missing or invalid ReportId or PrintFormId throws into the empty
                            // handler below. That report is dropped, but reportNumber still
                            // advances.
                            try
                            {
                                reportId = (ClinicReportType)Enum.Parse(typeof(ClinicReportType), 
                                    report.SelectSingleNode("ReportId").InnerText);
                                printFormId = Convert.ToInt32(
                                    report.SelectSingleNode("PrintFormId").InnerText);
                                if (report.SelectSingleNode("Count") != null)
                                {
                                    try
                                    {
                                        // A Count that does not parse falls back to a single copy.
                                        printcount = Convert.ToInt32(report.SelectSingleNode("Count").InnerText);
                                    }
                                    catch (Exception)
                                    {
                                        printcount = 1;
                                    }
                                }
                                if (report.SelectSingleNode("Number") != null)
                                {
                                    try
                                    {
                                        // A Number that does not parse leaves the running value in
                                        // place. For example, saved Numbers 5, none and 2 give 5,
                                        // 6 and 2, which sort to 2, 5, 6.
                                        reportNumber = Convert.ToInt32(report.SelectSingleNode("Number").InnerText);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                                List<CPrintForm> printForms = null;

                                try
                                {
                                    // A report type with no loaded print forms leaves printForms
                                    // null, so nothing is added.
                                    printForms = m_PrintForms[reportId];
                                }
                                catch (KeyNotFoundException)
                                {
                                    printForms = null;
                                }

                                if (printForms != null)
                                {
                                    // Every form of that type with the saved id is added. If none
                                    // match, the report is dropped but its number is still used
                                    // up.
                                    foreach (CPrintForm form in printForms)
                                    {
                                        if (form.PrintFormID == printFormId)
                                        {
                                            sbutton.Reports.Add(new CSmartButtonPrintForm(form, reportNumber, printcount));
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                            // Runs after both success and a swallowed failure, so the next report
                            // without a Number follows this one.
                            reportNumber++;
                        }
                    }
                    // Sorting after all reports are read puts them in the order of their numbers.
                    sbutton.Reports.Sort(new CSmartButtonPrintFormComparer());
                    Buttons.Add(sbutton);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Appends a new smartbuttonssettings element to the document element without removing any
        /// existing one. LoadSettings reads back only from a root named settings. A document
        /// without a root element throws, and the method returns false.
        /// </summary>
        public bool SaveSettings(XmlDocument doc)
        {
            try
            {
                XmlElement buttonsxml = doc.CreateElement("smartbuttonssettings");

                doc.DocumentElement.AppendChild(buttonsxml);

                foreach (CSmartButton button in Buttons)
                {
                    XmlElement buttonxml = doc.CreateElement("smartbutton");

                    XmlElement formTypeNode = doc.CreateElement("FormType");
                    XmlElement buttonNameNode = doc.CreateElement("ButtonName");
                    XmlElement reportIdListNode = doc.CreateElement("Reports");

                    formTypeNode.AppendChild(doc.CreateTextNode(button.FormType.ToString()));
                    buttonNameNode.AppendChild(doc.CreateTextNode(button.Name));

                    foreach (CSmartButtonPrintForm report in button.Reports)
                    {
                        XmlElement REPORT = doc.CreateElement("Report");
                        XmlElement REPORTID = doc.CreateElement("ReportId");
                        XmlElement REPORTNAME = doc.CreateElement("ReportName");
                        XmlElement REPORTPRINTFORMID = doc.CreateElement("PrintFormId");
                        XmlElement REPORTCOUNT = doc.CreateElement("Count");
                        XmlElement REPORTNUMBER = doc.CreateElement("Number");

                        // The enum name is written so that Enum.Parse in LoadSettings can read it
                        // back.
                        REPORTID.AppendChild(doc.CreateTextNode(report.PrintForm.ReportType.ToString()));
                        REPORTPRINTFORMID.AppendChild(doc.CreateTextNode(report.PrintForm.PrintFormID.ToString()));
                        // LoadSettings only checks that ReportName is present; the report is
                        // identified by ReportId and PrintFormId.
                        REPORTNAME.AppendChild(doc.CreateTextNode(report.PrintForm.ReportName));
                        REPORTCOUNT.AppendChild(doc.CreateTextNode(report.Count.ToString()));
                        // Writing Number lets a reload restore this order even if a report in
                        // between is dropped.
                        REPORTNUMBER.AppendChild(doc.CreateTextNode(report.Number.ToString()));

                        REPORT.AppendChild(REPORTID);
                        REPORT.AppendChild(REPORTNAME);
                        REPORT.AppendChild(REPORTPRINTFORMID);
                        REPORT.AppendChild(REPORTCOUNT);
                        REPORT.AppendChild(REPORTNUMBER);

                        reportIdListNode.AppendChild(REPORT);
                    }

                    buttonxml.AppendChild(formTypeNode);
                    buttonxml.AppendChild(buttonNameNode);
                    buttonxml.AppendChild(reportIdListNode);

                    buttonsxml.AppendChild(buttonxml);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
