/*
 * Prints a ReportViewer's report straight to the given printer with no dialog, by calling the
 * viewer assembly's non-public members through reflection. SilentPrint refreshes the report,
 * switches to print layout and starts an asynchronous EMF render whose stream callback hands out a
 * single stream. It then builds the assembly's internal print document from the current report's
 * file manager and prints it with the supplied settings. The three helpers find members by name at
 * run time, so a renamed internal member makes a call fail or do nothing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;

public static class ReportViewerExtension
{
    public static void SilentPrint(this Microsoft.Reporting.WinForms.ReportViewer viewer, System.Drawing.Printing.PrinterSettings printerSettings)
    {
        viewer.RefreshReport();
        viewer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);

        // Get the Object to use its Methods
        object objviewer = viewer;

        // Get LastState
        System.Reflection.FieldInfo fiLastState = viewer.GetType().GetField( @"m_lastUIState", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.FlattenHierarchy);
        object lastState = fiLastState.GetValue(objviewer);

        // Get Post Render Args Handler, if available
        object PostRenderHandler = null;

        // Types are matched by substring, so every type whose name contains either text is
        // handled. If several match PostRenderArgs, the last one becomes the handler.
        var viewerTypes = viewer.GetType().Assembly.GetTypes().Where<System.Type>(nn => ( nn.Name.Contains("ReportViewerStatus") || nn.Name.Contains("PostRenderArgs")) );
        foreach (var viewerType in viewerTypes)
        {
            if (viewerType.Name.Contains("ReportViewerStatus"))
            {
                // Make Printing Possible
                ExecuteFunction(viewerType, new object[] { lastState }, "DoesStateAllowPrinting" );
            }

            if (viewerType.Name.Contains("PostRenderArgs"))
            {
                // The handler is built through its two-argument constructor, with both flags
                // false.
                PostRenderHandler = Activator.CreateInstance(viewerType, new object[] { false, false });
            }
        }

        // Report Printing Calls
        ExecuteFunction(objviewer, new object[] { objviewer, printerSettings }, "OnPrintingBegin");

        // RenderEMF Settings
        string DeviceInfo = ExecuteFunction(objviewer, new object[] { 0, 0 }, "CreateEMFDeviceInfo").ToString();

        // Report Events
        ExecuteFunction(objviewer, null, "ProcessAsyncInvokes");
        // Only public properties are searched here, so nothing is set if the viewer exposes
        // PrintDialogDisplayed only non-publicly.
        WriteProperityVal(objviewer, true, "PrintDialogDisplayed");

        // Anonymous Event
        AsyncCompletedEventHandler OnRenderingCompletePrintOnly = delegate(object sender, AsyncCompletedEventArgs args)
            {
                ExecuteFunction(objviewer, new object[] { sender, args }, "OnRenderingCompletePrintOnly");
                return;
            };

        // This will flag if the Print Stream was Created
        bool Printed = false;

        // Create Callback
        Microsoft.ReportingServices.Interfaces.CreateAndRegisterStream CreateStream = delegate(string name, string extension, Encoding encoding, string type, bool seek, Microsoft.ReportingServices.Interfaces.StreamOper operation)
        {
            // The callback creates a stream only on its first call and returns null on every later
            // call. The flag is captured by the closure, so it persists across calls from the
            // render.
            if (Printed == false)
            {
                Printed = true;
                
                System.IO.Stream retVal = ExecuteFunction(viewer, new object[] { name, extension, encoding, type, seek, operation }, "CreateStreamEMFPrintOnly") as System.IO.Stream;
                return retVal;
                
            }
            return null;
        };

        // Start the Report Loading Process
        ExecuteFunction(objviewer, new object[] { "IMAGE", true, DeviceInfo, Microsoft.Reporting.WinForms.PageCountMode.Actual, CreateStream, OnRenderingCompletePrintOnly, PostRenderHandler, false }, "BeginAsyncRender");

        // Get LocalReport
        object report = GetPropertyVal(objviewer, "CurrentReport");

        // Get File Manager
        object fileManager = GetPropertyVal(report, "FileManager");

        // Every type whose name contains ReportPrintDocument is built through its non-public (file
        // manager, PageSettings) constructor, given the printer settings and the viewer's name,
        // and printed. The page settings passed in are a clone, so the viewer's own settings are
        // not shared with the print document.
        object rptProcessor = null;
        // Loop to Get Hidden Type
        foreach (var rptType in viewer.GetType().Assembly.GetTypes().Where<System.Type>(nn => nn.Name.Contains("ReportPrintDocument")))
        {
            // Create the print document and print it
            rptProcessor = rptType.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new System.Type[] { fileManager.GetType(), typeof(System.Drawing.Printing.PageSettings) }, null).Invoke(new object[] { fileManager, viewer.GetPageSettings().Clone() });
            WriteProperityVal(rptProcessor, printerSettings, "PrinterSettings");
            WriteProperityVal(rptProcessor, viewer.Name, "DocumentName");
            ExecuteFunction(rptProcessor, null, "Print");
        }
    }

    /// <summary>
    /// Looks up instance methods, public and non-public, by exact name. Overloads are not told
    /// apart, and a name with no match returns null without invoking anything.
    /// </summary>
    private static object ExecuteFunction(object obj, object[] parms, string fnName)
    {
        System.Type t = obj.GetType();
        System.Reflection.MethodInfo[] objMethods = t.GetMethods( System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic );

        foreach(var pe in objMethods.Where(mi => mi.Name == fnName))
        {
            // Returning inside the loop means only the first matching method is ever invoked.
            return pe.Invoke(obj, parms);
        }

        return null;
    }

    /// <summary>
    /// Unlike WriteProperityVal, this also finds non-public instance properties.
    /// </summary>
    private static object GetPropertyVal(object obj, string properityName)
    {
        System.Type t = obj.GetType();
        System.Reflection.PropertyInfo properityInf = t.GetProperty( properityName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
        return properityInf.GetValue(obj, null);
    }

    private static void WriteProperityVal(object srcobj, object val, string properityName)
    {
        // Only public properties are considered. Every one with that exact name is set, and no
        // match means no change.
        var srcobjProperties = srcobj.GetType().GetProperties().Where<System.Reflection.PropertyInfo>(inf => inf.Name == properityName);

        foreach ( var inf in srcobjProperties )
        {
            inf.SetValue(srcobj, val, null);
        }
    }
}
