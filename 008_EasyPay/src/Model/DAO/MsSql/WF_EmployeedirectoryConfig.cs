/*
 * Reads and writes employee-directory configuration rows, and lists location machines, through the
 * IDao interface. Each method takes a HybridDictionary whose Conditions entry picks one query. Any
 * other argument type, or an unmatched condition, yields null, 0 or false with Error left empty.
 * Queries are built by joining Users.CompanyID, converted dictionary values and StringTable
 * fragments, then run through the one MSDataTier instance held by the object. Most queries filter
 * by Users.CompanyID, and update, delete and one select branch also read an integer row id from
 * the dictionary.
 */
using System.Collections.Specialized;
using System.Data;
using DAL;
using System.CodeDom;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Callers reach the members only through an IDao reference, because every member is an
    /// explicit interface implementation.
    /// </summary>
    public class WF_EmployeedirectoryConfig : BaseDao, IDao
    {
        /// <summary>
        /// Shared by all five operations, so every query from one instance goes through the same
        /// data-tier object.
        /// </summary>
        private MSDataTier objmstcon = new MSDataTier();
        public WF_EmployeedirectoryConfig() { }

        #region IDao Members
        /// <summary>
        /// Returns the separator, data-mode, delete-action and id columns for the company, but only
        /// when Conditions equals PropertyValues.Format.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string Error)
        {
            Error = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary objHybrid = (HybridDictionary)obj;
                // ValueConverter.Str is applied before comparing, so a missing Conditions entry is
                // still passed through it rather than compared as a raw object.
                if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.Format)
                {
                    string strQry = "Select Userseperator,PasswordSeperator,UserDatamode,PasswordDatamode,SeperatorUser,DeleteAction,LocationConfigID from WF_EmployeedirectoryConfig where CompanyID = " + Users.CompanyID;
                    return objmstcon.ExecuteDataSet(strQry, out Error);
                }
            }
            // Reached for a non-dictionary argument or a different condition, so callers get null
            // with an empty Error and must check for both.
            return null;
        }

        /*FOR GETTING EMPLOYEE DIRECT*/
        DataTable IDao.SelectData(object obj, out string Error)
        {
            Error = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary objHybrid = (HybridDictionary)obj;

                // Conditions is checked branch by branch, and the first match runs its query and
                // returns; no match falls through to null.
                if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.empdir)
                {
                    
                    string strQry = " select StartPos,length from WF_EmployeedirectoryConfig where CompanyId = " + Users.CompanyID;
                    return objmstcon.ExecuteDataTable(strQry, out Error);
                }
                else
                    if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.Macconfig)
                    {

                        // The two adjacent quoted pieces form the display column "Machine /
                        // Locations", which joins MachineId cast to varchar with the location name
                        // in parentheses. A resolved fragment follows the company id.
                        string strQry = " select LocationMachineId, cast(MachineId as varchar) + ' ('+Locationname+ ') ' 'Machine / Locations',  LocationName from WF_LocationMachineConfig where CompanyId = " + Users.CompanyID + StringTable.ResolveString(146492540);
                        return objmstcon.ExecuteDataTable(strQry, out Error);
                    }
                    else
                        if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == StringTable.ResolveString(146492460))
                        {
                            // The only branch here that does not add Users.CompanyID; it appends
                            // an integer from the same resolved key that UpdateData and DeleteData
                            // read their row id from.
                            string strQry = StringTable.ResolveString(146492472) + ValueConverter.Int(objHybrid[StringTable.ResolveString(143333753)]);
                         return objmstcon.ExecuteDataTable(strQry, out Error);
                        }
                        else
                            if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == StringTable.ResolveString(146492608))
                            {
                                // The whole query text comes from StringTable, and only the
                                // company id is appended to it.
                                string strQry = StringTable.ResolveString(146492632) + Users.CompanyID;
                                return objmstcon.ExecuteDataTable(strQry, out Error);
                            }
                            else
                                if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == StringTable.ResolveString(146492368))
                                {
                                    // The query text is taken whole from the dictionary under a
                                    // resolved key and executed as given.
                                    string strQry = ValueConverter.Str(objHybrid[StringTable.ResolveString(146492337)]);
                                    return objmstcon.ExecuteDataTable(strQry, out Error);
                                }

            }
            // Also covers a dictionary whose condition matches none of the five branches.
            return null;
        }

        /*INSERT COMPANY FORMAT*/
        int IDao.InsertData(object obj, out string Error)
        {
            Error = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary objHybrid = (HybridDictionary)obj;
                if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.Save)
                {
                    string Insertqry = "";
                    // Values are put in order: the company id, then the two separators through
                    // StrDBSafe, then the two formats as integers, then the positions, the delete
                    // action and one more value through StrDBSafe. The resolved fragments between
                    // them set the SQL around each value.
                    Insertqry = StringTable.ResolveString(146492317) + Users.CompanyID +
                                StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(objHybrid[PropertyNames.Userseperator]) +
                                StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(objHybrid[PropertyNames.PasswordSeperator]) +
                                StringTable.ResolveString(143282923) + ValueConverter.Int(objHybrid[PropertyNames.Userformat]) +
                                StringTable.ResolveString(143288297) + ValueConverter.Int(objHybrid[PropertyNames.Passwordformat]) +
                                StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(objHybrid[PropertyNames.Userpositions]) +
                                StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(objHybrid[PropertyNames.Deleteaction]) +
                                StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(objHybrid[StringTable.ResolveString(146491753)]) +
                                StringTable.ResolveString(143273497);
                    // A further fragment is appended after the value list is closed, so the
                    // statement sent is a batch whose scalar result is returned.
                    Insertqry += StringTable.ResolveString(142942207);
                 // GetExecuteScalar's result goes through ValueConverter.Int, so the caller
                 // receives an int.
                 return ValueConverter.Int(objmstcon.GetExecuteScalar(Insertqry, out Error));
                }
            }
            return 0;
        }

        /*UPDATE EmployeeDirectory*/
        int IDao.UpdateData(object obj, out string Error)
        {
           Error = string.Empty;
            
            if (obj is HybridDictionary)
            {
                HybridDictionary objHybrid = (HybridDictionary)obj;
                if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.Update) 
                {
                    string Updateqry = "";

                    // Uses the same value order and conversions as InsertData, and then appends
                    // the integer row id last, so the row is identified by that id as well as the
                    // company id.
                    Updateqry = StringTable.ResolveString(146491735) + Users.CompanyID +
                                StringTable.ResolveString(146491886) + ValueConverter.StrDBSafe(objHybrid[PropertyNames.Userseperator]) +
                                StringTable.ResolveString(146491851) + ValueConverter.StrDBSafe(objHybrid[PropertyNames.PasswordSeperator]) +
                                StringTable.ResolveString(146491829) + ValueConverter.Int(objHybrid[PropertyNames.Userformat]) +
                                StringTable.ResolveString(146491779) + ValueConverter.Int(objHybrid[PropertyNames.Passwordformat]) +
                                StringTable.ResolveString(146491801) + ValueConverter.StrDBSafe(objHybrid[PropertyNames.Userpositions]) +
                                StringTable.ResolveString(146491514) + ValueConverter.StrDBSafe(objHybrid[PropertyNames.Deleteaction]) +
                                StringTable.ResolveString(146491429) + ValueConverter.StrDBSafe(objHybrid[StringTable.ResolveString(146491753)]) +
                                StringTable.ResolveString(146491454) + ValueConverter.Int(objHybrid[StringTable.ResolveString(143333753)]) +
                                StringTable.ResolveString(143290841);

                  // The result of UpdateDB is returned unchanged, and 0 is returned when the
                  // condition does not match.
                  return objmstcon.UpdateDB(Updateqry, out Error);
                }
            }
            return 0;
        }

        /*DELETE EmployeeDirectory*/
        int IDao.DeleteData(object obj, out string Error)
        {
            Error = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary objHybrid = (HybridDictionary)obj;
                if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.Delete)
                {
                    string Deleteqry = "";

                    // The row is chosen by LocationConfigID alone, taken as an integer from the
                    // same resolved key used in UpdateData.
                    Deleteqry = "Delete from WF_EmployeedirectoryConfig where LocationConfigID = " + ValueConverter.Int(objHybrid[StringTable.ResolveString(143333753)]);


                  // Runs through UpdateDB like the update, so its int result is passed back to the
                  // caller.
                  return objmstcon.UpdateDB(Deleteqry, out Error);
                }
            }
            return 0;
        }

        /*FOR CHECKING RECORD EXISTS OR NOT*/
        bool IDao.CheckRecordExist(object obj, out string Error)
        {
            Error = string.Empty;
            string strQry = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary objHybrid = (HybridDictionary)obj;
                if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.Recordsexist)
                {
                    // The id is read from PropertyNames.AppId and matched against LocationConfigID
                    // inside the current company.
                    strQry = "Select LocationConfigID from WF_EmployeedirectoryConfig where CompanyId = " + Users.CompanyID + " and LocationConfigID = " + ValueConverter.Int(objHybrid[PropertyNames.AppId]) +"";
                    // checkloginexist gives the boolean answer for the query, and Error carries
                    // any message it sets.
                    return objmstcon.checkloginexist(strQry, out Error);
                }

            }
            // Any argument that is not a HybridDictionary, or any condition other than
            // Recordsexist, reports false.
            return false;
        }
        
        #endregion
    }
}
