/*
 * Reads and writes records through a DAL.MSDataTier instance that each object creates for itself,
 * choosing each statement by comparing a selector value in a HybridDictionary with resolved string
 * constants. Queries are scoped by Users.CompanyID, some leave out a filter when
 * Users.EnableIntegration is set, and date ranges are rendered with a resolved format string.
 * UpdateData walks two filtered row sets of a DataTable passed in the dictionary and builds one
 * long command text from per-row statements. When a row's value matches a resolved marker, it adds
 * one statement per row of a separate query. InsertData and DeleteData each send a single command
 * text and return UpdateDB's result through ValueConverter.Int.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Collections.Specialized;
using System.Linq;
using System.Data.Common;

namespace EasyPay.Model.DAO.MsSql
{
    public class MailScheduler : BaseDao, IDao
    {
        /// <summary>
        /// Each instance creates its own data tier object on construction, and every query and
        /// update in the class runs through it.
        /// </summary>
        private DAL.MSDataTier objSQL = new DAL.MSDataTier();       

        public MailScheduler()
        {
        }

        #region IDao Members

        /// <summary>
        /// Returns null when obj is not a HybridDictionary or no selector matches. Every matched
        /// branch returns the ExecuteDataTable result directly.
        /// </summary>
        DataTable IDao.SelectData(Object obj, out String oMessage)
        {
            oMessage = String.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary htbTemp = (HybridDictionary)obj;
                if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143762580))
                {
                    // When Users.EnableIntegration is true the extra fragment is empty and the
                    // query runs without it. Otherwise the fragment is appended after the company
                    // condition.
                    string sqlenable = Users.EnableIntegration ? string.Empty : StringTable.ResolveString(143762274);
                    string sqlforitem = StringTable.ResolveString(143762237) + Users.CompanyID +
                                                StringTable.ResolveString(143288242) + sqlenable;
                    sqlforitem += StringTable.ResolveString(143761975);
                    return objSQL.ExecuteDataTable(sqlforitem, out oMessage);
                }
                else if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143761948))
                {
                    string sqlMailItem = string.Empty;
                    // Uses the same integration switch as the previous branch, but this query has
                    // no company value.
                    string sqlenable = Users.EnableIntegration ? string.Empty : StringTable.ResolveString(143762164);
                    sqlMailItem = StringTable.ResolveString(143762136) + sqlenable;
                    return objSQL.ExecuteDataTable(sqlMailItem, out oMessage);
                }
                else if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143762068))
                {
                    string sql = StringTable.ResolveString(143761768);
                    sql += StringTable.ResolveString(143761475);
                    return objSQL.ExecuteDataTable(sql, out oMessage);
                }
                else if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144359351))
                {
                    // The current time is formatted with a resolved format string and embedded as
                    // a literal, so the value comes from this process's clock at the moment the
                    // text is built.
                    string sqlsearch = StringTable.ResolveString(143761576) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(142947061);
                    return objSQL.ExecuteDataTable(sqlsearch, out oMessage);
                }
                else if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143765475))
                {
                    string sql = string.Empty;

                    // The first flag takes precedence, so if both flags are true only the first
                    // variant is built. Every variant embeds the same two dates, read from two
                    // keys and formatted with one resolved format.
                    if (ValueConverter.Bool(htbTemp[StringTable.ResolveString(143765496)]))
                    {
                        sql = StringTable.ResolveString(143765449);
                        sql += StringTable.ResolveString(143765050);
                        sql += ValueConverter.Date(htbTemp[StringTable.ResolveString(143263528)]).ToString(StringTable.ResolveString(143288094));
                        sql += StringTable.ResolveString(143765019);
                        sql += ValueConverter.Date(htbTemp[StringTable.ResolveString(143263511)]).ToString(StringTable.ResolveString(143288094));
                        sql += StringTable.ResolveString(143765232);
                        sql += Users.CompanyID;
                        sql += StringTable.ResolveString(143765213);
                    }
                    else if (ValueConverter.Bool(htbTemp[StringTable.ResolveString(143764846)]))
                    {
                        sql = StringTable.ResolveString(143764861);
                        sql += StringTable.ResolveString(143765050);
                        sql += ValueConverter.Date(htbTemp[StringTable.ResolveString(143263528)]).ToString(StringTable.ResolveString(143288094));
                        sql += StringTable.ResolveString(143765019);
                        sql += ValueConverter.Date(htbTemp[StringTable.ResolveString(143263511)]).ToString(StringTable.ResolveString(143288094));
                        sql += StringTable.ResolveString(143765232);
                        sql += Users.CompanyID;
                        sql += StringTable.ResolveString(143764984);
                    }
                    else
                    {
                        sql = StringTable.ResolveString(143764878) + Users.CompanyID;
                        sql += StringTable.ResolveString(143764631);
                        sql += ValueConverter.Date(htbTemp[StringTable.ResolveString(143263528)]).ToString(StringTable.ResolveString(143288094));
                        sql += StringTable.ResolveString(143765019);
                        sql += ValueConverter.Date(htbTemp[StringTable.ResolveString(143263511)]).ToString(StringTable.ResolveString(143288094));
                        sql += StringTable.ResolveString(143764313);
                        // When this third flag is set, a second company-scoped part with the same
                        // two dates is appended to the same command text.
                        if (ValueConverter.Bool(htbTemp[StringTable.ResolveString(143764239)]))
                        {
                            sql += StringTable.ResolveString(143764255) + Users.CompanyID;
                            sql += StringTable.ResolveString(143764126);
                            sql += ValueConverter.Date(htbTemp[StringTable.ResolveString(143263528)]).ToString(StringTable.ResolveString(143288094));
                            sql += StringTable.ResolveString(143765019);
                            sql += ValueConverter.Date(htbTemp[StringTable.ResolveString(143263511)]).ToString(StringTable.ResolveString(143288094));
                            sql += StringTable.ResolveString(143763781);
                            sql += Users.CompanyID;
                            sql += StringTable.ResolveString(143763760);
                        }
                    }
                    return objSQL.ExecuteDataTable(sql, out oMessage);
                }               
            }
            return null;
        }

        /// <summary>
        /// Shares its selector value with the first SelectData branch but returns a DataSet from a
        /// query that uses only the company. Any other selector gives null.
        /// </summary>
        DataSet IDao.SelectDataSet(Object obj, out String oMessage)
        {
            oMessage = String.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary htbTemp = (HybridDictionary)obj;
                if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143762580))
                {
                    string sql = StringTable.ResolveString(143763936) + Users.CompanyID;
                    return objSQL.ExecuteDataSet(sql, out oMessage);
                }
            }
            return null;
        }

        /// <summary>
        /// Expects a DataTable under one dictionary key, and the direct cast throws
        /// InvalidCastException for any other type. Two Select filters split the table's rows into
        /// two passes, and the statements from both passes go to UpdateDB in one call.
        /// </summary>
        int IDao.UpdateData(Object obj, out String oMessage)
        {
            oMessage = String.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary htbTemp = (HybridDictionary)obj;
                if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143763458))
                {
                    string sql = string.Empty;
                    DataTable dtemail = (DataTable)htbTemp[StringTable.ResolveString(143177181)];
                    string empnum = string.Empty;

                    // In the first pass, each matching row adds its optional address fragment,
                    // then a statement built from two int columns, the escaped empnum value and
                    // the company.
                    DataRow[] drrow = dtemail.Select(StringTable.ResolveString(143763482) + StringTable.ResolveString(143763699) + StringTable.ResolveString(143288107));
                    for (int idr = 0; idr < drrow.Length; idr++)
                    {
                        DataRow drtemp = drrow[idr];
                        // empnum is escaped once here and then reused at three positions in the
                        // row's statement.
                        empnum = ValueConverter.StrDBSafe(drtemp[StringTable.ResolveString(143271641)]);

                        // The address column is optional. When the table lacks it, each row still
                        // gets its main statement.
                        if (dtemail.Columns.Contains(StringTable.ResolveString(143763663)))
                        {
                            string emailTo = ValueConverter.Str(drtemp[StringTable.ResolveString(143763663)]);
                            if (!ValueConverter.IsBlank(emailTo))
                            {
                                // All leading and trailing commas are removed, so ",x,y,," becomes
                                // "x,y", while inner commas stay.
                                emailTo = emailTo.TrimStart(',');
                                emailTo = emailTo.TrimEnd(',');
                                sql += StringTable.ResolveString(143763675) + ValueConverter.StrDBSafe(emailTo) + StringTable.ResolveString(143290113);
                            }
                        }

                        // Both int columns and Users.CompanyID are each written twice into the
                        // row's statement, with empnum appearing three times in between.
                        sql += StringTable.ResolveString(143767400) + ValueConverter.Int(drtemp[StringTable.ResolveString(143767336)]);
                        sql += StringTable.ResolveString(143767352) + ValueConverter.Int(drtemp[StringTable.ResolveString(143767319)]);
                        sql += StringTable.ResolveString(143767527) + empnum;
                        sql += StringTable.ResolveString(143767456) + Users.CompanyID;
                        sql += StringTable.ResolveString(143767143) + empnum;
                        sql += StringTable.ResolveString(143334929) + empnum;
                        sql += StringTable.ResolveString(143332080) + ValueConverter.Int(drtemp[StringTable.ResolveString(143767336)]);
                        sql += StringTable.ResolveString(143331851) + Users.CompanyID;
                        sql += StringTable.ResolveString(143288297) + ValueConverter.Int(drtemp[StringTable.ResolveString(143767319)]);
                        sql += StringTable.ResolveString(143767203);
                    }

                    // The second pass applies a different filter to the same table.
                    drrow = dtemail.Select(StringTable.ResolveString(143767187) + StringTable.ResolveString(143766889) + StringTable.ResolveString(143288107));
                    bool runFlag = false;
                    for (int ir = 0; ir < drrow.Length; ir++)
                    {
                        DataRow dritemp = drrow[ir];
                        if (dtemail.Columns.Contains(StringTable.ResolveString(143763663)))
                        {
                            string emailCc = ValueConverter.Str(dritemp[StringTable.ResolveString(143763663)]);
                            if (!ValueConverter.IsBlank(emailCc))
                            {
                                emailCc = emailCc.TrimStart(',');
                                emailCc = emailCc.TrimEnd(',');
                                sql += StringTable.ResolveString(143763675) + ValueConverter.StrDBSafe(emailCc) + StringTable.ResolveString(143290113);
                            }
                        }

                        // runFlag and empnum are read from the first row of this pass only and are
                        // reused for every later row. Later rows therefore never supply their own
                        // values for those two.
                        if (ir == 0)
                        {
                            runFlag = ValueConverter.Bool(dritemp[StringTable.ResolveString(143767336)]);
                            empnum = ValueConverter.StrDBSafe(dritemp[StringTable.ResolveString(143271641)]);
                        }

                        // A row whose marker column is blank adds nothing beyond its optional
                        // address fragment.
                        if (!ValueConverter.IsBlank(dritemp[StringTable.ResolveString(143766861)]))
                        {
                            // ToLower is applied to the row value before the comparison. On a
                            // match, the separate query's rows fan out into one statement each,
                            // and that row's int column value takes the place Users.CompanyID has
                            // in the else branch.
                            if (ValueConverter.Str(dritemp[StringTable.ResolveString(143766861)]).ToLower() == StringTable.ResolveString(143766821))
                            {
                                string userMessage = string.Empty;
                                DataTable dtusers = objSQL.ExecuteDataTable(StringTable.ResolveString(143766836), out userMessage);
                                for (int iu = 0; iu < dtusers.Rows.Count; iu++)
                                {
                                    // runFlag is a bool, and ValueConverter.Int turns it into the
                                    // number that is written twice into each statement.
                                    sql += StringTable.ResolveString(143767400) + ValueConverter.Int(runFlag);
                                    sql += StringTable.ResolveString(143766809) + ValueConverter.StrDBSafe(dritemp[StringTable.ResolveString(143766995)]);
                                    sql += StringTable.ResolveString(143766957) + ValueConverter.StrDBSafe(dritemp[StringTable.ResolveString(143766969)]);
                                    sql += StringTable.ResolveString(143766914) + ValueConverter.StrDBSafe(dritemp[StringTable.ResolveString(143766604)]);
                                    sql += StringTable.ResolveString(143766616) + ValueConverter.Int(dtusers.Rows[iu][StringTable.ResolveString(143264302)]);
                                    sql += StringTable.ResolveString(143766557) + empnum;
                                    sql += StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(dritemp[StringTable.ResolveString(143766861)]);
                                    sql += StringTable.ResolveString(143332080) + ValueConverter.Int(runFlag);
                                    sql += StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(ValueConverter.StrDBSafe(dritemp[StringTable.ResolveString(143766995)]));
                                    sql += StringTable.ResolveString(143332080) + ValueConverter.Int(dtusers.Rows[iu][StringTable.ResolveString(143264302)]);
                                    sql += StringTable.ResolveString(143204451) + ValueConverter.StrDBSafe(dritemp[StringTable.ResolveString(143766969)]);
                                    sql += StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(dritemp[StringTable.ResolveString(143766314)]);
                                    sql += StringTable.ResolveString(143766273);
                                }
                            }
                            else
                            {
                                // When the marker does not match, the row produces exactly one
                                // statement, scoped to Users.CompanyID.
                                sql += StringTable.ResolveString(143767400) + ValueConverter.Int(runFlag);
                                sql += StringTable.ResolveString(143766809) + ValueConverter.StrDBSafe(dritemp[StringTable.ResolveString(143766995)]);
                                sql += StringTable.ResolveString(143766957) + ValueConverter.StrDBSafe(dritemp[StringTable.ResolveString(143766969)]);
                                sql += StringTable.ResolveString(143766914) + ValueConverter.StrDBSafe(dritemp[StringTable.ResolveString(143766604)]);
                                sql += StringTable.ResolveString(143766616) + Users.CompanyID;
                                sql += StringTable.ResolveString(143766557) + empnum;
                                sql += StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(dritemp[StringTable.ResolveString(143766861)]);
                                sql += StringTable.ResolveString(143332080) + ValueConverter.Int(runFlag);
                                sql += StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(ValueConverter.StrDBSafe(dritemp[StringTable.ResolveString(143766995)]));
                                sql += StringTable.ResolveString(143332080) + Users.CompanyID;
                                sql += StringTable.ResolveString(143204451) + ValueConverter.StrDBSafe(dritemp[StringTable.ResolveString(143766969)]);
                                sql += StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(dritemp[StringTable.ResolveString(143766314)]);
                                sql += StringTable.ResolveString(143766512);
                            }
                        }
                    }
                    // The statements from both passes run as one command text, and the method
                    // returns UpdateDB's result.
                    return objSQL.UpdateDB(sql, out oMessage);
                }
            }
            return 0;
        }

        /// <summary>
        /// Each branch assigns sqlInsert, which is sent after the checks, and ValueConverter.Int
        /// wraps UpdateDB's result.
        /// </summary>
        int IDao.InsertData(Object obj, out String oMessage)
        {
            oMessage = String.Empty;
            string sqlInsert = string.Empty;
            int _ret = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary htbTemp = (HybridDictionary)obj;
                if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143766434))
                {
                    // The timestamp is this process's current time, formatted with a resolved
                    // format string.
                    sqlInsert = StringTable.ResolveString(143766401) + ValueConverter.Int(htbTemp[StringTable.ResolveString(143766072)]) +
                        StringTable.ResolveString(143282692) + DateTime.Now.ToString(StringTable.ResolveString(143279694)) + StringTable.ResolveString(143273497);
                }
                else if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143766036))
                {
                    // The input is split on a resolved separator with empty pieces dropped, and
                    // each piece is then split on commas. Only the first two fields are used, so
                    // every piece needs at least one comma: "a,b,c" uses "a" and "b" and ignores
                    // "c".
                    string[] sqlresid = ValueConverter.Str(htbTemp[StringTable.ResolveString(143766245)]).Split(new string[] { StringTable.ResolveString(143292649) }, StringSplitOptions.RemoveEmptyEntries);
                    for (int ir = 0; ir < sqlresid.Length; ir++)
                    {
                        if (!ValueConverter.IsBlank(sqlresid[ir]))
                        {
                            string[] ritemp = sqlresid[ir].Split(',');
                            // Each non-blank piece appends one statement, so all pieces are
                            // inserted through a single UpdateDB call.
                            sqlInsert += StringTable.ResolveString(143766248) + StringTable.ResolveString(143766889) + StringTable.ResolveString(143765835) +
                                Users.CompanyID + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(ritemp[0]) +
                                StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(ritemp[1]) + StringTable.ResolveString(143185084);
                        }
                    }
                }
                else if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143271658))
                {
                    // Combines one int, two escaped text values and the current time, formatted
                    // with the same resolved format as the first branch.
                    sqlInsert = StringTable.ResolveString(143765767) + ValueConverter.Int(htbTemp[StringTable.ResolveString(143271619)]) +
                        StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(htbTemp[StringTable.ResolveString(143271641)]) +
                        StringTable.ResolveString(143287773) + DateTime.Now.ToString(StringTable.ResolveString(143279694)) +
                        StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(htbTemp[StringTable.ResolveString(143271567)]) + StringTable.ResolveString(143273497);
                }
            }
            _ret = ValueConverter.Int(objSQL.UpdateDB(sqlInsert, out oMessage));
            return _ret;
        }

        /// <summary>
        /// Deletes by the int under the same key that InsertData splits as a list. Here
        /// ValueConverter.Int is applied to the whole value.
        /// </summary>
        int IDao.DeleteData(Object obj, out String oMessage)
        {
            oMessage = string.Empty;
            string sqlDelete = string.Empty;
            int _ret = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary htbTemp = (HybridDictionary)obj;
                if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143765899))
                {
                    sqlDelete = StringTable.ResolveString(143765914) + ValueConverter.Int(htbTemp[StringTable.ResolveString(143766245)]);
                }
            }
            _ret = ValueConverter.Int(objSQL.UpdateDB(sqlDelete, out oMessage));
            return _ret;
        }

        #endregion
    }
}
