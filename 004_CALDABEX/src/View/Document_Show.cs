/*
 * Writes a stored document for the FileID in the query string to a temporary file and hands the
 * new file name to the page. Page_Load builds a C_Default controller around this view with an
 * M_WF_TDSDeclaration model; on the first request only, LoadData asks the controller to load
 * "TDS_Document_Scan_Show" for that FileID. RenderView takes the hash it is given and reads the
 * first row of the model's DataTable. It writes the stored bytes under ..\TempFiles with a unique
 * name and puts only that name in hdnFile.
 */
#region UsingDirectives

using System;
using System.IO;

using System.Web;
using System.Web.UI;

using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Collections.Specialized;


using Helper;
using Conversion;

using EasyPay.Model;
using EasyPay.View;
using EasyPay.Utils;


using EasyPay.Controller;

#endregion
namespace CALDABEX.View
{
  #region View class
  public partial class Document_Show : BasePage, IView
    {

        /// <summary>
        /// Rebuilt in every Page_Load, so the handlers that run after it can rely on it.
        /// </summary>
        IController posController;

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public Document_Show()
        { }

        #endregion

        #region Properties

        public int FileID
        {
            get { return Conversion.C.Int(QS("FileID")); }
        }

        #endregion

        #region DOT NET UI Events

        protected void Page_Load(object sender, EventArgs e)
        {
            Response.CacheControl = "no-cache";
            // The controller and model are recreated on every request, including postbacks, before
            // any data is requested.
            posController = new C_Default(this);
            posController.DataModel = new M_WF_TDSDeclaration();
            if (!IsPostBack)
            {
                 LoadData();
            }
        }

        #endregion

        #region  Methods
        private void LoadData()
        {
            // A fresh hash, so nothing left from an earlier request reaches the controller.
            Hash = new HybridDictionary();
            Hash["Type"] = "Executable";
            Hash["FileID"] = FileID;
            Hash["NeedData"] = "TDS_Document_Scan_Show";
            Hash["CallFrom"] = "ServerSide";
            posController.Load(Hash);
        }
        #endregion

        #region Notify methods

        #region IView Members

        void IView.Initialize()
        {
        }

        void IView.Notify(String msg, String title, Enums.Result result, String type)
        {

        }

        /// <summary>
        /// Both branches read only row 0 of the model's DataTable and do nothing when it has no
        /// rows.
        /// </summary>
        void IView.RenderView(Object obj)
        {
            Hash = (HybridDictionary)obj;
            if (C.Str(Hash["NeedData"]) == "TDS_Document_Scan_Show")
            {
                if (((System.Data.DataTable)posController.DataModel.DataSource).Rows.Count > 0)
                {
                    byte[] content = (byte[])((System.Data.DataTable)posController.DataModel.DataSource).Rows[0]["DocumentScan"];
                    // An empty scan writes no file and leaves hdnFile unchanged.
                    if (content.Length > 0)
                    {
                        string fileName = Conversion.C.Str(((System.Data.DataTable)posController.DataModel.DataSource).Rows[0]["SourceFile"]);
                        // The source name must contain a dot; otherwise LastIndexOf returns -1 and
                        // Substring throws. Example: "scan.v2.pdf" gives ".pdf".
                        string extn = fileName.Substring(fileName.LastIndexOf('.'));

                        string p1 = Server.MapPath(@"..\TempFiles") + @"\" + EasyPay.AppManager.GetUniqueString(true) + extn;
                        File.WriteAllBytes(p1, content);
                        // Only the bare name, such as "abc123.pdf", reaches the client; the full
                        // server path is dropped.
                        p1 = (System.IO.Path.GetFileName(p1));
                        hdnFile.Value = p1;
                    }
                }
            }
            else if (C.Str(Hash["NeedData"]) == "TDS_Document_Show_By_Name")
            {

                if (((System.Data.DataTable)posController.DataModel.DataSource).Rows.Count > 0)
                {
                    // Unlike the scan branch, there is no length check, so an empty export still
                    // writes an empty .txt file.
                    byte[] content = (byte[])((System.Data.DataTable)posController.DataModel.DataSource).Rows[0]["XMLExportTxt"];
                    string p1 = Server.MapPath(@"..\TempFiles") + @"\" + EasyPay.AppManager.GetUniqueString(true) + ".txt";
                    File.WriteAllBytes(p1, content);
                    p1 = (System.IO.Path.GetFileName(p1));
                    hdnFile.Value = p1;
                }
            }

        }


        #endregion
        #endregion 
    }
  #endregion
}
