/*
 * Builds query text from StringTable fragments, values read from a HybridDictionary of parameters
 * and the current Users.CompanyID, then runs it through a private MSDataTier. A mode value stored
 * in the dictionary picks the query to build. An unmatched mode or a non-dictionary argument
 * returns null with an empty message. SelectData returns one DataTable for either of two modes.
 * SelectDataSet runs in two rounds: first-row values from a first batch are spliced into a larger
 * second batch, whose tables are then named by position so callers can look them up by name.
 */
using System.Data;
using System.Collections.Specialized;

using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;
using DAL;
using EasyPayDomain;


namespace EasyPay.Model.DAO.MsSql
{
    public class PFChallan : BaseDao, IDao
    {

        /// <summary>
        /// Each instance creates its own data tier, and every query in this class is executed
        /// through it.
        /// </summary>
        private MSDataTier objMSDataTier = new MSDataTier();

        #region CTOR

        public PFChallan()
        {
        }

        #endregion

        #region IDao Members

        #region DataTable

        /// <summary>
        /// Explicit IDao implementation, so it can only be called through an IDao reference; the
        /// result is whatever the tier returns for the built text, or null when no branch matches.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string strMessage)
        {
            // An out parameter must be assigned on every path, including the null returns; the
            // tier calls below overwrite it with their own message.
            strMessage = string.Empty;

            if (obj != null && obj is HybridDictionary)
            {
                HybridDictionary hshParameters = (HybridDictionary)obj;

                // The same dictionary key holds the mode in both branches here and in
                // SelectDataSet, so one parameter set can only request one query shape per call.
                if (ValueConverter.Str(hshParameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144160049))
                {
                    // Two integer parameters and the company id are placed between fixed
                    // fragments; ValueConverter.Int turns each dictionary value into a number
                    // before it is concatenated as text.
                    string strQueryDataTable = StringTable.ResolveString(144160013) + ValueConverter.Int(hshParameters[StringTable.ResolveString(144506018)]) + StringTable.ResolveString(143286483) + ValueConverter.Int(hshParameters[StringTable.ResolveString(144506034)]) + StringTable.ResolveString(144159561) + Users.CompanyID;
                    // When this flag converts to true, the base query runs as built; otherwise a
                    // string filter is appended first.
                    if (ValueConverter.Bool(hshParameters[StringTable.ResolveString(144446586)]))
                    {
                        return objMSDataTier.ExecuteDataTable(strQueryDataTable, out strMessage);
                    }
                    else
                    {
                        // The appended value passes through ValueConverter.StrDBSafe and sits
                        // between two fixed fragments, unlike the integer values above.
                        strQueryDataTable += StringTable.ResolveString(144159536) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(144159715)]) + StringTable.ResolveString(143290113);
                        return objMSDataTier.ExecuteDataTable(strQueryDataTable, out strMessage);
                    }
                }
                else if (ValueConverter.Str(hshParameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144159738))
                {
                    // The second mode uses one integer parameter and the company id, with no
                    // optional filter.
                    string strQueryDataTable = StringTable.ResolveString(144159690) + ValueConverter.Int(hshParameters[StringTable.ResolveString(144159317)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    return objMSDataTier.ExecuteDataTable(strQueryDataTable, out strMessage);
                }
            }
            return null;
        }

        #endregion

        #region DataSet

