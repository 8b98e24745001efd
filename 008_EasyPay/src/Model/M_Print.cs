/*
 * Builds export files from report data. IModel.Load takes a HybridDictionary of request values and
 * keeps it as Hash. It reads and rewrites a format instruction file and flags which companion
 * files exist. When a further Hash entry matches, it loads a DataSet through an IDao created by
 * name and dispatches on the actual report name. One branch copies a database template and
 * executes one OleDb command per grouped employee. Three branches validate grouped rows and write
 * delimited text lines, and one fills a FarPoint sheet copied from an Excel template. Results go
 * back through Hash entries, ResultType, ExcMessage and Message, and exceptions thrown inside the
 * dispatch are caught and reported as an error result.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using EasyPay.Model.DAO;
using EasyPay.Rpt;

namespace EasyPay.Model
{
    /// <summary>
    /// M_Print is model class of Print
    /// </summary>
    public class M_Print : ModelBase, IModel
    {
        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public M_Print()
        {
        }

        #endregion Constructors

        #region IModel Members

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="objParam">objParam</param>
        void IModel.Save(Object objParam)
        {
            // The three IModel write entry points differ only in the CRUD mode they pass to the
            // private Save: OverWrite here, Save for Create and Update for Update.
            Save(objParam, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create
        /// </summary>
        /// <param name="objParam">objParam</param>
        void IModel.Create(Object objParam)
        {
            Save(objParam, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="objParam">objParam</param>
        void IModel.Update(Object objParam)
        {
            Save(objParam, Enums.CRUDMode.Update);
        }

        private object SaveOrOverWrite(Object objParam, bool blnOwites)
        {
            return objParam;
        }

        private void Save(Object objParam, Enums.CRUDMode eCRUDMode)
        {
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="objParam">objParam</param>
        void IModel.Load(Object objParam)
        {
            // Load does nothing unless objParam is a HybridDictionary. Any other type, including
            // null, fails the type test and leaves Hash and every result property untouched.
            if (objParam is HybridDictionary)
            {
                // Everything Load produces for the caller is written as entries of this
                // dictionary: the rewritten format text, the five file flags, the success flag and
                // the generated file path.
                this.Hash = (HybridDictionary)objParam;
                // All of the work is gated on this Hash entry equalling a fixed value. Otherwise
                // Load returns without producing the format text, file flags, data or any result
                // property.
                if (ValueConverter.Str(this.Hash[StringTable.jj(143273004)]) == StringTable.jj(143281673))
                {
                    #region isSynch = YES
                    // The DAO type name defaults to a fixed value. It is replaced by the Hash
                    // entry whenever that key is present, even if the entry is blank, and
                    // ObjectFactory.CreateObject later builds the DAO from whichever name results.
                    string strSelDataFileName = StringTable.jj(146667875);
                    if (this.Hash.Contains(StringTable.jj(146667895)))
                    {
                        strSelDataFileName = ValueConverter.Str(this.Hash[StringTable.jj(146667895)]);
                    }
                    // Both paths go through Server.MapPath. The instruction file path is the
                    // format folder plus the report name from Hash plus a fixed suffix, so the
                    // report name decides which file is read.
                    string strFormatFolder = HttpContext.Current.Server.MapPath(StringTable.jj(143158901));
                    // The report name is concatenated into this path unchanged, which is why the
                    // next condition resolves the full path and compares it with the folder before
                    // the file is opened.
                    string strFormatInstructions = HttpContext.Current.Server.MapPath(StringTable.jj(143158901) + ValueConverter.Str(this.Hash[StringTable.jj(143261752)]) + StringTable.jj(143286004));
                    string strFormat = string.Empty;
                    // The file is read only if its resolved path lies inside the format folder and
                    // it exists. If either test fails, or the file is empty, strFormat stays
                    // empty, and that empty string is still stored in Hash.
                    if (IsPathInFolder(strFormatInstructions, strFormatFolder) && File.Exists(strFormatInstructions))
                    {
                        // Encoding.Default is the system ANSI code page on .NET Framework, so the
                        // instruction file is decoded with that code page rather than as UTF-8.
                        strFormat = File.ReadAllText(strFormatInstructions, System.Text.Encoding.Default);
                        if (strFormat != string.Empty)
                        {
                            // TrimStart and TrimEnd remove every single quote at each end, not
                            // just one, so text that begins with two quotes loses both.
                            strFormat = strFormat.TrimStart(new char[] { '\'' });
                            strFormat = strFormat.TrimEnd(new char[] { '\'' });
                            strFormat = strFormat.Replace(StringTable.jj(143279887), StringTable.jj(143288297));
                            // Every occurrence of this piece is removed here, before the last step
                            // wraps the whole text in the same piece. That leaves the two wrapping
                            // copies as the only ones, unless a replacement value itself contains
                            // it.
                            strFormat = strFormat.Replace(StringTable.jj(143288107), string.Empty);
                            // These replacements apply in the order written. Each Replace acts on
                            // the output of the one before, so reordering them can change the
                            // result when one piece overlaps another.
                            strFormat = strFormat.Replace(StringTable.jj(143545537), StringTable.jj(143288242));
                            strFormat = strFormat.Replace(StringTable.jj(143545537), StringTable.jj(143288242));
                            strFormat = strFormat.Replace(StringTable.jj(143331851), StringTable.jj(143288297));
                            strFormat = strFormat.Replace(StringTable.jj(143331851), StringTable.jj(143288297));
                            strFormat = strFormat.Replace(StringTable.jj(143127351), StringTable.jj(143288297));
                            strFormat = strFormat.Replace(StringTable.jj(143127351), StringTable.jj(143288297));
                            strFormat = strFormat.Replace(StringTable.jj(142705672), StringTable.jj(143288297));
                            // This step must come after every replacement that produces this
                            // piece, because it rewrites all of those results into its own
                            // replacement value. Moving it earlier would leave the later-produced
                            // pieces unchanged in the output.
                            strFormat = strFormat.Replace(StringTable.jj(143288297), StringTable.jj(143287773));
                            // The wrapped text is produced only when the file had content. An
                            // empty file never gets the wrapping pieces and is stored as an empty
                            // string.
                            strFormat = StringTable.jj(143288107) + strFormat + StringTable.jj(143288107);
                        }
                    }
                    // The rewritten format text, or an empty string when no instruction file was
                    // read, is stored under this key for the caller.
                    this.Hash[StringTable.jj(145337761)] = strFormat;
                    // Each of these five checks builds a path under the application root from a
                    // fixed folder piece, the report name and a different suffix. Each sets its
                    // own Hash flag to one of two fixed values depending only on whether that file
                    // exists, so the checks are independent of each other and of their order.
                    if (File.Exists(HttpRuntime.AppDomainAppPath + StringTable.jj(146667846) + ValueConverter.Str(this.Hash[StringTable.jj(143261752)]) + StringTable.jj(146667863)))
                    {
                        this.Hash[StringTable.jj(145327561)] = StringTable.jj(143289167);
                    }
                    else
                    {
                        this.Hash[StringTable.jj(145327561)] = StringTable.jj(143288186);
                    }
                    if (File.Exists(HttpRuntime.AppDomainAppPath + StringTable.jj(146667846) + ValueConverter.Str(this.Hash[StringTable.jj(143261752)]) + StringTable.jj(146667809)))
                    {
                        this.Hash[StringTable.jj(145337801)] = StringTable.jj(143289167);
                    }
                    else
                    {
                        this.Hash[StringTable.jj(145337801)] = StringTable.jj(143288186);
                    }
                    if (File.Exists(HttpRuntime.AppDomainAppPath + StringTable.jj(146667846) + ValueConverter.Str(this.Hash[StringTable.jj(143261752)]) + StringTable.jj(146667836)))
                    {
                        this.Hash[StringTable.jj(145341182)] = StringTable.jj(143289167);
                    }
                    else
                    {
                        this.Hash[StringTable.jj(145341182)] = StringTable.jj(143288186);
                    }
                    if (File.Exists(HttpRuntime.AppDomainAppPath + StringTable.jj(146667846) + ValueConverter.Str(this.Hash[StringTable.jj(143261752)]) + StringTable.jj(146667799)))
                    {
                        this.Hash[StringTable.jj(145342157)] = StringTable.jj(143289167);
                    }
                    else
                    {
                        this.Hash[StringTable.jj(145342157)] = StringTable.jj(143288186);
                    }
                    if (File.Exists(HttpRuntime.AppDomainAppPath + StringTable.jj(146667846) + ValueConverter.Str(this.Hash[StringTable.jj(143261752)]) + StringTable.jj(146668009)))
                    {
                        this.Hash[StringTable.jj(145341766)] = StringTable.jj(143289167);
                    }
                    else
                    {
                        this.Hash[StringTable.jj(145341766)] = StringTable.jj(143288186);
                    }
                    // Data loading and file generation run only when this Hash entry equals a
                    // fixed value. Otherwise only the format text and file flags are produced,
                    // though the ExcMessage check at the end of the method still runs.
                    if (ValueConverter.Str(this.Hash[StringTable.jj(143289925)]) == StringTable.jj(146606600))
                    {
                        #region Get Datasource
                        // The DAO and the data selection sit before the try block. An exception
                        // thrown while creating the DAO or selecting data leaves Load instead of
                        // becoming an error result, while a message returned through ExcMessage is
                        // handled by the final check.
                        IDao idao = (IDao)ObjectFactory.CreateObject(strSelDataFileName);
                        // SelectObject receives the whole Hash as its parameters and returns
                        // DataSource. Every branch below casts it to DataSet, so a DAO that
                        // returns another type makes the cast throw inside the try, which ends as
                        // an error result.
                        DataSource = idao.SelectObject(this.Hash, out ExcMessage);
                        if (ValueConverter.Str(this.Hash[StringTable.jj(143261752)]) == StringTable.jj(145371631))
                        {
                            DataSet objDataSet = (DataSet)DataSource;
                        }
                        #endregion Get Datasource

                        // Report parameters are looked up by a separate Hash entry. This lookup is
                        // also outside the try block, so a failure here propagates to the caller.
                        HybridDictionary objRepParams = ReportParameters.GetReportParams(ValueConverter.Str(this.Hash[StringTable.jj(143294551)]));
                        try
                        {
                            // The actual report name selects one of five export branches. A name
                            // matching none of them produces no file and no success flag, but
                            // still ends with ResultType set to Success.
                            string strReportName = ReportParameters.GetActualReportName(ValueConverter.Str(this.Hash[StringTable.jj(143261752)]));

                            // This one boolean parameter gates the output of every branch. The
                            // database export runs only when it is true; the three text branches
                            // write their file, or throw the collected errors, only when it is
                            // true; and the sheet branch saves only when it is true. When it is
                            // false, the text leave branch appends rows to the source table
                            // instead.
                            bool blnConsiderNCPDaysAsPresent = ValueConverter.Bool(objRepParams[StringTable.jj(146667979)]);

                            //Print As MDB Attendace File
                            if (strReportName == StringTable.jj(145269140))
                            {
                                // Both the parameter and the template file must be present. If
                                // either is missing, the branch produces nothing and Hash receives
                                // no success flag from it.
                                if (ValueConverter.Bool(objRepParams[StringTable.jj(146667979)]) &&
                                    File.Exists(HttpContext.Current.Server.MapPath(StringTable.jj(146667992))))
                                {
                                    #region DB File Generation
                                    // Only the first row of this table is used, and only to derive
                                    // the export file name.
                                    DataTable dtAttData = ((DataSet)DataSource).Tables[StringTable.jj(145274196)];
                                    string strNewFileName = string.Empty;
                                    // Characters 2 and 3 of this parameter become the suffix of
                                    // the renamed export. A value shorter than four characters
                                    // makes Substring throw before any file is copied, and the
                                    // catch turns that into an error result.
                                    string down_parameter = ValueConverter.Str(objRepParams[StringTable.jj(145268887)]).Substring(2, 2);
                                    if (dtAttData.Rows.Count>0)
                                    {
                                        // With rows, the export name is a fixed value plus the
                                        // text after the last separator in the first row's value
                                        // (see GetCompId). With no rows a fixed name is used, so
                                        // every empty export shares one file name.
                                        string strCompId = GetCompId(ValueConverter.Str(dtAttData.Rows[0][StringTable.jj(143366390)]));
                                        strNewFileName = StringTable.jj(143281673) + strCompId;
                                    }
                                    else
                                    {
                                        strNewFileName = StringTable.jj(146667964);
                                    }
                                    // The template path here is the same one whose existence was
                                    // tested above. The export path is the export folder plus the
                                    // derived name plus a fixed extension piece.
                                    string strAttendanceMDBPath = HttpContext.Current.Server.MapPath(StringTable.jj(146667992));
                                    string strExportedAttendanceMDBPath =
                                        HttpContext.Current.Server.MapPath(StringTable.jj(146667906) + strNewFileName +
                                                                           StringTable.jj(146667923));
                                    string strExportPath =
                                        HttpContext.Current.Server.MapPath(StringTable.jj(146667906));

                                    // Any export left by an earlier run under the same name is
                                    // deleted and the template is copied fresh, so every run
                                    // starts from the template's contents. The copy also passes
                                    // overwrite=true.
                                    if (File.Exists(strExportedAttendanceMDBPath))
                                    {
                                        File.Delete(strExportedAttendanceMDBPath);
                                    }
                                    File.Copy(strAttendanceMDBPath, strExportedAttendanceMDBPath,
                                              true);
                                    OleDbConnection upconn = new OleDbConnection();
                                    // The connection string embeds the export folder path, and the
                                    // copied file's name is spliced into each command text below
                                    // instead.
                                    upconn.ConnectionString = StringTable.jj(146667620) + strExportPath + StringTable.jj(146667600);
                                    upconn.Open();
                                    // The try/finally closes the connection even when a command
                                    // throws. The exception still reaches the outer catch, and the
                                    // rename step after this block is skipped.
                                    try
                                    {
                                    // The rows of this table must be ordered so that all rows with
                                    // the same grouping value are adjacent. Each such run becomes
                                    // one command, and a value split into two runs produces two
                                    // commands.
                                    DataTable dt = ((DataSet)DataSource).Tables[StringTable.jj(142814854)];
                                    string strDate = string.Empty;
                                    string strEmpId = string.Empty;
                                    string strEmpName = string.Empty;
                                    string strEmpCardId = string.Empty;
                                    // These per-group totals and identity fields are reset at the
                                    // start of every group, so nothing carries over from one
                                    // employee to the next.
                                    string strWeekOffShift = StringTable.jj(143266753);
                                    double dblPresentDays = 0;
                                    double dblDNDDays = 0;
                                    double dblNPDays = 0;
                                    double dblAWDays = 0;
                                    double dblOTHours = 0;
                                    double dblEGDays = 0;

                                    // The outer and inner loops share the row index. The inner
                                    // loop consumes one run of rows with an equal grouping value,
                                    // then moves i to the last row of that run so that the outer
                                    // i++ starts the next run. For grouping values A, A, B: i=0
                                    // reads rows 0 and 1, stops at row 2 with i=1, i++ gives 2,
                                    // row 2 is read alone, and as it is the last row i stays 2 and
                                    // the loop ends.
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        // dicRow accumulates per-month values for one group. Its
                                        // keys are either a prefix plus the shifted month number
                                        // or the month name plus a suffix, and a new dictionary is
                                        // created for every group.
                                        HybridDictionary dicRow = new HybridDictionary();
                                        strEmpId = string.Empty;
                                        strEmpName = string.Empty;
                                        strEmpCardId = string.Empty;
                                        strWeekOffShift = StringTable.jj(143266753);
                                        dblPresentDays = 0;
                                        dblNPDays = 0;
                                        dblAWDays = 0;
                                        dblDNDDays = 0;
                                        dblOTHours = 0;
                                        dblEGDays = 0;
                                        // The grouping column is compared as a string here,
                                        // whereas the three text branches compare it as an
                                        // integer.
                                        strDate = ValueConverter.Str(dt.Rows[i][StringTable.jj(143284824)]);
                                        for (int j = i; j < dt.Rows.Count; j++)
                                        {
                                            if (ValueConverter.Str(dt.Rows[j][StringTable.jj(143284824)]) != strDate)
                                            {
                                                // Setting i to one before the differing row makes
                                                // the outer loop's increment land exactly on that
                                                // row.
                                                i = j - 1;
                                                break;
                                            }
                                            // Each identity field takes the first non-empty value
                                            // found in the run, and later rows never overwrite it.
                                            if (strEmpId == string.Empty &&
                                                ValueConverter.Str(dt.Rows[j][StringTable.jj(143366390)]) != string.Empty)
                                            {
                                                // Both the id and the name pass through GetCompId,
                                                // which keeps only the text after the last separator
                                                // it finds.
                                                strEmpId = GetCompId(ValueConverter.Str(dt.Rows[j][StringTable.jj(143366390)]));
                                            }
                                            if (strEmpName == string.Empty &&
                                                ValueConverter.Str(dt.Rows[j][StringTable.jj(143384445)]) != string.Empty)
                                            {
                                                strEmpName = GetCompId(ValueConverter.Str(dt.Rows[j][StringTable.jj(143384445)]));
                                            }
                                            if (strEmpCardId == string.Empty &&
                                                ValueConverter.Str(dt.Rows[j][StringTable.jj(143282357)]) != string.Empty)
                                            {
                                                strEmpCardId = ValueConverter.Str(dt.Rows[j][StringTable.jj(143282357)]);
                                                // The card value is cut to its first 40 characters
                                                // before it goes into the command.
                                                if (strEmpCardId.Length > 40)
                                                {
                                                    strEmpCardId = strEmpCardId.Substring(0, 40);
                                                }
                                            }
                                            // One row with a positive value in this column is
                                            // enough to switch the whole group's flag to the
                                            // alternate value, and no later row switches it back.
                                            if (ValueConverter.Dbl(dt.Rows[j][StringTable.jj(142814648)]) > 0)
                                            {
                                                strWeekOffShift = StringTable.jj(143284452);
                                            }
                                            // The month is characters 5 and 6 of this column's
                                            // text, so the value must be at least six characters
                                            // long or Substring throws. The month is then shifted:
                                            // 3 to 11 become 4 to 12, 12 becomes 1, 1 becomes 2
                                            // and 2 becomes 3. For example, a value whose month
                                            // digits are 07 is stored under month 8, and month 12
                                            // under month 1.
                                            int iMon = ValueConverter.Int(ValueConverter.Str(dt.Rows[j][StringTable.jj(142814606)]).Substring(4, 2));
                                            if (iMon >= 3 && iMon < 12)
                                            {
                                                iMon = iMon + 1;
                                            }
                                            else if (iMon == 12)
                                            {
                                                iMon = 1;
                                            }
                                            else if (iMon == 1)
                                            {
                                                iMon = 2; //Actually (1+1=3), but the mdb coloumn has only 2
                                            }
                                            else if (iMon == 2)
                                            {
                                                iMon = 3;
                                            }
                                            // ValueConverter.GetMonthName is given the shifted
                                            // number, and its lowered result keys the earned and
                                            // NP buckets. Full days, OT and AB are keyed by the
                                            // shifted number itself.
                                            string strMonthName = ValueConverter.GetMonthName(iMon, true).ToLower();

                                            //-- Full Days
                                            dicRow[StringTable.jj(146667582) + iMon] = ValueConverter.Dbl(dicRow[StringTable.jj(146667582) + iMon]) +
                                                      ValueConverter.Dbl(dt.Rows[j][StringTable.jj(142814568)]);
                                            // Each measure is added twice: into its month bucket
                                            // in dicRow and into the group's running total. The
                                            // total therefore equals the sum of that measure's
                                            // month buckets.
                                            dblPresentDays = dblPresentDays + ValueConverter.Dbl(dt.Rows[j][StringTable.jj(142814568)]);

                                            //Earned Days
                                            dicRow[strMonthName + StringTable.jj(146667523)] = ValueConverter.Dbl(dicRow[strMonthName + StringTable.jj(146667523)]) +
                                                      ValueConverter.Dbl(dt.Rows[j][StringTable.jj(142814585)]) + ValueConverter.Dbl(dt.Rows[j][StringTable.jj(142814541)]) + ValueConverter.Dbl(dt.Rows[j][StringTable.jj(142814545)]);
                                            // The earned figure per row is the sum of three
                                            // columns, and the same three-column sum feeds both
                                            // the month bucket and dblDNDDays.
                                            dblDNDDays = dblDNDDays + ValueConverter.Dbl(dt.Rows[j][StringTable.jj(142814585)]) + ValueConverter.Dbl(dt.Rows[j][StringTable.jj(142814541)]) + ValueConverter.Dbl(dt.Rows[j][StringTable.jj(142814545)]);

                                            //NP Days
                                            dicRow[strMonthName + StringTable.jj(146667530)] = ValueConverter.Dbl(dicRow[strMonthName + StringTable.jj(146667530)]) +
                                                      ValueConverter.Dbl(dt.Rows[j][StringTable.jj(142814501)]);
                                            // NP days follow the same pattern as the full days,
                                            // with a single column summed into both the bucket and
                                            // dblNPDays.
                                            dblNPDays = dblNPDays + ValueConverter.Dbl(dt.Rows[j][StringTable.jj(142814501)]);

                                            //OT Hours
                                            dicRow[StringTable.jj(144161412) + iMon] = ValueConverter.Dbl(dicRow[StringTable.jj(144161412) + iMon]) +
                                                      ValueConverter.Dbl(dt.Rows[j][StringTable.jj(142814506)]);
                                            // OT hours use the numeric month key like full days,
                                            // so they line up with the full-day buckets of the
                                            // same month.
                                            dblOTHours = dblOTHours + ValueConverter.Dbl(dt.Rows[j][StringTable.jj(142814506)]);

                                            //AB Days
                                            dicRow[StringTable.jj(146667549) + iMon] = ValueConverter.Dbl(dicRow[StringTable.jj(146667549) + iMon]) +
                                                      ValueConverter.Dbl(dt.Rows[j][StringTable.jj(143316583)]);
                                            // AB days are summed into dblAWDays, the total that
                                            // the command writes next to the OT hours.
                                            dblAWDays = dblAWDays + ValueConverter.Dbl(dt.Rows[j][StringTable.jj(143316583)]);

                                            // This key is set to 0 for every month that appears in
                                            // the group, not accumulated, so a month with rows
                                            // always has an explicit zero here.
                                            dicRow[StringTable.jj(146667748) + iMon] = 0;

                                            // When the run reaches the final row without meeting a
                                            // different value, i is set to that row. Without this,
                                            // the outer loop would resume one row after the start
                                            // of the run and process its remaining rows again.
                                            if (j == dt.Rows.Count - 1)
                                            {
                                                i = j;
                                            }
                                        }
                                        #region Insert or update data to mdb file
                                        // A group whose rows never yield a non-empty id is skipped
                                        // entirely. An empty name is replaced by a fixed value
                                        // before the command is built.
                                        if (strEmpId != string.Empty)
                                        {
                                            if (strEmpName == string.Empty)
                                            {
                                                strEmpName = StringTable.jj(143288186);
                                            }
                                            OleDbCommand cmd = new OleDbCommand();
                                            cmd.Connection = upconn;
                                            // The command text is built from fixed pieces around
                                            // the file name, the three identity fields, the flag,
                                            // the group totals and a fixed list of dicRow keys.
                                            // Single quotes in the identity fields are doubled so
                                            // each value stays within its quoted literal. Numbers
                                            // are appended with default double formatting, which
                                            // follows the current culture.
                                            cmd.CommandText = StringTable.jj(146667755) + strNewFileName + StringTable.jj(146667719) + strEmpId.Replace("'", "''") + StringTable.jj(143331851) + strEmpName.Replace("'", "''") + StringTable.jj(143282692) + strEmpCardId.Replace("'", "''") + StringTable.jj(143287773) + strWeekOffShift + StringTable.jj(143282923) +
                                                dblPresentDays + StringTable.jj(143288297) + dblOTHours + StringTable.jj(143288297) + dblAWDays + StringTable.jj(143288297) + dblDNDDays + StringTable.jj(143288297) + dblNPDays + StringTable.jj(143288297) + dblEGDays + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654726)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654730)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654750)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654946)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654966)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654970)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654926)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654941)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654880)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654903)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654907)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654863)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654867)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654567)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654571)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654591)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654531)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654551)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654555)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654511)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654515)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654471)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654475)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654495)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654691)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654711)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654715)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654671)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654675)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654631)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654635)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654655)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654595)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654615)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654619)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654319)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654323)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654277)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654287)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654289)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654299)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654253)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654263)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654264)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654221)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654230)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654232)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654434)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654452)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654462)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654400)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654410)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654428)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654374)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654376)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654397)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654342)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654347)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654365)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654055)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654057)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654079)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654029)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654035)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146653985)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654007)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146653957)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146653962)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146653979)]) + StringTable.jj(143288297) +
                                                ValueConverter.Dbl(dicRow[StringTable.jj(146654184)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654206)]) + StringTable.jj(143288297) + ValueConverter.Dbl(dicRow[StringTable.jj(146654156)]) + StringTable.jj(146654162);
                                            // One command is executed per group, all on the single
                                            // connection opened above.
                                            cmd.ExecuteNonQuery();
                                        }
                                        #endregion Insert or update data to mdb file
                                    }

                                    }
                                    finally
                                    {
                                    upconn.Close();
                                    }
                                    // The rename happens only after the connection has been
                                    // closed, so the export is no longer held open when it is
                                    // moved.
                                    if (File.Exists(strExportedAttendanceMDBPath))
                                    {
                                        // The renamed path swaps the extension piece for another
                                        // fixed piece plus the two-character suffix.
                                        // String.Replace changes every occurrence of that piece in
                                        // the full path, including any in folder names.
                                        string strRenamedPath = strExportedAttendanceMDBPath.Replace(StringTable.jj(146667923), StringTable.jj(143290084) + down_parameter);
                                        // File.Move throws if the destination exists, so a file
                                        // left at the new path by an earlier run is deleted first.
                                        if (File.Exists(strRenamedPath))
                                        {
                                            File.Delete(strRenamedPath);
                                        }
                                        File.Move(strExportedAttendanceMDBPath, strRenamedPath);
                                        // Success is reported only if the renamed file is actually
                                        // present: the flag is set true together with its path, or
                                        // else false with no path written.
                                        if (File.Exists(strRenamedPath))
                                        {
                                            this.Hash[StringTable.jj(146654126)] = true;
                                            this.Hash[StringTable.jj(146654082)] = strRenamedPath;
                                        }
                                        else
                                        {
                                            this.Hash[StringTable.jj(146654126)] = false;
                                        }
                                    }
                                    #endregion
                                }
                            }

                            //Print As TXT Leave File
                            else if (strReportName == StringTable.jj(145413135))
                            {
                                #region TXT FILE GENERATION
                                // This parameter selects between two templates, with eight
                                // placeholders when true and eleven when false. It also decides
                                // which replacement chain fills each line.
                                bool blnIsUpLeave = ValueConverter.Bool(objRepParams[StringTable.jj(146653797)]);
                                string strErrors = string.Empty;
                                StringBuilder sbOut = new StringBuilder();
                                string[] arrFources;
                                // The placeholders are joined with strDeli into a single template
                                // line, with no delimiter after the last one. Each output line is
                                // this template with its placeholders replaced.
                                arrFources = new string[] { StringTable.jj(146653767), StringTable.jj(146653781), StringTable.jj(146653784), StringTable.jj(146653738), StringTable.jj(146653754),
                                    StringTable.jj(146653706), StringTable.jj(146653925), StringTable.jj(146653949), StringTable.jj(146653909), StringTable.jj(146653856), StringTable.jj(146653876) };
                                string[] arrConsolidatedFields = { StringTable.jj(146653767), StringTable.jj(146653781), StringTable.jj(146653829), StringTable.jj(146653845), StringTable.jj(146653541), StringTable.jj(146653556), StringTable.jj(146653509), StringTable.jj(146653526) };
                                string strDeli = StringTable.jj(146653475);
                                string strFields = string.Empty;
                                if (blnIsUpLeave)
                                {
                                    for (int i = 0; i < arrConsolidatedFields.Length; i++)
                                    {
                                        // For three placeholders P1, P2 and P3 and delimiter D,
                                        // the loop yields P1DP2DP3. The delimiter is appended only
                                        // while i is below the last index.
                                        strFields += arrConsolidatedFields[i] + ((i < arrConsolidatedFields.Length - 1) ? strDeli : string.Empty);
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < arrFources.Length; i++)
                                    {
                                        strFields += arrFources[i] + ((i < arrFources.Length - 1) ? strDeli : string.Empty);
                                    }
                                }
                                // The period start and end come from the report parameters and
                                // bound the range tests below, inclusive at both ends.
                                DateTime dsd = ValueConverter.Date(objRepParams[StringTable.jj(144166637)]);
                                DateTime ded = ValueConverter.Date(objRepParams[StringTable.jj(144155137)]);

                                // The row count is captured once into i, so rows appended to this
                                // same table further down are never visited by this loop.
                                DataTable objTable = ((DataSet)DataSource).Tables[StringTable.jj(142814854)];
                                for (int i = objTable.Rows.Count, j = 0; j < i; j++)
                                {
                                    DataRow dr = objTable.Rows[j];
                                    // Only the first row of each run of equal grouping values,
                                    // compared as integers, is processed. The other rows of the
                                    // run contribute only through the Compute aggregates below,
                                    // which filter on that grouping value.
                                    if (j <= 0 || ValueConverter.Int(dr[StringTable.jj(143284824)]) != ValueConverter.Int(objTable.Rows[j - 1][StringTable.jj(143284824)]))
                                    {
                                        // blnInrange tests one date column against the period, and
                                        // blnOutrange is true when either of two other date
                                        // columns falls inside it. A date equal to ded counts as
                                        // inside.
                                        bool blnInrange = ValueConverter.Date(dr[StringTable.jj(142814274)]) >= dsd && ValueConverter.Date(dr[StringTable.jj(142814274)]) <= ded;
                                        bool blnOutrange = (ValueConverter.Date(dr[StringTable.jj(143284908)]) >= dsd && ValueConverter.Date(dr[StringTable.jj(143284908)]) <= ded) || (ValueConverter.Date(dr[StringTable.jj(142814211)]) >= dsd && ValueConverter.Date(dr[StringTable.jj(142814211)]) <= ded);
                                        // The loop walks backwards while characters are numeric
                                        // and keeps the index of the leftmost digit of the
                                        // trailing run. For "AB123" it stops at 'B' with index 2
                                        // and keeps "123". For "AB" it breaks at once with index 0
                                        // and keeps the whole text, and an all-digit value is also
                                        // kept whole. char.IsNumber also accepts non-ASCII numeric
                                        // characters.
                                        string strLeCode = ValueConverter.Str(dr[StringTable.jj(143384445)]).Trim();
                                        int iLeCodeLoc = 0;
                                        for (int iLeCodeLocLoop = strLeCode.Length - 1; iLeCodeLocLoop >= 0; iLeCodeLocLoop--)
                                        {
                                            if (!char.IsNumber(strLeCode, iLeCodeLocLoop))
                                            {
                                                break;
                                            }
                                            iLeCodeLoc = iLeCodeLocLoop;
                                        }
                                        strLeCode = strLeCode.Substring(iLeCodeLoc);
                                        // The occupied value is upper-cased before comparison, so
                                        // the column's case does not matter.
                                        string strRHOccupied = ValueConverter.Str(dr[StringTable.jj(143269182)]).ToUpper();
                                        string strAdvanceDeducted = StringTable.jj(143269351);
                                        string strAdvanceDate = ValueConverter.Str(dr[StringTable.jj(143380863)]);
                                        // When the occupied value equals the fixed value, the
                                        // second advance column is used unless it is blank, and
                                        // the deducted marker records which column was chosen.
                                        // Otherwise the first column and the default marker are
                                        // kept.
                                        if (strRHOccupied == StringTable.jj(143269351))
                                        {
                                            strAdvanceDate = ValueConverter.IsBlank(dr[StringTable.jj(143380826)]) ? ValueConverter.Str(dr[StringTable.jj(143380863)]) : ValueConverter.Str(dr[StringTable.jj(143380826)]);
                                            strAdvanceDeducted = ValueConverter.IsBlank(dr[StringTable.jj(143380826)]) ? StringTable.jj(143269351) : StringTable.jj(143281833);
                                        }
                                        string strLeaveForm = string.Empty;
                                        // The leave form is set only when blnOutrange is true, and
                                        // otherwise stays empty. The lowered name column is first
                                        // tested for containing one value, then for equality with
                                        // three more, with a final default.
                                        if (blnOutrange) //input dates not in leave dates
                                        {
                                            if (ValueConverter.Str(dr[StringTable.jj(143380666)]).ToLower().Contains(StringTable.jj(146653493)))
                                            {
                                                strLeaveForm = StringTable.jj(143281673); //EL
                                            }
                                            else if (ValueConverter.Str(dr[StringTable.jj(143380666)]).ToLower() == StringTable.jj(146653497))
                                            {
                                                strLeaveForm = StringTable.jj(143338276);//HPL
                                            }
                                            else if (ValueConverter.Str(dr[StringTable.jj(143380666)]).ToLower() == StringTable.jj(146653449))
                                            {
                                                strLeaveForm = StringTable.jj(143281833);//EOL
                                            }
                                            else if (ValueConverter.Str(dr[StringTable.jj(143380666)]).ToLower() == StringTable.jj(146653668))
                                            {
                                                strLeaveForm = StringTable.jj(143301448);//SL
                                            }
                                            else
                                            {
                                                strLeaveForm = StringTable.jj(143311761);//CL
                                            }

                                        }


                                        double dblDEC = 0;
                                        double dblDED = 0;
                                        double dblDMY = 0;
                                        double dblDOC = 0;
                                        double dblDTM = 0;
                                        double dblDTS = 0;
                                        double dblERN = 0;
                                        // Each aggregate runs DataTable.Compute over all rows
                                        // whose grouping column equals this row's value, then
                                        // rounds to a whole number with
                                        // MidpointRounding.AwayFromZero. So 2.5 becomes 3, where
                                        // the default banker's rounding would give 2.
                                        dblDEC = Math.Round(ValueConverter.Dbl(objTable.Compute(StringTable.jj(146653688), StringTable.jj(143284740) + ValueConverter.Int(dr[StringTable.jj(143284824)]))), 0, MidpointRounding.AwayFromZero);
                                        dblDED = Math.Round(ValueConverter.Dbl(objTable.Compute(StringTable.jj(146653652), StringTable.jj(143284740) + ValueConverter.Int(dr[StringTable.jj(143284824)]))), 0, MidpointRounding.AwayFromZero);
                                        // dblDMY rounds three aggregates separately before adding
                                        // them. Totals of 0.5, 0.5 and 0.5 give 1 + 1 + 1 = 3, not
                                        // the 2 that rounding their 1.5 sum would give.
                                        dblDMY = Math.Round(ValueConverter.Dbl(objTable.Compute(StringTable.jj(146653615), StringTable.jj(143284740) + ValueConverter.Int(dr[StringTable.jj(143284824)]))), 0, MidpointRounding.AwayFromZero) + Math.Round(ValueConverter.Dbl(objTable.Compute(StringTable.jj(146653630), StringTable.jj(143284740) + ValueConverter.Int(dr[StringTable.jj(143284824)]))), 0, MidpointRounding.AwayFromZero) + Math.Round(ValueConverter.Dbl(objTable.Compute(StringTable.jj(146653577), StringTable.jj(143284740) + ValueConverter.Int(dr[StringTable.jj(143284824)]))), 0, MidpointRounding.AwayFromZero);
                                        dblDTM = Math.Round(ValueConverter.Dbl(objTable.Compute(StringTable.jj(146653592), StringTable.jj(143284740) + ValueConverter.Int(dr[StringTable.jj(143284824)]))), 0, MidpointRounding.AwayFromZero);
                                        dblDOC = Math.Round(ValueConverter.Dbl(objTable.Compute(StringTable.jj(146653300), StringTable.jj(143284740) + ValueConverter.Int(dr[StringTable.jj(143284824)]))), 0, MidpointRounding.AwayFromZero);
                                        dblDTS = Math.Round(ValueConverter.Dbl(objTable.Compute(StringTable.jj(146653248), StringTable.jj(143284740) + ValueConverter.Int(dr[StringTable.jj(143284824)]))), 0, MidpointRounding.AwayFromZero);
                                        dblERN = Math.Round(ValueConverter.Dbl(objTable.Compute(StringTable.jj(146653278), StringTable.jj(143284740) + ValueConverter.Int(dr[StringTable.jj(143284824)]))), 0, MidpointRounding.AwayFromZero);
                                        // dblNCPDays is the default NCP figure. It is used
                                        // whenever Users.considerNCPDays is off, the field list is
                                        // blank, or the named column is missing.
                                        double dblNCPDays = Math.Round(ValueConverter.Dbl(objTable.Compute(StringTable.jj(146653239), StringTable.jj(143284740) + ValueConverter.Int(dr[StringTable.jj(143284824)]))), 0, MidpointRounding.AwayFromZero);
                                        double dblFld = 0;
                                        // When Users.considerNCPDays is set, Users.NCPDaysFields
                                        // decides the figure: blank uses the default aggregate;
                                        // one field aggregates that column over the group; two
                                        // fields subtract the second from the first; three or more
                                        // aggregate the third field.
                                        if (Users.considerNCPDays)
                                        {
                                            if (ValueConverter.IsBlank(Users.NCPDaysFields))
                                            {
                                                dblFld = dblNCPDays;
                                            }
                                            else
                                            {
                                                // Commas at both ends are trimmed before splitting,
                                                // so ",X," counts as one field, while "A,,B" still
                                                // splits into three entries with an empty second
                                                // one.
                                                string[] ncpDaysFields = (Users.NCPDaysFields).Trim(new char[] { ',' }).Split(new char[] { ',' });
                                                if (ncpDaysFields.Length == 1)
                                                {
                                                    // The single named column is aggregated only if the
                                                    // table has it. Otherwise the default figure is used
                                                    // instead of throwing.
                                                    if (objTable.Columns.Contains(ncpDaysFields[0]))
                                                    {
                                                        dblFld = Math.Round(ValueConverter.Dbl(objTable.Compute(StringTable.jj(143158215) + ncpDaysFields[0].ToString() + StringTable.jj(143290113), StringTable.jj(143284740) + ValueConverter.Int(dr[StringTable.jj(143284824)]))), 0, MidpointRounding.AwayFromZero);
                                                    }
                                                    else
                                                    {
                                                        dblFld = dblNCPDays;
                                                    }
                                                }
                                                else if (ncpDaysFields.Length == 2)
                                                {
                                                    // Unlike the other cases, this uses only the current
                                                    // row's two values rather than a group aggregate,
                                                    // and it does not check that the columns exist. A
                                                    // missing column makes the DataRow indexer throw,
                                                    // which ends as an error result.
                                                    dblFld = ValueConverter.Dbl(dr[ncpDaysFields[0]]) - ValueConverter.Dbl(dr[ncpDaysFields[1]]);
                                                    dblFld = Math.Round(dblFld, 0, MidpointRounding.AwayFromZero);
                                                }
                                                else if (ncpDaysFields.Length >= 3)
                                                {
                                                    // With three or more entries only the third is used,
                                                    // with the same existence check and group aggregate
                                                    // as the one-field case. The first two entries are
                                                    // ignored here.
                                                    if (objTable.Columns.Contains(ncpDaysFields[2]))
                                                    {
                                                        dblFld = Math.Round(ValueConverter.Dbl(objTable.Compute(StringTable.jj(143158215) + ncpDaysFields[2].ToString() + StringTable.jj(143290113), StringTable.jj(143284740) + ValueConverter.Int(dr[StringTable.jj(143284824)]))), 0, MidpointRounding.AwayFromZero);
                                                    }
                                                    else
                                                    {
                                                        dblFld = dblNCPDays;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            dblFld = dblNCPDays;
                                        }
                                        // The employee code written to the text line is this
                                        // trimmed column. The trailing-digit code computed above
                                        // is used only for the appended rows.
                                        string strEmpCode = ValueConverter.Str(dr[StringTable.jj(142770663)]).Trim();
                                        #region Create String
                                        // With the flag set, the row becomes one text line.
                                        // Without it, a new row with the computed values is
                                        // appended to the source table and no file is written.
                                        if (blnConsiderNCPDaysAsPresent)
                                        {
                                            if (blnIsUpLeave)
                                            {
                                                // Each Replace substitutes one placeholder in chain
                                                // order. A substituted value that contains a
                                                // placeholder still to come would be changed again,
                                                // so the chain order matters if values can contain
                                                // placeholder text.
                                                sbOut.AppendLine(strFields
                                                        .Replace(StringTable.jj(146653767), strEmpCode)
                                                        .Replace(StringTable.jj(146653781), ValueConverter.Str(dr[StringTable.jj(143282357)]).Trim())
                                                        .Replace(StringTable.jj(146653829), dblDEC.ToString())
                                                        .Replace(StringTable.jj(146653845), dblDED.ToString())
                                                        .Replace(StringTable.jj(146653541), dblDTS.ToString())
                                                        .Replace(StringTable.jj(146653556), dblDMY.ToString())
                                                        .Replace(StringTable.jj(146653509), dblDTM.ToString())
                                                        .Replace(StringTable.jj(146653526), dblDOC.ToString()));
                                            }
                                            else
                                            {
                                                // The eleven-placeholder chain additionally writes
                                                // dblERN and the NCP figure through
                                                // ValueConverter.Int. It replaces the last
                                                // placeholder with an empty string, which leaves an
                                                // empty final field after the delimiter.
                                                sbOut.AppendLine(strFields
                                                        .Replace(StringTable.jj(146653767), strEmpCode)
                                                        .Replace(StringTable.jj(146653781), ValueConverter.Str(dr[StringTable.jj(143282357)]).Trim())
                                                        .Replace(StringTable.jj(146653784), dblERN.ToString())
                                                        .Replace(StringTable.jj(146653738), dblDEC.ToString())
                                                        .Replace(StringTable.jj(146653754), dblDED.ToString())
                                                        .Replace(StringTable.jj(146653706), dblDTS.ToString())
                                                        .Replace(StringTable.jj(146653925), dblDMY.ToString())
                                                        .Replace(StringTable.jj(146653949), dblDOC.ToString())
                                                        .Replace(StringTable.jj(146653909), dblDTM.ToString())
                                                        .Replace(StringTable.jj(146653856), ValueConverter.Int(dblFld).ToString())
                                                        .Replace(StringTable.jj(146653876), string.Empty));
                                            }
                                        }
                                        else
                                        {
                                            // The new row uses the source table's schema. It gets
                                            // a fixed marker in one column, the trailing-digit
                                            // code, the card value, the rounded aggregates, and
                                            // this row's AB value converted to an integer.
                                            DataRow drRow = objTable.NewRow();
                                            drRow[StringTable.jj(143282392)] = StringTable.jj(143315800);
                                            drRow[StringTable.jj(143384445)] = strLeCode;
                                            drRow[StringTable.jj(143282357)] = ValueConverter.Str(dr[StringTable.jj(143282357)]);
                                            drRow[StringTable.jj(142814568)] = dblDEC;
                                            drRow[StringTable.jj(142814660)] = dblDED;
                                            drRow[StringTable.jj(142814585)] = dblDMY;
                                            drRow[StringTable.jj(142814506)] = dblDOC;
                                            drRow[StringTable.jj(142814501)] = dblDTM;
                                            drRow[StringTable.jj(143316583)] = ValueConverter.Int(dr[StringTable.jj(143316583)]);
                                            // Range-dependent values are copied only for the range
                                            // test that matched. Each date is copied only when its
                                            // year is after 1950, so other dates leave the new
                                            // row's columns at their default.
                                            if (blnInrange)
                                            {
                                                drRow[StringTable.jj(143380863)] = strAdvanceDate;
                                                drRow[StringTable.jj(143380826)] = strAdvanceDeducted;
                                                if (ValueConverter.Date(dr[StringTable.jj(143306936)]).Year > 1950)
                                                {
                                                    drRow[StringTable.jj(143306936)] = ValueConverter.Date(dr[StringTable.jj(143306936)]);
                                                }
                                                drRow[StringTable.jj(143269182)] = strRHOccupied;
                                                if (ValueConverter.Date(dr[StringTable.jj(142814274)]).Year > 1950)
                                                {
                                                    drRow[StringTable.jj(142814274)] = ValueConverter.Date(dr[StringTable.jj(142814274)]);
                                                }
                                                if (ValueConverter.Date(dr[StringTable.jj(142814299)]).Year > 1950)
                                                {
                                                    drRow[StringTable.jj(142814299)] = ValueConverter.Date(dr[StringTable.jj(142814299)]);
                                                }
                                            }
                                            if (blnOutrange)
                                            {
                                                if (ValueConverter.Date(dr[StringTable.jj(143284908)]).Year > 1950)
                                                {
                                                    drRow[StringTable.jj(143284908)] = ValueConverter.Date(dr[StringTable.jj(143284908)]);
                                                }
                                                if (ValueConverter.Date(dr[StringTable.jj(142814211)]).Year > 1950)
                                                {
                                                    drRow[StringTable.jj(142814211)] = ValueConverter.Date(dr[StringTable.jj(142814211)]);
                                                }
                                                drRow[StringTable.jj(142814256)] = strLeaveForm;
                                            }
                                            // The appended rows remain in DataSource's table after
                                            // Load returns, and they are this branch's only output
                                            // when no file is written.
                                            objTable.Rows.Add(drRow);
                                        }
                                        #endregion
                                    }
                                }
                                // The file is written only when the flag is set. Any collected
                                // error text is thrown instead, and the catch turns it into an
                                // error result with the success flag false.
                                if (blnConsiderNCPDaysAsPresent)
                                {
                                    if (strErrors.Trim() == string.Empty)
                                    {
                                        #region Create Text File
                                        // The file name is a mapped output folder, a fixed prefix,
                                        // the result of AppManager.GetUniqueString(true) and a
                                        // text extension.
                                        string strGenFileName = HttpContext.Current.Server.MapPath(StringTable.jj(146653197)) + StringTable.jj(146653206) + AppManager.GetUniqueString(true) + StringTable.jj(143286004);
                                        // File.WriteAllText without an encoding writes UTF-8
                                        // without a byte order mark, and it overwrites any
                                        // existing file of that name.
                                        File.WriteAllText(strGenFileName, sbOut.ToString());
                                        // The success flag and the generated path are set
                                        // together, and only after the write returned without
                                        // throwing.
                                        Hash[StringTable.jj(146654126)] = true;
                                        Hash[StringTable.jj(146654082)] = strGenFileName;
                                        #endregion
                                    }
                                    else
                                    {
                                        // The exception message is a fixed prefix followed by all
                                        // collected messages. The outer catch copies it into
                                        // ExcMessage.
                                        throw new Exception(StringTable.jj(146653210) + strErrors);
                                    }
                                }
                                #endregion TXT FILE GENERATION
                            }
                            //print as pwd file
                            else if (strReportName == StringTable.jj(143025270))
                            {
                                #region pwd FILE GENERATION

                                // This branch checks the first row of each group against length
                                // and character rules and collects every failure in strErrors. It
                                // writes the file only if no rule failed, so the export contains
                                // all groups or none.
                                string strErrors = string.Empty;
                                StringBuilder sbOut = new StringBuilder();
                                string[] arrFources;
                                // Seven placeholders form this template, and its second
                                // placeholder is the same one the text leave templates use for the
                                // card value.
                                arrFources = new string[] { StringTable.jj(146653348), StringTable.jj(146653781), StringTable.jj(146653367),
                                    StringTable.jj(146653313), StringTable.jj(146653341),StringTable.jj(146657132),StringTable.jj(146657094) };
                                string strDeli = StringTable.jj(146653475);
                                string strFields = string.Empty;
                                for (int i = 0; i < arrFources.Length; i++)
                                {
                                    strFields += arrFources[i] + ((i < arrFources.Length - 1) ? strDeli : string.Empty);
                                }

                                DataTable objTable = ((DataSet)DataSource).Tables[StringTable.jj(142814854)];
                                for (int i = objTable.Rows.Count, j = 0; j < i; j++)
                                {
                                    DataRow dr = objTable.Rows[j];
                                    // Grouping works as in the text leave branch: only the first
                                    // row of each run of equal integer grouping values is checked
                                    // and written.
                                    if (j <= 0 || ValueConverter.Int(dr[StringTable.jj(143284824)]) != ValueConverter.Int(objTable.Rows[j - 1][StringTable.jj(143284824)]))
                                    {
                                        string strEmpCode = ValueConverter.Str(dr[StringTable.jj(143384445)]).Trim();
                                        int iLeCodeLoc = 0;
                                        for (int iLeCodeLocLoop = strEmpCode.Length - 1; iLeCodeLocLoop >= 0; iLeCodeLocLoop--)
                                        {
                                            if (!char.IsNumber(strEmpCode, iLeCodeLocLoop))
                                            {
                                                break;
                                            }
                                            iLeCodeLoc = iLeCodeLocLoop;
                                        }
                                        strEmpCode = strEmpCode.Substring(iLeCodeLoc);
                                        // After the trailing-digit extraction the code must be a
                                        // positive number of at most seven characters. For
                                        // "EMP0012345" the code is "0012345", value 12345 and
                                        // length 7, so it passes. "12345678" is kept whole and
                                        // fails on length 8.
                                        if (ValueConverter.Int(strEmpCode) <= 0)
                                        {
                                            // Every message starts with two of the row's column
                                            // values separated by a fixed piece, so each failure
                                            // can be traced to its row. Messages are concatenated
                                            // with no separator added here.
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146657119);
                                        }
                                        else if (ValueConverter.Str(strEmpCode).Length > 7)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146657055);
                                        }
                                        // The category must be non-empty, at most 85 characters,
                                        // and contain only ASCII letters, digits, '.' (46) and
                                        // space (32). The ranges 48–57, 65–90 and 97–122 are the
                                        // ASCII codes for digits, upper-case and lower-case
                                        // letters.
                                        string strCatCode = ValueConverter.Str(dr[StringTable.jj(143282357)]).Trim();
                                        if (strCatCode == string.Empty)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146657187);
                                        }
                                        else if (strCatCode.Length > 85)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146657160);
                                        }
                                        else
                                        {
                                            // The character loop stops at the first bad character,
                                            // so a field adds at most one message for bad
                                            // characters per row.
                                            foreach (char chk in strCatCode)
                                            {
                                                if (!((chk >= 48 && chk <= 57) || (chk >= 65 && chk <= 90)
                                                    || (chk >= 97 && chk <= 122) || chk == 46 || chk == 32))
                                                {
                                                    strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146656805);
                                                    break;
                                                }
                                            }
                                        }
                                        // The record number must be non-empty and at most 16
                                        // characters, using ASCII letters, digits and '/' (47)
                                        // only, so spaces and dots are rejected.
                                        string strRecordNo = ValueConverter.Str(dr[StringTable.jj(142814443)]).Trim();
                                        if (strRecordNo == string.Empty)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146657014);
                                        }
                                        else if (strRecordNo.Length > 16)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146656990);
                                        }
                                        else
                                        {
                                            foreach (char chk in strRecordNo)
                                            {
                                                if (!((chk >= 48 && chk <= 57) || (chk >= 65 && chk <= 90)
                                                    || (chk >= 97 && chk <= 122) || chk == 47))
                                                {
                                                    strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146656629);
                                                    break;
                                                }
                                            }
                                        }
                                        // The title follows the same rules as the category:
                                        // non-empty, at most 85 characters, and only letters,
                                        // digits, '.' and space.
                                        string strRecordTitle = ValueConverter.Str(dr[StringTable.jj(142814459)]).Trim();
                                        if (strRecordTitle == string.Empty)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146656543);
                                        }
                                        else if (strRecordTitle.Length > 85)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146656704);
                                        }
                                        else
                                        {
                                            foreach (char chk in strRecordTitle)
                                            {
                                                if (!((chk >= 48 && chk <= 57) || (chk >= 65 && chk <= 90)
                                                    || (chk >= 97 && chk <= 122) || chk == 46 || chk == 32))
                                                {
                                                    strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146656667);
                                                    break;
                                                }
                                            }
                                        }
                                        // The id number has no emptiness check, so an empty value
                                        // passes. A non-empty one must be at most 12 ASCII digits.
                                        string strIdNumber = ValueConverter.Str(dr[StringTable.jj(143648106)]).Trim();
                                        if (strIdNumber.Length > 12)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146656307);
                                        }
                                        else
                                        {
                                            foreach (char chk in strIdNumber)
                                            {
                                                if (!(chk >= 48 && chk <= 57))
                                                {
                                                    strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146656460);
                                                    break;
                                                }
                                            }
                                        }
                                        // The contact number is required and limited to 15
                                        // characters, with no character check.
                                        string strContactNumber = ValueConverter.Str(dr[StringTable.jj(142814398)]).Trim();
                                        if (strContactNumber == string.Empty)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146656106);
                                        }
                                        else if (strContactNumber.Length > 15)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146656094);
                                        }
                                        // The reference number is required and limited to 11
                                        // characters, also with no character check.
                                        string strReferenceNumber = ValueConverter.Str(dr[StringTable.jj(142814358)]).Trim();
                                        if (strReferenceNumber == string.Empty)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146656241);
                                        }
                                        else if (strReferenceNumber.Length > 11)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146656220);
                                        }

                                        #region Create String
                                        // The checks above run whether or not the flag is set, but
                                        // lines are built, and errors thrown, only when it is
                                        // true, so without it this branch has no effect. The code
                                        // and category are written trimmed and the other five
                                        // columns as read.
                                        if (blnConsiderNCPDaysAsPresent)
                                        {
                                            sbOut.AppendLine(strFields
                                                    .Replace(StringTable.jj(146653348), strEmpCode)
                                                    .Replace(StringTable.jj(146653781), ValueConverter.Str(dr[StringTable.jj(143282357)]).Trim())
                                                    .Replace(StringTable.jj(146653367), ValueConverter.Str(dr[StringTable.jj(142814443)]).ToString())
                                                    .Replace(StringTable.jj(146653313),  ValueConverter.Str(dr[StringTable.jj(142814459)]).ToString())
                                                    .Replace(StringTable.jj(146653341), ValueConverter.Str(dr[StringTable.jj(143648106)]))
                                                    .Replace(StringTable.jj(146657132), ValueConverter.Str(dr[StringTable.jj(142814398)]).ToString())
                                                    .Replace(StringTable.jj(146657094), ValueConverter.Str(dr[StringTable.jj(142814358)]).ToString()));
                                        }
                                        #endregion
                                    }
                                }
                                if (blnConsiderNCPDaysAsPresent)
                                {
                                    if (strErrors.Trim() == string.Empty)
                                    {
                                        #region Create Text File
                                        // The naming follows the text leave file with a different
                                        // prefix. The error prefix thrown below is the same one
                                        // the TDC branch uses.
                                        string strGenFileName = HttpContext.Current.Server.MapPath(StringTable.jj(146653197)) + StringTable.jj(146655854) + AppManager.GetUniqueString(true) + StringTable.jj(143286004);
                                        File.WriteAllText(strGenFileName, sbOut.ToString());
                                        Hash[StringTable.jj(146654126)] = true;
                                        Hash[StringTable.jj(146654082)] = strGenFileName;
                                        #endregion
                                    }
                                    else
                                    {
                                        throw new Exception(StringTable.jj(146655871) + strErrors);
                                    }
                                }
                                #endregion pwd FILE GENERATION
                            }
                            //print as TDC Leave file
                            else if (strReportName == StringTable.jj(145413137))
                            {
                                #region TDC FILE GENERATION

                                // This branch uses fourteen placeholders and follows the same
                                // first-row-per-group, all-or-nothing validation as the previous
                                // branch. It adds rules for the sanction, advance and date fields.
                                string strErrors = string.Empty;
                                StringBuilder sbOut = new StringBuilder();
                                string[] arrFources;
                                arrFources = new string[] { StringTable.jj(146653348), StringTable.jj(146653781),
                                    StringTable.jj(146655804),StringTable.jj(146655760), StringTable.jj(146655983),StringTable.jj(146655999),StringTable.jj(146655953),
                                    StringTable.jj(146655917), StringTable.jj(146655929), StringTable.jj(146655886), StringTable.jj(146655585),
                                    StringTable.jj(146655608), StringTable.jj(146655574), StringTable.jj(146655532) };
                                string strDeli = StringTable.jj(146653475);
                                string strFields = string.Empty;
                                for (int i = 0; i < arrFources.Length; i++)
                                {
                                    strFields += arrFources[i] + ((i < arrFources.Length - 1) ? strDeli : string.Empty);
                                }

                                DataTable objTable = ((DataSet)DataSource).Tables[StringTable.jj(142814854)];
                                for (int i = objTable.Rows.Count, j = 0; j < i; j++)
                                {
                                    DataRow dr = objTable.Rows[j];
                                    if (j <= 0 || ValueConverter.Int(dr[StringTable.jj(143284824)]) != ValueConverter.Int(objTable.Rows[j - 1][StringTable.jj(143284824)]))
                                    {
                                        string strEmpCode = ValueConverter.Str(dr[StringTable.jj(143384445)]).Trim();
                                        int iLeCodeLoc = 0;
                                        for (int iLeCodeLocLoop = strEmpCode.Length - 1; iLeCodeLocLoop >= 0; iLeCodeLocLoop--)
                                        {
                                            if (!char.IsNumber(strEmpCode, iLeCodeLocLoop))
                                            {
                                                break;
                                            }
                                            iLeCodeLoc = iLeCodeLocLoop;
                                        }
                                        // The employee code extraction and its positive,
                                        // seven-character limit are identical to the previous
                                        // branch.
                                        strEmpCode = strEmpCode.Substring(iLeCodeLoc);
                                        if (ValueConverter.Int(strEmpCode) <= 0)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146657119);
                                        }
                                        else if (ValueConverter.Str(strEmpCode).Length > 7)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146657055);
                                        }
                                        string strCatCode = ValueConverter.Str(dr[StringTable.jj(143282357)]).Trim();
                                        if (strCatCode == string.Empty)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146657187);
                                        }
                                        else if (strCatCode.Length > 85)
                                        {
                                            // The category rules match the previous branch, but
                                            // the length and character failures use different
                                            // message pieces.
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146655492);
                                        }
                                        else
                                        {
                                            foreach (char chk in strCatCode)
                                            {
                                                if (!((chk >= 48 && chk <= 57) || (chk >= 65 && chk <= 90)
                                                    || (chk >= 97 && chk <= 122) || chk == 46 || chk == 32))
                                                {
                                                    strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146655696);
                                                    break;
                                                }
                                            }
                                        }
                                        // The record type is not trimmed, so a single character
                                        // padded with a space fails the one-character limit.
                                        string strRecordType = ValueConverter.Str(dr[StringTable.jj(143210926)]);
                                        if (strRecordType == string.Empty)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146655340);
                                        }
                                        else if (strRecordType.Length > 1)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146655268);
                                        }
                                        // The sanction number is optional. When present it must be
                                        // at most 10 ASCII digits, must not equal a fixed value,
                                        // and must not start with either of two fixed values.
                                        string strSanctionNo = ValueConverter.Str(dr[StringTable.jj(143270436)]).Trim();
                                        if (strSanctionNo != string.Empty)
                                        {
                                            if (strSanctionNo.Length > 10)
                                            {
                                                strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146655436);
                                            }
                                            else
                                            {
                                                foreach (char chk in strSanctionNo)
                                                {
                                                    if (!((chk >= 48 && chk <= 57)))
                                                    {
                                                        strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146659173);
                                                        break;
                                                    }
                                                }
                                                // The equality and prefix checks run even after a
                                                // digit failure, so one sanction number can add
                                                // several messages.
                                                if (ValueConverter.Str(strSanctionNo) == StringTable.jj(143288186))
                                                {
                                                    strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146659119);
                                                }
                                                if (ValueConverter.Str(strSanctionNo).StartsWith(StringTable.jj(143288186)) || ValueConverter.Str(strSanctionNo).StartsWith(StringTable.jj(146659314)))
                                                {
                                                    strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146659269);
                                                }
                                            }
                                        }
                                        // The authority is optional and limited to 50 characters.
                                        // A new Regex is built for every checked row.
                                        string strSanctionAuthority = ValueConverter.Str(dr[StringTable.jj(143271685)]).Trim();
                                        if (strSanctionAuthority != string.Empty)
                                        {
                                            if (strSanctionAuthority.Length > 50)
                                            {
                                                strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146659222);
                                            }
                                            else
                                            {
                                                System.Text.RegularExpressions.Regex pattern = new Regex(StringTable.jj(146658863));
                                                Match match = pattern.Match(strSanctionAuthority);
                                                // Regex.Match succeeds if the pattern is found
                                                // anywhere in the text, so whether the whole value
                                                // must conform depends on anchors inside the pattern
                                                // itself.
                                                if (!match.Success)
                                                {
                                                    strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146659059);
                                                }
                                            }
                                        }
                                        string strAbsenceType = ValueConverter.Str(dr[StringTable.jj(143372358)]);
                                        string strAdvanceTypeOccupied = ValueConverter.Str(dr[StringTable.jj(143269182)]);
                                        // Any occupied value other than the two accepted ones is
                                        // replaced by a third fixed value before it is used and
                                        // written.
                                        if (strAdvanceTypeOccupied != StringTable.jj(143269351) && strAdvanceTypeOccupied != StringTable.jj(143281825))
                                        {
                                            strAdvanceTypeOccupied = StringTable.jj(143339161);
                                        }
                                        string strAdvanceDate = string.Empty;
                                        // The advance date comes from the second column only when
                                        // both the absence type and the occupied value,
                                        // upper-cased, equal the fixed values. Otherwise it comes
                                        // from the first column.
                                        if (strAbsenceType.ToUpper() == StringTable.jj(143281825) && strAdvanceTypeOccupied.ToUpper() == StringTable.jj(143269351))
                                        {
                                            strAdvanceDate = ValueConverter.Str(dr[StringTable.jj(143380826)]).Trim();
                                        }
                                        else
                                        {
                                            strAdvanceDate = ValueConverter.Str(dr[StringTable.jj(143380863)]).Trim();
                                        }
                                        // A non-empty advance date is limited to 85 characters of
                                        // ASCII letters, '.' and space, with no digits allowed.
                                        if (strAdvanceDate != string.Empty)
                                        {
                                            if (strAdvanceDate.Length > 85)
                                            {
                                                strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146658980);
                                            }
                                            else
                                            {
                                                foreach (char chk in strAdvanceDate)
                                                {
                                                    if (!((chk >= 65 && chk <= 90) || (chk >= 97 && chk <= 122) || chk == 46 || chk == 32))
                                                    {
                                                        strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146658626);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        string strAdvanceType = string.Empty;
                                        // The advance type is set only when there is an advance
                                        // date and follows the same condition as the date choice,
                                        // picking between two fixed values.
                                        if (strAdvanceDate != string.Empty)
                                        {
                                            if (strAbsenceType.ToUpper() == StringTable.jj(143281825) && strAdvanceTypeOccupied.ToUpper() == StringTable.jj(143269351))
                                            {
                                                strAdvanceType = StringTable.jj(143281833);
                                            }
                                            else
                                            {
                                                strAdvanceType = StringTable.jj(143269351);
                                            }
                                        }
                                        // This length check can fail only if one of the two fixed
                                        // values is longer than one character.
                                        if (strAdvanceType != string.Empty && strAdvanceType.Length > 1)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146658590);
                                        }
                                        // Each date is formatted with a fixed format string and
                                        // parsed back by ValueConverter.Date. Only dates after
                                        // 1950 are tested against a length of 10, so the format
                                        // string decides whether that test can ever fail.
                                        string strFromDate = ValueConverter.Date(dr[StringTable.jj(143306936)]).ToString(StringTable.jj(143276844));
                                        if (ValueConverter.Date(strFromDate).Year > 1950 && ValueConverter.Str(strFromDate).Length > 10)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146658747);
                                        }
                                        string strDistDate = ValueConverter.Date(dr[StringTable.jj(142814274)]).ToString(StringTable.jj(143276844));
                                        if (ValueConverter.Date(strDistDate).Year > 1950 && strDistDate.Length > 10)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146658396);
                                        }
                                        string strToDate = ValueConverter.Date(dr[StringTable.jj(142814299)]).ToString(StringTable.jj(143276844));
                                        if (ValueConverter.Date(strToDate).Year > 1950 && strToDate.Length > 10)
                                        {
                                            strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146658559);
                                        }
                                        string strPresDate = ValueConverter.Date(dr[StringTable.jj(142814211)]).ToString(StringTable.jj(143276844));
                                        // When strPresDate is after 1950, it must not be earlier
                                        // than strToDate. Both sides are the formatted strings
                                        // parsed back.
                                        if (ValueConverter.Date(strPresDate).Year > 1950)
                                        {
                                            if (strPresDate.Length > 10)
                                            {
                                                strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146658462);
                                            }
                                            else if (ValueConverter.Date(strPresDate) < ValueConverter.Date(strToDate))
                                            {
                                                strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146658107);
                                            }
                                        }
                                        string strResDate = ValueConverter.Date(dr[StringTable.jj(143284908)]).ToString(StringTable.jj(143276844));
                                        // When strResDate is after 1950, it must not be earlier
                                        // than strDistDate, again compared through the formatted
                                        // strings.
                                        if (ValueConverter.Date(strResDate).Year > 1950)
                                        {
                                            if (strResDate.Length > 10)
                                            {
                                                strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146658208);
                                            }
                                            else if (ValueConverter.Date(strResDate) < ValueConverter.Date(strDistDate))
                                            {
                                                strErrors += ValueConverter.Str(dr[StringTable.jj(143282392)]) + StringTable.jj(143272716) + ValueConverter.Str(dr[StringTable.jj(143282357)]) + StringTable.jj(146657869);
                                            }
                                        }
                                        string strLeaveForm = string.Empty;
                                        // Here the leave form depends on strResDate being after
                                        // 1950, not on the period range test used by the text
                                        // leave branch.
                                        if (ValueConverter.Date(strResDate).Year > 1950) //input dates not in leave dates
                                        {
                                            if (ValueConverter.Str(dr[StringTable.jj(143380666)]).ToLower().Contains(StringTable.jj(146653493)))
                                            {
                                                strLeaveForm = StringTable.jj(143281673); //EL
                                            }
                                            else if (ValueConverter.Str(dr[StringTable.jj(143380666)]).ToLower() == StringTable.jj(146653497))
                                            {
                                                strLeaveForm = StringTable.jj(143338276);//HPL
                                            }
                                            else if (ValueConverter.Str(dr[StringTable.jj(143380666)]).ToLower() == StringTable.jj(146653449))
                                            {
                                                strLeaveForm = StringTable.jj(143281833);//EOL
                                            }
                                            else if (ValueConverter.Str(dr[StringTable.jj(143380666)]).ToLower() == StringTable.jj(146653668))
                                            {
                                                strLeaveForm = StringTable.jj(143301448);//SL
                                            }
                                            else
                                            {
                                                strLeaveForm = StringTable.jj(143311761);//CL
                                            }

                                        }

                                        #region Create String
                                        if (blnConsiderNCPDaysAsPresent)
                                        {
                                            // Dates in 1950 or earlier are written as empty
                                            // fields. The others are formatted again with the same
                                            // fixed format string.
                                            sbOut.AppendLine(strFields
                                                    .Replace(StringTable.jj(146653348), strEmpCode)
                                                    .Replace(StringTable.jj(146653781), ValueConverter.Str(dr[StringTable.jj(143282357)]).Trim())
                                                    .Replace(StringTable.jj(146655804), strRecordType.Trim())
                                                    .Replace(StringTable.jj(146655760), strSanctionNo.Trim())
                                                    .Replace(StringTable.jj(146655983), strSanctionAuthority.Trim())
                                                    .Replace(StringTable.jj(146655999), strAdvanceDate.Trim())
                                                    .Replace(StringTable.jj(146655953), strAdvanceType.Trim())
                                                    .Replace(StringTable.jj(146655917), ValueConverter.Date(strFromDate).Year > 1950 ? ValueConverter.Date(strFromDate).ToString(StringTable.jj(143276844)) : string.Empty)
                                                    .Replace(StringTable.jj(146655929), strAdvanceTypeOccupied.Trim())
                                                    .Replace(StringTable.jj(146655886), ValueConverter.Date(strDistDate).Year > 1950 ? ValueConverter.Date(strDistDate).ToString(StringTable.jj(143276844)) : string.Empty)
                                                    .Replace(StringTable.jj(146655585), ValueConverter.Date(strToDate).Year > 1950 ? ValueConverter.Date(strToDate).ToString(StringTable.jj(143276844)) : string.Empty)
                                                    .Replace(StringTable.jj(146655608), ValueConverter.Date(strResDate).Year > 1950 ? ValueConverter.Date(strResDate).ToString(StringTable.jj(143276844)) : string.Empty)
                                                    .Replace(StringTable.jj(146655574), ValueConverter.Date(strPresDate).Year>1950?ValueConverter.Date(strPresDate).ToString(StringTable.jj(143276844)):string.Empty)
                                                    .Replace(StringTable.jj(146655532), strLeaveForm.Trim()));
                                        }
                                        #endregion
                                    }
                                }
                                if (blnConsiderNCPDaysAsPresent)
                                {
                                    if (strErrors.Trim() == string.Empty)
                                    {
                                        #region Create Text File
                                        // The file naming, the write and the success flags match
                                        // the other text branches, apart from the prefix.
                                        string strGenFileName = HttpContext.Current.Server.MapPath(StringTable.jj(146653197)) + StringTable.jj(146658027) + AppManager.GetUniqueString(true) + StringTable.jj(143286004);
                                        File.WriteAllText(strGenFileName, sbOut.ToString());
                                        Hash[StringTable.jj(146654126)] = true;
                                        Hash[StringTable.jj(146654082)] = strGenFileName;
                                        #endregion
                                    }
                                    else
                                    {
                                        throw new Exception(StringTable.jj(146655871) + strErrors);
                                    }
                                }
                                #endregion TDC FILE GENERATION
                            }
                            //Print As EXCEL ATTN File
                            else if (strReportName == StringTable.jj(145279652))
                            {
                                #region EXCEL FILE GENERATION
                                string strErrors = string.Empty;
                                // This branch reads a different table of the DataSet from the
                                // other four branches.
                                DataTable dt = ((DataSet)DataSource).Tables[StringTable.jj(143412542)];

                                Hashtable hshMonthCount = new Hashtable();
                                hshMonthCount.Clear();
                                hshMonthCount.Add(StringTable.jj(146657996), 0);
                                hshMonthCount.Add(StringTable.jj(146658006), 1);
                                hshMonthCount.Add(StringTable.jj(146657958), 2);
                                hshMonthCount.Add(StringTable.jj(146657981), 4);
                                hshMonthCount.Add(StringTable.jj(146657937), 5);
                                hshMonthCount.Add(StringTable.jj(146657637), 3);
                                hshMonthCount.Add(StringTable.jj(146657652), 6);
                                hshMonthCount.Add(StringTable.jj(143451736), 7);
                                hshMonthCount.Add(StringTable.jj(146657609), 10);
                                hshMonthCount.Add(StringTable.jj(143214534), 9);
                                hshMonthCount.Add(StringTable.jj(146657625), 11);
                                hshMonthCount.Add(StringTable.jj(143451650), 8);

                                #region Create String
                                // The output name is built from DateTime.Now in a fixed format
                                // rather than the unique-string helper.
                                string strGenFileName = HttpContext.Current.Server.MapPath(StringTable.jj(146653197)) + StringTable.jj(146657584)
                                    + System.DateTime.Now.ToString(StringTable.jj(143265041)) + StringTable.jj(146609738);
                                // File.Copy is called without the overwrite flag. A second request
                                // that produces the same timestamped name throws, which ends as an
                                // error result.
                                File.Copy(HttpContext.Current.Server.MapPath(StringTable.jj(146657543)), strGenFileName);
                                // The copied template is opened into an FpSpread instance, and
                                // only its first sheet is filled.
                                FpSpread tmpSpread = new FpSpread();
                                tmpSpread.OpenExcel(strGenFileName);
                                SheetView tmpSheet = tmpSpread.Sheets[0];
                                // DFrom is read from Hash, not from the report parameters, and is
                                // the cut-off for the leave test below.
                                DateTime DFrom = ValueConverter.Date(Hash[StringTable.jj(143263602)]);
                                // intColCount is used as the row index in Cells[row, column]. It
                                // starts at 1, so row 0 of the template is left as it is, and it
                                // rises by one for each data row.
                                int intColCount = 1;

                                if (ValueConverter.Int(dt.Rows.Count) > 0)
                                {
                                    for (int j = 0; j < dt.Rows.Count; j++)
                                    {
                                        bool blnLeave = false;

                                        // Columns 0 to 3 take four source columns as text, and
                                        // columns 4 and 5 take the leave type and date worked out
                                        // below.
                                        tmpSheet.Cells[intColCount, 0].Text = ValueConverter.Str(dt.Rows[j][StringTable.jj(143384404)]);
                                        tmpSheet.Cells[intColCount, 1].Text = ValueConverter.Str(dt.Rows[j][StringTable.jj(143282357)]);
                                        tmpSheet.Cells[intColCount, 2].Text = ValueConverter.Str(dt.Rows[j][StringTable.jj(143316922)]);
                                        // When Users.considerNCPDays is set and
                                        // Users.NCPDaysFields has a comma, column 2 instead takes
                                        // the column named by the second comma-separated entry, so
                                        // "A,B" selects column B. The list is not trimmed here, so
                                        // a leading comma changes which entry is second.
                                        if (Users.considerNCPDays && Users.NCPDaysFields.Contains(","))
                                        {
                                            tmpSheet.Cells[intColCount, 2].Text = ValueConverter.Str(dt.Rows[j][Users.NCPDaysFields.Split(new char[] { ',' })[1]]);
                                        }
                                        tmpSheet.Cells[intColCount, 3].Text = ValueConverter.Str(dt.Rows[j][StringTable.jj(143412491)]);


                                        string strLeaveType = string.Empty;
                                        string strLeaveCode = ValueConverter.Str(dt.Rows[j][StringTable.jj(143380689)]);
                                        DateTime dtmLeaveEndDate = ValueConverter.Date(dt.Rows[j][StringTable.jj(143284908)]);
                                        // The leave branch is taken only when the leave end column
                                        // holds text and its date is earlier than DFrom. The leave
                                        // code then selects one of three fixed types.
                                        if (ValueConverter.Str(dt.Rows[j][StringTable.jj(143284908)]) != string.Empty)
                                        {
                                            if (dtmLeaveEndDate < ValueConverter.Date(DFrom))
                                            {
                                                blnLeave = true;
                                                if (strLeaveCode == StringTable.jj(146657637))
                                                {
                                                    strLeaveType = StringTable.jj(143341158);
                                                }
                                                else if (strLeaveCode == StringTable.jj(146657937))
                                                {
                                                    strLeaveType = StringTable.jj(143341174);
                                                }
                                                else
                                                {
                                                    strLeaveType = StringTable.jj(143341470);
                                                }
                                            }
                                        }
                                        else if (ValueConverter.Int(dt.Rows[j][StringTable.jj(143316922)]) == 0)
                                        {
                                            strLeaveType = StringTable.jj(143288186);
                                        }
                                        tmpSheet.Cells[intColCount, 4].Text = strLeaveType;
                                        // The end date is written only when the leave branch was
                                        // taken, so a leave end on or after DFrom leaves both
                                        // columns 4 and 5 empty.
                                        tmpSheet.Cells[intColCount, 5].Text = (blnLeave ? dtmLeaveEndDate.ToString(StringTable.jj(143276844)) : string.Empty);
                                        intColCount += 1;
                                    }
                                }
                                #endregion Create String
                                // The sheet is saved over the copied file only when the flag is
                                // set. Otherwise the copy stays on disk as the unmodified template
                                // and no path is reported.
                                if (blnConsiderNCPDaysAsPresent)
                                {
                                    if (strErrors.Trim() == string.Empty)
                                    {
                                        #region Create Excel File
                                        tmpSpread.SaveExcel(strGenFileName);
                                        Hash[StringTable.jj(146654126)] = true;
                                        Hash[StringTable.jj(146654082)] = strGenFileName;
                                        #endregion
                                    }
                                    else
                                    {
                                        throw new Exception(StringTable.jj(146653210) + strErrors);
                                    }
                                }
                                #endregion EXCEL FILE GENERATION
                            }
                        }
                        catch (Exception exc)
                        {
                            // Any exception from the five branches, including collected validation
                            // errors, clears the success flag. The return skips both the Success
                            // assignment and the final check, so the Error set here stands.
                            this.Hash[StringTable.jj(146654126)] = false;
                            ResultType = Enums.Result.Error;
                            // The message is the exception's message, a fixed separator and the
                            // inner exception's message when there is one. Only one level of inner
                            // exception is included.
                            ExcMessage = exc.Message + StringTable.jj(143288242) + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                            return;
                        }
                        // This is reached only when no exception was thrown, and the check below
                        // can still change it to Error.
                        ResultType = Enums.Result.Success;
                    }
                    // This check runs whether or not the data section ran. A non-empty ExcMessage,
                    // such as one returned by SelectObject, overrides Success with Error and sets
                    // a fixed Message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.jj(143364489);
                        ResultType = Enums.Result.Error;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="objParam">objParam</param>
        void IModel.Delete(Object objParam)
        {
        }

        /// <summary>
        /// Both paths are resolved with Path.GetFullPath, so relative segments such as ".." in the
        /// report name are removed before the prefix comparison.
        /// </summary>
        private static bool IsPathInFolder(string strPath, string strFolder)
        {
            string strFullFolder = Path.GetFullPath(strFolder);
            // A trailing separator is added to an existing folder so that C:\fmt\ does not accept
            // C:\fmt2\x. When the folder does not exist, no separator is added and the test is a
            // bare prefix comparison.
            if (Directory.Exists(strFullFolder) && !strFullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                strFullFolder += Path.DirectorySeparatorChar;
            }
            // The comparison is ordinal and ignores case, matching how Windows paths are compared.
            return Path.GetFullPath(strPath).StartsWith(strFullFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the text after the last occurrence of a separator. Three separators are tried in
        /// turn, and a later one is tried only when the earlier ones do not occur at all.
        /// </summary>
        private string GetCompId(string p1)
        {
             int in_loc = 0;

        // An empty input returns an empty string at once. A null input would throw here, and
        // callers pass ValueConverter.Str results.
        if (p1.Length ==0){
            return "";
        }

          // For a nine-character value whose chosen separator is last found at index 5, the result
          // is Substring(6), the last three characters. A separator at the very end gives an empty
          // string.
          in_loc = p1.LastIndexOf(StringTable.jj(143287914));

        if (in_loc == -1)
        {
            in_loc = p1.LastIndexOf(StringTable.jj(143288194));
        }

        if (in_loc == -1)
        {
            in_loc = p1.LastIndexOf(StringTable.jj(143288226));
        }

        // Input containing none of the three separators is returned whole.
        if (in_loc == -1 )
        {
            return p1;
        }

        return p1.Substring(in_loc + 1 );
        }

        #endregion IModel Members
    }
}
