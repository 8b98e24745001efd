/*
 * Implements IDao for a company-scoped record that carries a grid of numeric rows and, optionally,
 * one of two kinds of linked integer lists. InsertData and UpdateData each concatenate one long
 * batch: a header statement, one statement per row of a string[,] grid, and then statements built
 * either from a single comma list or from pairs of comma lists. Two flag entries in the parameter
 * decide which kind of list is used. Insert reads its outcome through GetExecuteScalar, while
 * update and delete use UpdateDB and reads use ExecuteDataTable or ExecuteDataSet. Each method
 * returns null, 0 or false, with an empty error, when the parameter is not a HybridDictionary or
 * the selector is not recognised.
 */
#region 1.0 NameSpaces.

using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO;

#endregion

namespace EasyPay.Model.DAO.MsSql
{
    public class IncrementPolicy : BaseDao, IDao
    {
        #region 2.0 Selection Region.

        #region 2.1 Objects Selection Region.

        /// <summary>
        /// Per-instance data tier object that runs every command this class builds.
        /// </summary>
        DAL.MSDataTier objMsDataTier = new DAL.MSDataTier();

        #endregion

        #endregion

        #region 3.0 Constructors Region.

        public IncrementPolicy()
        {
        }

        #endregion 

        #region Select Function

        /// <summary>
        /// Maps each of three selector values to one company-scoped query and returns
        /// ExecuteDataTable's table directly. An unmatched selector skips all branches and returns
        /// null, so no query runs.
        /// </summary>
        DataTable IDao.SelectData(object objParam, out string strError)
        {
            strError = string.Empty;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objPro = (HybridDictionary)objParam;
                if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143842513))
                {
                    string strSql = StringTable.ResolveString(143842475) + Users.CompanyID;
                    return objMsDataTier.ExecuteDataTable(strSql, out strError);
                }
                else if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143151382))
                {
                    string strSql = StringTable.ResolveString(143842286) + Users.CompanyID;
                    return objMsDataTier.ExecuteDataTable(strSql, out strError);
                }
                else if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143842181))
                {
                    // Unlike the two branches above, this query wraps the company id between two
                    // fragments rather than ending with it.
                    string strSql = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(143842192);

                    return objMsDataTier.ExecuteDataTable(strSql, out strError);
                }
            }
            return null;
        }

        #endregion

        #region InsertData Function

        /// <summary>
        /// Only one selector value does work. The header takes Users.CompanyID, one quoted field
        /// and three integers, and grid rows, list statements and a closing fragment are appended
        /// after it. Unlike UpdateData, these appended statements carry the company id but no
        /// record id. The whole batch goes to GetExecuteScalar, whose value is converted by
        /// ValueConverter.Int and returned.
        /// </summary>
        int IDao.InsertData(object objParam, out string strError)
        {
            strError = string.Empty;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objPro = (HybridDictionary)objParam;
                if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143841862))
                {
                    string strSQL = StringTable.ResolveString(143841882) + Users.CompanyID
                        + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143841639)])
                        + StringTable.ResolveString(143332080) + ValueConverter.Int(objPro[StringTable.ResolveString(143151382)])
                        + StringTable.ResolveString(143331851) + ValueConverter.Int(objPro[StringTable.ResolveString(143841657)])
                        + StringTable.ResolveString(143288297) + ValueConverter.Int(objPro[StringTable.ResolveString(144319079)]) + StringTable.ResolveString(143841608);

                    // The grid entry must be a string[,] with at least three columns, because each
                    // row reads columns 0 to 2 through ValueConverter.Dbl. For example, a 2 x 3
                    // grid appends two statements, each with three doubles.
                    string[,] dblMth = (string[,])objPro[StringTable.ResolveString(143140831)];
                    // Length counts every cell, so an array with zero rows skips the loop.
                    // GetLength(0) then gives the number of rows to walk.
                    if (dblMth.Length > 0)
                    {
                        for (int k = 0; k < dblMth.GetLength(0); k++)
                        {
                            strSQL = strSQL + StringTable.ResolveString(143841588) + Users.CompanyID
                                + StringTable.ResolveString(143841710) + ValueConverter.Dbl(dblMth[k, 0])
                                + StringTable.ResolveString(143331851) + ValueConverter.Dbl(dblMth[k, 1])
                                + StringTable.ResolveString(143331851) + ValueConverter.Dbl(dblMth[k, 2]) + StringTable.ResolveString(143290113);
                        }
                    }

                    // The first flag takes priority: when it equals 1, only the list in the first
                    // array element is used and the second flag is never read. If neither flag is
                    // 1, no list statements are added.
                    if (ValueConverter.Int(objPro[StringTable.ResolveString(144333988)]) == 1)
                    {
                        HybridDictionary[] objDinPro = (HybridDictionary[])objPro[StringTable.ResolveString(144333628)];
                        // Only element 0 is read. An empty string skips it; otherwise it is split
                        // on commas, so "3,7" appends two statements, each with the company id and
                        // one integer.
                        if (ValueConverter.Str(objDinPro[0][StringTable.ResolveString(143324683)]).Length > 0)
                        {
                            string[] strPopulation = ValueConverter.Str(objDinPro[0][StringTable.ResolveString(143324683)]).Split(',');
                            for (int k = 0; k < strPopulation.Length; k++)
                            {
                                strSQL = strSQL + StringTable.ResolveString(143841722) +Users.CompanyID 
                                    + StringTable.ResolveString(143841309) + ValueConverter.Int(strPopulation[k])
                                    + StringTable.ResolveString(143290113);
                            }
                        }
                    }
                    else if (ValueConverter.Int(objPro[StringTable.ResolveString(143841527)]) == 1)
                    {
                        // Each array element supplies two comma lists. For every element whose
                        // first list is not empty, one statement is appended per pair of values,
                        // so first list "1,2" and second list "5,6,9" give 2 x 3 = 6 statements.
                        HybridDictionary[] objConPro = (HybridDictionary[])objPro[StringTable.ResolveString(144333701)];
                        for (int c = 0; c < objConPro.Length; c++)
                        {
                            string[] strtargetEmpid = ValueConverter.Str(objConPro[c][StringTable.ResolveString(143268775)]).Split(',');
                            string[] strPopulation = ValueConverter.Str(objConPro[c][StringTable.ResolveString(143324683)]).Split(',');
                            // Both splits happen before these checks. An empty first list skips
                            // the whole element, and an empty second list skips the inner loop for
                            // every value of the first list.
                            if (ValueConverter.Str(objConPro[c][StringTable.ResolveString(143268775)]).Length > 0)
                            {
                                for (int j = 0; j < strtargetEmpid.Length; j++)
                                {
                                    if (ValueConverter.Str(objConPro[c][StringTable.ResolveString(143324683)]).Length > 0)
                                    {
                                        for (int i = 0; i < strPopulation.Length; i++)
                                        {
                                            strSQL = strSQL + StringTable.ResolveString(143841486) + Users.CompanyID
                                                + StringTable.ResolveString(143841710) + ValueConverter.Int(strtargetEmpid[j])
                                                + StringTable.ResolveString(143331851) + ValueConverter.Int(strPopulation[i])
                                                + StringTable.ResolveString(143290113);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The closing fragment ends the batch. The scalar it yields, not a row count,
                    // becomes the method's return value.
                    strSQL = strSQL + StringTable.ResolveString(143828776);
                    return ValueConverter.Int(objMsDataTier.GetExecuteScalar(strSQL, out strError));
                }
            }
            return 0;
        }
        #endregion

        #region UpdateData Function

        /// <summary>
        /// Follows InsertData with the same grid, flag priority and list handling. The header uses
        /// the integer id entry three times along with the same four fields, and every appended
        /// grid or list statement puts that id after the company id. The batch has no closing
        /// fragment and goes to UpdateDB, whose result is returned.
        /// </summary>
        int IDao.UpdateData(object objParam, out string strError)
        {
            strError = string.Empty;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objPro = (HybridDictionary)objParam;
                if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143828739))
                {
                    string strSQL = StringTable.ResolveString(143828967) + ValueConverter.Int(objPro[StringTable.ResolveString(143828897)]) + StringTable.ResolveString(143828921)
                                       + ValueConverter.Int(objPro[StringTable.ResolveString(143828897)]) + StringTable.ResolveString(143828548) + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143841639)])
                                       + StringTable.ResolveString(143828484) + ValueConverter.Int(objPro[StringTable.ResolveString(143151382)])
                                       + StringTable.ResolveString(143828505) + ValueConverter.Int(objPro[StringTable.ResolveString(144319079)])
                                       + StringTable.ResolveString(143828722) + ValueConverter.Int(objPro[StringTable.ResolveString(143841657)])
                                       + StringTable.ResolveString(143828688) + ValueConverter.Int(objPro[StringTable.ResolveString(143828897)]) + StringTable.ResolveString(143387411);

                    // Rows are built like InsertData's, except that the id sits between the
                    // company id and the three Dbl-converted columns.
                    string[,] dblMth = (string[,])objPro[StringTable.ResolveString(143140831)];
                    if (dblMth.Length > 0)
                    {
                        for (int k = 0; k < dblMth.GetLength(0); k++)
                        {
                            strSQL = strSQL + StringTable.ResolveString(143841588) + Users.CompanyID
                                + StringTable.ResolveString(143331851) + ValueConverter.Int(objPro[StringTable.ResolveString(143828897)]) + StringTable.ResolveString(143331851)
                                + ValueConverter.Dbl(dblMth[k, 0]) + StringTable.ResolveString(143331851) + ValueConverter.Dbl(dblMth[k, 1]) + StringTable.ResolveString(143331851) + ValueConverter.Dbl(dblMth[k, 2]) + StringTable.ResolveString(143290113);
                        }
                    }

                    // Same rule as InsertData: when this flag equals 1, the single list wins and
                    // the paired lists are ignored.
                    if (ValueConverter.Int(objPro[StringTable.ResolveString(144333988)]) == 1)
                    {
                        HybridDictionary[] objDinPro = (HybridDictionary[])objPro[StringTable.ResolveString(144333628)];
                        if (ValueConverter.Str(objDinPro[0][StringTable.ResolveString(143324683)]).Length > 0)
                        {
                            string[] strPopulation = ValueConverter.Str(objDinPro[0][StringTable.ResolveString(143324683)]).Split(',');
                            for (int k = 0; k < strPopulation.Length; k++)
                            {
                                // Each value from the single list becomes a statement holding the
                                // company id, the record id and that integer.
                                strSQL = strSQL + StringTable.ResolveString(143841722) + Users.CompanyID + StringTable.ResolveString(143331851) + ValueConverter.Int(objPro[StringTable.ResolveString(143828897)])
                                + StringTable.ResolveString(143848159) + ValueConverter.Int(strPopulation[k])
                                     + StringTable.ResolveString(143290113);
                            }
                        }
                    }
                    else if (ValueConverter.Int(objPro[StringTable.ResolveString(143841527)]) == 1)
                    {
                        HybridDictionary[] objConPro = (HybridDictionary[])objPro[StringTable.ResolveString(144333701)];
                        for (int c = 0; c < objConPro.Length; c++)
                        {
                            string[] strtargetEmpid = ValueConverter.Str(objConPro[c][StringTable.ResolveString(143268775)]).Split(',');
                            string[] strPopulation = ValueConverter.Str(objConPro[c][StringTable.ResolveString(143324683)]).Split(',');
                            if (ValueConverter.Str(objConPro[c][StringTable.ResolveString(143268775)]).Length > 0)
                            {
                                for (int j = 0; j < strtargetEmpid.Length; j++)
                                {
                                    if (ValueConverter.Str(objConPro[c][StringTable.ResolveString(143324683)]).Length > 0)
                                    {
                                        for (int i = 0; i < strPopulation.Length; i++)
                                        {
                                            // Each id and list-value pair becomes one statement
                                            // with the company id and record id in front, giving
                                            // id count times list count statements per element.
                                            strSQL = strSQL + StringTable.ResolveString(143841486) + Users.CompanyID + StringTable.ResolveString(143331851) + ValueConverter.Int(objPro[StringTable.ResolveString(143828897)])
                                                + StringTable.ResolveString(143331851) + ValueConverter.Int(strtargetEmpid[j])
                                                + StringTable.ResolveString(143331851) + ValueConverter.Int(strPopulation[i]) + StringTable.ResolveString(143290113);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    return objMsDataTier.UpdateDB(strSQL, out strError);
                }
            }
            return 0;
        }
        #endregion

        #region SelectDataSet Function

        /// <summary>
        /// Runs one query on a single selector value and can extend it with a second query when a
        /// flag entry equals 1. It then renames the returned tables so callers can look them up by
        /// name.
        /// </summary>
        DataSet IDao.SelectDataSet(object objParam, out string strError)
        {
            strError = string.Empty;

            if (objParam is HybridDictionary)
            {
                HybridDictionary objPro = (HybridDictionary)objParam;
                if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143828671))
                {
                    string strSQL = string.Empty;
                    strSQL = StringTable.ResolveString(143828625) + Users.CompanyID + StringTable.ResolveString(143828688)
                    + ValueConverter.Int(objPro[StringTable.ResolveString(143828897)]);

                    // With the flag set, the extra query repeats the record id and the company id,
                    // and the batch can then return a second result table.
                    if (ValueConverter.Int(objPro[StringTable.ResolveString(143828451)]) == 1)
                    {
                        strSQL = strSQL + StringTable.ResolveString(143828467) + ValueConverter.Int(objPro[StringTable.ResolveString(143828897)]) + StringTable.ResolveString(143828094) + Users.CompanyID + StringTable.ResolveString(143290841);
                    }

                    DataSet dstDataSet = objMsDataTier.ExecuteDataSet(strSQL, out strError);
                    // Renames the first table. The second is renamed only when Count is above 1,
                    // which happens when the optional query ran and returned a result.
                    if (dstDataSet.Tables[0] != null) dstDataSet.Tables[0].TableName = StringTable.ResolveString(143828015);

                    if (dstDataSet.Tables.Count > 1 && dstDataSet.Tables[1] !=null)
                    {
                        dstDataSet.Tables[1].TableName = StringTable.ResolveString(143283842);
                    }

                    return dstDataSet;
                }
            }
            return null;
        }

        #endregion

        #region DeleteData

        /// <summary>
        /// Uses the integer id entry three times in one command and returns UpdateDB's result. The
        /// same converted number appears in all three parts.
        /// </summary>
        int IDao.DeleteData(object objParam, out string strError)
        {
            strError = string.Empty;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objPro = (HybridDictionary)objParam;
                if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143828016))
                {
                    string strSQL = StringTable.ResolveString(143827988) + ValueConverter.Int(objPro[StringTable.ResolveString(143828897)])
                                   + StringTable.ResolveString(143828182) + ValueConverter.Int(objPro[StringTable.ResolveString(143828897)])
                                   + StringTable.ResolveString(143828115) + ValueConverter.Int(objPro[StringTable.ResolveString(143828897)]);

                    return objMsDataTier.UpdateDB(strSQL, out strError);
                }
            }
            return 0;
        }

        #endregion

        #region Check Record Exist

        /// <summary>
        /// Builds the check from an integer entry, and adds a clause with a further integer when a
        /// second entry equals a resolved constant. The answer comes straight from checkloginexist.
        /// Other selectors, and input that is not a dictionary, return false.
        /// </summary>
        bool IDao.CheckRecordExist(object objParam, out string strError)
        {
            strError = string.Empty;
            string strSQL = string.Empty;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objPro = (HybridDictionary)objParam;
                if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143014848))
                {
                    strSQL = StringTable.ResolveString(143827792) + ValueConverter.Int(objPro[StringTable.ResolveString(143014808)]);
                    if (ValueConverter.Str(objPro[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086))
                    {
                        strSQL = strSQL + StringTable.ResolveString(143827948) + ValueConverter.Int(objPro[StringTable.ResolveString(143827918)]);
                    }
                    return objMsDataTier.checkloginexist(strSQL, out strError);
                }
            }
            return false;
        }


        #endregion

    }
}