        /// <summary>
        /// Explicit IDao implementation with a single recognized mode; every other mode falls
        /// through to null.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string strMessage)
        {
            strMessage = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary hshParameters = (HybridDictionary)obj;
                string strSQLQuery;

                if (ValueConverter.Str(hshParameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144505600))
                {
                    // The company id is inserted eleven times between twelve fragments, so the
                    // whole first batch is scoped to the current company.
                    strSQLQuery = StringTable.ResolveString(144159271) + Users.CompanyID + StringTable.ResolveString(144159373) + Users.CompanyID + StringTable.ResolveString(144159210) + Users.CompanyID + StringTable.ResolveString(144158755) + Users.CompanyID + StringTable.ResolveString(144162661) + Users.CompanyID + StringTable.ResolveString(144162721) + Users.CompanyID + StringTable.ResolveString(144162509) + Users.CompanyID + StringTable.ResolveString(144162099) + Users.CompanyID + StringTable.ResolveString(144161896) + Users.CompanyID + StringTable.ResolveString(144161945) + Users.CompanyID + StringTable.ResolveString(144161737) + Users.CompanyID + StringTable.ResolveString(144161336);

                    DataSet hs = objMSDataTier.ExecuteDataSet(strSQLQuery, out strMessage);
                    if (hs != null)
                    {
                        // The first three tables are named so the second round can read them by
                        // name rather than by position.
                        hs.Tables[0].TableName = StringTable.ResolveString(144161412);
                        hs.Tables[1].TableName = StringTable.ResolveString(144161423);
                        hs.Tables[2].TableName = StringTable.ResolveString(144161437);
                    }
                    // String parameters pass through StrDBSafe and the integer parameter through
                    // Int; this text is inserted three times further down.
                    string strQueryHeadEmp = StringTable.ResolveString(144161126) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(144148335) + Users.CompanyID + StringTable.ResolveString(144148313) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144242329) + Users.CompanyID + StringTable.ResolveString(144148235) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(143776899)]) + StringTable.ResolveString(144148468) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(144492047)]) + StringTable.ResolveString(143290113);
                    // This and the next subquery read the same integer parameter four times and
                    // the same two string parameters; they differ only in some of the fixed
                    // fragments between those values.
                    string strQueryHeadHead = StringTable.ResolveString(144148390) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(143166498) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(142992345) + Users.CompanyID + StringTable.ResolveString(144147915) + Users.CompanyID + StringTable.ResolveString(144148235) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(143776899)]) + StringTable.ResolveString(144492124) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(144492047)]) + StringTable.ResolveString(144147890) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(144147566) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(144147497);
                    // Built exactly like the previous subquery except for four of its fragments,
                    // so any change to shared parameters has to be made in both.
                    string strQueryArrearHeadEmp = StringTable.ResolveString(144148390) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(143166498) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(144147484) + Users.CompanyID + StringTable.ResolveString(144147915) + Users.CompanyID + StringTable.ResolveString(144148235) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(143776899)]) + StringTable.ResolveString(144492124) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(144492047)]) + StringTable.ResolveString(144147696) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(144147619) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(144147296);

                    string strSQLquery = StringTable.ResolveString(144147286) + hs.Tables[StringTable.ResolveString(144161412)].Rows[0][0] + StringTable.ResolveString(144147209) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(143286483) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(142992345) + Users.CompanyID + StringTable.ResolveString(144492429) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144242329) + Users.CompanyID + StringTable.ResolveString(144148235) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(143776899)]) + StringTable.ResolveString(144492124) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(144492047)]);
                    strSQLquery += StringTable.ResolveString(144146807) + hs.Tables[StringTable.ResolveString(144161423)].Rows[0][0] + StringTable.ResolveString(144147209) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(143286483) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(142992345) + Users.CompanyID + StringTable.ResolveString(144146916) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144242329) + Users.CompanyID + StringTable.ResolveString(144148235) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(143776899)]) + StringTable.ResolveString(144492124) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(144492047)]);
                    strSQLquery += StringTable.ResolveString(144146885) + hs.Tables[StringTable.ResolveString(144161437)].Rows[0][0] + StringTable.ResolveString(144147209) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(143286483) + ValueConverter.Int(hshParameters[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(142992345) + Users.CompanyID + StringTable.ResolveString(144146916) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144242329) + Users.CompanyID + StringTable.ResolveString(144148235) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(143776899)]) + StringTable.ResolveString(144492124) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(144492047)]);
                    // Adds a fourth part that is filtered only by company id and one string
                    // parameter.
                    strSQLquery += StringTable.ResolveString(144146544) + Users.CompanyID + StringTable.ResolveString(143086571) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(143282841)]);
                    // Each subquery is wrapped three times between the same three closing
                    // fragments, on this line and the next two.
                    strSQLquery += StringTable.ResolveString(144150384) + strQueryHeadEmp + StringTable.ResolveString(144150467) + strQueryHeadEmp + StringTable.ResolveString(144150441) + strQueryHeadEmp + StringTable.ResolveString(144150418);
                    strSQLquery += strQueryHeadHead + StringTable.ResolveString(144150467) + strQueryHeadHead + StringTable.ResolveString(144150441) + strQueryHeadHead + StringTable.ResolveString(144150418);
                    strSQLquery += strQueryArrearHeadEmp + StringTable.ResolveString(144150467) + strQueryArrearHeadEmp + StringTable.ResolveString(144150441) + strQueryArrearHeadEmp + StringTable.ResolveString(144150418);

                    // The whole concatenated text is sent as one batch, so its result sets come
                    // back in a single DataSet.
                    DataSet dstHeadEmpHead = objMSDataTier.ExecuteDataSet(strSQLquery, out strMessage);

                    if (dstHeadEmpHead != null)
                    {
                        // Names are assigned by index, so the order in which fragments were
                        // appended above determines which result gets which name; the first three
                        // reuse the names from round one.
                        dstHeadEmpHead.Tables[0].TableName = StringTable.ResolveString(144161412);
                        dstHeadEmpHead.Tables[1].TableName = StringTable.ResolveString(144161423);
                        dstHeadEmpHead.Tables[2].TableName = StringTable.ResolveString(144161437);
                        dstHeadEmpHead.Tables[3].TableName = StringTable.ResolveString(144150138);
                        dstHeadEmpHead.Tables[4].TableName = StringTable.ResolveString(144150103);
                        dstHeadEmpHead.Tables[5].TableName = StringTable.ResolveString(144150049);
                        dstHeadEmpHead.Tables[6].TableName = StringTable.ResolveString(144150078);
                        dstHeadEmpHead.Tables[7].TableName = StringTable.ResolveString(144150026);
                        dstHeadEmpHead.Tables[8].TableName = StringTable.ResolveString(144150046);
                        dstHeadEmpHead.Tables[9].TableName = StringTable.ResolveString(144150249);
                        dstHeadEmpHead.Tables[10].TableName = StringTable.ResolveString(144150271);
                        dstHeadEmpHead.Tables[11].TableName = StringTable.ResolveString(144150210);
                        dstHeadEmpHead.Tables[12].TableName = StringTable.ResolveString(144150236);
                    }

                    // Null when the tier returns no DataSet, with strMessage carrying the tier's
                    // message.
                    return dstHeadEmpHead;
                }
            }
            return null;
        }

        #endregion

        #endregion
    }
}
