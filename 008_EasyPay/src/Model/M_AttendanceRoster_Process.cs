/*
 * Runs attendance processing for a date range and reports the outcome through the inherited Hash,
 * ResultType, Message and ExcMessage members instead of return values. Save, Create and Update all
 * pass through save, which branches only on dictionary keys: it acts when FormGUID is "FRM-00463"
 * and ReferenceGUID is "FRM-13241". When EmpGuid converts to false, it makes a single
 * CalculateWeeklyOffsAndHolidays call for the requested range. Otherwise it reads date rows from a
 * DAO, calls the calculation once per row and concatenates any error text. Load fetches rows for
 * "NRF-06240", and Delete only stores its input.
 */
using System.Data;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_AttendanceRoster_Process : ModelBase, IModel
    {
        public M_AttendanceRoster_Process()
        {
        }

        

        /// <summary>
        /// Save, Create and Update differ only in the CRUD mode they hand to save. The processing
        /// below branches on FormGUID and ReferenceGUID alone, so all three run the same work.
        /// </summary>
        void IModel.Save(object c)
        {
            save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            save(c, Enums.CRUDMode.Update);
        }


        private object _intSave(object c, bool isResume)
        {
            {
                return c;
            }

        }


        private void save(object c, Enums.CRUDMode PCRUD)
        {

            // Any argument that is not a HybridDictionary leaves ResultType, Message and
            // ExcMessage as they were.
            if (c is System.Collections.Specialized.HybridDictionary)
            {



                // Stored in the inherited Hash, and every later key in this method is read from
                // there.
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash["FormGUID"]) == "FRM-00463")
                {
                    IDao objDAO = null;
                    string Errors = string.Empty;
                    // Only this reference code starts processing. Any other code leaves the result
                    // members unchanged.
                    if (ValueConverter.Str(Hash["ReferenceGUID"]) == "FRM-13241")
                    {
                        // True when date attendance is off, or when date-wise attendance for leave
                        // applications is on. For example, EnableDateAttendance true and the leave
                        // setting false gives false. Both settings are read once here and reused
                        // for every calculation call below.
                        bool DateWiseAttendance = ((Users.EnableDateAttendance == false) || (Users.EnableDatewiseAttendanceForLeaveApplications == true));
                        bool DefaultAbsent = Users.DefaultAbsent;
                        // EmpGuid is converted as a bool, not as an id. A false or missing value
                        // takes the single-call path, and anything converting to true takes the
                        // per-row path.
                        if (ValueConverter.Bool(Hash["EmpGuid"]) == false) {
                            // The single call passes 0 as the employee id, uses the request's
                            // From/To pair for both date pairs, and passes true as the eighth
                            // argument where the loop passes false. Its returned text becomes
                            // Errors outright.
                            Errors = EasyPay.Core.MonthlyData.CalculateWeeklyOffsAndHolidays(
                        0,
                        ValueConverter.Str(Hash["FromDate"]),
                        ValueConverter.Str(Hash["ToDate"]),
                        ValueConverter.Str(Hash["FromDate"]),
                        ValueConverter.Str(Hash["ToDate"]),
                        DateWiseAttendance,
                        DefaultAbsent, true, ValueConverter.Str(Hash["EmployeeGUID"]));
                        } else {
                            // The DAO type name comes from the same string-table entry that Load
                            // uses.
                            objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143177126));
                            {


                            DataTable objDT;
                            int i;
                            // Only these two keys reach the DAO. The fixed reference
                            // "ProcReportDatewiseStatus" selects the query, and Nothing is
                            // forwarded as an int.
                            System.Collections.Specialized.HybridDictionary objHash = new System.Collections.Specialized.HybridDictionary();
                            objHash.Add("ReferenceGUID", "ProcReportDatewiseStatus");
                            objHash.Add("Nothing", ValueConverter.Int(Hash["Nothing"]));
                            objDT = objDAO.SelectData(objHash, out ExcMessage);
                            // A query error is kept in Errors, so the run ends as an Alert even
                            // when no rows follow.
                            if (!string.IsNullOrEmpty(ExcMessage))
                            {
                                Errors = ExcMessage;
                            }
                            // The null check ends the loop at once when SelectData returns no
                            // table. With zero rows, no calculation runs and Errors holds only any
                            // query error.
                            for (i = 0; objDT != null && i <= objDT.Rows.Count - 1; i++)
                            {
                                // Each date is formatted as yyyy-MM-dd and wrapped in single
                                // quotes. The single-call branch passes the raw From/To strings.
                                // Errors accumulates across rows, so every row's result is
                                // checked below.
                                Errors +=  EasyPay.Core.MonthlyData.CalculateWeeklyOffsAndHolidays(ValueConverter.Int(objDT.Rows[i]["MastEmployeeGUID"]),
                                    "'" + ValueConverter.Date(objDT.Rows[i]["FDate"]).ToString("yyyy-MM-dd") + "'",
                                    "'" + ValueConverter.Date(objDT.Rows[i]["TDate"]).ToString("yyyy-MM-dd") + "'",
                                    "'" + ValueConverter.Date(objDT.Rows[i][StringTable.ResolveString(143265748)]).ToString("yyyy-MM-dd") + "'",
                                    "'" + ValueConverter.Date(objDT.Rows[i][StringTable.ResolveString(143261885)]).ToString("yyyy-MM-dd") + "'",
                                    DateWiseAttendance,
                                    DefaultAbsent, false, ValueConverter.Str(Hash["EmployeeGUID"]));
                            }

                        }
                        }
                        // Success is set first and replaced only if error text accumulated. For
                        // example, two rows returning "" and "x" give Errors "x", so the result is
                        // Alert.
                        ResultType = Enums.Result.Success;
                        Message = "Attendance processed successfully";
                        // ExcMessage receives the combined error text, while Message keeps a fixed
                        // prompt pointing to the reprocess log.
                        if(Errors != string.Empty) {
                        ResultType = Enums.Result.Alert;
                            Message = "Something went wrong while Processing ...  \r\n Check reprocess log ";
                            ExcMessage = Errors;
                        }
                    }
                }
            }
        }


        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash["FormGUID"]) == "FRM-00463")
                {
                    // The DAO is created for any ReferenceGUID under this form, but only
                    // "NRF-06240" queries it, passing the caller's whole Hash.
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143177126));
                    if (ValueConverter.Str(Hash["ReferenceGUID"]) == "NRF-06240")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (ResultType == Enums.Result.Error)
                    {
                        Message = "Failed to Load data";
                    }
                }
            }
        }

        /// <summary>
        /// Delete only records the dictionary in Hash. ResultType and Message keep whatever values
        /// they held before.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                
                Hash = (System.Collections.Specialized.HybridDictionary)c;
            }
        }
    }
}
