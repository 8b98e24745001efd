// Stand-in for the CrystalDecisions (Crystal Reports) library, written from this project's calls:
// the export settings in CrystalDecisions.Shared. There is no report engine here: see
// ReportDocument for what an export writes.
using System;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        NoFormat, CrystalReport, RichText, WordForWindows, Excel, PortableDocFormat, HTML32, HTML40,
        ExcelRecord, Text, CharacterSeparatedValues, TabSeperatedText, EditableRTF, Xml, ExcelWorkbook
    }

    public enum ExportDestinationType { NoDestination, DiskFile, ExchangeFolder, MicrosoftMail }

    public interface IExportFormatOptions { }
    public interface IExportDestinationOptions { }

    public class DiskFileDestinationOptions : IExportDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    /// <summary>HTML export: the page goes into HTMLBaseFolderName under a "&lt;report&gt;_files" folder.</summary>
    public class HTMLFormatOptions : IExportFormatOptions
    {
        public string HTMLBaseFolderName { get; set; }
        public string HTMLFileName { get; set; }
        public bool HTMLEnableSeparatedPages { get; set; }
        public bool HTMLHasPageNavigator { get; set; }
    }

    public class ExportOptions
    {
        public ExportFormatType ExportFormatType { get; set; }
        public ExportDestinationType ExportDestinationType { get; set; }
        public IExportDestinationOptions DestinationOptions { get; set; }
        public IExportFormatOptions FormatOptions { get; set; }
    }

    /// <summary>The web request a cached report is made for.</summary>
    public class RequestContext
    {
    }
}
