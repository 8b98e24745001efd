/*
 * Validates and applies locked date periods by dispatching on the request dictionary's SelectMode
 * to a DAO that ObjectFactory builds under the class name. Each entry point acts only when given a
 * HybridDictionary whose UserAccess is "All". Otherwise it returns without setting Message,
 * ResultType or DataSource. Save, Create and Update all go through SaveData. For INSERT and
 * UPDATE, SaveData first runs SelectData to find existing periods and writes only when none of
 * them block the request. Results go back through the inherited Hash, DataSource, Message,
 * ResultType and ExcMessage members, and a DAO error message takes over the result at the end of
 * SaveData.
 */
using EasyPay.Core;
using EasyPay.Model.DAO;
using System;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model
{
  public class M_TS_PeriodLocked : ModelBase, IModel
  {
    public M_TS_PeriodLocked()
    {
    }

        /// <summary>
        /// The three IModel write entry points differ only in the CRUDMode value they hand to
        /// SaveData: OverWrite here, Save for Create and Update for Update.
        /// </summary>
        void IModel.Save(object c)
        {
            SaveData(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            SaveData(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            SaveData(c, Enums.CRUDMode.Update);
        }

        private void SaveData(object c, Enums.CRUDMode mode)
        {
            // An argument of any other type is ignored, and the model's result members keep
            // whatever they held before the call.
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                // Stored in the inherited Hash, so every DAO call below receives the same request
                // values, SelectMode included.
                this.Hash = (System.Collections.Specialized.HybridDictionary)c;
                // An exact, case-sensitive match on "All" is needed before any DAO work; other
                // access values fall through with no result set.
                if (ValueConverter.Str(this.Hash["UserAccess"]) == "All")
                {
                    // The concrete DAO is chosen at run time by name through ObjectFactory and
                    // used only through the IDao interface.
                    IDao dao = (IDao)ObjectFactory.CreateObject("M_TS_PeriodLocked");
                    // INSERT: SelectData runs with the same Hash, and any returned row counts as
                    // an existing period, so the insert is refused with an Alert.
                    if (ValueConverter.Str(this.Hash["SelectMode"]) == "INSERT")
                    {
                        DataTable existingPeriods = dao.SelectData(this.Hash, out this.ExcMessage);
                        if (existingPeriods.Rows.Count > 0)
                        {
                            // Only the first returned row's DateFrom is reported, formatted as
                            // MM/dd/yyyy and appended directly after the text with no separating
                            // space.
                            this.Message = "This date range is already exists." + ValueConverter.Date(existingPeriods.Rows[0]["DateFrom"]).ToString("MM/dd/yyyy");
                            this.ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            // InsertData's return value becomes DataSource. The success message
                            // set here is replaced by the check after the branches if ExcMessage
                            // comes back non-empty.
                            this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
                            this.Message = "Successfully saved...";
                            this.ResultType = Enums.Result.Success;
                        }
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "UPDATE")
                    {
                        // Raised by any conflict branch below. While it stays false, the update
                        // goes ahead.
                        bool boolean = false;
                        // Only the first row returned for this Hash is tested against the request;
                        // any further rows are not examined.
                        DataTable existingPeriods = dao.SelectData(this.Hash, out this.ExcMessage);
                        if (existingPeriods.Rows.Count > 0)
                        {
                            // When both ends are present, the request passes only if Rec_Id falls
                            // strictly between the row's DateFrom and DateTo and the request's
                            // DateTo is earlier than the row's DateTo. For example, with a row
                            // from day 1 to day 10, Rec_Id day 5 and DateTo day 9 pass, but DateTo
                            // day 10 hits the third test.
                            if (ValueConverter.Str(existingPeriods.Rows[0]["DateFrom"]) != string.Empty && ValueConverter.Str(existingPeriods.Rows[0]["DateTo"]) != string.Empty)
                            {
                                // Trim('\'') strips leading and trailing single quotes from the
                                // Rec_Id value before it is read as a date.
                                if (ValueConverter.Date(this.Hash["Rec_Id"].ToString().Trim('\'')) <= ValueConverter.Date(existingPeriods.Rows[0]["DateFrom"]))
                                {
                                    this.Message = "This date range is conflicting to more than (1) existing date. " + ValueConverter.Date(existingPeriods.Rows[0]["DateFrom"]).ToString("MM/dd/yyyy");
                                    this.ResultType = Enums.Result.Alert;
                                    boolean = true;
                                }
                                else if (ValueConverter.Date(this.Hash["Rec_Id"].ToString().Trim('\'')) >= ValueConverter.Date(existingPeriods.Rows[0]["DateTo"]))
                                {
                                    this.Message = "This date range is conflicting to more than (1) existing date. " + ValueConverter.Date(existingPeriods.Rows[0]["DateTo"]).ToString("MM/dd/yyyy");
                                    this.ResultType = Enums.Result.Alert;
                                    boolean = true;
                                }
                                else if (ValueConverter.Date(this.Hash["DateTo"].ToString().Trim('\'')) >= ValueConverter.Date(existingPeriods.Rows[0]["DateTo"]))
                                {
                                    this.Message = "This date range is conflicting to more than (1) existing date. " + ValueConverter.Date(existingPeriods.Rows[0]["DateTo"]).ToString("MM/dd/yyyy");
                                    this.ResultType = Enums.Result.Alert;
                                    boolean = true;
                                }
                            }
                            else if (ValueConverter.Str(existingPeriods.Rows[0]["DateFrom"]) == string.Empty && ValueConverter.Str(existingPeriods.Rows[0]["DateTo"]) != string.Empty)
                            {
                                if (ValueConverter.Date(this.Hash["DateTo"].ToString().Trim('\'')) >= ValueConverter.Date(existingPeriods.Rows[0]["DateTo"]))
                                {
                                    this.Message = "This date range is conflicting to more than (1) existing date. " + ValueConverter.Date(existingPeriods.Rows[0]["DateTo"]).ToString("MM/dd/yyyy");
                                    this.ResultType = Enums.Result.Alert;
                                    boolean = true;
                                }
                            }
                            else if (ValueConverter.Str(existingPeriods.Rows[0]["DateFrom"]) != string.Empty && ValueConverter.Str(existingPeriods.Rows[0]["DateTo"]) == string.Empty && ValueConverter.Date(this.Hash["Rec_Id"].ToString().Trim('\'')) <= ValueConverter.Date(existingPeriods.Rows[0]["DateFrom"]))
                            {
                                this.Message = "This date range is conflicting to more than (1) existing date. " + ValueConverter.Date(existingPeriods.Rows[0]["DateFrom"]).ToString("MM/dd/yyyy");
                                this.ResultType = Enums.Result.Alert;
                                boolean = true;
                            }
                        }
                        // Reached with no conflict flagged, including when SelectData returned no
                        // rows at all.
                        if (!boolean)
                        {
                            this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                            this.Message = "Successfully updated...";
                            this.ResultType = Enums.Result.Success;
                        }
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "CLOSE")
                    {
                        this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                        this.Message = "Successfully updated...";
                        this.ResultType = Enums.Result.Success;
                    }
                    // Shared error check: a non-empty ExcMessage from the DAO call that ran last
                    // replaces any Success or Alert with the error text itself.
                    if (ValueConverter.IsEmpty(this.ExcMessage))
                        return;
                    this.Message = this.ExcMessage;
                    this.ResultType = Enums.Result.Error;
                }
            }
        }

        /// <summary>
        /// Both listing modes make the same SelectData call. The DAO receives the whole Hash,
        /// SelectMode included, to shape its query.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["UserAccess"]) == "All")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("M_TS_PeriodLocked");
                    if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_LISTING")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_PAGING")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // On a DAO error, the detail stays in ExcMessage and callers see only the
                    // generic "SQL Error...." message.
                    if (ValueConverter.IsEmpty(this.ExcMessage))
                        return;
                    this.Message = "SQL Error....";
                    this.ResultType = Enums.Result.Error;
                }
            }
        }

        /// <summary>
        /// Only SelectMode A_TS_DELETE is handled. The DAO's error text, if any, is passed to the
        /// caller as Message with an Error result.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["UserAccess"]) == "All")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("M_TS_PeriodLocked");
                    if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_DELETE")
                    {
                        this.DataSource = dao.DeleteData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        {
                            this.Message = "Successfully Deleted...";
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            this.Message = this.ExcMessage;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
  }
}
