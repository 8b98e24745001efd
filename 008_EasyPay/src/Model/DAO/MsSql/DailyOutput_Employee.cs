/*
 * Implements the IDao contract by dispatching on the "connstring" entry of a HybridDictionary
 * argument. Each method compares that value against fixed keys, then builds one SQL text by
 * concatenating lookup-table fragments with values from the dictionary and the current company id.
 * The text runs through the class's single MSDataTier instance, which returns a DataTable, a
 * DataSet or an affected-row count, and reports its message through the msg out parameter. A
 * non-dictionary argument or an unmatched key yields null or zero rather than an exception.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Data.OleDb;
namespace EasyPay.Model.DAO.MsSql
{
    public class DailyOutput_Employee : BaseDao,IDao
    {
        
        /// <summary>
        /// One data-tier object per DAO instance, shared by all four interface methods.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        public DailyOutput_Employee()
        {

        }
       
        /// <summary>
        /// msg is cleared first, so callers get an empty message when the argument is not a
        /// HybridDictionary or no key matches and null is returned.
        /// </summary>
        DataTable IDao.SelectData(object objValue, out string msg)
        {
            msg = string.Empty;
            if (objValue is HybridDictionary)
            {
                HybridDictionary col = (HybridDictionary)objValue;
                // This branch lists TableName and Type rows for the signed-in company and reads no
                // other dictionary entry.
                if (ValueConverter.Str(col["connstring"]) == "EasyPAY")
                {
                    string selectstr = @"select TableName,Type from ctlMainMenu where CompID="+Users.CompanyID ;

                    return dataTier.ExecuteDataTable(selectstr, out msg);
                }
                else if (ValueConverter.Str(col["connstring"]) == StringTable.jj(144415041))
                {
                    // Integer entries pass through ValueConverter.Int before concatenation, so
                    // only the converted number reaches the query text.
                    string selectionStr = StringTable.jj(144204574) + ValueConverter.Int(col[StringTable.jj(144414974)]) + StringTable.jj(143310428) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(selectionStr, out msg);
                }
                else if (ValueConverter.Str(col["connstring"]) == StringTable.jj(144204507))
                {
                    string selectionStr = StringTable.jj(144204474) + ValueConverter.Int(col[StringTable.jj(144414974)]) + StringTable.jj(144204229) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(selectionStr, out msg);
                }
                else if (ValueConverter.Str(col["connstring"]) == StringTable.jj(143084122))
                {
                    // The entry is cast to DataTable, and only its first row feeds
                    // SQLFetchRightsQuery.
                    DataTable rightsTable = (DataTable)col[StringTable.jj(144204210)];
                    string rightsFilter = string.Empty;
                    string rightsExtra = string.Empty;
                    if (rightsTable.Rows.Count > 0)
                    {
                        rightsFilter = QueryConstants.SQLFetchRightsQuery(rightsTable.Rows[0], out rightsExtra);
                    }
                    else
                    {
                        // An empty rights table returns null without querying, which callers
                        // cannot tell apart from an unmatched key.
                        return null;
                    }
                    // A nonblank rights condition is wrapped between two fragments; a blank one is
                    // replaced by an alternative fragment. Any nonblank extra text from
                    // SQLFetchRightsQuery follows, and a closing fragment ends the filter.
                    rightsFilter = StringTable.jj(144204166) + (rightsFilter.Trim() != string.Empty ? StringTable.jj(143290681) + rightsFilter + StringTable.jj(143290360) : StringTable.jj(144204181)) + (rightsExtra.Trim() != string.Empty ? rightsExtra : string.Empty) + StringTable.jj(143290113);
                    // String entries have single quotes doubled, e.g. O'Neil becomes O''Neil, so
                    // the value stays inside a quoted SQL literal.
                    string selectionStr = StringTable.jj(144204185) + ValueConverter.Str(col[StringTable.jj(144207765)]).Replace("'", "''") + StringTable.jj(144204550) + ValueConverter.Int(col[StringTable.jj(144414974)]) + StringTable.jj(144207770) + Users.CompanyID + rightsFilter;
                    return dataTier.ExecuteDataTable(selectionStr, out msg);
                }
            }
            return null;
        }
        /// <summary>
        /// Uses the same dispatch as SelectData but returns a DataSet, or null when nothing
        /// matches.
        /// </summary>
        DataSet IDao.SelectDataSet(object objValue, out string msg)
        {
            msg = string.Empty;
            if (objValue is HybridDictionary)
            {
                HybridDictionary col = (HybridDictionary)objValue;
                if (ValueConverter.Str(col["connstring"]) == StringTable.jj(144207136))
                {

                    string selectionStr = StringTable.jj(144207161) + Users.CompanyID + StringTable.jj(144206929);
                    // The same integer entry is converted and appended at two places in the text.
                    selectionStr = selectionStr + StringTable.jj(143105259) + ValueConverter.Int(col[StringTable.jj(143282841)]);
                    selectionStr = selectionStr + StringTable.jj(144206891) + ValueConverter.Int(col[StringTable.jj(143282841)]) + StringTable.jj(144207052) + ValueConverter.Str(col[StringTable.jj(143278071)]).Replace("'", "''") + StringTable.jj(143286483) + ValueConverter.Str(col[StringTable.jj(143278023)]).Replace("'", "''") + StringTable.jj(144207010);
                    return dataTier.ExecuteDataSet(selectionStr, out msg);
                }
                else if (ValueConverter.Str(col["connstring"]) == StringTable.jj(144206980))
                {

                    string selectionStr = StringTable.jj(144206997) + ValueConverter.Int(col[StringTable.jj(144414974)]) + StringTable.jj(144206929);
                    selectionStr = selectionStr + StringTable.jj(144206615) + ValueConverter.Int(col[StringTable.jj(144206806)]);
                    return dataTier.ExecuteDataSet(selectionStr, out msg);
                }
             
            }
            return null;
        }
        /// <summary>
        /// numRowAffected stays 0 unless the key matches, so a 0 result means either nothing ran or
        /// no rows changed.
        /// </summary>
        int IDao.UpdateData(object objValue, out string msg)
        {
            msg = string.Empty;
            string UpdateStr = string.Empty;
            int numRowAffected = 0;
            if (objValue is HybridDictionary)
            {
                HybridDictionary col = (HybridDictionary)objValue;
                if (ValueConverter.Str(col["connstring"]) == StringTable.jj(144206757))
                {
                        // The text starts with the same fragment and integer that DeleteData
                        // sends. Further parts are appended, and the whole string goes to UpdateDB
                        // in a single call.
                        UpdateStr = StringTable.jj(144206432) + ValueConverter.Int(col[StringTable.jj(144206806)]);
                        UpdateStr = UpdateStr + StringTable.jj(144206374) + ValueConverter.Str(col[StringTable.jj(144206532)]).Replace("'", "''") + StringTable.jj(143290113);
                        // Successive values are separated by one repeated fragment, and the string
                        // values are quote-escaped like those in the selects.
                        UpdateStr = UpdateStr + StringTable.jj(144206537) + ValueConverter.Int(col[StringTable.jj(143282841)]) + StringTable.jj(143288297) + ValueConverter.Str(col[StringTable.jj(144207765)]).Replace("'", "''") + StringTable.jj(143288297) + Users.CompanyID + StringTable.jj(143288297) + ValueConverter.Int(col[StringTable.jj(144414974)]) + StringTable.jj(143288297) + ValueConverter.Str(col[StringTable.jj(144206558)]).Replace("'", "''") + StringTable.jj(143290113);
                        numRowAffected = dataTier.UpdateDB(UpdateStr, out msg);
                }
            }
            return numRowAffected;
        }
        /// <summary>
        /// Only one key is handled: it returns UpdateDB's count, and every other input returns 0.
        /// </summary>
        int IDao.DeleteData(object objValue, out string msg)
        {
            msg = string.Empty;
            if (objValue is HybridDictionary)
            {
                HybridDictionary col = (HybridDictionary)objValue;
                if (ValueConverter.Str(col["connstring"]) == StringTable.jj(144206499))
                {
                    string DeleteStr = StringTable.jj(144206432) + ValueConverter.Int(col[StringTable.jj(144206806)]);
                    return dataTier.UpdateDB(DeleteStr, out msg);
                }
            }
            return 0;
        }
    }
}
