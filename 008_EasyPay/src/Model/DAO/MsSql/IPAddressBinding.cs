/*
 * Implements the IDao contract for one company-scoped record type. Each method takes a
 * HybridDictionary and compares one shared selector entry against resolved StringTable constants
 * to pick a branch. It then builds command text from fragments, converted parameter values and
 * Users.CompanyID, and runs it on the instance's DAL.MSDataTier. Selects return a DataTable, while
 * delete, insert and update pass back the integer from UpdateDB. The object keeps no state between
 * calls apart from that data tier.
 */
#region 1.0 NameSpaces.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO;

#endregion

namespace EasyPay.Model.DAO.MsSql
{
    public class IPAddressBinding : BaseDao, IDao
    {
        #region objects region

        /// <summary>
        /// Each instance creates its own data tier object, and every command built in this class
        /// runs through it.
        /// </summary>
        DAL.MSDataTier objMsDataTier = new DAL.MSDataTier();

        #endregion

        #region Constructor Region
        public IPAddressBinding()
        {
        }
        #endregion

        #region Select Employee Data
        /// <summary>
        /// Picks one of three queries from the selector entry: two are scoped to Users.CompanyID,
        /// and the third filters on an integer from the parameter. If no selector value matches,
        /// strSQL stays empty and that empty text is still passed to ExecuteDataTable. Only a
        /// parameter that is not a HybridDictionary returns null without a database call.
        /// </summary>
        DataTable IDao.SelectData(object objParam, out string strError)
        {
            strError = string.Empty;
            string strSQL = string.Empty;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objPro = (HybridDictionary)objParam;
                if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143827878))
                {
                    strSQL = StringTable.ResolveString(143827890) + Users.CompanyID + StringTable.ResolveString(143827473);
                }
                else if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143827677))
                {
                    // The caller's string is passed through ValueConverter.StrDBSafe before it is
                    // spliced between fragments, while the company id is appended as it is.
                    strSQL = StringTable.ResolveString(143827639) + Users.CompanyID + StringTable.ResolveString(143827215) + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143827404)]) + StringTable.ResolveString(143288107);
                }
                else if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143827419))
                {
                    // ValueConverter.Int converts the entry first, so only an integer is written
                    // into this command.
                    strSQL = StringTable.ResolveString(143827383) + ValueConverter.Int(objPro[StringTable.ResolveString(143333753)]);
                }
                return objMsDataTier.ExecuteDataTable(strSQL, out strError);
            }
            return null;
        }
        #endregion

        #region Delete Data
        /// <summary>
        /// Does not check the selector: any HybridDictionary leads to an UpdateDB call keyed by the
        /// integer id entry, and its result is returned unchanged. Input that is not a dictionary
        /// returns 0.
        /// </summary>
        int IDao.DeleteData(object objParam, out string strError)
        {
            strError = string.Empty;
            string strSQL = string.Empty;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objPro = (HybridDictionary)objParam;
                strSQL = StringTable.ResolveString(143827027) + ValueConverter.Int(objPro[StringTable.ResolveString(143333753)]);
                return objMsDataTier.UpdateDB(strSQL, out strError);
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// Makes no lookup: it returns false with an empty error for every parameter.
        /// </summary>
        bool IDao.CheckRecordExist(object objParam, out string strError)
        {
            strError = string.Empty;
            return false;
        }
        #region Insert Data
        /// <summary>
        /// Only one selector value does any work. That branch chains six StrDBSafe-quoted entries
        /// and the company id into a single command, with the same fragment placed between each of
        /// the first five values. It then returns UpdateDB's result. For any other selector, or for
        /// input that is not a dictionary, the method returns intRet, which stays 0.
        /// </summary>
        int IDao.InsertData(object objParam, out string strError)
        {
            strError = string.Empty;
            int intRet = 0;
            string strBuildSQL = string.Empty;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objPro = (HybridDictionary)objParam;
                if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143826962))
                {
                    // strBuildSQL is still empty here, so += just sets the opening fragment.
                    strBuildSQL += StringTable.ResolveString(143827176);

                    strBuildSQL = strBuildSQL + StringTable.ResolveString(143830897)
                        + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143830849)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143830878)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143830830)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143830844)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143830793)]) + StringTable.ResolveString(143282923)
                        + Users.CompanyID + StringTable.ResolveString(143282692)
                        + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143830808)]) + StringTable.ResolveString(143273497);

                    return objMsDataTier.UpdateDB(strBuildSQL, out strError);

                }
            }
            return intRet;
        }
        #endregion

        #region Update Data

        /// <summary>
        /// Handles two update shapes that share one exit. The first builds a company-scoped prefix
        /// and appends one statement per dictionary entry. The second builds a single statement
        /// from five quoted fields and an integer id. UpdateDB runs after the branches in every
        /// case, including when no branch ran and strBuildSQL is still empty, and its result is
        /// returned.
        /// </summary>
        int IDao.UpdateData(object objParam, out string strError)
        {
            strError = string.Empty;
            string strBuildSQL = string.Empty;
            int intRet = 0;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objPro = (HybridDictionary)objParam;
                if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143831016))
                {
                    strBuildSQL = StringTable.ResolveString(143830983) + Users.CompanyID;

                    // The entry must hold a Dictionary<string, bool>. A different type makes the
                    // cast throw, and a null entry passes the cast but throws at Keys in the loop.
                    Dictionary<string, bool> dcAddressStatus = (Dictionary<string, bool>)objPro[StringTable.ResolveString(143140831)];
                    int intIsBlock;
                    foreach (string strNewIPAddress in dcAddressStatus.Keys)
                    {
                        // Each key is quoted through StrDBSafe and paired with its bool converted
                        // by ValueConverter.Int. A dictionary with two entries therefore appends
                        // two statements after the prefix, and each one repeats Users.CompanyID.
                        intIsBlock = ValueConverter.Int(dcAddressStatus[strNewIPAddress]);

                        strBuildSQL = strBuildSQL + StringTable.ResolveString(143830968);
                        strBuildSQL = strBuildSQL + StringTable.ResolveString(143830897) + ValueConverter.StrDBSafe(strNewIPAddress)
                            + StringTable.ResolveString(143282923) + intIsBlock
                            + StringTable.ResolveString(143288297) + Users.CompanyID + StringTable.ResolveString(143290113);
                    }
                }
                else if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143830609))
                {
                    // The five quoted fields use the same parameter keys as InsertData's last five
                    // fields. The next statement appends the integer id, so the two assignments
                    // together make one command.
                    strBuildSQL = strBuildSQL + StringTable.ResolveString(143830575) + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143830878)])
                        + StringTable.ResolveString(143830758) + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143830830)])
                        + StringTable.ResolveString(143830783) + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143830844)])
                        + StringTable.ResolveString(143830731) + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143830793)])
                        + StringTable.ResolveString(143830693) + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143830808)]) + StringTable.ResolveString(143288107);

                    // This id entry uses the same key that DeleteData and the third SelectData
                    // branch read.
                    strBuildSQL = strBuildSQL + StringTable.ResolveString(143830715) + ValueConverter.Int(objPro[StringTable.ResolveString(143333753)]);
                }
            }

            intRet = objMsDataTier.UpdateDB(strBuildSQL, out strError);
            return intRet;
        }
        #endregion

    }
}
