/*
 * Serves read-only requests for workflow view details. Save, Create, Update and Delete do nothing,
 * because SetRecord and Delete are empty. Load either queries the "WF_ViewDetails" DAO or turns
 * HTML from the hash into a PDF file and returns that file's name.
 */
using System.Collections.Specialized;
using System.Web;

using EasyPay;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_WF_ViewDetails : ModelBase, IModel
    {
        public M_WF_ViewDetails()
        { }
        #region Base Functions

        void IModel.Save(object c)
        {
            SetRecord(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            SetRecord(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            SetRecord(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        private object GetRecordSummary(object c, bool isDetail)
        {
            return c;
        }

        private void SetRecord(object c, Enums.CRUDMode mode)
        {

        }

        void IModel.Load(object c)
        {

            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[Constants.AppMode]) == Constants.EMPWEB)
                {
                    // The three grid and access events share one query, and the DAO receives the
                    // whole hash to tell them apart.
                    if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.GridWeb || ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.SelectAccesWeb || ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.SelectAccesWeb1)
                    {
                        IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_ViewDetails");
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.ViewShortfallPdfWeb)
                    {
                        // Renders the HtmlContent string onto a single Letter-size page and takes
                        // the PDF as a byte array.
                        EasyPay.Utils.HtmlToPdfBuilder builder = new EasyPay.Utils.HtmlToPdfBuilder(iTextSharp.text.PageSize.Letter);
                        EasyPay.Utils.HtmlPdfPage page = builder.AddPage();
                        page.AppendHtml(ValueConverter.Str(this.Hash[Constants.HtmlContent]));
                        byte[] pdf = builder.RenderPdf();

                        // A unique string plus ".pdf" names the file, so two requests do not write
                        // to the same file.
                        string PDF_File_Name = AppManager.GetUniqueString(true) + ".pdf";
                        string virtualPath = ValueConverter.Str(HttpContext.Current.Server.MapPath(Resources.Paths.pdfDocPath)) + "\\" + PDF_File_Name;

                        // The file goes into the folder that pdfDocPath maps to on the server.
                        // DataSource then receives only the file name, not the full path.
                        System.IO.File.WriteAllBytes(virtualPath, pdf);

                        this.DataSource = PDF_File_Name;

                        this.ResultType = Enums.Result.Success;
                    }

                    // The PDF branch never sets ExcMessage, so this check can only flag an error
                    // left by the grid query or by an earlier call.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Constants.DB_ERROR;
                        this.ResultType = Enums.Result.Error;
                    }
                }




            }



        }



        void IModel.Delete(object c)
        {

        }
        #endregion
    }


}
