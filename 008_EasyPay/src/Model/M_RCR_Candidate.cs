/*
 * Handles candidate records, routing request dictionaries to the "Rcr.M_Rcr_Candidate" DAO and
 * leaving results in the inherited DataSource, ResultType, Message and ExcMessage. DoSave guards
 * its insert and update modes with a duplicate check that reports the duplicate-passport alert,
 * while the applicant-status update bypasses that check. Load either runs a plain select or, for
 * FIND_RESUME, fetches a multi-table DataSet and fills the candidate's CV template from it. It
 * then expands the attachment, document and work-experience placeholders into HTML tables, writes
 * the page to a uniquely named file in the recruitment folder, and returns that file name. Delete
 * has a raw-data mode and a job-data mode.
 */
using System;
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;
using NHibernate;
using System.Text.RegularExpressions;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Data.OleDb;
namespace EasyPay.Model
{
    public class M_RCR_Candidate : ModelBase, IModel
    {
        public M_RCR_Candidate() { }

        #region save , update and create records
        /// <summary>
        /// save record
        /// </summary>
        void IModel.Save(object value)
        {
            // Each entry point passes a different CRUDMode, but the DAO call that runs is chosen
            // from the CRUD-mode entry inside the dictionary.
            DoSave(value, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// create record
        /// </summary>
        void IModel.Create(object value)
        {
            DoSave(value, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// update record
        /// </summary>
        void IModel.Update(object value)
        { 
            DoSave(value, Enums.CRUDMode.Update);
        }



        /// <summary>
        /// save record
        /// </summary>
        /// <param name="value">domain entity model to save</param>
        private void DoSave(object value, Enums.CRUDMode crudMode)
        {
            // Only a HybridDictionary is processed. Hash is set before the action check so the DAO
            // and all later lookups share the same dictionary.
            if (value is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)value;
                if (ValueConverter.Str(Hash[this._Action]) == this.DML)
                {
                    IDao iDao = (IDao)ObjectFactory.CreateObject("Rcr.M_Rcr_Candidate");
                    // In insert mode the duplicate check runs before InsertData. A match returns
                    // an Alert with the duplicate-passport text in both Message and ExcMessage,
                    // and nothing is inserted.
                    if (ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145668322))
                    {
                        if (iDao.CheckRecordExist(this.Hash, out this.ExcMessage))
                        {
                            this.Message = this.DUPLICATE_PASSPORT;
                            this.ExcMessage = this.DUPLICATE_PASSPORT;
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }
                        this.DataSource = iDao.InsertData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = this.ALERT_ADD_SUCESS;
                        
                    }

                    else if (ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145654342))
                    {
                        if (iDao.CheckRecordExist(this.Hash, out this.ExcMessage))
                        {
                            this.Message = this.DUPLICATE_PASSPORT;
                            this.ExcMessage = this.DUPLICATE_PASSPORT;
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }
                        this.DataSource = iDao.UpdateData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = this.ALERT_UPDATE_SUCCESS;

                    }


                    else if (ValueConverter.Str(Hash[this._CRUDMode]) == this.UPDATE_APPLICANT_FOR_AGENT)
                    {
                        this.DataSource = iDao.UpdateData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = this.ALERT_APPLICANT_STATUS_UPDATE_SUCCESS;
                    }


                    // One error test serves all three branches above. When the DAO reported text
                    // in ExcMessage, Error and the generic exception message replace the success
                    // values just set.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {

                        this.Message = this.EXCEPTION_MESSAGE;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion


        #region load records   
        /// <summary>
        /// load record by critieria
        /// </summary>
        /// <param name="value">passed domain entity model to get domain entity based on criteria</param>
        void IModel.Load(object value)
        {
            // A non-dictionary argument or an action other than DML leaves every result field
            // unchanged.
            if (value is HybridDictionary)
            {
                HybridDictionary hashTable = (HybridDictionary)value;

                this.Hash = hashTable;

                if (ValueConverter.Str(Hash[this._Action]) == this.DML)
                {
                    IDao iDao = (IDao)ObjectFactory.CreateObject("Rcr.M_Rcr_Candidate");
                    // Ten resolved mode strings share the plain SelectData path.
                    if (ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145668041)
                        || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145669825)
                        || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145668757)
                        || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145535539)
                        || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145656460)
                        || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145668495)
                        || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145668160)
                        || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145669077)
                        || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145668999)
                        || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145668835))
                    {
                        this.DataSource = iDao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                        // A select error sets Error with the generic exception message and returns
                        // at once.
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = this.EXCEPTION_MESSAGE;
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                    }


                    else if (ValueConverter.Str(Hash[this._CRUDMode]) == this.FIND_RESUME)
                    {
                        this.DataSource = iDao.SelectDataSet(this.Hash, out this.ExcMessage);

                        System.Data.DataSet dsResume = (System.Data.DataSet)this.DataSource;

                        System.Data.DataTable masterVarible = dsResume.Tables[1];


                        // With no template row, DataSource keeps the DataSet and this branch does
                        // not set ResultType.
                        if (masterVarible.Rows.Count > 0)
                        {

                            string resumeCvLetter = ValueConverter.Str(masterVarible.Rows[0]["Cvttemplate"]);

                            // RecruitmentLetter is built in Resume mode over the whole DataSet and
                            // fills the template's variables from it. The three table placeholders
                            // are handled separately below.
                            EasyPay.Core.RecruitmentLetter recruitment = new EasyPay.Core.RecruitmentLetter(
                                Core.RecruitmentLetter.LetterType.Resume, null, dsResume);

                            string letterData = recruitment.ReplaceLetterVariables(resumeCvLetter, 0);
                            // The XML character references for carriage return and line feed
                            // become Environment.NewLine, and one resolved string is replaced with
                            // a hyphen.
                            letterData = letterData.Replace("&#xD;", Environment.NewLine).Replace("&#xA;", Environment.NewLine).Replace(StringTable.ResolveString(143272946), "-");
                            System.Data.DataTable formatType = dsResume.Tables[3];
                            DataTable dtAttachment = dsResume.Tables[4];
                            DataTable dtDocAttachment = dsResume.Tables[5];
                            // One StringBuilder is reused for all three sections; the documents
                            // and work-experience blocks clear it with Length = 0 before
                            // appending.
                            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                            // Each section follows the same rule. If the placeholder is absent or
                            // its table is null, the text is left alone. If the table is empty,
                            // the placeholder is removed. Otherwise the placeholder is replaced
                            // with a generated table.
                            if (letterData.Contains("<<Attachment>>") && dtAttachment != null)
                            {
                                if (dtAttachment.Rows.Count > 0)
                                {
                                    sb.Append(StringTable.ResolveString(146660012));
                                    sb.Append("<tr ><td style='font-size: 9pt; font-family: Segoe UI,Arial,Verdana,sans-serif;font-weight: bold; Height :25px; color : Black;Background-Color : Gray'>&nbsp; &nbsp;Photos</td></tr>");
                                    // Each data row becomes one table row, and each column value
                                    // becomes one cell framed by two resolved strings. A table of
                                    // 2 rows by 3 columns therefore yields 2 rows of 3 cells each.
                                    for (int i = 0; i < dtAttachment.Rows.Count; i++)
                                    {
                                        sb.Append(StringTable.ResolveString(146674408));


                                        for (int j = 0; j < dtAttachment.Columns.Count; j++)
                                        {
                                            sb.Append(StringTable.ResolveString(146674429) + ValueConverter.Str(dtAttachment.Rows[i][j]) + StringTable.ResolveString(146674348));
                                        }
                                        sb.Append("</tr>");
                                    }
                                    sb.Append("</table>");
                                    letterData = letterData.Replace("<<Attachment>>", sb.ToString() + "</table>");
                                }
                                else
                                {

                                    letterData = letterData.Replace("<<Attachment>>", string.Empty);

                                }
                            }




                            // The documents placeholder is handled the same way, using table 5.
                            if (letterData.Contains("<<Documents>>") && dtDocAttachment != null)
                            {
                                sb.Length = 0;
                                if (dtDocAttachment.Rows.Count > 0)
                                {
                                    sb.Append(StringTable.ResolveString(146659451));
                                    sb.Append("<tr ><td style='font-size: 9pt; font-family: Segoe UI,Arial,Verdana,sans-serif;font-weight: bold; Height :25px; color : Black;Background-Color : Gray'>&nbsp; &nbsp;Documents</td></tr>");
                                    for (int i = 0; i < dtDocAttachment.Rows.Count; i++)
                                    {
                                        sb.Append(StringTable.ResolveString(146674408));

                                        for (int j = 0; j < dtDocAttachment.Columns.Count; j++)
                                        {
                                            sb.Append(StringTable.ResolveString(146674429) + ValueConverter.Str(dtDocAttachment.Rows[i][j]) + StringTable.ResolveString(146674348));
                                        }
                                        sb.Append("</tr>");
                                    }
                                    letterData = letterData.Replace("<<Documents>>", sb.ToString() + "</table>");
                                }
                                else
                                {

                                    letterData = letterData.Replace("<<Documents>>", string.Empty);

                                }
                            }




                            // The work-experience placeholder uses table 3. Each cell value is
                            // HTML-encoded with HttpUtility.HtmlEncode before it is appended, so
                            // characters such as < and & appear as text in the page.
                            if (letterData.Contains("<<WorkExperience>>") && formatType != null)
                            {
                                sb.Length = 0;
                                if (formatType.Rows.Count > 0)
                                {
                                    sb.Append("<table border='0' cellpadding='0' cellspacing='0' style='width: 100%; vertical-align: top;Color:Black;'>");
                                    sb.Append("<tr ><td style='font-size: 9pt; font-family: Segoe UI,Arial,Verdana,sans-serif;font-weight: bold; Height :25px; color : Black;Background-Color : Gray'>&nbsp; &nbsp; Work Experience</td></tr>");
                                    for (int i = 0; i < formatType.Rows.Count; i++)
                                    {
                                        sb.Append(StringTable.ResolveString(146674408));
                                        for (int j = 0; j < formatType.Columns.Count; j++)
                                        {
                                            sb.Append(StringTable.ResolveString(146674429) + HttpUtility.HtmlEncode(ValueConverter.Str(formatType.Rows[i][j])) + StringTable.ResolveString(146674348));
                                        }
                                        sb.Append("</tr>");
                                    }


                                    letterData = letterData.Replace("<<WorkExperience>>", sb.ToString() + "</table>");
                                }
                                else
                                {
                                    letterData = letterData.Replace("<<WorkExperience>>", string.Empty);
                                }
                            }

                            StreamWriter sw;

                            // GetUniqueString(true) supplies the base name. The file goes into the
                            // folder that Server.MapPath resolves for
                            // VirtualPathRecruitmentFolder, joined with a backslash.
                            string uniqueFileName = AppManager.GetUniqueString(true) + ".html";

                            string htmlPath = ValueConverter.Str(System.Web.HttpContext.Current.Server.MapPath(VirtualPathRecruitmentFolder)) + "\\" + uniqueFileName;

                            // Every occurrence of "ar-om" is stripped from the page before it is
                            // written.
                            if (letterData.Contains("ar-om"))
                            {
                                letterData = letterData.Replace("ar-om", string.Empty);
                            }

                            try
                            {
                                // File.CreateText creates the file, or overwrites an existing one,
                                // and writes UTF-8 text.
                                sw = System.IO.File.CreateText(htmlPath);

                                sw.WriteLine(letterData);

                                sw.Close();

                            }
                            catch (Exception)
                            {
                                // no need to display error to user
                            }

                            // DataSource is switched from the DataSet to the bare file name, so
                            // the caller receives the name only, not the folder path.
                            this.DataSource = uniqueFileName;

                            this.ResultType = Enums.Result.Success;
                        }
                    }
                }
            }

        }
        #endregion



        /// <summary>
        ///  for reading html file
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        protected string ReadFile(string path)
        {
            // A missing file returns an empty string instead of throwing. Otherwise the whole file
            // is read, and the using block closes the reader even if reading fails.
            if (!File.Exists(path))
            {
                return string.Empty;
            }

            using (StreamReader sr = new StreamReader(path))
            {
                return sr.ReadToEnd();
            }
        }


        #region delete records
        /// <summary>
        /// delete record by critieria
        /// </summary>
        /// <param name="value">passed domain entity model to get domain entity based on criteria</param>
        void IModel.Delete(object value)
        {
            if (value is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary hashTable = (HybridDictionary)value;

                this.Hash = hashTable;

                if (ValueConverter.Str(Hash[this._Action]) == this.DML)
                {
                    // The entry under this resolved key is forced to CRUDMode.Delete before either
                    // delete mode reaches the DAO.
                    Hash[StringTable.ResolveString(143011686)] = Enums.CRUDMode.Delete;
                    IDao iDao = (IDao)ObjectFactory.CreateObject("Rcr.M_Rcr_Candidate");

                    // A raw-data delete is refused when the DAO reports linked records: an Alert
                    // with the linked-record message is returned, and DeleteData is never called.
                    if (ValueConverter.Str(Hash[this._CRUDMode]) == this.DELETE_RAW_DATA)
                    {

                        if (iDao.CheckRecordExist(this.Hash, out ExcMessage))
                        {
                            this.Message = this.ALERT_ALLREADY_LINKED_RECORD;
                            ExcMessage = this.ALERT_ALLREADY_LINKED_RECORD;
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        // DataSource receives DeleteData's return value, and a resolved string
                        // becomes the success message. A non-empty ExcMessage then turns the
                        // result into Error and returns.
                        this.DataSource = iDao.DeleteData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = StringTable.ResolveString(146659510);
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {

                            this.Message = this.EXCEPTION_MESSAGE;
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash[this._CRUDMode]) == this.DELETE_JOB_DATA) 
                    {


                        this.DataSource = iDao.DeleteData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = StringTable.ResolveString(146659470);
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {

                            this.Message = this.EXCEPTION_MESSAGE;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }


            }
        }

        #endregion
        /// <summary>
        ///  to get all the sample resume template as list
        /// </summary>
        /// <param name="ds">datasource </param>
        /// <returns></returns>
        private string GetResumeTemplate(System.Data.DataSet ds)
        {
            System.Data.DataTable dtDetails = ds.Tables[0];
            System.Data.DataTable dtMasterVarible = ds.Tables[1];
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (dtMasterVarible.Rows.Count > 0)
            {

                string resumeCvLetter = ValueConverter.Str(dtMasterVarible.Rows[0]["Cvttemplate"]);

                if (ValueConverter.IsBlank(resumeCvLetter))
                {
                    return string.Empty;
                }

                HybridDictionary match = new HybridDictionary();

                Regex r = new Regex(@"<<\w+>>");

                MatchCollection mc = r.Matches(resumeCvLetter);

            }

            return sb.ToString();

        }
    }
}
