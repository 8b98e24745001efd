/*
 * Reads announcement data for a grid and for new-announcement counts. It builds SQL text from
 * StringTable fragments and values taken from a HybridDictionary, then runs that text through a
 * private MSDataTier instance. The "flag" entry picks which query is built. Company and employee
 * scope come from the static Users properties, except in the dashboard count, which reads both IDs
 * from the input dictionary. SelectDataSet handles three flags and SelectData handles one.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay;

namespace GardaTro.Model.DAO.MsSql
{
    public class WF_Announcements : BaseDao, IDao
    {
        private DAL.MSDataTier objmsdb = new DAL.MSDataTier();

        public WF_Announcements()
        {}

        /// <summary>
        /// recordAffected is cleared first so the out parameter is set on every path. Input that is
        /// not a HybridDictionary, or a flag other than the three handled here, returns null.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string recordAffected)
        { 
            recordAffected = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary objHTable_Input = (HybridDictionary)obj;
                string SqlStr;
                if (ValueConverter.Str(objHTable_Input["flag"]) == "loadgrid")
                {
                    SqlStr = StringTable.ResolveString(146472902) + Users.CompanyID;

                    // When onload is false, the query is narrowed only by fragments built around
                    // the current time. When it is true, the same time fragments are joined by
                    // different opening and closing text, and the two date keys from the input may
                    // narrow the query further.
                    if (ValueConverter.Bool(objHTable_Input["onload"]) == false)
                    {
                        SqlStr = SqlStr +
                            StringTable.ResolveString(146472693) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                            StringTable.ResolveString(146472656) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                            StringTable.ResolveString(146472588) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                            StringTable.ResolveString(146472312);
                    }
                    else
                    {
                        SqlStr = SqlStr +
                            StringTable.ResolveString(146472327) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                            StringTable.ResolveString(146472656) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                            StringTable.ResolveString(146472588) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                            StringTable.ResolveString(146472022);

                        // Each of the two date keys is compared with one resolved value, which
                        // gives four cases. If both differ, a range is added with FromDate before
                        // the first value and ToDate after the second. If both match, nothing is
                        // added. If only the first matches, a condition on the second value alone
                        // is added. If only the second matches, a condition on the first value
                        // alone is added.
                        if (ValueConverter.Str(objHTable_Input[StringTable.ResolveString(143263602)]) != StringTable.ResolveString(143288085) && ValueConverter.Str(objHTable_Input[StringTable.ResolveString(143263525)]) != StringTable.ResolveString(143288085))
                        {
                            SqlStr = SqlStr + " and(FromDate < '" + ValueConverter.StrDBSafe(objHTable_Input[StringTable.ResolveString(143263602)]) + "' and ToDate >'" + ValueConverter.StrDBSafe(objHTable_Input[StringTable.ResolveString(143263525)]) + "')";

                        }
                        else if (ValueConverter.Str(objHTable_Input[StringTable.ResolveString(143263602)]) == StringTable.ResolveString(143288085) && ValueConverter.Str(objHTable_Input[StringTable.ResolveString(143263525)]) == StringTable.ResolveString(143288085))
                        {
                        }
                        else if (ValueConverter.Str(objHTable_Input[StringTable.ResolveString(143263602)]) == StringTable.ResolveString(143288085))
                        {
                            SqlStr = SqlStr + StringTable.ResolveString(146472165) + ValueConverter.StrDBSafe(objHTable_Input[StringTable.ResolveString(143263525)]);

                        }
                        else if (ValueConverter.Str(objHTable_Input[StringTable.ResolveString(143263525)]) == StringTable.ResolveString(143288085))
                        {
                            SqlStr = SqlStr + StringTable.ResolveString(146472187) + ValueConverter.StrDBSafe(objHTable_Input[StringTable.ResolveString(143263602)]);
                        }
                    }

                    // This fragment is appended after either onload branch, so the optional filter
                    // and the trailing text below follow the same base in both cases.
                    SqlStr += StringTable.ResolveString(146472152);
 
                    // The extra filter applies only to a positive value; 0 or a negative number
                    // leaves the grid unfiltered by this key.
                    if (ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146472079)]) > 0)
                    {
                        SqlStr = SqlStr + StringTable.ResolveString(146471776) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(146472079)]);
                    }

                    // This trailing fragment is the same one that follows a ';' in both count
                    // queries, where it runs as a separate statement scoped by company and
                    // logged-in employee.
                    SqlStr = SqlStr +
                        StringTable.ResolveString(146471255) + Users.CompanyID + StringTable.ResolveString(143286099) + Users.LoginEmployeeId;

                    return objmsdb.ExecuteDataSet(SqlStr, out recordAffected);  
                    
                }
                else if (ValueConverter.Str(objHTable_Input["flag"]) == "getNewCount")
                {
                    SqlStr = StringTable.ResolveString(146471704) + Users.CompanyID;

                    // The literal ends in ';', so the trailing fragment below runs as a second
                    // statement, and ExecuteDataSet returns the results of both statements
                    // together.
                    SqlStr = SqlStr + "and EffectiveDate='" + ValueConverter.StrDBSafe(objHTable_Input["date"]) + "';";

                    SqlStr = SqlStr +
                         StringTable.ResolveString(146471255) + Users.CompanyID + StringTable.ResolveString(143286099) + Users.LoginEmployeeId;
                        
                    return objmsdb.ExecuteDataSet(SqlStr, out recordAffected);               
                }

                else if (ValueConverter.Str(objHTable_Input["flag"]) == "getNewCount_dashboard")
                {

                    // Unlike getNewCount, this branch takes the company and employee IDs from the
                    // input dictionary through ValueConverter.Int instead of reading them from
                    // Users, and it uses them in both statements.
                    SqlStr = StringTable.ResolveString(146471398) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(143285492)]);

                    SqlStr = SqlStr + "and EffectiveDate='" + ValueConverter.StrDBSafe(objHTable_Input["date"]) + "';";

                    SqlStr = SqlStr +
                         StringTable.ResolveString(146471255) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(143285492)]) +
                         StringTable.ResolveString(143286099) + ValueConverter.Int(objHTable_Input["employeeID"]);

                    return objmsdb.ExecuteDataSet(SqlStr, out recordAffected);               
                }

            }
            return null;
        }  
        
        /// <summary>
        /// Only one resolved flag is handled here. Its query embeds the session company ID twice,
        /// between three fragments, and any other input returns null.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string recordAffected)
        {
            recordAffected = string.Empty;
            if (obj is HybridDictionary)
            { 
                HybridDictionary objHTable_Input = (HybridDictionary)obj;
                string SqlStr;
                if (ValueConverter.Str(objHTable_Input["flag"]) == StringTable.ResolveString(146471134))
                {

                    SqlStr = StringTable.ResolveString(146471097) + Users.CompanyID +
                        StringTable.ResolveString(146458386) + Users.CompanyID +
                        StringTable.ResolveString(146458237);

                    return objmsdb.ExecuteDataTable(SqlStr, out recordAffected);                    
                }
            }
            return null;
        }
        
        int IDao.InsertData(object obj, out string recordAffected)
        {
            recordAffected = string.Empty;
            return 0;
        }

        int IDao.UpdateData(object obj, out string recordAffected)
        {
            recordAffected = string.Empty;
            return 0;
        }

        int IDao.DeleteData(object obj, out string recordAffected)
        {
            recordAffected = string.Empty;
            return 0;
        }

        bool IDao.CheckRecordExist(object obj, out string recordAffected)
        {
            recordAffected = string.Empty;
            return false;
        }
    }
}
