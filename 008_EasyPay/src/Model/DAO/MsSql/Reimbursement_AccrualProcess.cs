/*
 * Builds SQL text for accrual processing and runs it through one MSDataTier held by the instance,
 * choosing the query by the value under ParameterKeyNames.strQuery in a HybridDictionary.
 * SelectDataSet joins four concatenation stages into one batch and returns its DataSet. SelectData
 * picks one of four query shapes and returns a DataTable. GetStringData only assembles an insert
 * statement and returns its text without running it. InsertData executes whatever statement text
 * arrives under strAccrualCode. Non-dictionary input gives null, an empty string or zero, while an
 * unmatched query name in either select method still reaches the executor with an empty query
 * string.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements only the IDao members it needs, each as an explicit interface member, so callers
    /// reach them through an IDao reference rather than through this class type.
    /// </summary>
    public class Reimbursement_AccrualProcess : BaseDao, IDao
    {
        #region Global Variables
        /// <summary>
        /// Each DAO object creates its own data tier, and every query this class runs goes through
        /// it.
        /// </summary>
        DAL.MSDataTier _dbTier = new DAL.MSDataTier();
        #endregion

        #region Constructors
        public Reimbursement_AccrualProcess()
        {
        }
        #endregion

        /// <summary>
        /// Only the SQPreApprovalDataSet branch builds any text. Any other query name leaves
        /// strQuery empty and still passes it to ExecuteDataSet. The error text from that call is
        /// handed straight back through strErrorMessage.
        /// </summary>
        System.Data.DataSet IDao.SelectDataSet(object objParameters, out System.String strErrorMessage)
        {
            strErrorMessage = String.Empty;

            if (objParameters is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary objParameter = ((System.Collections.Specialized.HybridDictionary)objParameters);
                string strQuery = string.Empty;

                // When the employee number converts to 0, it is replaced by the value under
                // another resolved key before any stage reads it, so all four stages embed the
                // substituted number. For example, intEmpNo = 0 and the other key holding 57 means
                // 57 is the number spliced in.
                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQPreApprovalDataSet)
                {
                    if (ValueConverter.Int(objParameter[ParameterKeyNames.intEmpNo]) == 0)
                        objParameter[ParameterKeyNames.intEmpNo] = objParameter[StringTable.ResolveString(143158462)];

                    string sqlConditionPayDay = string.Empty;
                    // Every number goes through ValueConverter.Int before concatenation, so only
                    // its integer text enters the query. The first stage is the only one not
                    // prefixed by earlier text.
                    object[] oDeclareParams = { StringTable.ResolveString(145567073),
                                                ValueConverter.Int(objParameter[StringTable.ResolveString(143282541)]),
                                                StringTable.ResolveString(143086571),
                                                ValueConverter.Int(objParameter[ParameterKeyNames.intEmpNo]),
                                                StringTable.ResolveString(143290113) };
                    strQuery = string.Concat(oDeclareParams);
                    // The text built so far is boxed as the first element of the next array, so
                    // each string.Concat(object[]) call appends a stage to it. The order of the
                    // four arrays is therefore the order of the statements in the batch.
                    object o = strQuery;
                    // The company ID from Users is spliced in three times, alongside two reads of
                    // the same resolved key and one of another. The values are converted anew on
                    // each read, not cached.
                    object[] oPayParams = { o, StringTable.ResolveString(145567108), Users.CompanyID,
                                             StringTable.ResolveString(143165550), ValueConverter.Int(objParameter[StringTable.ResolveString(143282541)]),
                                             StringTable.ResolveString(145566903), Users.CompanyID,
                                             StringTable.ResolveString(143165550), ValueConverter.Int(objParameter[StringTable.ResolveString(143282541)]),
                                             StringTable.ResolveString(145566310), ValueConverter.Int(objParameter[StringTable.ResolveString(143158402)]),
                                             StringTable.ResolveString(145566276), Users.CompanyID };
                    strQuery = string.Concat(oPayParams);
                    object oGrid = strQuery;
                    // The third stage splices sqlConditionPayDay between resolved fragments.
                    // Because that variable is never assigned after its declaration, it
                    // contributes nothing to the text.
                    object[] oGridParams = { oGrid, StringTable.ResolveString(145566260), ValueConverter.Int(objParameter[StringTable.ResolveString(143282541)]),
                                               StringTable.ResolveString(145566032), Users.CompanyID,
                                               StringTable.ResolveString(145566172), ValueConverter.Int(objParameter[ParameterKeyNames.intEmpNo]),
                                               StringTable.ResolveString(145566095), sqlConditionPayDay,
                                               StringTable.ResolveString(145565765) };
                    strQuery = string.Concat(oGridParams);
                    object oDetail = strQuery;
                    object[] oDetailParams = { oDetail, StringTable.ResolveString(145565751), ValueConverter.Int(objParameter[StringTable.ResolveString(143282541)]),
                                               StringTable.ResolveString(145569648), Users.CompanyID,
                                               StringTable.ResolveString(145569624), ValueConverter.Int(objParameter[ParameterKeyNames.intEmpNo]),
                                               StringTable.ResolveString(143290113) };
                    // After this line strQuery holds all four stages in order. This complete text
                    // is what ExecuteDataSet receives.
                    strQuery = string.Concat(oDetailParams);
                }

                return _dbTier.ExecuteDataSet(strQuery, out strErrorMessage);
            }

            return null;
        }

        /// <summary>
        /// The branches are compared in order and the first match overwrites strQuery. If no name
        /// matches, the empty string is still passed to ExecuteDataTable.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object objParameters, out System.String strErrorMessage)
        {
            strErrorMessage = String.Empty;
            string strQuery = string.Empty;

            if (objParameters is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary objParameter = ((System.Collections.Specialized.HybridDictionary)objParameters);

                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == StringTable.ResolveString(145569548))
                {
                    // The base query always ends with the company ID. The optional extension below
                    // appends to this text rather than replacing it.
                    strQuery = StringTable.ResolveString(145569763) + Users.CompanyID;
                    // Contains is checked before Bool, so a missing flag skips the extension. The
                    // extension runs only when the key exists and converts to true.
                    if (objParameter.Contains(StringTable.ResolveString(145569346)) && ValueConverter.Bool(objParameter[StringTable.ResolveString(145569346)]))
                    {
                        object o = strQuery;
                        object[] oParams = { o, StringTable.ResolveString(145569362), Users.CompanyID, StringTable.ResolveString(145569442) };
                        strQuery = string.Concat(oParams);
                    }
                }
                else if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == StringTable.ResolveString(145569417))
                {
                    strQuery = StringTable.ResolveString(145569133) + ValueConverter.Int(objParameter[StringTable.ResolveString(145569069)])
                             + StringTable.ResolveString(143543527) + Users.CompanyID;
                }
                #region SQGetNumberOfPayrollDays
                else if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQGetNumberOfPayrollDays)
                {
                        // Computes the days counted in a payroll month from the day-of-month parts
                        // only, with 9999 standing in for null days. With no exit date, the result
                        // is NumberDays minus the hire day plus 1: a 30-day month and hire on day
                        // 11 give 20. Otherwise, when exit day is at least hire day and the month
                        // is not exactly the exit day long, the result is exit minus hire plus 1
                        // (hire 5, exit 20 gives 16). Exit day equal to month length and after
                        // hire gives the whole month; any other case gives the exit day.
                        strQuery = @"Select case when a.Exit_Date is null then (Select NumberDays 
                    from PayrollDate where PayrollYear = @Year and PayrollMonth = @Month and CompanyID = " + Users.CompanyID + @")-day(a.Employ_Date) + 1 else
                    isnull(  case  when isnull(day(a.Exit_Date),9999) >=  isnull(day(a.employ_date),9999) and
                    isnull((select NumberDays from PayrollDate where PayrollYear = @Year and PayrollMonth = @Month and CompanyID = " + Users.CompanyID + @"),9999)  - isnull(day(a.Exit_Date),9999) <> 0 then
                    isnull(day(a.Exit_Date),9999) - isnull(day(a.employ_date),9999) +  1  
                    when isnull(day(a.Exit_Date),9999) >  isnull(day(a.employ_date),9999) and
                    isnull((select NumberDays from PayrollDate where PayrollYear = @Year and PayrollMonth = @Month and CompanyID = " + Users.CompanyID + @"),9999)  - 
                    isnull(day(a.Exit_Date),9999) =0 then isnull((select NumberDays from PayrollDate where PayrollYear = @Year and PayrollMonth = @Month and CompanyID = " + Users.CompanyID + @"),9999) 
                    else isnull(day(a.Exit_Date),9999) end,isnull((select NumberDays from PayrollDate where 
                    PayrollYear = @Year and PayrollMonth = @Month and CompanyID = " + Users.CompanyID + @"),9999))   end as NumberDay 
                    from Employee a where EmpNo = @EmpNo";
                }
                #endregion
                else if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == StringTable.ResolveString(145568869))
                {
                    // The string value goes through StrDBSafe and the number through Int before
                    // they are joined with the resolved fragments and the company ID.
                    object[] oParams = { StringTable.ResolveString(145568893), ValueConverter.Int(objParameter[StringTable.ResolveString(143366234)]),
                                         StringTable.ResolveString(145568991), Users.CompanyID,
                                         StringTable.ResolveString(145568592), ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(145568532)]),
                                         StringTable.ResolveString(143290113) };
                    strQuery = string.Concat(oParams);
                }
                return _dbTier.ExecuteDataTable(strQuery, out strErrorMessage);
            }
            return null;
        }

        /// <summary>
        /// Builds the insert text but never executes it, so strErrorMessage always comes back
        /// empty. When the name does not match, the method returns an empty string.
        /// </summary>
        System.String IDao.GetStringData(object objParameters, out System.String strErrorMessage)
        {
            strErrorMessage = String.Empty;

            string strQuery = string.Empty;

            if (objParameters is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary objParameter = ((System.Collections.Specialized.HybridDictionary)objParameters);

                #region SQGetInsertAccrualCode
                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQGetInsertAccrualCode)
                {
                    // The first half splices in the employee number and three integer values, then
                    // the company ID. Each value is converted with Int.
                    object[] oQueryParams = { StringTable.ResolveString(145568537), ValueConverter.Int(objParameter[ParameterKeyNames.intEmpNo]),
                                               StringTable.ResolveString(145568729), ValueConverter.Int(objParameter[StringTable.ResolveString(143262346)]),
                                               StringTable.ResolveString(144534461), ValueConverter.Int(objParameter[StringTable.ResolveString(143158402)]),
                                               StringTable.ResolveString(144535401), ValueConverter.Int(objParameter[StringTable.ResolveString(143282541)]),
                                               StringTable.ResolveString(145568699), Users.CompanyID };
                    strQuery = string.Concat(oQueryParams);
                    object o = strQuery;
                    // The second half appends the value list in a fixed order: three Int values,
                    // the employee number, a Dbl, two StrDBSafe strings and the company ID. The
                    // same resolved fragment is repeated between consecutive numeric values.
                    object[] oValueParams = { o, StringTable.ResolveString(145568323), ValueConverter.Int(objParameter[StringTable.ResolveString(143262346)]),
                                               StringTable.ResolveString(143288297), ValueConverter.Int(objParameter[StringTable.ResolveString(143158402)]),
                                               StringTable.ResolveString(143288297), ValueConverter.Int(objParameter[ParameterKeyNames.intEmpNo]),
                                               StringTable.ResolveString(143288297), ValueConverter.Int(objParameter[StringTable.ResolveString(143282541)]),
                                               StringTable.ResolveString(143288297), ValueConverter.Dbl(objParameter[StringTable.ResolveString(143335525)]),
                                               StringTable.ResolveString(143282692), ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(143158020)]),
                                               StringTable.ResolveString(143287773), ValueConverter.StrDBSafe(objParameter[StringTable.ResolveString(143387864)]),
                                               StringTable.ResolveString(143282923), Users.CompanyID,
                                               StringTable.ResolveString(143290113) };
                    strQuery = string.Concat(oValueParams);
                }
                #endregion
            }

            return strQuery;
        }

        /// <summary>
        /// Executes the caller's prepared statement text instead of building one. It returns
        /// UpdateDB's result, or 0 when the input is not a dictionary or the name does not match.
        /// </summary>
        int IDao.InsertData(object objParameters, out System.String strErrorMessage)
        {
            strErrorMessage = String.Empty;

            if (objParameters is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary objParameter = ((System.Collections.Specialized.HybridDictionary)objParameters);

                #region SQInsertAccrualCode
                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQInsertAccrualCode)
                {
                    string strAccrualCode = ValueConverter.Str(objParameter[ParameterKeyNames.strAccrualCode]);
                    // Strips every leading and trailing semicolon but keeps inner ones, so
                    // ";a;b;;" becomes "a;b". Several statements joined by ';' therefore run in a
                    // single UpdateDB call.
                    strAccrualCode = strAccrualCode.TrimStart(';').TrimEnd(';');
                    return _dbTier.UpdateDB(strAccrualCode, out strErrorMessage);
                }
                #endregion
            }

            return 0;
        }
    }
}
