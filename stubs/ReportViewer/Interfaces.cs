// Stand-in for Microsoft ReportViewer (WinForms), written for running the clinic program on Mono. It has only the
// members the program calls (here: what ReportViewerExtension.SilentPrint names); it is not the real component.
using System.IO;
using System.Text;

namespace Microsoft.ReportingServices.Interfaces
{
    /// <summary>What the renderer asks of a stream it requests.</summary>
    public enum StreamOper
    {
        /// <summary>Create the stream and keep it with the rendered report.</summary>
        CreateAndRegister
    }

    /// <summary>Called by a renderer for each stream it writes; null means the stream is not wanted.</summary>
    public delegate Stream CreateAndRegisterStream(string name, string extension, Encoding encoding, string mimeType,
        bool willSeek, StreamOper operation);
}
