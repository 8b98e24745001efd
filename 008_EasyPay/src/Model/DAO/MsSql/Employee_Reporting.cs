/*
 * Picks SQL by the ActionType entry of a HybridDictionary criteria object, runs it through a
 * per-instance MSDataTier, and returns a table, a data set or the UpdateDB result; GetStringData
 * returns only the SQL text. Many statements start from ReportConstants.GetCompanyIDSql and then
 * append fragments from StringTable.ResolveString. Numbers pass through ValueConverter.Int and
 * text through ValueConverter.StrDBSafe before they are spliced in. A write puts several
 * statements into one string and sends it to UpdateDB in one call. InsertData may first run a
 * separate lookup to gather login data for that batch.
 */
using System.Data;

using System.Data.SqlClient;
using System.Web;


using System.Collections.Specialized;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Web;
using CrystalDecisions.ReportSource;

namespace EasyPay.Model.DAO.MsSql
{
    public class Employee_Reporting : BaseDao, IDao
    {
        DAL.MSDataTier ObjMsSql = new DAL.MSDataTier();

        public Employee_Reporting()
        {
        }

        /// <summary>
        /// The two actions share one execute call at the end, and criteria that is not a dictionary
        /// returns null.
        /// </summary>
        DataTable IDao.SelectData(object criteria, out string errorMsg)
        {
            errorMsg = string.Empty;
            string strQry = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary myBaseDictionary = (HybridDictionary)criteria;
                if (ValueConverter.Str(myBaseDictionary[HashTableConstants.ActionType]) == "rptEmpOrganization")
                {
                    // Rows are limited to the level given by the ID entry and to the current
                    // company. LocationName joins code and name with a bare hyphen, for example
                    // "L01-Head Office".
                    strQry = "select HierarchCode as HierarchCode,LocationCode+'-'+LocationName as LocationName From AD_Location where levelid=" + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]) + " and CompanyID=" + Users.CompanyID;
                }
                else if (ValueConverter.Str(myBaseDictionary[HashTableConstants.ActionType]) == "getMaxHierarchyCode")
                {
                    strQry = ReportConstants.GetCompanyIDSql(myBaseDictionary);
                    // The company-scoped SQL from ReportConstants is sorted in descending order,
                    // so the first row holds the largest HierarchCode under that column's
                    // ordering.
                    strQry = strQry + " order by HierarchCode desc";
                }
                return ObjMsSql.ExecuteDataTable(strQry, out errorMsg);
            }
            return null;
        }

        /// <summary>
        /// Each action appends its statements to the company prefix, and the whole batch goes to
        /// UpdateDB as one string.
        /// </summary>
        int IDao.UpdateData(object criteria, out string errorMsg)
        {
            errorMsg = string.Empty;
            string strQry = string.Empty;

            if (criteria is HybridDictionary)
            {

                HybridDictionary myBaseDictionary = (HybridDictionary)criteria;

                if (ValueConverter.Str(myBaseDictionary[HashTableConstants.ActionType]) == "updatestatus")
                {
                    strQry = ReportConstants.GetCompanyIDSql(myBaseDictionary);
                    // The ID is spliced into both statements, so ID 42 appears twice. The second
                    // statement also takes an integer read under a key resolved from the string
                    // table.
                    strQry += StringTable.ResolveString(144612785) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]) + StringTable.ResolveString(144612570);
                    strQry += StringTable.ResolveString(144612536) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]) + StringTable.ResolveString(144612258) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144612236)]);
                }
                else if (ValueConverter.Str(myBaseDictionary[HashTableConstants.ActionType]) == "updatechangepassword")
                {
                    strQry = ReportConstants.GetCompanyIDSql(myBaseDictionary);
                    // The integer under the resolved key appears in both statements: after the ID
                    // in the first and before it in the second.
                    strQry += StringTable.ResolveString(144611960) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]) + StringTable.ResolveString(144612258) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144611865)]);
                    strQry += StringTable.ResolveString(144612086) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144611865)]) + StringTable.ResolveString(143057176) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]);
                }
                else if (ValueConverter.Str(myBaseDictionary[HashTableConstants.ActionType]) == "updateclosure")
                {
                    strQry = ReportConstants.GetCompanyIDSql(myBaseDictionary);
                    // The first statement takes twelve integers, each read under a key resolved
                    // from the string table, and ends with the ID.
                    strQry += StringTable.ResolveString(144611788) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(143330918)]) +
                        StringTable.ResolveString(144611717) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(143330930)]) +
                        StringTable.ResolveString(144611740) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144611447)]) +
                        StringTable.ResolveString(144611394) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144611364)]) +
                        StringTable.ResolveString(144611378) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144611349)]) +
                        StringTable.ResolveString(144611552) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144611578)]) +
                        StringTable.ResolveString(144611536) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(143151677)]) +
                        StringTable.ResolveString(144611504) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(143151633)]) +
                        StringTable.ResolveString(144611475) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144664434)]) +
                        StringTable.ResolveString(144664401) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144664371)]) +
                        StringTable.ResolveString(144664337) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144664560)]) +
                        StringTable.ResolveString(144664535) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144664497)]) +
                        StringTable.ResolveString(144664471) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]);
                    // Three fixed fragments join the first statement to the second; no input goes
                    // into them.
                    strQry += StringTable.ResolveString(144595675);
                    strQry += StringTable.ResolveString(142878806);
                    strQry += StringTable.ResolveString(144664171);
                    // The second statement repeats the ID and the same twelve keys in a different
                    // order from the first list. Adding or removing a key therefore means editing
                    // both lists and keeping each value paired with its separator fragment.
                    strQry += StringTable.ResolveString(143228136) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]) +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(143330918)]) +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(143151677)]) +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(143330930)]) +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(143151633)]) +
                        StringTable.ResolveString(144664239) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144611447)]) +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144664434)]) +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144611364)]) +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144664371)]) +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144611349)]) +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144664560)]) +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144611578)]) +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144664497)]);
                    // A closing fragment ends the batch, so it must stay after the value list.
                    strQry += StringTable.ResolveString(143333946);
                }

                // The combined batch runs in one call, and errorMsg comes back from UpdateDB.
                return ObjMsSql.UpdateDB(strQry, out errorMsg);
            }
            return 0;
        }

        /// <summary>
        /// Only the insertEmployee action builds SQL. Its batch starts with two fixed fragments,
        /// then the company prefix, then statements chosen by TransactionType.
        /// </summary>
        int IDao.InsertData(object criteria, out string errorMsg)
        {
            errorMsg = string.Empty;
            string strQry = string.Empty;

            if (criteria is HybridDictionary)
            {

                HybridDictionary myBaseDictionary = (HybridDictionary)criteria;

                if (ValueConverter.Str(myBaseDictionary[HashTableConstants.ActionType]) == "insertEmployee")
                {
                    strQry = StringTable.ResolveString(144594564);
                    strQry += StringTable.ResolveString(144594276);
                    strQry += ReportConstants.GetCompanyIDSql(myBaseDictionary);

                    // AsAdmin adds a fixed chain of statements. Any other TransactionType adds one
                    // statement with a computed 1/0 flag.
                    if (ValueConverter.Str(myBaseDictionary[HashTableConstants.TransactionType]) == "AsAdmin")
                    {
                        strQry += StringTable.ResolveString(144663919);
                        strQry += StringTable.ResolveString(144663887);
                        // The first statements pair the ID with an integer read under one resolved
                        // key, and some also splice in a text value escaped by StrDBSafe.
                        strQry += StringTable.ResolveString(144663852) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144663663)]) + StringTable.ResolveString(144663674) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]) + StringTable.ResolveString(143288242);
                        strQry += StringTable.ResolveString(144663643) + ValueConverter.StrDBSafe(myBaseDictionary[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(144663731) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144663663)]) + StringTable.ResolveString(144663674) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]) + StringTable.ResolveString(144663408);
                        strQry += StringTable.ResolveString(144663338) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144663663)]) + StringTable.ResolveString(144663674) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]) + StringTable.ResolveString(144663408);
                        strQry += StringTable.ResolveString(144663538) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144663663)]) + StringTable.ResolveString(143057176) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]);
                        // From here a second resolved key supplies the integer, and the same
                        // pairing with the ID repeats.
                        strQry += StringTable.ResolveString(144663286) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144662849)]) + StringTable.ResolveString(144662873) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]);
                        strQry += StringTable.ResolveString(144662841);
                        strQry += StringTable.ResolveString(144662808) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144662849)]) + StringTable.ResolveString(143057176) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]);
                        strQry += StringTable.ResolveString(144662556) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144662849)]) + StringTable.ResolveString(144663674) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]) + StringTable.ResolveString(144663408);
                        strQry += StringTable.ResolveString(144662693) + ValueConverter.StrDBSafe(myBaseDictionary[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(144663731) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144662849)]) + StringTable.ResolveString(144663674) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]) + StringTable.ResolveString(144663408);
                        strQry += StringTable.ResolveString(144666418);
                        // The last statement of the chain carries the ID, the second key's integer
                        // and the escaped text together.
                        strQry += StringTable.ResolveString(144666374) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]) + StringTable.ResolveString(143331505) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144662849)]) + StringTable.ResolveString(144666188) + ValueConverter.StrDBSafe(myBaseDictionary[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(143279983);

                        // The login statements are added only when Users.AutoMoveToMss is set.
                        if (Users.AutoMoveToMss)
                        {
                            DataTable userTable = new DataTable();
                            string userQry = StringTable.ResolveString(144666149) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144662849)]);
                            // This lookup runs at once, before the batch is sent, so it sees the
                            // data as it was before the insert. UpdateDB later overwrites its
                            // errorMsg.
                            userTable = ObjMsSql.ExecuteDataTable(userQry, out errorMsg);
                            // A null or empty result skips the extra statements with no error.
                            // When several rows come back, only the first is read.
                            if (userTable != null && userTable.Rows.Count > 0)
                            {
                                string loginName = string.Empty;
                                int userValue = 0;
                                // Three columns of that row feed the statements that follow: an
                                // integer user ID, a login name and an integer value.
                                int userId = ValueConverter.Int(userTable.Rows[0][StringTable.ResolveString(143285948)]);
                                strQry += StringTable.ResolveString(144593767) + userId + StringTable.ResolveString(143013110);
                                loginName = ValueConverter.Str(userTable.Rows[0][StringTable.ResolveString(143282392)]);
                                userValue = ValueConverter.Int(userTable.Rows[0][StringTable.ResolveString(143284824)]);
                                strQry += StringTable.ResolveString(144593683) + userId + StringTable.ResolveString(144593497) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144662849)]) + StringTable.ResolveString(143290113);
                                strQry += StringTable.ResolveString(144275218);
                                // The login name goes into the statement next to its
                                // Users.EncryptPassword result, followed by the looked-up value.
                                strQry += StringTable.ResolveString(144275451) + userId + StringTable.ResolveString(143282692) + loginName + StringTable.ResolveString(143287773) + Users.EncryptPassword(loginName) + StringTable.ResolveString(143282923) + userValue + StringTable.ResolveString(144593459);
                                strQry += StringTable.ResolveString(144593420);
                                strQry += StringTable.ResolveString(144270939);
                                strQry += StringTable.ResolveString(144593654) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]);
                                // The closing statements link the ID to the looked-up user ID.
                                strQry += StringTable.ResolveString(144593539) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]) + StringTable.ResolveString(143331851) + userId;
                            }
                        }
                    }
                    else
                    {
                        // The flag is 1 when the entry under one resolved key equals a resolved
                        // comparison string, and 0 otherwise. On a match the values run: ID, the
                        // second key's integer, 1, then two escaped texts.
                        strQry += StringTable.ResolveString(144666362) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]) +
                            StringTable.ResolveString(143288297) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144662849)]) +
                            StringTable.ResolveString(143288297) + (ValueConverter.Str(myBaseDictionary[StringTable.ResolveString(144665857)]) == StringTable.ResolveString(144665879) ? 1 : 0) +
                            StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(myBaseDictionary[StringTable.ResolveString(144665886)]) +
                            StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(myBaseDictionary[StringTable.ResolveString(143263602)]) +
                            StringTable.ResolveString(143279983);

                        // The same comparison gates the login statements, so they are added only
                        // when the flag is 1 and AutoMoveToMss is set.
                        if (ValueConverter.Str(myBaseDictionary[StringTable.ResolveString(144665857)]) == StringTable.ResolveString(144665879) && Users.AutoMoveToMss)
                        {
                            DataTable userTable = new DataTable();
                            // This block matches the AsAdmin one except for the lookup query text.
                            // A change to the generated login statements has to be made in both
                            // places to keep them alike.
                            string userQry = StringTable.ResolveString(144594113) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144662849)]);
                            userTable = ObjMsSql.ExecuteDataTable(userQry, out errorMsg);
                            if (userTable != null && userTable.Rows.Count > 0)
                            {
                                string loginName = string.Empty;
                                int userValue = 0;
                                int userId = ValueConverter.Int(userTable.Rows[0][StringTable.ResolveString(143285948)]);
                                strQry += StringTable.ResolveString(144593767) + userId + StringTable.ResolveString(143013110);
                                loginName = ValueConverter.Str(userTable.Rows[0][StringTable.ResolveString(143282392)]);
                                userValue = ValueConverter.Int(userTable.Rows[0][StringTable.ResolveString(143284824)]);
                                strQry += StringTable.ResolveString(144593683) + userId + StringTable.ResolveString(144593497) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144662849)]) + StringTable.ResolveString(143290113);
                                strQry += StringTable.ResolveString(144275218);
                                strQry += StringTable.ResolveString(144275451) + userId + StringTable.ResolveString(143282692) + loginName + StringTable.ResolveString(143287773) + Users.EncryptPassword(loginName) + StringTable.ResolveString(143282923) + userValue + StringTable.ResolveString(144593459);
                                strQry += StringTable.ResolveString(144593420);
                                strQry += StringTable.ResolveString(144270939);
                                strQry += StringTable.ResolveString(144593654) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]);
                                strQry += StringTable.ResolveString(144593539) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]) + StringTable.ResolveString(143331851) + userId;
                            }
                        }
                    }
                }

                // Every insert branch ends in this one UpdateDB call, which returns its result and
                // error text.
                return ObjMsSql.UpdateDB(strQry, out errorMsg);
            }
            return 0;
        }

        /// <summary>
        /// Each matched action returns at once. Anything else, including criteria that is not a
        /// dictionary, falls through to null.
        /// </summary>
        DataSet IDao.SelectDataSet(object criteria, out string errorMsg)
        {
            errorMsg = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary myBaseDictionary = (HybridDictionary)criteria;
                string strQry = string.Empty;
                if (ValueConverter.Str(myBaseDictionary[HashTableConstants.ActionType]) == "checklocation")
                {
                    strQry = string.Empty;
                    strQry = ReportConstants.GetCompanyIDSql(myBaseDictionary);
                    // The escaped Location value is spliced into two fragments, both appended
                    // after the company prefix.
                    strQry = strQry + StringTable.ResolveString(144666055) + ValueConverter.StrDBSafe(myBaseDictionary[HashTableConstants.Location]) + StringTable.ResolveString(144665617);
                    strQry = strQry + StringTable.ResolveString(144665799) + ValueConverter.StrDBSafe(myBaseDictionary[HashTableConstants.Location]) + StringTable.ResolveString(144665753);

                    return ObjMsSql.ExecuteDataSet(strQry, out errorMsg);
                }
                else if (ValueConverter.Str(myBaseDictionary[HashTableConstants.ActionType]) == "rptEmpOrganization")
                {
                    strQry = ReportConstants.GetCompanyIDSql(myBaseDictionary);
                    // This query differs from SelectData's branch of the same action name: it
                    // starts from the company prefix and places the ID inside a fragment.
                    strQry = strQry + StringTable.ResolveString(144665424) + ValueConverter.Int(myBaseDictionary[HashTableConstants.ID]) + StringTable.ResolveString(144665170);
                    strQry += StringTable.ResolveString(144665333);

                    return ObjMsSql.ExecuteDataSet(strQry, out errorMsg);
                }
                else if (ValueConverter.Str(myBaseDictionary[HashTableConstants.ActionType]) == StringTable.ResolveString(144664891))
                {
                    strQry = string.Empty;
                    strQry = ReportConstants.GetCompanyIDSql(myBaseDictionary);
                    // The integer under a resolved key is spliced twice, once into each appended
                    // fragment.
                    strQry = strQry + StringTable.ResolveString(144664855) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144664991)]);
                    strQry = strQry + StringTable.ResolveString(144664684) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144664991)]) + StringTable.ResolveString(144667633);

                    return ObjMsSql.ExecuteDataSet(strQry, out errorMsg);
                }

            }
            return null;
        }

        /// <summary>
        /// Nothing runs here; the caller gets the SQL text, or string.Empty for criteria that is
        /// not a dictionary.
        /// </summary>
        string IDao.GetStringData(object criteria, out string errorMsg)
        {
            errorMsg = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary myBaseDictionary = (HybridDictionary)criteria;


                string strQry = string.Empty;

                if (ValueConverter.Str(myBaseDictionary[HashTableConstants.ActionType]) == "delete")
                {
                    // The integer under a resolved key comes first, and Users.CompanyID is
                    // appended last.
                    strQry = StringTable.ResolveString(144667535) + ValueConverter.Int(myBaseDictionary[StringTable.ResolveString(144662849)]) + StringTable.ResolveString(142992345) + Users.CompanyID;
                }
                else if (ValueConverter.Str(myBaseDictionary[HashTableConstants.ActionType]) == StringTable.ResolveString(143330664))
                {
                    // This action returns a fixed fragment with no input spliced in.
                    strQry = StringTable.ResolveString(144667329);
                }

                // An action that matches neither branch returns the strQry it started with, which
                // is empty.
                return strQry;
            }
            return string.Empty;
        }
    }
}
