/*
 * Describes a report layout as plain data. A CustomReport holds an ordered list of columns, a
 * totals description and two title texts, and SimpleCustomReport fixes its type to simple and
 * carries a shared column limit. Nothing here checks the columns or enforces that limit, so
 * callers fill ColumnCollection and Total after construction.
 */
using System;
using System.Collections.Generic;

namespace NorbeZa.Clinic
{
  class CustomReportColumn
  {
    public string Title { get; set; }
    public int Width { get; set; }

    public int Index { get; set; }
    public string Name { get; set; }

    /// <summary>
    /// Stores the four values as given, with no range or null checks, so Index and Name may repeat
    /// those of other columns.
    /// </summary>
    public CustomReportColumn(int _Index, string _Name, string _Title, int _Width)
    {
      Index = _Index;
      Name = _Name;
      Title = _Title;
      Width = _Width;
    }
  }
  class CustomReportColumnCollection : System.Collections.Generic.List<CustomReportColumn>
  {
    public CustomReportColumnCollection()
      : base()
    {

    }
  }
  class CustomReportTotal
  {
    public bool Visible { get; set; }
    public System.Collections.Generic.List<int> Columns { get; private set; }
    public CustomReportTotal()
    {
      Columns = new System.Collections.Generic.List<int>();
    }
  }
  class CustomReport
  {
    public CustomReportColumnCollection ColumnCollection { get; private set; }
    public CustomReportType ReportType { get; protected set; }
    public string Title { get; set; }
    public string SelectionInfo { get; set; }
    public CustomReportTotal Total { get; protected set; }

    public CustomReport()
    {
      ColumnCollection = new CustomReportColumnCollection();
      Total = new CustomReportTotal();
      Title = "";
      SelectionInfo = "";
    }
  }

  class SimpleCustomReport : CustomReport
  {
    /// <summary>
    /// Static and writable, so a change affects every SimpleCustomReport, and no code in this class
    /// reads it.
    /// </summary>
    static public int MaxColumnCount = 12;

    public SimpleCustomReport() : base()
    {
      ReportType = CustomReportType.Simple;
    }
  }
}
