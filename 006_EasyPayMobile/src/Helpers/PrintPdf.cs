using System;
using System.Collections.Specialized;
using System.IO;
using System.Web;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using EasyPay.Model;

namespace EasyPay.Rpt
{
    /// <summary>
    /// Prints a report straight to a file for the mobile services, as the Print page does without
    /// its viewer: M_Print loads the report's data from the hash (RepName, RptKey, QueryClass and
    /// the filters), the report file comes from Reports/ under the application folder and the
    /// export goes to view/temp. Returns the file's name, which the app downloads from view/temp
    /// and later removes through PaySlip.DeleteServerFiles. A failed load throws its message.
    /// </summary>
    public class PrintPdf
    {
        public string PrintReport(HybridDictionary hash)
        {
            IModel model = new M_Print();
            model.Load(hash);
            if (model.ResultType != EasyPay.Enums.Result.Success)
            {
                throw new Exception(model.ExceptionMsg);
            }

            string folder = Path.Combine(HttpRuntime.AppDomainAppPath, "view", "temp");
            Directory.CreateDirectory(folder);
            string fileName = AppManager.GetUniqueString() + "." + Conversion.C.Str(hash["FileExtension"]);

            ReportDocument doc = new ReportDocument();
            doc.Load(Path.Combine(HttpRuntime.AppDomainAppPath, "Reports", Conversion.C.Str(hash["RepName"])));
            doc.SetDataSource(model.DataSource);
            DiskFileDestinationOptions destination = new DiskFileDestinationOptions();
            destination.DiskFileName = Path.Combine(folder, fileName);
            ExportOptions options = doc.ExportOptions;
            options.DestinationOptions = destination;
            options.ExportDestinationType = ExportDestinationType.DiskFile;
            options.ExportFormatType = ExportFormatType.PortableDocFormat;
            doc.Export();
            doc.Close();
            return fileName;
        }
    }
}
