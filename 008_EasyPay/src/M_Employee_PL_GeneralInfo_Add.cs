/*
 * Creates, updates and reads employee records. Each IModel call takes a HybridDictionary of
 * parameters, keeps it in the inherited Hash, and reports its outcome through the inherited
 * DataSource, Message, ExcMessage and ResultType rather than through return values. Create and
 * Update both go through the private Save. Save runs a chain of duplicate checks, then inserts or
 * updates through a DAO built by ObjectFactory. After that it writes an audit entry, rebuilds
 * attendance-year rows when dates change, and refreshes monthly data. Load reads the query-key
 * entry in Hash to pick one DAO read. Hash is shared input and scratch space: query keys,
 * generated codes, lookup tables and flags written into it stay visible to later steps and to the
 * caller.
 */
using System;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Collections.Specialized;	
using EasyPay.Model.DAO;

using EasyPay.Model;
using EasyPay.Core;

using NHibernate;
using EasyPayDomain;

namespace EasyPay .Model
{
    /// <summary>
    /// Implements IModel over a single parameter dictionary. Every method acts only when the
    /// argument is a HybridDictionary whose mode entry equals the expected resolved value; in any
    /// other case the result properties keep whatever values they already had.
    /// </summary>
    public class M_Employee_PL_GeneralInfo_Add : ModelBase, IModel
    {
        public M_Employee_PL_GeneralInfo_Add()
        {
        }
        # region IModel Members

        /// <summary>
        /// OverWrite matches neither the Save nor the Update branch inside Save. So for this call
        /// only the mode entry is written to Hash, no DAO insert or update runs, and the outcome
        /// comes from the trailing result branches.
        /// </summary>
        void IModel.Save(object p_cnObject)
        {
            Save(p_cnObject, Enums.CRUDMode.OverWrite);
        }
        /// <summary>
        /// This method is used to create (save) the new/Edited object to database.
        /// </summary>
        void IModel.Create(object p_cnObject)
        {
            // Save mode runs the duplicate checks and the optional auto employee code and PF
            // number. It then inserts the record, optionally sends the workflow email, and follows
            // with audit, attendance and monthly processing.
            Save(p_cnObject, Enums.CRUDMode.Save);
        }

        void IModel.Update(object p_cnObject)
        {
            // Update mode runs the same duplicate checks as Create. It then compares the stored
            // join and left dates with the incoming ones to decide whether attendance rows must be
            // rebuilt.
            Save(p_cnObject, Enums.CRUDMode.Update);
        }

        private object PrepareEmailData(object p_cnObject, bool IsDataTable)
        {
            return p_cnObject;
        }

        /// <summary>
        /// Every exit path leaves its outcome in Message, ExcMessage and ResultType. An early
        /// return after a duplicate hit or a failed step skips all later writes, so no audit or
        /// monthly work happens for that call.
        /// </summary>
        private void Save(object p_cnObject, Enums.CRUDMode p_eCRUDMODE)
        {
            string strErrorMsg = string.Empty;
            if (p_cnObject is HybridDictionary)
            {
                 // Hash becomes the caller's own dictionary, not a copy. Every entry written below
                 // (query keys, generated codes, lookup tables, flags) is therefore still present
                 // in the caller's dictionary after the call returns.
                 Hash =(HybridDictionary)p_cnObject;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // The CRUD mode is stored in Hash so it travels with the parameters into every
                    // DAO call made below.
                    Hash[StringTable.ResolveString(143011686)] = p_eCRUDMODE;
                    // This DAO serves the duplicate checks, the insert or update, the post-save
                    // monthly-id lookup and the attendance delete. A second DAO is created later
                    // for the per-year attendance work.
                    DAO.IDao iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143366187));


                    // Duplicate checks apply only to Save and Update. Any hit returns with an
                    // Alert before anything is written.
                    if (p_eCRUDMODE == Enums.CRUDMode.Save || p_eCRUDMODE == Enums.CRUDMode.Update)
                    {

                        // Auto generate employee code
                        if (Users.AutoEmployeeCode)
                        {
                            // A code is generated only on insert; an Update keeps the employee
                            // code already in Hash.
                            if (p_eCRUDMODE == Enums.CRUDMode.Save)
                            {

                                // Reads the highest existing punch-card number through the literal
                                // QUERYKEY entry. That number, converted to int, is the first
                                // argument to PrepareAutoEmployeeCode.
                                Hash["QUERYKEY"] = "SELECTMAXPFPUNCHCARD";
                                iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143366187));
                                String MaxPFPunchCard = ValueConverter.Str(iDao.SelectObject(Hash, out ExcMessage));


                                bool bPFPunchCard = false;
                                // Any value other than "none", compared after ToLower, turns the
                                // punch-card flag on. The same string is also converted with
                                // ValueConverter.Int and passed as the last argument.
                                string payrollType = ValueConverter.Str(Hash["PFPunchCardValue"]);
                                if (payrollType.ToLower() != "none")
                                {
                                    bPFPunchCard = true;
                                }
                                else
                                {
                                    bPFPunchCard = false;
                                }



                                string AutoEmpCode = AutoGenerateEmployeeCode.PrepareAutoEmployeeCode(
                                    ValueConverter.Int(MaxPFPunchCard), ValueConverter.Bool(Hash[StringTable.ResolveString(144587061)]), ValueConverter.Bool(Hash[StringTable.ResolveString(144587067)]), bPFPunchCard, ValueConverter.Int(payrollType));
                                // The generated code is written into Hash before the duplicate
                                // checks. It is therefore part of the dictionary that
                                // CheckRecordExist and later InsertData receive.
                                Hash[StringTable.ResolveString(143380035)] = AutoEmpCode;

                            }
                        }


