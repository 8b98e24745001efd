/*
 * Implements the IDao select, insert, update, delete and existence-check operations by building
 * SQL text from a HybridDictionary of parameters and running it through one MSDataTier. Every
 * method first clears error and then returns a fixed default (null, 0 or false) when the argument
 * is not a HybridDictionary. Otherwise it picks a branch by comparing the value stored under one
 * shared mode key with strings resolved from StringTable. Each statement is assembled by joining
 * resolved fragments with dictionary values and, in many branches, the current Users.CompanyID and
 * Users.LoginEmployeeId, so those must be set before any call. Reads go through ExecuteDataSet or
 * ExecuteDataTable and writes through UpdateDB, whose integer result is returned; only InsertData
 * catches exceptions.
 */
using System;
using System.Collections.Specialized;
using System.Data;
namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The five IDao members are implemented explicitly, so they are reachable only through an IDao
    /// reference and not through a WF_Survey_Participate variable.
    /// </summary>
    public class WF_Survey_Participate : BaseDao, IDao
    {
        
        /// <summary>
        /// Each DAO instance owns its own MSDataTier; every query and write in this class goes
        /// through it, and its out error string is handed straight back to the caller.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

        /// <summary>
        /// Nothing to prepare here, because dataTier is already created by its field initializer.
        /// </summary>
        public WF_Survey_Participate()
        {
        }
       
        /// <summary>
        /// Returns a DataSet for one of five modes, tested in order so the first match wins; a
        /// non-dictionary argument or an unmatched mode yields null with an empty error.
        /// </summary>
        DataSet IDao.SelectDataSet(Object obj, out string error)
        {
            error = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)obj;
                if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146736376))
                {
                    string sql = string.Empty;

                    // Chooses whose employee id the query uses: the id supplied in the dictionary
                    // when either the text flag matches or the second flag converts to the integer
                    // 1, otherwise the logged-in employee. Example: second flag 1 and supplied id
                    // 42 gives 42; neither flag set gives Users.LoginEmployeeId.
                    int int_UpdatedBy = 0;
                    if (ValueConverter.Str(hd[StringTable.ResolveString(143921164)]) == StringTable.ResolveString(143275249))
                    {
                        int_UpdatedBy = ValueConverter.Int(hd[StringTable.ResolveString(143311421)]);
                    }
                    else if (ValueConverter.Int(hd[StringTable.ResolveString(146736344)]) == 1)
                    {
                        int_UpdatedBy = ValueConverter.Int(hd[StringTable.ResolveString(143311421)]);
                    }
                    else
                    {
                        int_UpdatedBy = Users.LoginEmployeeId;
                    }
                    
                    // The first two pieces embed the same three values (int_UpdatedBy, CompanyID
                    // and the dictionary integer) and differ only in their resolved fragments; the
                    // third piece adds CompanyID and int_UpdatedBy again, so all three parts go to
                    // ExecuteDataSet as a single string.
                    sql = StringTable.ResolveString(146736299) + int_UpdatedBy + StringTable.ResolveString(146736106) + Users.CompanyID + StringTable.ResolveString(146736039) + ValueConverter.Int(hd[StringTable.ResolveString(146736062)]);
                    sql = sql + StringTable.ResolveString(146736014) + int_UpdatedBy + StringTable.ResolveString(146736106) + Users.CompanyID + StringTable.ResolveString(146736039) + ValueConverter.Int(hd[StringTable.ResolveString(146736062)]) + StringTable.ResolveString(143288242);
                    sql = sql + StringTable.ResolveString(146734972) + Users.CompanyID + StringTable.ResolveString(143286099) + int_UpdatedBy;
                   
                    return dataTier.ExecuteDataSet(sql, out error);


                }
                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145434105))
                {
                    // The current server time, formatted with a resolved format string, is written
                    // into the SQL text twice, so the result depends on when the call runs;
                    // dictionary text values pass through ValueConverter.StrDBSafe before being
                    // joined in.
                    string sql = StringTable.ResolveString(146735798) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146735414) + Users.CompanyID + StringTable.ResolveString(146735213) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(146735173)]) + StringTable.ResolveString(146735176) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146735192) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143276369)]) + StringTable.ResolveString(146739008) + Users.CompanyID + StringTable.ResolveString(143551607);
                    // Appends a second piece scoped to the company and the logged-in employee, so
                    // this branch ignores any employee id in the dictionary.
                    sql = sql + StringTable.ResolveString(146746444) + Users.CompanyID + StringTable.ResolveString(143286099) + Users.LoginEmployeeId;

                    return dataTier.ExecuteDataSet(sql, out error); 
                }
                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146738987))
                {
                    // Same shape as the previous branch; only the resolved fragments after
                    // CompanyID and before the second dictionary value differ, and the next branch
                    // reuses the first of them.
                    string sql = StringTable.ResolveString(146735798) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146738948) + Users.CompanyID + StringTable.ResolveString(146735213) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(146735173)]) + StringTable.ResolveString(146735176) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146738800) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143276369)]) + StringTable.ResolveString(146739008) + Users.CompanyID + StringTable.ResolveString(143551607);
                    sql = sql + StringTable.ResolveString(146746444) + Users.CompanyID + StringTable.ResolveString(143286099) + Users.LoginEmployeeId;
                   return dataTier.ExecuteDataSet(sql, out error); 
                }
                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146738844))
                {
                    // Differs from the previous branch only in the fragment placed before the
                    // second dictionary value.
                    string sql = StringTable.ResolveString(146735798) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146738948) + Users.CompanyID + StringTable.ResolveString(146735213) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(146735173)]) + StringTable.ResolveString(146735176) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146738531) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143276369)]) + StringTable.ResolveString(146739008) + Users.CompanyID + StringTable.ResolveString(143551607);
                    sql = sql + StringTable.ResolveString(146746444) + Users.CompanyID + StringTable.ResolveString(143286099) + Users.LoginEmployeeId;
                    return dataTier.ExecuteDataSet(sql, out error); 
                }
                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146738620))
                {
                    // Unlike the three branches above, this one embeds no current time. Its second
                    // piece uses the dictionary value under the key those branches read as text,
                    // converted here with ValueConverter.Int, in place of the logged-in employee
                    // id.
                    string sql = StringTable.ResolveString(146735798) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146738948) + Users.CompanyID + StringTable.ResolveString(146735213) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(146735173)]) + StringTable.ResolveString(146738580);
                    sql = sql + StringTable.ResolveString(146746444) + Users.CompanyID + StringTable.ResolveString(143286099) + ValueConverter.Int(hd[StringTable.ResolveString(143276369)]);
                    return dataTier.ExecuteDataSet(sql, out error); 
                }
                
            }
            // Reached for a non-dictionary argument or a mode none of the branches match.
            return null;
        }
        /// <summary>
        /// Returns a DataTable for one of five modes; three of the mode strings are shared with
        /// SelectDataSet, so one dictionary can drive both calls. Unmatched input yields null.
        /// </summary>
        DataTable IDao.SelectData(Object obj, out string error)
        {
            error = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)obj;
                if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145434105))
                {
                    // Built only from CompanyID and the current time; the dictionary supplies
                    // nothing but the mode.
                    string sql = StringTable.ResolveString(146738281) + Users.CompanyID + StringTable.ResolveString(146738016) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146737999);

                    return dataTier.ExecuteDataTable(sql, out error); 
                }
                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146738987))
                {
                    // Uses a different opening fragment from the previous branch but the same time
                    // value and closing fragment.
                    string sql = StringTable.ResolveString(146737930) + Users.CompanyID + StringTable.ResolveString(146738016) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146737999);

                   return dataTier.ExecuteDataTable(sql, out error); 
                }
                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146738844))
                {
                    // Shares the opening fragment of the previous branch and changes only the
                    // closing fragment.
                    string sql = StringTable.ResolveString(146737930) + Users.CompanyID + StringTable.ResolveString(146738016) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146737710);
                    return dataTier.ExecuteDataTable(sql, out error); 
                }
                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146737682))
                {
                    // The last two modes ignore the time and filter by company plus the integer
                    // read from the same key the first SelectDataSet branch uses.
                    string sql = StringTable.ResolveString(146737896) + Users.CompanyID + StringTable.ResolveString(146736039) + ValueConverter.Int(hd[StringTable.ResolveString(146736062)]);
                    return dataTier.ExecuteDataTable(sql, out error); 
                }
                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146736376))
                {
                    string sql = StringTable.ResolveString(146737529) + Users.CompanyID + StringTable.ResolveString(146736039) + ValueConverter.Int(hd[StringTable.ResolveString(146736062)]);
                    return dataTier.ExecuteDataTable(sql, out error); 
                }
            }
            return null;
        }

        /// <summary>
        /// Writes a batch built from a row table and returns UpdateDB's result, or 0 when the mode
        /// does not match or anything throws.
        /// </summary>
        int IDao.InsertData(Object obj, out string error)
        {
            error = string.Empty;
            int returnValue = 0;

            try
            {
                if (obj is HybridDictionary)
                {
                    HybridDictionary hd = (HybridDictionary)obj;
                    if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146737578))
                    {
                        string sql = string.Empty;

                        // The row table is expected to be a string[,] with seven columns. Because
                        // Length on a two-dimensional array counts every element, dividing by 7
                        // gives the row count: 3 rows × 7 columns = 21, so 3 iterations. A missing
                        // or wrongly typed value throws here and ends in the catch with 0.
                        string[,] str = (string[,])hd[StringTable.ResolveString(145383641)];
                        for (int i = 0; i < str.Length / 7; i++)
                        {
                            // Each row adds three statements to one growing string, all keyed by
                            // the dictionary integer and column 0 and scoped to the company;
                            // columns 2, 5 and 6 go through StrDBSafe.
                            sql = sql + StringTable.ResolveString(146737543) + ValueConverter.Int(hd[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(146737279) + ValueConverter.Int(str[i, 0]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                            sql = sql + StringTable.ResolveString(146737246) + Users.CompanyID + StringTable.ResolveString(143236440) + ValueConverter.Int(hd[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(146737279) + ValueConverter.Int(str[i, 0]);
                            sql = sql + StringTable.ResolveString(146737181) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(hd[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(str[i, 0]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(str[i, 2]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(str[i, 5]) + StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(str[i, 6]) + StringTable.ResolveString(143290113);

                            // Extra statements are added only when column 6 and column 1 both
                            // match their resolved values; column 3 then decides whether column 4
                            // is read as a list or as one number.
                            if (ValueConverter.Str(str[i, 6]) == StringTable.ResolveString(143288186) && ValueConverter.Str(str[i, 1]) == StringTable.ResolveString(143289167))
                            {
                                if (ValueConverter.Str(str[i, 3]) == StringTable.ResolveString(143289167))
                                {
                                    // Column 4 is split on commas and each part is converted with
                                    // ValueConverter.Int. Example: "3,7,9" appends three
                                    // statements carrying 3, 7 and 9.
                                    string[] str_selectItem = ValueConverter.Str(str[i, 4]).Split(char.Parse(","));
                                    for (int j = 0; j < str_selectItem.GetLength(0); j++)
                                    {
                                        sql = sql + StringTable.ResolveString(146741070) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(hd[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(str[i, 0]) + StringTable.ResolveString(143288297) + ValueConverter.Int(str_selectItem[j]) + StringTable.ResolveString(143290113);
                                    }
                                }
                                else
                                {
                                    sql = sql + StringTable.ResolveString(146741180) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(hd[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(str[i, 0]) + StringTable.ResolveString(143288297) + ValueConverter.Int(str[i, 4]) + StringTable.ResolveString(143290113);
                                }
                            }
                        }
                        // All rows go to the database in one UpdateDB call. Trim(';') removes any
                        // ';' characters at the start or end of the joined text, and with zero
                        // rows the string passed is empty.
                        returnValue = dataTier.UpdateDB(sql.Trim(';'), out error); 
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                // Any failure in the cast, array indexing, conversion or UpdateDB lands here; the
                // method then returns 0, and this block does not set error.
                returnValue = 0;

            }

            return returnValue;
        }

        /// <summary>
        /// Runs one of four single-statement updates and returns UpdateDB's result, or 0 for
        /// unmatched input. There is no try/catch here, so exceptions reach the caller.
        /// </summary>
        int IDao.UpdateData(Object obj, out string error)
        {
            error = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)obj;
                if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146750236))
                {
                    // Joins CompanyID, three text fields and three integer fields, with the
                    // integer under the key every UpdateData and DeleteData branch ends on placed
                    // last.
                    string sql = StringTable.ResolveString(146740961) + Users.CompanyID + StringTable.ResolveString(146740925) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(146747641)]) + StringTable.ResolveString(146740874) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(146456686)]) + StringTable.ResolveString(146740590) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(146456698)]) + StringTable.ResolveString(146740551) + ValueConverter.Int(hd[StringTable.ResolveString(146456990)]) + StringTable.ResolveString(146740563) + ValueConverter.Int(hd[StringTable.ResolveString(144319079)]) + StringTable.ResolveString(146740526) + ValueConverter.Int(hd[StringTable.ResolveString(146747595)]) + StringTable.ResolveString(146750009) + ValueConverter.Int(hd[StringTable.ResolveString(143333753)]);
                   return dataTier.UpdateDB(sql, out error); 

                }
                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146749970))
                {
                        // Does not include CompanyID; it joins one text field and five integer
                        // fields, again ending with the shared key's integer.
                        string sql = StringTable.ResolveString(146750199) + ValueConverter.Int(hd[StringTable.ResolveString(146731492)]) + StringTable.ResolveString(146740537) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145429461)]) + StringTable.ResolveString(146740498) + ValueConverter.Int(hd[StringTable.ResolveString(145546351)]) + StringTable.ResolveString(146740735) + ValueConverter.Int(hd[StringTable.ResolveString(145285870)]) + StringTable.ResolveString(146740696) + ValueConverter.Int(hd[StringTable.ResolveString(146751386)]) + StringTable.ResolveString(146740669) + ValueConverter.Int(hd[StringTable.ResolveString(145388829)]) + StringTable.ResolveString(146749923) + ValueConverter.Int(hd[StringTable.ResolveString(143333753)]);

                    return dataTier.UpdateDB(sql, out error); 

                }

                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146749900))
                {
                    // Two text fields and two integers follow a leading integer; the shared key's
                    // value is again last.
                    string sql = StringTable.ResolveString(146749863) + ValueConverter.Int(hd[StringTable.ResolveString(146750820)]) + StringTable.ResolveString(146740620) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143298122)]) + StringTable.ResolveString(146740320) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(142705314)]) + StringTable.ResolveString(146740294) + ValueConverter.Int(hd[StringTable.ResolveString(145388829)]) + StringTable.ResolveString(146740304) + ValueConverter.Int(hd[StringTable.ResolveString(143333753)]);
                    return dataTier.UpdateDB(sql, out error); 

                }
                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146749660))
                {
                        // Combines the field set of the first branch with that of the second in
                        // one SQL string. The shared key's value appears four times and the second
                        // field set is appended twice in the same order; this branch reads a
                        // different key for one integer than the second branch does.
                        string sql = StringTable.ResolveString(146750441) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(146747641)])
                            + StringTable.ResolveString(146740275) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(146456686)])
                            + StringTable.ResolveString(146740590) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(146456698)])
                            + StringTable.ResolveString(146740551) + ValueConverter.Int(hd[StringTable.ResolveString(146456990)])
                            + StringTable.ResolveString(146740563) + ValueConverter.Int(hd[StringTable.ResolveString(144319079)])
                            + StringTable.ResolveString(146740526) + ValueConverter.Int(hd[StringTable.ResolveString(146747595)])
                            + StringTable.ResolveString(146740245) + ValueConverter.Int(hd[StringTable.ResolveString(143333753)])
                            + StringTable.ResolveString(146740462) + ValueConverter.Int(hd[StringTable.ResolveString(143333753)])
                            + StringTable.ResolveString(146736931) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145429461)])
                            + StringTable.ResolveString(146740498) + ValueConverter.Int(hd[StringTable.ResolveString(145546351)])
                            + StringTable.ResolveString(146740735) + ValueConverter.Int(hd[StringTable.ResolveString(145285870)])
                            + StringTable.ResolveString(146740696) + ValueConverter.Int(hd[StringTable.ResolveString(146750272)])
                            + StringTable.ResolveString(146740669) + ValueConverter.Int(hd[StringTable.ResolveString(145388829)])
                            + StringTable.ResolveString(146737122) + ValueConverter.Int(hd[StringTable.ResolveString(143333753)])
                            + StringTable.ResolveString(146740403) + ValueConverter.Int(hd[StringTable.ResolveString(143333753)])
                            + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145429461)])
                            + StringTable.ResolveString(143282923) + ValueConverter.Int(hd[StringTable.ResolveString(145546351)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(hd[StringTable.ResolveString(145285870)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(hd[StringTable.ResolveString(146750272)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(hd[StringTable.ResolveString(145388829)])
                            + StringTable.ResolveString(143332002);
                   return dataTier.UpdateDB(sql, out error); 

                }
            }
            return 0;
        }
        /// <summary>
        /// Runs one of five single-statement deletes, each built from the integer under the shared
        /// key, and returns UpdateDB's result or 0 for unmatched input.
        /// </summary>
        int IDao.DeleteData(Object obj, out string error)
        {
            error = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)obj;
                if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146736866))
                {
                    // The first and second modes build identical SQL, so either mode string gives
                    // the same effect.
                    string sql = StringTable.ResolveString(146736895) + ValueConverter.Int(hd[StringTable.ResolveString(143333753)]);
                   return dataTier.UpdateDB(sql, out error); 

                }
                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146736821))
                {
                    string sql = StringTable.ResolveString(146736895) + ValueConverter.Int(hd[StringTable.ResolveString(143333753)]);
                    return dataTier.UpdateDB(sql, out error); 

                }

                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146736772))
                {
                    // The third mode uses its own resolved prefix with the same integer.
                    string sql = StringTable.ResolveString(146736787) + ValueConverter.Int(hd[StringTable.ResolveString(143333753)]);
                    return dataTier.UpdateDB(sql, out error); 

                }

                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146736472))
                {
                    // The fourth and fifth modes share one prefix and so build identical SQL.
                    string sql = StringTable.ResolveString(146736436) + ValueConverter.Int(hd[StringTable.ResolveString(143333753)]);
                    return dataTier.UpdateDB(sql, out error); 

                }

                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146736625))
                {
                    string sql = StringTable.ResolveString(146736436) + ValueConverter.Int(hd[StringTable.ResolveString(143333753)]);
                    return dataTier.UpdateDB(sql, out error); 

                }
            }

            return 0;

        }

        /// <summary>
        /// Reports whether a record exists by passing SQL to dataTier.checkloginexist; a
        /// non-dictionary argument or an unmatched mode returns false with an empty error.
        /// </summary>
        Boolean IDao.CheckRecordExist(Object obj, out string error)
        {
            error = string.Empty;
            string sql = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)obj;
                if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142992460))
                {
                    // The base query depends only on one integer from the dictionary and carries
                    // no company scope.
                    sql = StringTable.ResolveString(146740166) + ValueConverter.Int(hd[StringTable.ResolveString(143014808)]);
                    // A second condition is appended only when the flag string matches; otherwise
                    // the check runs on the first integer alone.
                    if (ValueConverter.Str(hd[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086))
                    {
                        sql = sql + StringTable.ResolveString(146736524) + ValueConverter.Int(hd[StringTable.ResolveString(146731492)]);
                    }
                   return dataTier.checkloginexist(sql, out error); 

                }
            }
            return false;
        }

    }
}
