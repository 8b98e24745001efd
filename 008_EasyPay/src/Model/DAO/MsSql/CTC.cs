/*
 * Reads CTC data for the company in Users.CompanyID through the IDao interface, building each
 * query as a SQL string and running it on one MSDataTier instance. Callers pass a HybridDictionary
 * whose SQLFunType entry picks the query, and any other input type makes each method return null.
 * SelectData returns the ordered lookup list. SelectDataSet assembles a long multi-part batch
 * filtered by company and student ID, and its pieces vary with the function type, the
 * SQLViewSpType view and the view-by-year flag. Errors from the data tier come back through the
 * ErrMsg out parameter.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using DAL;
namespace EasyPay.Model.DAO.MsSql
{
    public class CTC : BaseDao, IDao
    {

        /// <summary>
        /// Per-instance data tier that every method in this class uses to run the SQL it builds.
        /// </summary>
        private MSDataTier MSTier = new MSDataTier();

        #region "  IDao  "

        /// <summary>
        /// Retrieve the CTC lookup list
        /// </summary>
        DataTable IDao.SelectData(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            string SQLString = string.Empty;

            if (Input is HybridDictionary)
            {
                HybridDictionary Input1 = (HybridDictionary)Input;
                // Only the lookup function type fills in SQLString. For any other type the empty
                // string is still passed to ExecuteDataTable below.
                if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_Definetic_CTC)
                {
                    // Rows are limited to Users.CompanyID and ordered by SeqNo, so the list keeps
                    // its configured sequence.
                    SQLString = "select * from dbLookup_CTC Where H_CompanyID=" + Users.CompanyID + "  order BY SeqNo";
                }
                return MSTier.ExecuteDataTable(SQLString, out ErrMsg);
            }
            // Input that is not a HybridDictionary returns null, not an empty table, so callers
            // must check for null.
            return null;
        }
        object IDao.SelectObject(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            string SQLString = string.Empty;
            if (Input is HybridDictionary)
            {
                return MSTier.GetExecuteScalar(SQLString, out ErrMsg);
            }
            return null;
        }

        DataSet IDao.SelectDataSet(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            if (Input is HybridDictionary)
            {
                HybridDictionary Input1 = (HybridDictionary)Input;

                string SQLString = string.Empty;
                // Five function types share one batch layout. For any other type SQLString stays
                // empty and is still sent to ExecuteDataSet.
                if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_Definetic_CTC_Samary || ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_Definetic_CTC_HK || ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_Definetic_CTC_Samary_HK || ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_Definetic_CTC_Samary_Refund ||
                    ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_Definetic_CTC_Samary_HK_Count)
                {
                    int intDay = 0;
                    DateTime? dtFromDate = null;
                    // The month-end date is read only in the HK branch of the Refund/HK split
                    // further down, and this test has that branch's condition, so dtFromDate is
                    // set whenever it is read there.
                    if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_Definetic_CTC_Samary_HK || ValueConverter.Str(Input1[QueryConstants.SQLViewSpType]) == Enums.SQLViewSpType.CTC_HK)
                    {
                        // DaysInMonth gives the last day of the requested month, for example 28
                        // for month 2, or 29 in a leap year. Year, month and that day are then
                        // joined with slashes and converted to the month-end date.
                        intDay = DateTime.DaysInMonth(ValueConverter.Int(Input1[QueryConstants.SQLYear]), ValueConverter.Int(Input1[QueryConstants.SQLMonth]));
                        dtFromDate = ValueConverter.Date(ValueConverter.Int(Input1[QueryConstants.SQLYear]) + "/" + ValueConverter.Int(Input1[QueryConstants.SQLMonth]) + "/" + intDay);

                    }
                    string queryClass = string.Empty;
                    // When the view is not by year, queryClass wraps the SQLCurOpenDate value
                    // between two fragments and is spliced into the Samary-only parts. When
                    // viewing by year it stays empty, so those places add nothing.
                    if (!ValueConverter.Bool(Input1[QueryConstants.SQLViewByYear]))
                    {
                        queryClass = StringTable.ResolveString(144409992) + ValueConverter.StrDBSafe(Input1[QueryConstants.SQLCurOpenDate]) + StringTable.ResolveString(143288242);
                    }
                    // For the opening segment, plain Samary outside the CTC_HK view gets its own
                    // text. The HK function types, the CTC_HK view and the HK count share a second
                    // text. The remaining case, Samary_Refund outside the CTC_HK view, takes the
                    // else text.
                    if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_Definetic_CTC_Samary && ValueConverter.Str(Input1[QueryConstants.SQLViewSpType]) != Enums.SQLViewSpType.CTC_HK)
                    {
                        SQLString = StringTable.ResolveString(144409720) + Users.CompanyID + StringTable.ResolveString(144409245) + ValueConverter.StrDBSafe(Input1[QueryConstants.SQLStudentID]) +
                                 StringTable.ResolveString(144408664) + queryClass + StringTable.ResolveString(144408799);
                    }
                    else if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_Definetic_CTC_Samary_HK || ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_Definetic_CTC_HK ||
                             ValueConverter.Str(Input1[QueryConstants.SQLViewSpType]) == Enums.SQLViewSpType.CTC_HK || ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_Definetic_CTC_Samary_HK_Count)
                    {
                        SQLString = StringTable.ResolveString(144408727) + Users.CompanyID + StringTable.ResolveString(144409245) + ValueConverter.StrDBSafe(Input1[QueryConstants.SQLStudentID]) + StringTable.ResolveString(144412059);
                    }
                    else
                    {
                        SQLString = StringTable.ResolveString(144411676) + Users.CompanyID + StringTable.ResolveString(144409245) + ValueConverter.StrDBSafe(Input1[QueryConstants.SQLStudentID]) + StringTable.ResolveString(144411109);
                    }
                    // From here the batch grows by appending fragments in sequence, and most of
                    // them repeat Users.CompanyID. The appends must keep this order to produce the
                    // same batch text.
                    SQLString = SQLString + StringTable.ResolveString(144411039) + Users.CompanyID + StringTable.ResolveString(144414681);

                    // This is the same test as the opening segment: only Samary outside the CTC_HK
                    // view gets the part filtered by queryClass, and every other accepted type
                    // takes the part filtered only by student.
                    if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_Definetic_CTC_Samary && ValueConverter.Str(Input1[QueryConstants.SQLViewSpType]) != Enums.SQLViewSpType.CTC_HK)
                    {
                        SQLString = SQLString + StringTable.ResolveString(144414606) + ValueConverter.StrDBSafe(Input1[QueryConstants.SQLStudentID]) + StringTable.ResolveString(143290360) + queryClass + StringTable.ResolveString(144414450);
                    }
                    else
                    {
                        SQLString = SQLString + StringTable.ResolveString(144414061) + ValueConverter.StrDBSafe(Input1[QueryConstants.SQLStudentID]) + StringTable.ResolveString(144414008);
                    }

                    SQLString = SQLString + StringTable.ResolveString(144414144) + Users.CompanyID + StringTable.ResolveString(144413908) + Users.CompanyID +
                                StringTable.ResolveString(144413883) + ValueConverter.StrDBSafe(Input1[QueryConstants.SQLStudentID]) + StringTable.ResolveString(144413527);
                    SQLString = SQLString + StringTable.ResolveString(144413460) + Users.CompanyID;
                    SQLString = SQLString + StringTable.ResolveString(144413418) + Users.CompanyID;
                    SQLString = SQLString + StringTable.ResolveString(144413147) + Users.CompanyID;
                    SQLString = SQLString + StringTable.ResolveString(144412819) + Users.CompanyID + StringTable.ResolveString(143059483);
                    SQLString = SQLString + StringTable.ResolveString(144416666) + Users.CompanyID;
                    SQLString = SQLString + StringTable.ResolveString(144416409) + Users.CompanyID;

                    // Refund is tested before the HK condition, so a Refund request in the CTC_HK
                    // view gets the refund fragment here even though it took the HK opening above.
                    if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_Definetic_CTC_Samary_Refund)
                    {
                        SQLString = SQLString + StringTable.ResolveString(144416233) + Users.CompanyID + StringTable.ResolveString(143000270) + ValueConverter.StrDBSafe(Input1[QueryConstants.SQLStudentID]) + StringTable.ResolveString(144416173);
                    }
                    else if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Query_Definetic_CTC_Samary_HK || ValueConverter.Str(Input1[QueryConstants.SQLViewSpType]) == Enums.SQLViewSpType.CTC_HK)
                    {
                        // dtFromDate is formatted as yyyy/MM/dd and embedded in the SQL text. It
                        // cannot be null here because the guard that set it has this branch's
                        // condition.
                        SQLString = SQLString + StringTable.ResolveString(144416233) + Users.CompanyID + StringTable.ResolveString(143000270) + ValueConverter.StrDBSafe(Input1[QueryConstants.SQLStudentID]) +
                                    StringTable.ResolveString(144416129) + ValueConverter.Date(dtFromDate).ToString("yyyy/MM/dd") + StringTable.ResolveString(144416155);
                    }
                    else
                    {
                        SQLString = SQLString + StringTable.ResolveString(144416233) + Users.CompanyID + StringTable.ResolveString(143000270) + ValueConverter.StrDBSafe(Input1[QueryConstants.SQLStudentID]) + StringTable.ResolveString(144415778);
                    }

                    // The last two parts are the same for all five types and close the batch with
                    // company and student filters.
                    SQLString = SQLString + StringTable.ResolveString(144415978) + Users.CompanyID + StringTable.ResolveString(144415903) + ValueConverter.StrDBSafe(Input1[QueryConstants.SQLStudentID]) + StringTable.ResolveString(144415613);
                    SQLString = SQLString + StringTable.ResolveString(144415492) + Users.CompanyID + StringTable.ResolveString(143000270) + ValueConverter.StrDBSafe(Input1[QueryConstants.SQLStudentID]) + StringTable.ResolveString(143290113);
                }
                return MSTier.ExecuteDataSet(SQLString, out ErrMsg);
            }
            // Input that is not a HybridDictionary returns null instead of a DataSet.
            return null;
        }

        string IDao.GetStringData(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            if (Input is HybridDictionary)
            {
                string SQLString = string.Empty;

                return SQLString;
            }
            return null;
        }

        #endregion
    }
}