                        // The first check uses the discriminator entry as the caller left it. On a
                        // hit, the same resolved text goes into both Message and ExcMessage, with
                        // no lookup table attached.
                        if (iDao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = StringTable.ResolveString(146614812);
                            ExcMessage = StringTable.ResolveString(146614812);
                            ResultType = Enums.Result.Alert;
                            return;
                        }



                        // Each later check sets the same discriminator entry to a different
                        // resolved value and calls CheckRecordExist again. The first match
                        // returns, so a record that would trip both the second and third checks is
                        // reported only by the second. After all checks pass, the entry keeps the
                        // last value tried, and the insert or update receives it.
                        Hash[StringTable.ResolveString(144585308)] = StringTable.ResolveString(144589781);

                        if (iDao.CheckRecordExist(Hash, out ExcMessage))
                        {

                            // The fresh HybridDictionary is replaced at once by Hash itself, so
                            // setting the query key through _hstNew2 changes Hash too. The
                            // conflicting rows from SelectData and a flag of 1 are stored in Hash,
                            // where the caller can show them next to the alert.
                            HybridDictionary _hstNew2 = new HybridDictionary();
                            _hstNew2 = Hash;
                            _hstNew2[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144589781);
                            DataTable dtNew2 = iDao.SelectData(_hstNew2, out strErrorMsg);
                            Message = StringTable.ResolveString(146614978);
                            Hash[StringTable.ResolveString(146614968)] = dtNew2;
                            Hash[StringTable.ResolveString(146614922)] = 1;
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        // Third check: same pattern. Its matching rows, flag and alert text go to
                        // their own Hash keys, and the query key in Hash is left changed.
                        Hash[StringTable.ResolveString(144585308)] = StringTable.ResolveString(143283295);

                        if (iDao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            HybridDictionary _hstBank = new HybridDictionary();
                            _hstBank = Hash;
                            _hstBank[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143283295);
                            DataTable dtBank = iDao.SelectData(_hstBank, out strErrorMsg);
                            Hash[StringTable.ResolveString(146614624)] = dtBank;
                            Hash[StringTable.ResolveString(146614641)] = 1;
                            Message = StringTable.ResolveString(146614594);
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        // Fourth check with its own discriminator value, result keys and message.
                        // It runs only if the three earlier checks found nothing.
                        Hash[StringTable.ResolveString(144585308)] = StringTable.ResolveString(144592807);

                        if (iDao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            HybridDictionary _hstBank = new HybridDictionary();
                            _hstBank = Hash;
                            _hstBank[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144592807);
                            DataTable dtBank = iDao.SelectData(_hstBank, out strErrorMsg);
                            Hash[StringTable.ResolveString(146614588)] = dtBank;
                            Hash[StringTable.ResolveString(146614542)] = 1;
                            Message = StringTable.ResolveString(146614756);
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Alert;
                            return;
                        }


                        // Fifth check: on a hit, rows from the matching query are stored with a
                        // flag of 1 under their own keys before returning.
                        Hash[StringTable.ResolveString(144585308)] = StringTable.ResolveString(143283269);

                        if (iDao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            HybridDictionary _hstPayrollType = new HybridDictionary();
                            _hstPayrollType = Hash;
                            _hstPayrollType[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143283269);
                            DataTable dtPayrollType = iDao.SelectData(_hstPayrollType, out strErrorMsg);
                            Hash[StringTable.ResolveString(146614739)] = dtPayrollType;
                            Hash[StringTable.ResolveString(146614690)] = 1;
                            Message = StringTable.ResolveString(146614713);
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Alert;
                            return;
                        }




                        // Last duplicate check. Passing it lets execution reach the insert or
                        // update below.
                        Hash[StringTable.ResolveString(144585308)] = StringTable.ResolveString(143384408);

                        if (iDao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            HybridDictionary _hstBank = new HybridDictionary();
                            _hstBank = Hash;
                            _hstBank[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143384408);
                            DataTable dtBank = iDao.SelectData(_hstBank, out strErrorMsg);
                            Hash[StringTable.ResolveString(146614389)] = dtBank;
                            Hash[StringTable.ResolveString(146614341)] = 1;
                            Message = StringTable.ResolveString(146614353);
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                    }




                    // iRes holds the DAO insert or update result, and only values above 0 count as
                    // success. On Save the same number is used as the new employee UID for the
                    // audit entry.
                    int iRes = 0;
                    // isBranchChange decides whether attendance data is deleted and years are
                    // rebuilt. isClosingClearChange, closingData and closingRULNo let a changed
                    // left date also select the attendance year that contains it.
                    bool isBranchChange = false;
                    bool isClosingClearChange = false;
                    string closingRULNo = string.Empty;
                    string closingData = string.Empty;
                   

                    if (p_eCRUDMODE == Enums.CRUDMode.Save)
                    {
                        // A new employee always gets attendance rows built after the insert.
                        isBranchChange = true;


                        string autoPFNo = string.Empty;
                        // A PF number is generated only when both the user setting and the
                        // per-request flag in Hash are on. GetLatestPFNo receives an int from
                        // Hash, and its result is stored back before InsertData.
                        if (Users.IsAutoPFNo)
                        {
                            if (ValueConverter.Bool(Hash[StringTable.ResolveString(143212773)]))
                            {
                                autoPFNo = PFNumber.GetLatestPFNo(ValueConverter.Int(Hash[StringTable.ResolveString(143063131)]));
                                Hash[StringTable.ResolveString(143212720)] = autoPFNo;
                            }
                        }

                        iRes = iDao.InsertData(Hash, out strErrorMsg);

                        // The workflow email is prepared only after a successful insert, and only
                        // when a Hash entry equals a specific resolved value.
                        if (iRes > 0 && ValueConverter.Str(Hash[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(144596974))
                        {
                            string strMailErrorMsg = string.Empty;
                            HybridDictionary hashtabEmailEntry = new HybridDictionary();
                            hashtabEmailEntry[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143182645);

                            hashtabEmailEntry[StringTable.ResolveString(143182592)] = Users.UserID;
                            DAO.IDao daoEmailEntry = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143331188));
                            // The email-entry DataSet must hold at least two tables. Tables[1]
                            // supplies both the view and the table placed in Hash.
                            DataSet dsEmailEntry = daoEmailEntry.SelectDataSet(hashtabEmailEntry, out strMailErrorMsg);

                            DataTable dtEmailEntry = dsEmailEntry.Tables[1];
                            DataView dvEmailEntry = dtEmailEntry.DefaultView;


                            DataTable dtEmailData = WorkflowRecords.GetMailDetailsDataTable();
                            Hash[StringTable.ResolveString(143185749)] = dtEmailData;
                            Hash[StringTable.ResolveString(143185703)] = dvEmailEntry;
                            Hash[StringTable.ResolveString(143185716)] = dtEmailEntry;
                            Hash[StringTable.ResolveString(143185666)] = ValueConverter.Int(Hash[StringTable.ResolveString(146614274)]);
                            // Sender details come from the first row of Users.DtEmployee; with no
                            // rows, both entries become empty strings. The second entry joins
                            // three columns with a resolved separator.
                            Hash[StringTable.ResolveString(143330664)] = Users.DtEmployee.Rows.Count > 0 ? ValueConverter.Str(Users.DtEmployee.Rows[0][StringTable.ResolveString(143282392)]) : string.Empty;
                            Hash[StringTable.ResolveString(143270475)] = Users.DtEmployee.Rows.Count > 0 ? ValueConverter.Str(Users.DtEmployee.Rows[0][StringTable.ResolveString(143272726)]) + StringTable.ResolveString(143288242) + ValueConverter.Str(Users.DtEmployee.Rows[0][StringTable.ResolveString(143272730)]) + StringTable.ResolveString(143288242) + ValueConverter.Str(Users.DtEmployee.Rows[0][StringTable.ResolveString(143272942)]) : string.Empty;
                            Hash[StringTable.ResolveString(143185689)] = StringTable.ResolveString(143384769);

                            Hash[StringTable.ResolveString(143185896)] = 1;
                            Hash[StringTable.ResolveString(143185869)] = Users.UserID;

                            // PrepareEmailData reads the entries just set in Hash, so they must be
                            // written before this call. The table it returns is stored back for
                            // SendEmail.
                            DataTable dtHashEmailData = WorkflowRecords.PrepareEmailData(Hash);

                            Hash[StringTable.ResolveString(143334100)] = dtHashEmailData;

                            // When the int flag equals 1, only an alert is set and no mail is
                            // sent. Otherwise mail goes out only when both Hash flags are true.
                            if (ValueConverter.Int(Hash[StringTable.ResolveString(143182830)]) == 1)
                            {

                                Message = StringTable.ResolveString(146614090);
                                ResultType=Enums.Result.Alert;
                            }
                            else if (ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)]) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                            {
                                Hash[StringTable.ResolveString(143228733)] = Hash[StringTable.ResolveString(143228733)];
                                Hash[StringTable.ResolveString(143361645)] = StringTable.ResolveString(143893224);
                                Hash[StringTable.ResolveString(143228885)] = StringTable.ResolveString(146614296);
                                Hash[StringTable.ResolveString(143228838)] = ValueConverter.Int(Hash[StringTable.ResolveString(143228838)]);
                                Hash[StringTable.ResolveString(143311421)] = iRes;
                                Hash[StringTable.ResolveString(143185491)] = StringTable.ResolveString(143384633);

                                // If SendEmail fails, a resolved prefix plus the send error text
                                // goes into both Message and ExcMessage, with ResultType Error.
                                bool sentmail = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                                if (!sentmail)
                                {
                                    Message = StringTable.ResolveString(143143653) + ExcMessage;
                                    ExcMessage = StringTable.ResolveString(143143653) + ExcMessage;
                                    ResultType = Enums.Result.Error;
                                }
                                else
                                {
                                    Message = StringTable.ResolveString(143292572);
                                    ResultType = Enums.Result.Success;
                                }
                            }
                        }

                    }
                    else if (p_eCRUDMODE == Enums.CRUDMode.Update)
                    {
                        string _errorMsg = string.Empty;
                        // Loads the stored employee row before UpdateData. Setting the query key
                        // here changes the shared Hash, so UpdateData receives this value too.
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144305471);
                        DataTable empDetails = iDao.SelectData(Hash, out _errorMsg);
                        // With no stored row, isBranchChange stays false and no attendance rebuild
                        // happens for this update.
                        if (empDetails.Rows.Count > 0)
                        {
                            string existingJoinDate;
                            // Blank stored dates become a resolved placeholder. That way a blank
                            // stored date equals a blank incoming date in the string comparison
                            // below.
                            if (ValueConverter.Str(empDetails.Rows[0][StringTable.ResolveString(143284944)]) != string.Empty)
                            {
                                existingJoinDate = ValueConverter.Date(empDetails.Rows[0][StringTable.ResolveString(143284944)]).ToString(AppManager.DbDateFormat);
                            }
                            else
                            {
                                existingJoinDate = StringTable.ResolveString(143288085);
                            }

                            string existingLeftDate;
                            if (ValueConverter.Str(empDetails.Rows[0][StringTable.ResolveString(143212584)]) != string.Empty)
                            {
                                existingLeftDate = ValueConverter.Date(empDetails.Rows[0][StringTable.ResolveString(143212584)]).ToString(AppManager.DbDateFormat);
                            }
                            else
                            {
                                existingLeftDate = StringTable.ResolveString(143288085);
                            }
                            // Incoming dates have a resolved substring stripped. Unless they equal
                            // the placeholder, they are then reformatted with DbDateFormat, so
                            // both sides are compared in one format.
                            string updatedJoinDate = ValueConverter.Str(Hash[StringTable.ResolveString(143364588)]).Replace(StringTable.ResolveString(143288107), "");
                            string updatedleftDate = ValueConverter.Str(Hash[StringTable.ResolveString(143212584)]).Replace(StringTable.ResolveString(143288107), "");
                            if (updatedJoinDate != StringTable.ResolveString(143288085))
                            {
                                updatedJoinDate = ValueConverter.Date(updatedJoinDate).ToString(AppManager.DbDateFormat);
                            }
                            if (updatedleftDate != StringTable.ResolveString(143288085))
                            {
                                updatedleftDate = ValueConverter.Date(updatedleftDate).ToString(AppManager.DbDateFormat);
                            }

                            // Example: same join date, and the left date moves from the
                            // placeholder to a real date. Then isBranchChange and
                            // isClosingClearChange are both true, closingData holds the new left
                            // date and closingRULNo holds the placeholder. If only the join date
                            // changes, isBranchChange is true but no closing year is targeted.
                            if(existingJoinDate==updatedJoinDate && existingLeftDate==updatedleftDate)
                            {
                                isBranchChange = false;
                            }
                            else
                            {
                                isBranchChange = true;
                                if(existingLeftDate!=updatedleftDate)
                                {
                                    closingData = updatedleftDate;
                                    closingRULNo = existingLeftDate;
                                    isClosingClearChange = true;
                                }
                            }
                            
                        }
                       
                            


