/*
 * Builds SQL text for vacancy records behind the IDao interface and runs it through one MSDataTier
 * held in a field. Each interface method acts only when given a HybridDictionary, and chooses its
 * query by the dictionary's "SPType" entry. The query text is pieced together from
 * StringTable.ResolveString fragments and dictionary values passed through ValueConverter, and
 * most queries also append Users.CompanyID. The update and insert paths first run a duplicate
 * check on jobposition and return -99 if that check reports a row. Otherwise they build one long
 * statement, append a second statement built from a comma-separated list, and send the whole text
 * to UpdateDB in a single call.
 */
using System;
using System.Collections.Specialized;
using System.Data ;
using DAL ;
using EasyPay.Model;


namespace EasyPay.Model.DAO.MsSql
{
	/// <summary>
	/// The IDao members are implemented explicitly, so SelectData, UpdateData and InsertData can
	/// only be called through an IDao reference, not through a variable typed as this class.
	/// </summary>
	public class RCR_Vacancy_Add : BaseDao , IDao
	{
		/// <summary>
		/// Every query in this class uses this one MSDataTier instance. Its public Err field also
		/// receives the out error from the duplicate checks in UpdateData and InsertData.
		/// </summary>
		DAL.MSDataTier dataTier = new DAL.MSDataTier();
		/// <summary>
		/// Nothing happens here; the dataTier field initializer does all the setup.
		/// </summary>
		public RCR_Vacancy_Add()
		{
			
		}


        #region IDao 成员

