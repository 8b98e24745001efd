/*
 * Serves a data-access object that dispatches on the "MethodName" entry of a HybridDictionary
 * argument. SelectData either lists monthly remark ids whose reference falls in the
 * MinDate–MaxDate month range for the current company, or returns every reference row for that
 * company. UpdateData handles "Resubmit" by building twelve statements and running them in one
 * UpdateDB call. Anything else returns null or 0 with an empty msg.
 */
using System.Collections.Specialized;
using System.Data;
using EasyPayDomain;

namespace EasyPay.Model.DAO.MsSql
{
    public class PF3aRemarks : BaseDao, IDao
    {
        DAL.MSDataTier DB = new DAL.MSDataTier();

        DataTable IDao.SelectData(object arg, out string msg)
        {
            msg = string.Empty;
            // Stays null and is returned when arg is not a HybridDictionary or MethodName matches
            // neither branch.
            DataTable Result = null;
            if (arg is HybridDictionary)
            {
                HybridDictionary dictParam = (HybridDictionary)arg;
                string MethodName = ValueConverter.Str(dictParam["MethodName"]);
                if (MethodName == "GetByID")
                {
                    // Both Month bounds are inclusive and are compared as quoted text;
                    // Users.CompanyID goes inside the IN parentheses.
                    string SQlString = "SELECT [IPF3aRemarkMonthlyId] FROM [dbo].[TB_IPF3aRemarkMonthly] a join [dbo].[TB_IPF3aRemarkReference] b on a.[IPF3aRemarkReferenceId] = b.[IPF3aRemarkReferenceId] WHERE b.[Month] >= '" + ValueConverter.StrDBSafe(dictParam["MinDate"]) + "' and b.[Month] <= '" + ValueConverter.StrDBSafe(dictParam["MaxDate"]) + "' and b.[CompanyId] in (" + Users.CompanyID + ")";
                    // The reference filter is added only when the id is non-empty; its value then
                    // goes through ValueConverter.Int.
                    if (ValueConverter.Str(dictParam["IPF3aRemarkReferenceId"]) != string.Empty && ValueConverter.Str(dictParam["IPF3aRemarkReferenceId"]) != null)
                    {
                        SQlString += " and a.[IPF3aRemarkReferenceId] = " + ValueConverter.Int(dictParam["IPF3aRemarkReferenceId"]) + "";
                    }
                    return DB.ExecuteDataTable(SQlString, out msg);
                }
                if (MethodName == "GetIPF3aRemarkReferenceModel")
                {
                    string SQlString = "SELECT * FROM [dbo].[TB_IPF3aRemarkReference] WHERE [CompanyId] in (" + Users.CompanyID + ")";
                    return DB.ExecuteDataTable(SQlString, out msg);
                }
            }
            return Result;
        }
        int IDao.UpdateData(object arg, out string msg)
        {
            msg = string.Empty;
            // Stays 0 and is returned when arg is not a HybridDictionary or MethodName is not
            // "Resubmit".
            int Result = 0;
            if (arg is HybridDictionary)
            {
                HybridDictionary dictParam = (HybridDictionary)arg;
                string MethodName = ValueConverter.Str(dictParam["MethodName"]);
                if (MethodName == "Resubmit")
                {
                    // These three arrays each hold twelve entries and are read with the same
                    // index, so they must stay equal in length.
                    int[] fieldKeyIds = { 144156830, 144160747, 144160723, 144160697, 144160358, 144160335, 144160310, 144160282, 144160460, 144160433, 144160410, 144160076 };
                    int[] fieldClauseIds = { 144160560, 144160767, 144160677, 144160642, 144160363, 144160338, 144160262, 144160488, 144160477, 144160390, 144160104, 144160093 };
                    // The first ten statements use MinDate and the last two use MaxDate.
                    string[] monthKeys = { "MinDate", "MinDate", "MinDate", "MinDate", "MinDate", "MinDate", "MinDate", "MinDate", "MinDate", "MinDate", "MaxDate", "MaxDate" };
                    string SQlString = string.Empty;
                    // Each pass appends one statement; at index 10 it uses key fieldKeyIds[10],
                    // clause fieldClauseIds[10] and the MaxDate value.
                    for (int index = 0; index < fieldKeyIds.Length; index++)
                    {
                        SQlString += StringTable.jj(144156847)
                                   + ValueConverter.StrDBSafe(dictParam[StringTable.jj(fieldKeyIds[index])])
                                   + StringTable.jj(144160610)
                                   + ValueConverter.StrDBSafe(dictParam[monthKeys[index]])
                                   + StringTable.jj(fieldClauseIds[index])
                                   + Users.CompanyID
                                   + StringTable.jj(144160532)
                                   + ValueConverter.Int(dictParam["IPF3aRemarkReferenceId"])
                                   + StringTable.jj(143310428)
                                   + Users.CompanyID
                                   + StringTable.jj(143290841);
                    }
                    // All twelve statements go to the database as a single batch, and UpdateDB's
                    // return value is passed back as is.
                    return DB.UpdateDB(SQlString, out msg);
                }
            }
            return Result;
        }
    }
}