                        iRes = iDao.UpdateData(Hash, out strErrorMsg);
                    
                    }

                    // Post-save work needs a positive iRes and a false value for this Hash flag.
                    // With the flag true, a positive iRes only reports success, without audit,
                    // attendance or monthly processing.
                    if (iRes > 0 && !(ValueConverter.Bool(Hash[StringTable.ResolveString(144295721)])))
                    {

                        if (p_eCRUDMODE == Enums.CRUDMode.Save)
                        {
                            // On Save the insert result serves as the employee UID in the audit
                            // entry. The description is three Hash values joined with a resolved
                            // separator.
                            string strEmployeeUID = iRes.ToString();
                            string strEmployeeID = ValueConverter.Str(Hash[StringTable.ResolveString(143380035)]);
                            string strSubClassDesc = ValueConverter.Str(Hash[StringTable.ResolveString(143205869)]) + StringTable.ResolveString(143288242) + ValueConverter.Str(Hash[StringTable.ResolveString(143205885)]) + StringTable.ResolveString(143288242) + ValueConverter.Str(Hash[StringTable.ResolveString(143205836)]);
                            AuditController.WriteAudit(strEmployeeUID,strEmployeeID, strSubClassDesc, ValueConverter.Int(Hash[StringTable.ResolveString(143282841)]).ToString(), p_eCRUDMODE, AuditController.AuditTypes.Employee);
                        }
                        else
                        {
                           
                            // On Update two Hash entries are set before the audit. The description
                            // is a resolved prefix, an int from Hash and a suffix, and this
                            // overload also receives a DataTable taken from Hash and Hash itself.
                            Hash[StringTable.ResolveString(143325067)] = StringTable.ResolveString(143285049);
                            Hash[StringTable.ResolveString(144734868)] = StringTable.ResolveString(146626763) + ValueConverter.Str(Hash[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(146626743);
                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143311421)]), ValueConverter.Str(Hash[StringTable.ResolveString(143380035)]), ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), ValueConverter.Int(Hash[StringTable.ResolveString(143282841)]).ToString(), p_eCRUDMODE, AuditController.AuditTypes.Employee, (DataTable)Hash[StringTable.ResolveString(144259513)],Hash);

                        }

                        // The monthly employee id fetched here is used by the attendance delete
                        // and by both monthly data calls below.
                        Hash[StringTable.ResolveString(144296889)] = StringTable.ResolveString(144574111);
                        string nMonthlyEmployeeId = iDao.GetStringData(Hash, out strErrorMsg);


                        // The delete runs before the year loop. If the loop stops on an error,
                        // rows for years already processed stay inserted, and this method does not
                        // restore the deleted rows.
                        if (isBranchChange)
                        {
                            Hash[StringTable.ResolveString(144605009)] = nMonthlyEmployeeId;
                            Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144296502);

                            iDao.DeleteData(Hash, out strErrorMsg);

                            // To reset the montly/daily dates.
                            Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144305294);

                            DataTable dtAttYears = iDao.SelectData(Hash, out strErrorMsg);
                            string strError = string.Empty;

                            // A second DAO handles the per-year selects and inserts. The
                            // year-creation process is built on the same Hash, so entries written
                            // in the loop are visible to it.
                            IDao _iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143276139));


                            AttendanceYearCreationProcess _clsAttCP = new AttendanceYearCreationProcess(Hash);
                            Hash[StringTable.ResolveString(143276405)] = StringTable.ResolveString(143276518);
                            // closingData is rebuilt from two formatted parts of the new left
                            // date, with the second part left-padded to two characters. The result
                            // can then be compared as an integer with each year's bounds. If it
                            // equals a resolved constant, the old left date is used instead.
                            if (!ValueConverter.IsBlank(closingData))
                            {
                                DateTime dt = ValueConverter.Date(closingData);
                                closingData = dt.ToString(StringTable.ResolveString(143290228)) +
                                                ValueConverter.Str(ValueConverter.Date(closingData).ToString(StringTable.ResolveString(143290221))).PadLeft(2, '0');
                                if (closingData == StringTable.ResolveString(142705938))
                                {
                                    DateTime dtTemp = ValueConverter.Date(closingRULNo);
                                    closingData = dtTemp.ToString(StringTable.ResolveString(143290228)) +
                                                    ValueConverter.Str(ValueConverter.Date(closingRULNo).ToString(StringTable.ResolveString(143290221))).PadLeft(2, '0');
                                }
                            }

                            if (dtAttYears.Rows.Count > 0)
                            {
                                
                                // A row is processed when it is the first row and not closed, or
                                // when a left-date change puts closingData between that row's two
                                // bounds. Example: with three rows and no closing change, only row
                                // 0 is considered. If closingData falls inside row 2's bounds,
                                // rows 0 and 2 are both processed, each only if open.
                                for (int i = 0; i < dtAttYears.Rows.Count; i++)
                                {
                                    if ((i == 0 && !(ValueConverter.Bool(dtAttYears.Rows[i][StringTable.ResolveString(143007844)])))
                                        || (isClosingClearChange && ValueConverter.Int(closingData) <= ValueConverter.Int(dtAttYears.Rows[i][StringTable.ResolveString(146614517)])
                                        && ValueConverter.Int(closingData) >= ValueConverter.Int(dtAttYears.Rows[i][StringTable.ResolveString(146614174)])))
                                    {
                                        // During the creation of mon tbl, if the year is created as a closed year
                                        // This mon tbl will not be created.
                                        if (!(ValueConverter.Bool(dtAttYears.Rows[i][StringTable.ResolveString(143007844)])))
                                        {
                                            // The year value, an int from Hash and the employee
                                            // UID are set before the select. The month table from
                                            // BeginYRCRProcess and the day-wise table are then
                                            // stored for InsertData.
                                            Hash[StringTable.ResolveString(143262346)] = ValueConverter.Int(dtAttYears.Rows[i][StringTable.ResolveString(143276770)]);
                                            Hash[StringTable.ResolveString(143262361)] = ValueConverter.Int(Hash[StringTable.ResolveString(143205448)]);

                                            Hash[StringTable.ResolveString(143262019)] = ValueConverter.Str(Hash[StringTable.ResolveString(143311421)]);
                                            DataSet dsTemp = _iDao.SelectDataSet(Hash, out strError);
                                            Hash[StringTable.ResolveString(143294937)] = ValueConverter.Str(Hash[StringTable.ResolveString(143262019)]);
                                            DataTable dtMonthTemp = _clsAttCP.BeginYRCRProcess(dsTemp, false, Hash);
                                            Hash[StringTable.ResolveString(143289952)] = dtMonthTemp;

                                            Hash[StringTable.ResolveString(142983218)] = ValueConverter.Str(Hash[StringTable.ResolveString(143311421)]);
                                            Hash[StringTable.ResolveString(143174654)] = StringTable.ResolveString(142983475);
                                            DataTable empDayWiseTemp = _iDao.SelectData(Hash, out strError);

                                            Hash[StringTable.ResolveString(142977095)] = empDayWiseTemp;
                                            // InsertData reports failure only through ExcMessage.
                                            // Any non-empty text stops the loop and returns with
                                            // Error.
                                            _iDao.InsertData(Hash, out ExcMessage);
                                            if (!ValueConverter.IsEmpty(ExcMessage))
                                            {
                                                ResultType = Enums.Result.Error;
                                                Message = StringTable.ResolveString(143364489);
                                                return;
                                            }
                                        }

                                    }
                                }
                            }
                        }

                        // Present monthly data is reset for the employee UID on every pass through
                        // this block, whether or not attendance was rebuilt.
                        string _validResult =
                            MonthlyData.ResetPresentMonthlyData(ValueConverter.Int(Hash[StringTable.ResolveString(143311421)]));

                        // When this Hash flag is set, monthly rows are inserted. The join date
                        // from Hash fills both date arguments and the monthly id fills both id
                        // arguments. An empty return means success; any other text is the error
                        // and goes to ExcMessage.
                        if (ValueConverter.Bool(Hash[StringTable.ResolveString(146613984)]))
                        {
                            string oldEmployeeResult = string.Empty;
                            _validResult = MonthlyData.InsertMonthlyData(ValueConverter.Str(Hash[StringTable.ResolveString(143364588)]), nMonthlyEmployeeId, ValueConverter.Str(Hash[StringTable.ResolveString(143364588)])
                                , nMonthlyEmployeeId,
                                ValueConverter.Int(Hash[StringTable.ResolveString(144280544)]), ValueConverter.Int(Hash[StringTable.ResolveString(143311421)]), true, true
                                , out oldEmployeeResult);

                            if (_validResult == string.Empty)
                            {
                                this.DataSource = iRes;
                                this.ResultType = Enums.Result.Success;
                                this.Message = (p_eCRUDMODE == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
                                ExcMessage = string.Empty;
                                this.ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                this.ResultType = Enums.Result.Error;
                                this.Message = StringTable.ResolveString(146627446);
                                ExcMessage = _validResult;
                                return;
                            }


                        }

                        // Monthly data is updated on every successful save, whether or not the
                        // insert above ran, unless that insert failed.
                        _validResult = MonthlyData.UpdateMonthlyData(
                                    ValueConverter.Str(Hash[StringTable.ResolveString(143364588)]),
                                    nMonthlyEmployeeId,
                                    ValueConverter.Int(Hash[StringTable.ResolveString(143311421)]));

                        if (_validResult != string.Empty)
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = StringTable.ResolveString(146627446);
                            ExcMessage = _validResult;
                            return;
                        }

                        // Reached only when every monthly step returned an empty string.
                        // DataSource receives iRes: the new UID on Save, the update result on
                        // Update.
                        this.DataSource = iRes;
                        this.ResultType = Enums.Result.Success;
                        this.Message = (p_eCRUDMODE == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
                        ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;




                        return;

                        
                    }
                    else if(iRes>0)
                    {
                        ResultType= Enums.Result.Success;
                        Message= (p_eCRUDMODE == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
                    }
                    else
                    {
                        ResultType = Enums.Result.Error;
                        Message = strErrorMsg;
                    }
                }

            }
        }


        /// <summary>
        /// Load compares the query-key entry in Hash against a list of resolved values. Each match
        /// runs one read and puts its result in DataSource with Success. An unmatched value leaves
        /// DataSource and ResultType as they were.
        /// </summary>
        void IModel.Load(object p_cnObject)
        {
            if (p_cnObject is HybridDictionary)
            {
                Hash =
                    (HybridDictionary)p_cnObject;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {

                    // Default DAO for the branches that do not create their own. Several branches
                    // swap in the DAO name Save uses.
                    DAO.IDao iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144415680))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143682415))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144387018) ||
                            ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143683514)||
                            ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146614485))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144666092))
                    {
                        // The two tables of the returned DataSet are renamed to BANKNAME and
                        // PAYRULES so callers can reach them by name.
                        iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146614447));
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        if (DataSource != null)
                        {
                            DataSet ds = (DataSet)DataSource;
                            if (ds.Tables.Count > 0)
                            {
                                ds.Tables[0].TableName = "BANKNAME"; ;
                                ds.Tables[1].TableName = "PAYRULES"; ;
                            }
                            DataSource = ds;
                        }
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144229038))
                    {
                        iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143366187));
                        // The DataSet is handed to EmployeeEntityDefinitionStore together with the
                        // employee UID, and one named table is read back from it. SetDataStore
                        // must run before GetDataStore.
                        EmployeeEntityDefinitionStore.SetDataStore(iDao.SelectDataSet(Hash, out ExcMessage), ValueConverter.Int(Hash[StringTable.ResolveString(143311421)]));
                        DataSource = EmployeeEntityDefinitionStore.GetDataStore().Tables[StringTable.ResolveString(143009074)];
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144280400))
                    {
                        iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143366187));
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144294000))
                    {
                        iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143366187));
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144601333))
                    {
                        iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143366187));
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143184018))
                    {
                        // Runs the same code generation as Save, but reads the payroll type from a
                        // different Hash entry. The code is returned in DataSource rather than
                        // written to Hash, so nothing is stored.
                        Hash["QUERYKEY"] = "SELECTMAXPFPUNCHCARD";
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143366187));
                        String MaxPFPunchCard = ValueConverter.Str(iDao.SelectObject(Hash, out ExcMessage));

                       
                        bool bPFPunchCard=false;
                        string payrollType = ValueConverter.Str(Hash[StringTable.ResolveString(144574372)]);
                        if (payrollType.ToLower() != "none")
                        {
                             bPFPunchCard = true;
                        }
                        else
                        {
                            bPFPunchCard = false;
                        }


                            
                                
                        string AutoEmpCode = AutoGenerateEmployeeCode.PrepareAutoEmployeeCode(
                            ValueConverter.Int(MaxPFPunchCard), ValueConverter.Bool(Hash[StringTable.ResolveString(144587061)]), ValueConverter.Bool(Hash[StringTable.ResolveString(144587067)]),bPFPunchCard,ValueConverter.Int(payrollType));
                        DataSource = AutoEmpCode;
                        ResultType = Enums.Result.Success;


                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144282648))
                    {
                        iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143366187));
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        // Flattens three result tables into one list. Each file type becomes a
                        // root row with ISFILEROOT 1, followed by its files as child rows with
                        // ISFILEROOT 0. Example: type 5 with files 11 and 12, where only 12 has
                        // rows in the third table, gives root 5, child 11, child 12, and
                        // isPathType becomes "12,".
                        DataTable dtControlDefFileType = new DataTable();
                        dtControlDefFileType.Columns.Add("FILEID", typeof(Int32));
                        dtControlDefFileType.Columns.Add("FILETYPE");
                        dtControlDefFileType.Columns.Add("EMPFILETYPEUID", typeof(Int32));
                        dtControlDefFileType.Columns.Add("EMPLOYEEUID");
                        dtControlDefFileType.Columns.Add("ISFILEROOT", typeof(bool));
                        dtControlDefFileType.Columns.Add("ISPATH", typeof(bool));

                        string isPathType = string.Empty;
                        DataSet dsDisplayFile = (DataSet)DataSource;
                        for (int iIndexRoot = 0; iIndexRoot < dsDisplayFile.Tables[0].Rows.Count; iIndexRoot++)
                        {

                            DataRow tempRow = dtControlDefFileType.NewRow();
                            tempRow["EMPFILETYPEUID"] = ValueConverter.Int(dsDisplayFile.Tables[0].Rows[iIndexRoot][StringTable.ResolveString(146618113)]);
                            tempRow["EMPLOYEEUID"] = ValueConverter.Str(dsDisplayFile.Tables[0].Rows[iIndexRoot]["EMPLOYEEUID"]);
                            tempRow["ISFILEROOT"] = 1;
                            dtControlDefFileType.Rows.Add(tempRow);
                            // Filtering the second table's default view by the current type means
                            // the inner loop walks only that type's files. The filter is reset on
                            // every outer pass.
                            dsDisplayFile.Tables[1].DefaultView.RowFilter = "EMPFILETYPEUID=" + ValueConverter.Int(dsDisplayFile.Tables[0].Rows[iIndexRoot][StringTable.ResolveString(146618113)]);
                            for (int iChild = 0; iChild < dsDisplayFile.Tables[1].DefaultView.Count; iChild++)
                            {
                                DataRow tempChildRow = dtControlDefFileType.NewRow();
                                tempChildRow["EMPFILETYPEUID"] = ValueConverter.Str(dsDisplayFile.Tables[0].Rows[iIndexRoot][StringTable.ResolveString(146618113)]);
                                tempChildRow["FILEID"] = ValueConverter.Int(dsDisplayFile.Tables[1].DefaultView[iChild]["FILEID"]);
                                tempChildRow["FILETYPE"] = ValueConverter.Str(dsDisplayFile.Tables[1].DefaultView[iChild]["FILETYPE"]);
                                tempChildRow["ISFILEROOT"] = 0;
                                // A file whose id has rows in the third table is appended to
                                // isPathType with a trailing comma.
                                dsDisplayFile.Tables[2].DefaultView.RowFilter = "FILEID=" + ValueConverter.Int(dsDisplayFile.Tables[1].DefaultView[iChild]["FILEID"]);
                                if (dsDisplayFile.Tables[2].DefaultView.Count > 0)
                                {
                                    isPathType = isPathType + ValueConverter.Int(dsDisplayFile.Tables[1].DefaultView[iChild]["FILEID"]) + ",";
                                }

                                dtControlDefFileType.Rows.Add(tempChildRow);
                            }
                        }
                        bool isPathValue = false;
                        // isPathValue becomes true if any row of the fourth table has isPath true;
                        // the loop stops at the first such row.
                        if (dsDisplayFile.Tables[3] != null)
                        {

                            for (int iIndexPath = 0; iIndexPath < dsDisplayFile.Tables[3].Rows.Count; iIndexPath++)
                            {
                                isPathValue = ValueConverter.Bool(dsDisplayFile.Tables[3].Rows[iIndexPath]["isPath"]);
                                if (isPathValue)
                                {
                                    break;
                                }
                            }
                        }
                        Hash[StringTable.ResolveString(146618284)] = isPathValue;
                        Hash[StringTable.ResolveString(146618245)] = isPathType;
                        DataSource = dtControlDefFileType;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143674843))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143674480))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142875847))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144282293))
                    {
                        iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143366187));
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144603418))
                    {
                        iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143366187));
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144602143))
                    {
                        iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143366187));
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146618261))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144232566))
                    {
                        iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143366187));
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144258432))
                    {
                        iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143285049));
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144257057))
                    {
                        iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143285049));
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146617975))
                    {
                        // The query key is rewritten before the select so the DAO runs a different
                        // query. The result is also stored in Hash for later steps.
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144591688);
                        iDao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143366187));
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        Hash[StringTable.ResolveString(146617926)] = DataSource;
                        ResultType = Enums.Result.Success;

                    }
                    // Any DAO error text turns the Success set above into Error with a generic
                    // resolved message, while DataSource keeps whatever the call returned.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                     if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144301781))
                     {
                         // Uses the NHibernate session from the HTTP module. Load fills the new
                         // TblEmployee with the row for the UID in Hash, and Evict then detaches
                         // it, so later changes made through DataSource are not tracked or flushed
                         // by this session.
                         ISession session = NHibernateHttpModule.CurrentSession;
                         TblEmployee mMasEmployee = new TblEmployee();

                        
                         try
                         {
                             session.Load(mMasEmployee, ValueConverter.Int(Hash[StringTable.ResolveString(143311421)]));
                             DataSource = mMasEmployee;
                             session.Evict(mMasEmployee);
                             ResultType = Enums.Result.Success;
                         }
                         catch(Exception ex)
                         {
                             // On any exception the entity is not returned. ExcMessage holds the
                             // exception message, a newline, and the inner exception's message
                             // when there is one.
                             Message = StringTable.ResolveString(143364489);
                             ExcMessage = (ex).Message + AppManager.NewLine + ((ex).InnerException != null ? (ex).InnerException.Message : string.Empty);
                             ResultType = Enums.Result.Error;
                         }
                    }
                }

            }

        }

        void IModel.Delete(object p_cnObject)
        {
        }

        #endregion

    }
}