        /// <summary>
        /// Returns the DataTable from ExecuteDataTable for a recognised SPType. It returns null
        /// when obj is not a HybridDictionary or when no branch matches. errorMessage starts empty
        /// and is then replaced by the out value of the query that runs.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary dctValue = (HybridDictionary)obj ;
                // The branches are tested in order with exact, case-sensitive string equality, and
                // only the first match runs. Some later SPType values come from resolved strings
                // instead of literals, so the full list of accepted values is not visible here.
                if (ValueConverter.Str(dctValue["SPType"]) == "RCR_Vacancy_LeadListPerPage")
                {
                    String sqlStr = string.Empty ;
                    // This first case needs all three dictionary entries to match their resolved
                    // values. When only the second test holds, control falls to the next branch
                    // instead.
                    if (ValueConverter.Str(dctValue[StringTable.ResolveString(145707890)]) == StringTable.ResolveString(143323589) && ValueConverter.Str(dctValue[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143380346) && ValueConverter.Str(dctValue[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145726063))
                    {
                        // The query embeds the workflow ID list returned by
                        // Domain.M_RCR_Main.GetApplicableWFIDs. It also embeds the dictionary's
                        // integer entry, converted with ValueConverter.Int, so a non-numeric value
                        // enters the text as whatever Int returns.
                        sqlStr = StringTable.ResolveString(145532975)
                            + Domain.M_RCR_Main.GetApplicableWFIDs(StringTable.ResolveString(145726063))
                            + StringTable.ResolveString(145536848) + ValueConverter.Int(dctValue[StringTable.ResolveString(145711253)])
                            + StringTable.ResolveString(145536827);
                        // A second piece using the same integer entry is added to the same string,
                        // so the combined text reaches the database in one ExecuteDataTable call.
                        sqlStr = sqlStr + StringTable.ResolveString(145536954) + ValueConverter.Int(dctValue[StringTable.ResolveString(145711253)])
                            + StringTable.ResolveString(145536707);
                    }
                    else if (ValueConverter.Str(dctValue[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143380346))
                    {
                        // This branch limits the query by both the integer entry and
                        // Users.CompanyID, unlike the final else, which uses only the integer.
                        sqlStr = StringTable.ResolveString(145536674) + ValueConverter.Int(dctValue[StringTable.ResolveString(145711253)])
                                 + StringTable.ResolveString(145536306) + Users.CompanyID;
                        
                    }
                    else
                        sqlStr = StringTable.ResolveString(145536387) + ValueConverter.Int(dctValue[StringTable.ResolveString(145711253)]);

                    // The last else covers every other flag combination, and its text has no
                    // company value in it. All three variants share this single execution point.
                    return dataTier.ExecuteDataTable(sqlStr, out errorMessage);
                }

                else if (ValueConverter.Str(dctValue["SPType"]) == "getRCR_Vacancy_LeadCount")
                {

                    // The query text depends only on Users.CompanyID; no dictionary value besides
                    // SPType is read.
                    string StrSQL = StringTable.ResolveString(145536048) + Users.CompanyID ;

                    return dataTier.ExecuteDataTable(StrSQL, out errorMessage);
                }
                else if (ValueConverter.Str(dctValue["SPType"]) == "getjoblocation_State")
                {

                    // Same shape as the previous branch: the company ID is the only value added to
                    // the fixed fragment.
                    string StrSQL = StringTable.ResolveString(145536235) + Users.CompanyID;

                    return dataTier.ExecuteDataTable(StrSQL, out errorMessage);

                }
                else if (ValueConverter.Str(dctValue["SPType"]) == "getjobinformation")
                {

                    // This branch reads a different dictionary key from the paged branches and
                    // passes it through ValueConverter.Int before appending it.
                    string StrSQL = StringTable.ResolveString(145536131) + ValueConverter.Int ( dctValue[StringTable.ResolveString(145712356)] ) ;

                    return dataTier.ExecuteDataTable(StrSQL, out errorMessage);

                }
                else if (ValueConverter.Str(dctValue["SPType"]) == StringTable.ResolveString(145535867))
                {

                    // The base query combines the integer entry with Users.CompanyID.
                    string StrSQL = StringTable.ResolveString(145744370) + ValueConverter.Int(dctValue[StringTable.ResolveString(145711253)])
                                      + StringTable.ResolveString(145535828) + Users.CompanyID;

                    // The clause is extended only when the same two flag tests used in the first
                    // paged case both match. Otherwise the base query runs as is.
                    if (ValueConverter.Str(dctValue[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143380346) && ValueConverter.Str(dctValue[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145726063))
                    {
                        StrSQL = StrSQL + StringTable.ResolveString(145535745) + ValueConverter.Int(dctValue[StringTable.ResolveString(145711253)])
                                      + StringTable.ResolveString(143290113);
                    }

                    return dataTier.ExecuteDataTable(StrSQL, out errorMessage);

                }
                else if (ValueConverter.Str(dctValue["SPType"]) == StringTable.ResolveString(145656875))
                {

                    // The fragment is followed by the integer entry, another fragment, and then
                    // the company ID.
                    string StrSQL = StringTable.ResolveString(145535610) + ValueConverter.Int(dctValue[StringTable.ResolveString(145711253)]) + StringTable.ResolveString(143254392) + Users.CompanyID;

                    return dataTier.ExecuteDataTable(StrSQL, out errorMessage);

                }
                else if (ValueConverter.Str(dctValue["SPType"]) == StringTable.ResolveString(145535539))
                {

                    // Only the converted key value is added here. The text carries no company
                    // filter.
                    string StrSQL = StringTable.ResolveString(145535497) + ValueConverter.Int(dctValue[StringTable.ResolveString(145712356)]);

                    return dataTier.ExecuteDataTable(StrSQL, out errorMessage);

                }
            }

            // The fall-through result is null rather than an empty table, so callers must check
            // for null before reading rows.
            return null;
        }

        /// <summary>
        /// Returns -99 when the duplicate check finds a row, and 0 when obj is not a
        /// HybridDictionary or SPType is not "UpdateRCR_Vacancy". In every other case it returns
        /// UpdateDB's result unchanged, so a 0 from UpdateDB looks the same as the unhandled case.
        /// </summary>
        int IDao.UpdateData(object obj, out string errorMessage)
        {
            errorMessage = string.Empty;
            string sqlStr = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary dctValue = (HybridDictionary)obj;

                if (ValueConverter.Str(dctValue["SPType"]) == "UpdateRCR_Vacancy")
                {

                    // Looks for an existing jobposition equal to the submitted JobPosition. The
                    // resolved fragments narrow the search by the record's integer key, a DBInt
                    // value and Users.CompanyID.
                    sqlStr = "select jobposition from hr_rcr_vacancy where jobposition = '" + ValueConverter.StrDBSafe(dctValue["JobPosition"])
                           + StringTable.ResolveString(145535469) + ValueConverter.Int(dctValue[StringTable.ResolveString(145712356)])
                           + StringTable.ResolveString(145535431) + ValueConverter.DBInt(dctValue[StringTable.ResolveString(145503296)])
                           + StringTable.ResolveString(143142616) + Users.CompanyID;

                    // On a match the method returns -99 before any write. The check's error goes
                    // to dataTier.Err, not errorMessage, so errorMessage stays empty on this path.
                    if (dataTier.checkloginexist(sqlStr, out dataTier.Err) == true)
                    { return -99; }

                    // The statement alternates fixed fragments with converted values: text via
                    // StrDBSafe, numbers via Int, DBInt or Dbl. Each fragment is paired with the
                    // value after it, so a new column needs a fragment and a value added together
                    // in the right place.
                    sqlStr = StringTable.ResolveString(145535454) + ValueConverter.StrDBSafe(dctValue["JobPosition"])
                            + StringTable.ResolveString(143924171) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(143341148)])
                            + StringTable.ResolveString(145535362) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145535076)])
                            + StringTable.ResolveString(145535094) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(143150938)])
                            + StringTable.ResolveString(145535042) + ValueConverter.Int(dctValue[StringTable.ResolveString(145535013)])
                            + StringTable.ResolveString(145535029) + ValueConverter.DBInt(dctValue[StringTable.ResolveString(143150113)])
                            + StringTable.ResolveString(145534976) + ValueConverter.DBInt(dctValue[StringTable.ResolveString(143150088)])
                            + StringTable.ResolveString(145535205) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145660719)])
                            + StringTable.ResolveString(145728936) + ValueConverter.Int(dctValue[StringTable.ResolveString(143149971)])
                            + StringTable.ResolveString(145728903) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145728913)])
                            + StringTable.ResolveString(145728614) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145728632)])
                            + StringTable.ResolveString(145728598) + ValueConverter.Int(dctValue[StringTable.ResolveString(145660682)])
                            + StringTable.ResolveString(145728558) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(143149123)])
                            + StringTable.ResolveString(145728513) + ValueConverter.Int(dctValue[StringTable.ResolveString(145728542)])
                            + StringTable.ResolveString(145728746) + ValueConverter.Int(dctValue[StringTable.ResolveString(145728704)])
                            + StringTable.ResolveString(145728732) + ValueConverter.Dbl(dctValue[StringTable.ResolveString(145728686)])
                            + StringTable.ResolveString(145728702) + ValueConverter.Dbl(dctValue[StringTable.ResolveString(145728648)])
                            + StringTable.ResolveString(145728664) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145728374)])
                            + StringTable.ResolveString(145728323) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145728350)])
                            + StringTable.ResolveString(145535220) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(143278071)])
                            + StringTable.ResolveString(145535182) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(143278023)])
                            + StringTable.ResolveString(145535143) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145535163)])
                            + StringTable.ResolveString(145535133) + ValueConverter.DBInt(dctValue[StringTable.ResolveString(145538920)])
                            + StringTable.ResolveString(145538937) + ValueConverter.Int(dctValue[StringTable.ResolveString(145538902)])
                            + StringTable.ResolveString(145538857) + ValueConverter.Int(dctValue[StringTable.ResolveString(145538828)])
                            + StringTable.ResolveString(145538842) + ValueConverter.Int(dctValue[StringTable.ResolveString(145539012)])
                            + StringTable.ResolveString(145539035) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145503235)])
                            + StringTable.ResolveString(145538992) + ValueConverter.Int(dctValue[StringTable.ResolveString(145712356)])
                            + StringTable.ResolveString(145538964) + ValueConverter.DBInt(dctValue[StringTable.ResolveString(145712356)])
                            + StringTable.ResolveString(143387411);

                    // The comma-separated entry is split into parts; for example "3,,7" gives "3",
                    // "" and "7".
                    string[] items = ValueConverter.Str(dctValue[StringTable.ResolveString(145701011)]).Split(',');
                    string itemList = string.Empty;
                    for (int index = 0; index < items.Length; index++)
                    {
                        // Blank parts are skipped, so "3,,7" adds only two wrapped items to the
                        // list.
                        if (!ValueConverter.IsBlank(items[index]))
                        {
                            // Each kept item is placed between two resolved fragments, and the
                            // closing fragment follows every item.
                            itemList = itemList + StringTable.ResolveString(143288107) + ValueConverter.StrDBSafe(items[index]) + StringTable.ResolveString(143282923);
                        }
                    }
                    // Trim(',') strips commas only from the two ends of the built list; commas
                    // between items stay.
                    itemList = itemList.Trim(',');

                    // The second statement is added only when at least one non-blank item
                    // survived. With an empty or all-blank list, only the main statement runs.
                    if (!ValueConverter.IsBlank(itemList))
                    {
                        // In this appended statement the record key goes through StrDBSafe. The
                        // main statement passes the same key through Int and DBInt.
                        sqlStr = sqlStr + StringTable.ResolveString(145728493) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145712356)])
                            + StringTable.ResolveString(143288297) + Users.CompanyID
                            + StringTable.ResolveString(145728392) + ValueConverter.Str(itemList)
                            + StringTable.ResolveString(143290113);
                    }

                    // The main statement and any appended one reach the database in one UpdateDB
                    // call.
                    return dataTier.UpdateDB(sqlStr, out errorMessage);

                }
            }
            // Reached when obj is not a HybridDictionary or SPType does not match.
            return 0;
        }
        /// <summary>
        /// The SPType it accepts is the same "UpdateRCR_Vacancy" string as UpdateData, so which
        /// interface method the caller invokes decides between inserting and updating. The return
        /// codes follow the same rules as UpdateData.
        /// </summary>
        int IDao.InsertData(object obj, out string errorMessage)
        {
            errorMessage = string.Empty;
            string sqlStr = string.Empty;
            int ret = 0;

            if (obj is HybridDictionary)
            {
                HybridDictionary dctValue = (HybridDictionary)obj;

                if (ValueConverter.Str(dctValue["SPType"]) == "UpdateRCR_Vacancy")
                {

                    // This duplicate check matches JobPosition within the integer entry and
                    // company, without the record key that the update-side check uses.
                    sqlStr = "select jobposition from hr_rcr_vacancy where jobposition = '" + ValueConverter.StrDBSafe(dctValue["JobPosition"])
                           + StringTable.ResolveString(145538634) + ValueConverter.Int(dctValue[StringTable.ResolveString(145711253)])
                           + StringTable.ResolveString(143142616) + Users.CompanyID;

                    if (dataTier.checkloginexist(sqlStr, out dataTier.Err) == true)
                    { return -99; }

                    string approvalPart;
                    // When the flag entry differs from its resolved value, approvalPart embeds the
                    // current local time, formatted with a resolved format string. Otherwise it is
                    // a fixed fragment.
                    if (ValueConverter.Str(dctValue[StringTable.ResolveString(145712578)]) != StringTable.ResolveString(145726063))
                    {
                        approvalPart = StringTable.ResolveString(145538149) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(143153377);
                    }
                    else
                    {
                        approvalPart = StringTable.ResolveString(145538159);
                    }

                    // The text is reset here, so the duplicate-check query is not carried into the
                    // insert statement.
                    sqlStr = StringTable.ResolveString(145538615);

                    // The values follow the same order as the update statement. approvalPart is
                    // spliced in just before the integer entry and the company ID at the end, so
                    // changing its content shifts what those two values follow.
                    sqlStr = sqlStr
                            + StringTable.ResolveString(143004509) + ValueConverter.DBInt(dctValue[StringTable.ResolveString(145503296)])
                            + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dctValue["JobPosition"])
                            + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(143341148)])
                            + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145535076)])
                            + StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(143150938)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(dctValue[StringTable.ResolveString(145535013)])
                            + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dctValue[StringTable.ResolveString(143150113)])
                            + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dctValue[StringTable.ResolveString(143150088)])
                            + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145660719)])
                            + StringTable.ResolveString(143282923) + ValueConverter.Int(dctValue[StringTable.ResolveString(143149971)])
                            + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145728913)])
                            + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145728632)])
                            + StringTable.ResolveString(143287773) + ValueConverter.Int(dctValue[StringTable.ResolveString(145660682)])
                            + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(143149123)])
                            + StringTable.ResolveString(143282923) + ValueConverter.Int(dctValue[StringTable.ResolveString(145728542)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(dctValue[StringTable.ResolveString(145728704)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Dbl(dctValue[StringTable.ResolveString(145728686)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Dbl(dctValue[StringTable.ResolveString(145728648)])
                            + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145728374)])
                            + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145728350)])
                            + StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(143278071)])
                            + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(143278023)])
                            + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145535163)])
                            + StringTable.ResolveString(143288297) + ValueConverter.DBInt(dctValue[StringTable.ResolveString(145538920)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(dctValue[StringTable.ResolveString(145538902)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(dctValue[StringTable.ResolveString(145538828)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(dctValue[StringTable.ResolveString(145539012)])
                            + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dctValue[StringTable.ResolveString(145503235)])
                            + StringTable.ResolveString(143282923) + approvalPart
                            + ValueConverter.Int(dctValue[StringTable.ResolveString(145711253)])
                            + StringTable.ResolveString(143288297) + Users.CompanyID
                            + StringTable.ResolveString(143290113);

                    // Unlike UpdateData, blank parts are not skipped here. "3,,7" yields three
                    // wrapped items, one of them empty, and an empty source string still yields
                    // one empty item because Split returns a single element.
                    string[] items = ValueConverter.Str(dctValue[StringTable.ResolveString(145701011)]).Split(',');
                    string itemList = string.Empty;
                    for (int index = 0; index < items.Length; index++)
                    {
                        itemList = itemList + StringTable.ResolveString(143288107) + ValueConverter.StrDBSafe(items[index]) + StringTable.ResolveString(143282923);
                    }
                    itemList = itemList.Trim(',');

                    // The second statement is always appended, since itemList is never blank after
                    // the loop above.
                    sqlStr = sqlStr + StringTable.ResolveString(145538174) + Users.CompanyID
                            + StringTable.ResolveString(145728392) + ValueConverter.Str(itemList)
                            + StringTable.ResolveString(143290113);

                    // When the flag entry equals its resolved value, a further fragment carrying
                    // the current local time is added. This is the reverse of the condition that
                    // built approvalPart.
                    if (ValueConverter.Str(dctValue[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145726063))
                    {
                        sqlStr = sqlStr + StringTable.ResolveString(145538260) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(145537887);
                    }
                    
                    // The insert statement, the item statement and any time-stamped addition all
                    // run in this single UpdateDB call.
                    ret = dataTier.UpdateDB(sqlStr, out errorMessage);

                    return ret;

                }
            }

            // Same fall-through result as UpdateData: 0 for input that is not a dictionary or for
            // an unmatched SPType.
            return 0;

        }
        #endregion
    }
}
