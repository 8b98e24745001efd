/*
 * Runs SQL for company records and related module, action and rule records behind the IDao
 * interface, taking a HybridDictionary whose entry 12000 holds a command string that picks one
 * statement per call. Each method compares that command against string literals or
 * StringTable.ResolveString results. It then concatenates dictionary values, and in most branches
 * Users.CompanyID, into SQL text and passes that text to the shared MSD data tier. Reads use
 * ExecuteDataTable, deletes and updates use UpdateDB, inserts use GetExecuteScalar and existence
 * checks use checkloginexist. An argument that is not a HybridDictionary yields null, 0 or false
 * without any database call.
 */
using System.Text;
using System.Web;
using System.Data;
using System.Collections.Specialized;
using EasyPay;

namespace EasyPay.Model.DAO.MsSql
{
    public class RVConfig : BaseDao, IDao
    {
        /// <summary>
        /// One data-tier instance is created per RVConfig object, and every IDao method below sends
        /// its finished SQL text through it.
        /// </summary>
        private DAL.MSDataTier MSD = new DAL.MSDataTier();

        public RVConfig()
        {
        }
        #region IDao Members

        /// <summary>
        /// The command in entry 12000 is compared against each supported value in turn, and every
        /// branch returns at once, so the first match decides the table. A dictionary whose command
        /// matches none of them falls through to the final null return, the same result as a
        /// non-dictionary argument.
        /// </summary>
        DataTable IDao.SelectData(object tblObj, out string errorMsg)
        {
            errorMsg = string.Empty;
            if (tblObj is HybridDictionary)
            {
                HybridDictionary dc = (HybridDictionary)tblObj;
                string qry;

                if (ValueConverter.Str(dc[12000]) == "SELECTDETAILSCOMPBYID")
                {
                    // Only the command is read from the dictionary here; the row is chosen purely
                    // by Users.CompanyID.
                    qry = "SELECT CompName, CompShortName FROM EP_tblCompany WHERE CompanyID=" + Users.CompanyID;
                    return MSD.ExecuteDataTable(qry, out errorMsg);
                }
                if (ValueConverter.Str(dc[12000]) == "SELECTACTIONBYCOMPID")
                {
                    string sltaction;
                    // ValueConverter.Int turns the entry at key 473375 into the number placed
                    // between the resolved prefix and the CompanyID filter, so the statement is
                    // bounded by both.
                    sltaction = StringTable.ResolveString(144941316)
                    + ValueConverter.Int(dc[473375]) + " AND CompanyID=" + Users.CompanyID;
                    return MSD.ExecuteDataTable(sltaction, out errorMsg);
                }
                if (ValueConverter.Str(dc[12000]) == StringTable.ResolveString(144941513))
                {
                    // Key 473334 is also read by DeleteData for DELETEMODULEBYCOMPID and by
                    // CheckRecordExist for the same command, so one dictionary layout serves the
                    // select, the check and the delete.
                    qry = StringTable.ResolveString(144941478)
                    + ValueConverter.Int(dc[473334]) + " AND CompanyID=" + Users.CompanyID;
                    return MSD.ExecuteDataTable(qry, out errorMsg);
                }
                if (ValueConverter.Str(dc[12000]) == StringTable.ResolveString(144941163))
                {
                    // The value key here is the same resolved key read by the later single-value
                    // branch and by the second branches of UpdateData and InsertData.
                    qry = StringTable.ResolveString(144941127)
                    + ValueConverter.Int(dc[StringTable.ResolveString(144941221)]) + StringTable.ResolveString(144941238) + Users.CompanyID;
                    return MSD.ExecuteDataTable(qry, out errorMsg);
                }
                if (ValueConverter.Str(dc[12000]) == StringTable.ResolveString(143858205))
                {
                    qry = StringTable.ResolveString(144941213) + Users.CompanyID + StringTable.ResolveString(144944970);
                    return MSD.ExecuteDataTable(qry, out errorMsg);
                }
                if (ValueConverter.Str(dc[12000]) == StringTable.ResolveString(144944949))
                {
                    qry = StringTable.ResolveString(144944900) + Users.CompanyID;
                    return MSD.ExecuteDataTable(qry, out errorMsg);
                }
                if (ValueConverter.Str(dc[12000]) == StringTable.ResolveString(144945144))
                {
                    // Unlike the other branches, this statement appends no Users.CompanyID; only
                    // the integer from the resolved key filters it.
                    qry = StringTable.ResolveString(144945104) + ValueConverter.Int(dc[StringTable.ResolveString(144941221)]);
                    return MSD.ExecuteDataTable(qry, out errorMsg);
                }
                if (ValueConverter.Str(dc[12000]) == StringTable.ResolveString(144945045))
                {
                    // qry is overwritten by whichever sub-value check matches the entry under the
                    // resolved selector key. If none of the eight values matches, this empty
                    // string is what reaches ExecuteDataTable.
                    qry = string.Empty;
                    // These are separate if statements rather than an else-if chain, so every
                    // check runs and a later match would replace an earlier one. All eight end
                    // with the same fragment after Users.CompanyID and differ only in their
                    // leading fragment.
                    if (ValueConverter.Str(dc[StringTable.ResolveString(144944739)]) == StringTable.ResolveString(143375637))
                    {
                        qry = StringTable.ResolveString(144944765) + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    if (ValueConverter.Str(dc[StringTable.ResolveString(144944739)]) == StringTable.ResolveString(143268775))
                    {
                        qry = StringTable.ResolveString(144944476) + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    if (ValueConverter.Str(dc[StringTable.ResolveString(144944739)]) == StringTable.ResolveString(143268798))
                    {
                        qry = StringTable.ResolveString(144944208) + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    if (ValueConverter.Str(dc[StringTable.ResolveString(144944739)]) == StringTable.ResolveString(143150434))
                    {
                        qry = StringTable.ResolveString(144943909) + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    if (ValueConverter.Str(dc[StringTable.ResolveString(144944739)]) == StringTable.ResolveString(145256513))
                    {
                        qry = StringTable.ResolveString(144943700) + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    if (ValueConverter.Str(dc[StringTable.ResolveString(144944739)]) == StringTable.ResolveString(143150417))
                    {
                        qry = StringTable.ResolveString(144943447) + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    if (ValueConverter.Str(dc[StringTable.ResolveString(144944739)]) == StringTable.ResolveString(143268745))
                    {
                        qry = StringTable.ResolveString(144943189) + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    if (ValueConverter.Str(dc[StringTable.ResolveString(144944739)]) == StringTable.ResolveString(143268778))
                    {
                        qry = StringTable.ResolveString(144947031) + Users.CompanyID + StringTable.ResolveString(144944507);
                    }
                    return MSD.ExecuteDataTable(qry, out errorMsg);
                }
            }
            return null;
        }

        /// <summary>
        /// The three commands are distinct literals, so at most one branch assigns qry. With no
        /// match qry stays empty, and that empty text still goes to UpdateDB, whose result is
        /// returned as is.
        /// </summary>
        int IDao.DeleteData(object tblObj, out string errorMsg)
        {
            errorMsg = string.Empty;
            string qry = string.Empty;
            int i = 0;
            if (tblObj is HybridDictionary)
            {
                HybridDictionary dc = (HybridDictionary)tblObj;

                if (ValueConverter.Str(dc[12000]) == "DELETEACTIONBYCOMPID")
                {
                    // Key 473356 is the same one CheckRecordExist reads for DELETEACTIONBYCOMPID,
                    // so a caller can run the existence check and then the delete with one
                    // dictionary.
                    qry = StringTable.ResolveString(144946777) + ValueConverter.Int(dc[473356]) +
                          " AND CompanyID=" + Users.CompanyID;
                }
                if (ValueConverter.Str(dc[12000]) == "DELETEMODULEBYCOMPID")
                {
                    qry = "DELETE FROM EP_tblModule WHERE ModuleID=" + ValueConverter.Int(dc[473334]) +
                          " AND CompanyID=" + Users.CompanyID;
                }
                if (ValueConverter.Str(dc[12000]) == "DELETEACTIONRULEBYCOMPID")
                {
                    // Unlike the two id-based deletes, this one filters on two text values passed
                    // through ValueConverter.StrDBSafe, with Users.CompanyID appended last.
                    qry =
                        StringTable.ResolveString(144946816) + ValueConverter.StrDBSafe(dc[StringTable.ResolveString(144946558)]) +
                        StringTable.ResolveString(144946507) + ValueConverter.StrDBSafe(dc[StringTable.ResolveString(144946476)]) +
                        StringTable.ResolveString(143307410) + Users.CompanyID;
                }
                i = MSD.UpdateDB(qry, out errorMsg);
                return i;
            }
            return 0;
        }

        /// <summary>
        /// Returns UpdateDB's result for the matched command. It returns 0 when the argument is not
        /// a dictionary or when the command matches none of the three branches.
        /// </summary>
        int IDao.UpdateData(object tblObj, out string errorMsg)
        {
            errorMsg = string.Empty;

            if (tblObj is HybridDictionary)
            {
                HybridDictionary dc = (HybridDictionary)tblObj;

                string qry;

                #region ReportSettings

                if (ValueConverter.Str(dc[12000]) == "UPDATECOMPBYID")
                {
                    // InsertData's company branch reads the same keys 473365 and 473366 and the
                    // same two resolved text keys, and CheckRecordExist reads them too, so insert,
                    // update and check share one dictionary layout. Only the update adds the
                    // integer from key 473375.
                    qry = "UPDATE dbo.EP_tblCompany" +
                          " SET CompName= '" + ValueConverter.StrDBSafe(dc[473365]) + "'," +
                          " CompShortName= '" + ValueConverter.StrDBSafe(dc[473366]) +
                          StringTable.ResolveString(144946605) + ValueConverter.StrDBSafe(dc[StringTable.ResolveString(144340268)]) +
                          StringTable.ResolveString(144946616) + ValueConverter.StrDBSafe(dc[StringTable.ResolveString(144340285)]) +
                          StringTable.ResolveString(144946577) + ValueConverter.Int(dc[473375]) +
                          StringTable.ResolveString(143259089) + Users.CompanyID;
                    return MSD.UpdateDB(qry, out errorMsg);
                }

                if (ValueConverter.Str(dc[12000]) == StringTable.ResolveString(144946295))
                {
                    // InsertData's second branch reads the same three resolved keys in the same
                    // order, formatted with ValueConverter.Date, then ValueConverter.Int twice.
                    qry = StringTable.ResolveString(144946242) + ValueConverter.Date(dc[StringTable.ResolveString(143336208)]) +
                          StringTable.ResolveString(144946183) + ValueConverter.Int(dc[StringTable.ResolveString(143366234)]) +
                          StringTable.ResolveString(144946205) + ValueConverter.Int(dc[StringTable.ResolveString(144941221)]) +
                          StringTable.ResolveString(143259089) + Users.CompanyID;
                    return MSD.UpdateDB(qry, out errorMsg);
                }
                if (ValueConverter.Str(dc[12000]) == StringTable.ResolveString(144946419))
                {
                    // The entry must hold a string[,] with at least five columns. A missing entry
                    // casts to null and GetLength then throws NullReferenceException. A value of
                    // another type throws InvalidCastException, and fewer columns throw
                    // IndexOutOfRangeException.
                    string[,] rows = (string[,])dc[StringTable.ResolveString(143125167)];
                    // Every row's statement is appended to one builder that starts with a resolved
                    // prefix, so the whole grid goes to the database in a single UpdateDB call.
                    StringBuilder sb = new StringBuilder(StringTable.ResolveString(144946382));
                    for (int row = 0; row < rows.GetLength(0); row++)
                    {
                        // Column 4 is converted before the null test, so it is read even for rows
                        // that are then skipped.
                        int intValue = ValueConverter.Int(rows[row, 4]);
                        // Rows whose column 2 is null add nothing. With three rows where only the
                        // middle one has null there, two fragments are appended; with no
                        // qualifying rows, only the prefix is sent.
                        if (rows[row, 2] != null)
                        {
                            // Each fragment uses columns 1, 2, 3 and 0 and the column-4 integer
                            // with Users.CompanyID. It then repeats columns 1, 2, 3, 0 and the
                            // company id before its closing text, so each row's values appear
                            // twice in the batch.
                            sb.Append(StringTable.ResolveString(144946348) + ValueConverter.StrDBSafe(rows[row, 1]) +
                                StringTable.ResolveString(144946326) + ValueConverter.StrDBSafe(rows[row, 2]) +
                                StringTable.ResolveString(144946030) + ValueConverter.StrDBSafe(rows[row, 3]) +
                                StringTable.ResolveString(144945985) + ValueConverter.StrDBSafe(rows[row, 0]) +
                                StringTable.ResolveString(144946014) + intValue +
                                " AND CompanyID=" + Users.CompanyID +
                                StringTable.ResolveString(144945980) + ValueConverter.StrDBSafe(rows[row, 1]) +
                                StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(rows[row, 2]) +
                                StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(rows[row, 3]) +
                                StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(rows[row, 0]) +
                                StringTable.ResolveString(143288297) + Users.CompanyID +
                                StringTable.ResolveString(144945743));
                        }
                    }
                    return MSD.UpdateDB(sb.ToString(), out errorMsg);
                }
                #endregion ReportSettings
            }
            return 0;
        }

        /// <summary>
        /// i starts at 0, so an unmatched command or a non-dictionary argument returns 0. Otherwise
        /// the caller gets the scalar from the matched branch converted to int. The two checks are
        /// separate ifs, so a second match would replace the first scalar.
        /// </summary>
        int IDao.InsertData(object tblObj, out string errorMsg)
        {
            errorMsg = string.Empty;
            int i = 0;

            if (tblObj is HybridDictionary)
            {
                HybridDictionary dc = (HybridDictionary)tblObj;

                string qry;

                # region ReportSettings
                if (ValueConverter.Str(dc[12000]) == StringTable.ResolveString(144945705))
                {
                    // The four text values go through ValueConverter.StrDBSafe, and
                    // Users.CompanyID is placed just before the closing fragment.
                    qry = StringTable.ResolveString(144945668) + ValueConverter.StrDBSafe(dc[473365]) +
                          StringTable.ResolveString(144945829) + ValueConverter.StrDBSafe(dc[473366]) +
                          StringTable.ResolveString(142968962) + ValueConverter.StrDBSafe(dc[StringTable.ResolveString(144340268)]) +
                          StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(dc[StringTable.ResolveString(144340285)]) +
                          StringTable.ResolveString(143153377) + Users.CompanyID +
                          StringTable.ResolveString(144945833);
                    // Whatever the scalar query returns is passed through ValueConverter.Int, and
                    // that integer becomes the method's result.
                    i = ValueConverter.Int(MSD.GetExecuteScalar(qry, out errorMsg));
                }
                if (ValueConverter.Str(dc[12000]) == StringTable.ResolveString(144945853))
                {
                    qry = StringTable.ResolveString(144945800) + ValueConverter.Date(dc[StringTable.ResolveString(143336208)]) +
                          StringTable.ResolveString(143282923) + ValueConverter.Int(dc[StringTable.ResolveString(143366234)]) +
                          StringTable.ResolveString(143288297) + ValueConverter.Int(dc[StringTable.ResolveString(144941221)]) +
                          StringTable.ResolveString(143288297) + Users.CompanyID +
                          StringTable.ResolveString(143290113);
                    // Both inserts get their result the same way, through GetExecuteScalar rather
                    // than UpdateDB.
                    i = ValueConverter.Int(MSD.GetExecuteScalar(qry, out errorMsg));
                }
                #endregion ReportSettings
            }
            return i;
        }

        /// <summary>
        /// Entry 473401 is unboxed with (int) first, so it must hold a value that unboxes to int. A
        /// null entry throws NullReferenceException, and an incompatible type throws
        /// InvalidCastException. The method returns whatever checkloginexist reports for the final
        /// strCheck.
        /// </summary>
        bool IDao.CheckRecordExist(object tblObj, out string errorMsg)
        {
            errorMsg = string.Empty;
            if (tblObj is HybridDictionary)
            {
                HybridDictionary hdc = (HybridDictionary)tblObj;
                string strCheck = string.Empty;

                if ((int)hdc[473401] == (int)Enums.CRUDMode.Insert)
                {
                    // Insert mode searches for a row with the same CompName from key 473365 under
                    // Users.CompanyID.
                    strCheck = "SELECT * FROM EP_tblCompany WHERE CompanyID=" + Users.CompanyID + " and CompName='" +
                        ValueConverter.StrDBSafe(hdc[473365]) + StringTable.ResolveString(143288107);
                }
                else if ((Enums.CRUDMode)hdc[473401] == Enums.CRUDMode.Update)
                {
                    // Update mode adds CompanyID<> the integer from key 473375, so a row whose
                    // CompanyID equals that value is not matched.
                    strCheck = "SELECT * FROM EP_tblCompany WHERE CompanyID=" + Users.CompanyID + " and CompName='" +
                        ValueConverter.StrDBSafe(hdc[473365]) + "' and CompanyID<>" + ValueConverter.Int(hdc[473375]);
                }
                else if (ValueConverter.Str(hdc[12000]) == "DELETEMODULEBYCOMPID")
                {
                    // The delete commands are consulted only when the mode is neither Insert nor
                    // Update, because they sit at the end of the same else-if chain.
                    strCheck = StringTable.ResolveString(144945539) + ValueConverter.Int(hdc[473334]) +
                        " AND CompanyID=" + Users.CompanyID;
                }
                else if (ValueConverter.Str(hdc[12000]) == "DELETEACTIONBYCOMPID")
                {
                    strCheck = StringTable.ResolveString(144945274) + ValueConverter.Int(hdc[473356]) +
                        " AND CompanyID=" + Users.CompanyID;
                }
                if (ValueConverter.Str(hdc[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(144945213))
                {
                    strCheck = StringTable.ResolveString(144945180) + ValueConverter.Int(hdc[473375]) + StringTable.ResolveString(143551607);
                    strCheck = strCheck + StringTable.ResolveString(144945337) + ValueConverter.Int(hdc[473375]) + StringTable.ResolveString(143331888);
                    // Each sub-check appends more text built around the integer from key 473375
                    // and one of the two text fields that UpdateData's company branch also writes.
                    if (ValueConverter.Str(hdc[StringTable.ResolveString(144949082)]) == StringTable.ResolveString(144949044))
                    {
                        strCheck = strCheck + StringTable.ResolveString(144948997) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144340268)]) + StringTable.ResolveString(143333937);
                        strCheck = strCheck + StringTable.ResolveString(144949216) + ValueConverter.Int(hdc[473375]) + StringTable.ResolveString(144948768);
                        strCheck += StringTable.ResolveString(144201602);
                    }
                    if (ValueConverter.Str(hdc[StringTable.ResolveString(144949082)]) == StringTable.ResolveString(144948964))
                    {
                        strCheck = strCheck + StringTable.ResolveString(144948981) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144340285)]) + StringTable.ResolveString(143273497);
                        strCheck = strCheck + StringTable.ResolveString(144948947) + ValueConverter.Int(hdc[473375]) + StringTable.ResolveString(144948498);
                    }
                }
                // When no branch assigns strCheck, the empty string from its declaration is what
                // checkloginexist receives.
                return MSD.checkloginexist(strCheck, out errorMsg);
            }
            return false;
        }

        #endregion
    }
}
