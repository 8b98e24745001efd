/*
 * Turns a set of recruitment data tables into one letter row per template, then either renders
 * those letters as PDF files packed into a zip or mails each one and saves the rows through a DAO.
 * Load and Delete are also handled here. Save, Create and Update all go through Execute, which
 * acts only when the input is a HybridDictionary and two of its entries equal fixed strings.
 * Execute fills the mail-details table from the data set's tables, Hash values and session data,
 * and hands that table and the data set to a RecruitmentLetter. The loop index i is then used both
 * for the row it adds and for the letter call that follows it. Every method reports back through
 * Hash, DataSource, ResultType, Message and ExcMessage, which come from ModelBase.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using EasyPay.Core;
using EasyPay.Model.DAO;
using System.Data;

namespace EasyPay.Model
{
    /// <summary>
    /// The IModel members are implemented explicitly, so callers reach Save, Create, Update, Load
    /// and Delete only through an IModel reference, never through the class type.
    /// </summary>
    public class M_RCR_CandidateList : ModelBase, IModel
    {


        public M_RCR_CandidateList()
        {
        }

        #region IModel Members



        /// <summary>
        /// Save, Create and Update differ only in the CRUDMode value they pass, and each forwards
        /// the caller's object unchanged to Execute.
        /// </summary>
        void IModel.Save(object c)
        {            
            this.Execute(c, Enums.CRUDMode.OverWrite);            
        }

        void IModel.Create(object c)
        {
            this.Execute(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            this.Execute(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Non-dictionary input, or a Hash whose first gate entry doesn't match, makes this method
        /// return without touching any result field.
        /// </summary>
        private void Execute(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                // Hash refers to the caller's own dictionary, so the zip path and mail table
                // written into it below are visible to the caller after the call.
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // ObjectFactory builds the DAO from a string-table name, and the cast throws
                    // InvalidCastException if the created object does not implement IDao.
                    IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146646731));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143284836))
                    {
                        // The tables are read below by position (0 to 6, 8 and 9), so the returned
                        // data set must hold at least ten tables in that order, or the indexer
                        // throws.
                        DataSet ds = objDao.SelectDataSet(this.Hash, out ExcMessage);

                        // Table 5 is the only table renamed and is never read by position here, so
                        // any other code that uses it through ds has to look it up by this name.
                        ds.Tables[5].TableName = StringTable.ResolveString(143152416);

                        DataTable rct = ds.Tables[0];
                        DataTable user = ds.Tables[1];
                        DataTable t2_grades = ds.Tables[2];
                        DataTable t3_grades = ds.Tables[3];
                        DataTable cur_type = ds.Tables[4];
                        DataTable dt_template = ds.Tables[6];
                        DataTable dt_candidate_template_rules = ds.Tables[8];
                        DataTable dt_template_links = ds.Tables[9];

                        // rct, user and cur_type must each have at least one row, because Rows[0]
                        // on an empty table throws. Only t3_grades may be empty.
                        DataRow rctRow = rct.Rows[0];
                        DataRow userRow = user.Rows[0];
                        DataRow curGrades = cur_type.Rows[0];
                        // When t3_grades is empty, curType is null and the columns it would fill
                        // on each mail row keep the defaults that NewRow gives them.
                        DataRow curType = t3_grades.Rows.Count > 0 ? t3_grades.Rows[0] : null;

                        string default_company_contact_number = string.Empty;
                        string default_company_signatory_designation = string.Empty;

                        // The link prefix is built once. In multi-database mode the current
                        // database name is encrypted and URL-encoded before it is inserted. Each
                        // rule link below copies this prefix and replaces two placeholders in it.
                        string template_tag_prefix = StringTable.ResolveString(143389664) + AppManager.ApplicationUrl + StringTable.ResolveString(146646842)
                            + (AppManager.MultiDatabase ? StringTable.ResolveString(146647026) + HttpUtility.UrlEncode(ValueConverter.Encrypt(ValueConverter.Str(AppManager.CurrentDatabase))) : string.Empty)
                            + StringTable.ResolveString(146646980);

                        DateTime invalidDate = new DateTime(1, 1, 1);

                        DataRow drSys = null;
                        // t2_grades is optional. When it has no rows, the contact number and the
                        // signatory designation stay empty strings on every mail row.
                        if (t2_grades.Rows.Count > 0)
                        {
                            drSys = t2_grades.Rows[0];
                            default_company_contact_number = ValueConverter.Str(drSys[StringTable.ResolveString(146647004)]);

                            var comp_sign_updated_date = ValueConverter.Date(drSys[StringTable.ResolveString(143285083)]);

                            default_company_signatory_designation = ValueConverter.Str(drSys[StringTable.ResolveString(146646964)]);

                            // The designation is trimmed first, and then every occurrence of one
                            // fixed substring is replaced with another fixed string.
                            default_company_signatory_designation = default_company_signatory_designation.Trim().Replace(StringTable.ResolveString(143287877), StringTable.ResolveString(143362519));
                        }

                        bool isMasked = false;
                        // isMasked stays false unless rct has a row and the column exists. It then
                        // drives both the optional column on each row and the extra text appended
                        // to the message field.
                        if (rct != null && rct.Rows.Count > 0 && rct.Columns.Contains(StringTable.ResolveString(143151991)))
                        {
                            isMasked = ValueConverter.Bool(rct.Rows[0][StringTable.ResolveString(143151991)]);
                        }

                        // Any Hash value that matches neither fixed string leaves the letter type
                        // as InterviewLetter.
                        RecruitmentLetter.LetterType letter_type = RecruitmentLetter.LetterType.InterviewLetter;
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145705756))
                        {
                            letter_type = RecruitmentLetter.LetterType.OfferLetter;
                        }
                        else if (ValueConverter.Str(Hash[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145705967))
                        {
                            letter_type = RecruitmentLetter.LetterType.AppointmentLetter;
                        }

                        // This table is handed to the RecruitmentLetter and is also filled by the
                        // loop, which adds one row per template row just before each call on l
                        // that uses the same index.
                        DataTable mailDetails = M_RCR_Main.GetMailDetailsDataTable();

                        RecruitmentLetter l = new RecruitmentLetter(letter_type, mailDetails, ds);

                        // One mail row is built for each template row. Zero template rows means no
                        // mail is sent and no files are written.
                        for (int i = 0; i < dt_template.Rows.Count; i++)
                        {
                            DataRow row = dt_template.Rows[i];

                            // NewRow only gives the row the table's schema. It belongs to the
                            // table only after Rows.Add further down.
                            DataRow r = mailDetails.NewRow();

                            // Template text fields are copied as strings and identifier fields as
                            // integers, through ValueConverter.
                            r[StringTable.ResolveString(143152283)] = ValueConverter.Str(row[StringTable.ResolveString(143372475)]);
                            r[StringTable.ResolveString(143151103)] = ValueConverter.Str(row[StringTable.ResolveString(143151103)]);
                            r[StringTable.ResolveString(143151014)] = ValueConverter.Str(row[StringTable.ResolveString(143372394)]);
                            r[StringTable.ResolveString(145665129)] = ValueConverter.Int(row[StringTable.ResolveString(145735275)]);
                            r[StringTable.ResolveString(145700919)] = ValueConverter.Int(row[StringTable.ResolveString(145724360)]);
                            r[StringTable.ResolveString(145712356)] = ValueConverter.Int(row[StringTable.ResolveString(146646691)]);
                            r[StringTable.ResolveString(145701239)] = ValueConverter.Int(row[StringTable.ResolveString(146646717)]);


                            if (curType != null)
                            {
                                // Every column copied from curType uses the same name on both
                                // sides, except the last one.
                                r[StringTable.ResolveString(143284443)] = ValueConverter.Str(curType[StringTable.ResolveString(143284443)]);
                                r[StringTable.ResolveString(143292916)] = ValueConverter.Str(curType[StringTable.ResolveString(143292916)]);
                                r[StringTable.ResolveString(143284394)] = ValueConverter.Str(curType[StringTable.ResolveString(143284394)]);
                                r[StringTable.ResolveString(143284356)] = ValueConverter.Str(curType[StringTable.ResolveString(143284356)]);
                                r[StringTable.ResolveString(143284368)] = ValueConverter.Bool(curType[StringTable.ResolveString(143284368)]);
                                r[StringTable.ResolveString(143271780)] = ValueConverter.Int(curType[StringTable.ResolveString(143271780)]);
                                r[StringTable.ResolveString(143271787)] = ValueConverter.Str(curType[StringTable.ResolveString(143271787)]);
                                r[StringTable.ResolveString(143279949)] = ValueConverter.Str(curType[StringTable.ResolveString(143279949)]);
                                r[StringTable.ResolveString(143271749)] = ValueConverter.Str(curType[StringTable.ResolveString(143271749)]);
                                r[StringTable.ResolveString(143279909)] = ValueConverter.Bool(curType[StringTable.ResolveString(143279909)]);
                                r[StringTable.ResolveString(143152271)] = ValueConverter.Int(curType[StringTable.ResolveString(143263763)]);
                            }


                            // These Hash values are the same for every template row, so each mail
                            // row gets identical copies.
                            r[StringTable.ResolveString(143330528)] = ValueConverter.Str(Hash[StringTable.ResolveString(146389698)]);
                            r[StringTable.ResolveString(143330539)] = ValueConverter.Str(Hash[StringTable.ResolveString(146389717)]);
                            r[StringTable.ResolveString(143330482)] = ValueConverter.Int(Hash[StringTable.ResolveString(143792894)]);

                            // Every row gets the same fixed string in this column.
                            r[StringTable.ResolveString(143292810)] = StringTable.ResolveString(146646925);

                            // The masked flag is written only when the mail table has that column,
                            // so tables without it still work.
                            if (mailDetails.Columns.Contains(StringTable.ResolveString(143151991)))
                            {
                                r[StringTable.ResolveString(143151991)] = isMasked;
                            }

                            //based on the check the letter created by
                            if (ValueConverter.Bool(Hash[StringTable.ResolveString(145706159)]))
                            {
                                //from user
                                r[StringTable.ResolveString(143330507)] = ValueConverter.Str(row[StringTable.ResolveString(146646680)]);
                                // When the Hash flag is set, both of these fields come from the
                                // template row itself.
                                r[StringTable.ResolveString(143330465)] = ValueConverter.Str(row[StringTable.ResolveString(146646391)]);
                            }
                            else
                            {
                                // The session key is a fixed prefix plus an integer from Hash. The
                                // "as" cast gives null when the stored value is missing or is not
                                // a Dictionary<string, string>.
                                var user_properties = EasyPay.Utils.SessionValue.GetSessionValue(StringTable.ResolveString(146646337) + ValueConverter.Int(Hash[StringTable.ResolveString(143906235)])) as Dictionary<string, string>;

                                // If the session dictionary is missing or lacks its first key,
                                // both fields come from rctRow. Only that first key is tested
                                // before both keys are read in the else branch.
                                if (user_properties == null || user_properties.ContainsKey(StringTable.ResolveString(142711312)) == false)
                                {
                                    r[StringTable.ResolveString(143330507)] = ValueConverter.Str(rctRow[StringTable.ResolveString(146646367)]);
                                    r[StringTable.ResolveString(143330465)] = ValueConverter.Str(rctRow[StringTable.ResolveString(146660075)]);
                                    if (isMasked)
                                    {
                                        // In masked mode a fixed separator and another rctRow
                                        // value are appended to the field just set.
                                        r[StringTable.ResolveString(143330465)] += StringTable.ResolveString(143151921) + ValueConverter.Str(rctRow[StringTable.ResolveString(146646325)]);
                                    }
                                }
                                else
                                {
                                    r[StringTable.ResolveString(143330507)] = user_properties[StringTable.ResolveString(142711312)];
                                    r[StringTable.ResolveString(143330465)] = user_properties[StringTable.ResolveString(146377862)];
                                    if (isMasked)
                                    {
                                        r[StringTable.ResolveString(143330465)] += StringTable.ResolveString(143151921) + ValueConverter.Str(rctRow[StringTable.ResolveString(146646325)]);
                                    }
                                }

                            }

                            // Fields from the user row are copied as strings, except the two raw
                            // assignments, which pass values through unconverted, DBNull included.
                            r[StringTable.ResolveString(143147127)] = ValueConverter.Str(userRow[StringTable.ResolveString(145722548)]);
                            r[StringTable.ResolveString(143147058)] = ValueConverter.Str(userRow[StringTable.ResolveString(145722499)]);
                            r[StringTable.ResolveString(143150974)] = ValueConverter.Str(userRow[StringTable.ResolveString(145722229)]);
                            r[StringTable.ResolveString(143150938)] = userRow[StringTable.ResolveString(143150166)];
                            r[StringTable.ResolveString(143150858)] = ValueConverter.Str(userRow[StringTable.ResolveString(145722182)]);
                            r[StringTable.ResolveString(143150985)] = row[StringTable.ResolveString(146646627)];

                            r[StringTable.ResolveString(143150716)] = default_company_contact_number;
                            r[StringTable.ResolveString(143150637)] = default_company_signatory_designation;

                            // The rule rows come from a fixed filter string, so the same set is
                            // selected on every pass of the outer loop.
                            var statusRows = dt_candidate_template_rules.Select(StringTable.ResolveString(146646272));

                            string linkDataText = string.Empty;

                            for (int j = 0; j < statusRows.Length; j++)
                            {

                                // RowFilter is set on the table's shared DefaultView.
                                // DefaultView[0] below therefore sees only the current filter, and
                                // the view stays filtered after the loop ends.
                                DataView dv = dt_template_links.DefaultView;
                                // The filter combines two integers from the template row with one
                                // from the current rule row.
                                dv.RowFilter = StringTable.ResolveString(146646282) + ValueConverter.Int(row[StringTable.ResolveString(145735275)])
                                    + StringTable.ResolveString(145703712) + ValueConverter.Int(row[StringTable.ResolveString(146646691)])
                                    + StringTable.ResolveString(146646499) + ValueConverter.Int(statusRows[j][StringTable.ResolveString(146646520)]);

                                if (dt_template_links.DefaultView.Count > 0)
                                {
                                    // Each rule adds one fragment ending in a fixed string. With
                                    // two rules where only the first has a stored link, the text
                                    // holds the stored value first and then a new GUID.
                                    linkDataText += template_tag_prefix.Replace(StringTable.ResolveString(146646603), ValueConverter.Str(dt_template_links.DefaultView[0][StringTable.ResolveString(146646622)])).Replace(StringTable.ResolveString(146646575), ValueConverter.Str(statusRows[j][StringTable.ResolveString(143382652)])) + StringTable.ResolveString(143362519);
                                }
                                else
                                {
                                    // A fresh GUID is made on each call. It is not stored here, so
                                    // rerunning the same rows produces different text.
                                    linkDataText += template_tag_prefix.Replace(StringTable.ResolveString(146646603), System.Guid.NewGuid().ToString()).Replace(StringTable.ResolveString(146646575), ValueConverter.Str(statusRows[j][StringTable.ResolveString(143382652)])) + StringTable.ResolveString(143362519);
                                }
                            }

                            // When no rule rows match, this column gets an empty string.
                            r[StringTable.ResolveString(143150600)] = linkDataText;

                            // This value comes from row 0 of table 4 and is the same for every
                            // mail row.
                            r[StringTable.ResolveString(143147400)] = ValueConverter.Str(curGrades[StringTable.ResolveString(145028701)]);

                            // The row is added before the index-based call on l below, and that
                            // call uses the same index i.
                            mailDetails.Rows.Add(r);

                            //if need to generate print version the set specific datarow in the session page to form the pdf.
                            //else send mail in background immediately.

                            if (Hash.Contains(StringTable.ResolveString(145706192))
                                && ValueConverter.Bool(Hash[StringTable.ResolveString(145706192)]))
                            {
                                // In print mode nothing is mailed. The message field is run
                                // through ReplaceLetterVariables for row i, and the result is
                                // written back so the PDF step can render it.
                                string message = ValueConverter.Str(r[StringTable.ResolveString(143330465)]);
                                string result = l.ReplaceLetterVariables(message, i);

                                r[StringTable.ResolveString(143330465)] = result;
                            }
                            else
                            {
                                // In mail mode each letter is sent as soon as its row is built,
                                // with a second Hash flag passed through to SendMail.
                                l.SendMail(i, ValueConverter.Bool(Hash[StringTable.ResolveString(145701221)]));
                            }
                        }

                        // Print mode writes PDFs and a zip, stores the zip path in Hash, and
                        // returns before InsertData. ResultType and Message are never set on this
                        // path.
                        if (Hash.Contains(StringTable.ResolveString(145706192))
                            && ValueConverter.Bool(Hash[StringTable.ResolveString(145706192)]))
                        {

                            string directory_path = string.Empty;

                            // The directory and the zip are created only when there are rows. With
                            // no rows, both paths stay empty strings.
                            if (mailDetails.Rows.Count > 0)
                            {
                                // The folder name is the application root plus a fixed segment
                                // plus the current time in a fixed format. CreateDirectory does
                                // nothing if the folder already exists.
                                directory_path = HttpRuntime.AppDomainAppPath
                      + StringTable.ResolveString(146646473)
                                    + DateTime.Now.ToString(StringTable.ResolveString(143265041));

                                System.IO.Directory.CreateDirectory(directory_path);
                            }

                            for (int i = 0; i < mailDetails.Rows.Count; i++)
                            {
                                DataRow r = mailDetails.Rows[i];

                                // DateTime.Now is read again for every file. Two rows with the
                                // same template field and the same formatted time get the same
                                // name, and WriteAllBytes overwrites the first file.
                                string candidate_letter = ValueConverter.Str(r[StringTable.ResolveString(143151103)]) + StringTable.ResolveString(143292615)
                                                            + DateTime.Now.ToString(StringTable.ResolveString(143265041));

                                string fileName = directory_path + StringTable.ResolveString(143287914) + candidate_letter + StringTable.ResolveString(143158721);

                                string content = ValueConverter.Str(r[StringTable.ResolveString(143330465)]);

                                // Each letter's HTML is rendered on a single added page in LETTER
                                // size and written as a separate PDF.
                                var pdfBuilder = new EasyPay.Utils.HtmlToPdfBuilder(iTextSharp.text.PageSize.LETTER);
                                var pdfPage = pdfBuilder.AddPage();
                                pdfPage.AppendHtml(content);
                                var pdf = pdfBuilder.RenderPdf();
                                System.IO.File.WriteAllBytes(fileName, pdf);
                            }

                            string zip_file_name = string.Empty;

                            if (mailDetails.Rows.Count > 0)
                            {

                                zip_file_name = HttpRuntime.AppDomainAppPath
                                + StringTable.ResolveString(146646432) + DateTime.Now.ToString(StringTable.ResolveString(143265041)) + StringTable.ResolveString(143155562);

                                Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile();
                                // AsNecessary switches to Zip64 only when sizes or entry counts
                                // need it.
                                zip.UseZip64WhenSaving = Ionic.Zip.Zip64Option.AsNecessary;

                                // AddDirectory adds the PDFs written into this run's folder, plus
                                // any other files already in it.
                                zip.AddDirectory(directory_path);

                                zip.Save(zip_file_name);
                            }
                           
                            // This key is always written in print mode, even as an empty string
                            // when no rows were produced.
                            Hash[StringTable.ResolveString(146646456)] = zip_file_name;

                            return;
                        }

                        // The filled mail table goes into Hash for InsertData to read. The out
                        // parameter replaces any message left by SelectDataSet.
                        Hash[StringTable.ResolveString(145716039)] = mailDetails;

                        DataSource = objDao.InsertData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = StringTable.ResolveString(146575280);
                        // The success message is set first and replaced by the error message only
                        // when the DAO returned text in ExcMessage.
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = StringTable.ResolveString(143364489);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Load has two branches chosen by the same Hash entry: five values query the DAO, and one
        /// value filters an in-memory table. The error check after them runs even when neither
        /// branch matched.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146646731));

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145668041)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145701680)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143948291)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145701908)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145716993)
                        )
                    {
                        this.DataSource = objDao.SelectData(this.Hash, out  this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146646410))
                    {
                        // ToTable makes a copy, so the filter and sort set below do not change the
                        // DefaultView of the shared Users.DtRCRHandler table.
                        DataTable dt = Users.DtRCRHandler.DefaultView.ToTable();

                        // The filter is an equality-style expression built from two Hash integers
                        // joined by fixed string fragments.
                        dt.DefaultView.RowFilter = StringTable.ResolveString(146646127) + ValueConverter.Int(Hash[StringTable.ResolveString(145707408)])
                            + StringTable.ResolveString(146646055) + ValueConverter.Int(Hash[StringTable.ResolveString(143268559)]);

                        dt.DefaultView.Sort = StringTable.ResolveString(146646076);

                        // A second ToTable applies the filter and sort, giving a new ordered table
                        // as the DataSource.
                        this.DataSource = dt.DefaultView.ToTable();

                        this.ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ResultType = Enums.Result.Error;

                    }
                }

            }

        }

        /// <summary>
        /// Delete writes Delete into a Hash mode entry before calling the DAO, so the DAO sees that
        /// mode in the same dictionary.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    Hash[StringTable.ResolveString(143011686)] = Enums.CRUDMode.Delete;
                    IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146646731));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145657784))
                    {
                        // If the DAO reports a dependent record, the same alert text goes into
                        // both Message and ExcMessage, and the method returns without deleting
                        // anything.
                        if (objDao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            this.Message = StringTable.ResolveString(146577163);
                            this.ExcMessage = StringTable.ResolveString(146577163);
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }
                        // DeleteData runs only after the existence check returns false. Any text
                        // it puts in ExcMessage turns the result into an error.
                        this.DataSource = objDao.DeleteData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = StringTable.ResolveString(143364489);
                            this.ResultType = Enums.Result.Error;
                        }
                    }

                }

            }

        }
        #endregion


    }
}
