/*
 * Builds SQL text from a keyed argument bag and runs it through one shared DAL.MSDataTier
 * instance. It implements the five IDao members explicitly, so they can only be called through an
 * IDao reference. Each member expects a HybridDictionary. The string under key 143289925 selects a
 * branch, and the other entries supply ids, text and flags that are concatenated into the
 * statement. Nearly every statement is scoped by Users.CompanyID, and several also use
 * Users.UserID or Users.LoginEmployeeId, so those values must be set before any call. The MST
 * field is the only state the members share.
 */
using System;

namespace EasyPay.Model.DAO.MsSql
{
    public class PMS_DefaultGoalSheet : BaseDao, IDao
    {
        /// <summary>
        /// Shared by every member of this instance. Each method passes its finished SQL text to one
        /// of ExecuteDataTable, ExecuteDataSet, UpdateDB, GetExecuteScalar or checkloginexist, and
        /// hands that call's error text back through aErr.
        /// </summary>
        DAL.MSDataTier MST = new DAL.MSDataTier();
        public PMS_DefaultGoalSheet()
        {
        }

        #region IDao Members

        /// <summary>
        /// Returns a table for the read chosen by the selector entry (key 143289925). The if/else
        /// chain is tested top to bottom, and the first equal value fixes the query. An argument
        /// that is not a HybridDictionary, including null, returns null without any database call.
        /// When the argument is a dictionary but no branch matches, the still-empty text is passed
        /// to ExecuteDataTable, so the result then depends on how the data tier treats an empty
        /// command.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object aHybridData, out string aErr)
        {
            // Starts empty so that the branches below that use += build from nothing; in those
            // branches += gives the same text as plain assignment.
            string tstrSQLQRY = string.Empty;
            // Set first so the null-return path still assigns the out parameter, as C# requires,
            // and reports an empty error.
            aErr = string.Empty;

            // The is-test is false for null as well as for other types, so both cases reach the
            // final return null.
            if (aHybridData is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary tHybrid = (System.Collections.Specialized.HybridDictionary)aHybridData;

                // Each branch reads and converts the selector entry again. A HybridDictionary
                // returns null for a missing key, so a missing selector is compared in whatever
                // form ValueConverter.Str gives for null.
                if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144040318))
                {
                    // The company id sits between two fixed fragments, so the company scoping lies
                    // inside the statement rather than at its end.
                    tstrSQLQRY = StringTable.ResolveString(144040270) + Users.CompanyID + StringTable.ResolveString(144039965);
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144040137))
                {
                    string tstrWhere = string.Empty;

                    // The mode entry (key 143263518) decides which fragment, 144040098 or
                    // 143869081, carries the company id. Both paths then append the same trailing
                    // fragment 144256317, so only the middle piece differs between them.
                    if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143339228))
                    {
                        tstrWhere = StringTable.ResolveString(144001657) + QueryConstants.sqlPlus + StringTable.ResolveString(144040098) + Users.CompanyID + QueryConstants.condPlus;

                        tstrWhere += StringTable.ResolveString(144256317);
                    }
                    else
                    {
                        tstrWhere = StringTable.ResolveString(144001657) + QueryConstants.sqlPlus + StringTable.ResolveString(143869081) + Users.CompanyID + QueryConstants.condPlus;

                        tstrWhere += StringTable.ResolveString(144256317);
                    }

                    // The where-text built above is inserted after a second company-id insertion,
                    // so the company id appears twice in this statement.
                    tstrSQLQRY = StringTable.ResolveString(144043567) + Users.CompanyID + StringTable.ResolveString(144043679) + tstrWhere + StringTable.ResolveString(144043340);
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144043501))
                {
                    // The company id is the last piece, so it closes the statement with nothing
                    // after it.
                    tstrSQLQRY = StringTable.ResolveString(144043515) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144043012))
                {
                    // The id under key 143333753 is passed through ValueConverter.Int before
                    // concatenation, so only its integer form reaches the SQL text. The same key
                    // supplies the row id in several branches here and in UpdateData and
                    // DeleteData.
                    tstrSQLQRY = StringTable.ResolveString(144043018) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                                 StringTable.ResolveString(143254392) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144043192))
                {
                    // Same shape as the branch above, but the integer comes from key 143282841
                    // instead of 143333753.
                    tstrSQLQRY = StringTable.ResolveString(144043158) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143282841)]) +
                                 StringTable.ResolveString(144042578) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144042671))
                {
                    // Company id followed by a closing fragment; no value from the dictionary
                    // other than the selector is used.
                    tstrSQLQRY = StringTable.ResolveString(144042625) + Users.CompanyID + StringTable.ResolveString(143975393);
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144042317))
                {
                    // Same pattern as the earlier id-keyed reads: the integer under key 143333753,
                    // a joining fragment, then the company id.
                    tstrSQLQRY = StringTable.ResolveString(144042287) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                                 StringTable.ResolveString(144042491) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144042421))
                {
                    tstrSQLQRY = StringTable.ResolveString(144042382) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                                 StringTable.ResolveString(144042232) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144264168))
                {
                    // += on the still-empty text, so the result equals the fragment plus the
                    // company id.
                    tstrSQLQRY += StringTable.ResolveString(144264135) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143921398))
                {
                    tstrSQLQRY += StringTable.ResolveString(144042155) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143998226))
                {
                    tstrSQLQRY += StringTable.ResolveString(144045934) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144045867))
                {
                    // Three sub-cases on the mode entry: two pairs of accepted values and one
                    // single value. If the mode matches none of them, the text stays empty and an
                    // empty command is sent at the end.
                    if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(144045825) ||
                        ValueConverter.Str(tHybrid[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(144045842))
                    {
                        // This pair uses Users.LoginEmployeeId, while the next pair uses
                        // Users.UserID. Both add the integer under key 143550504 and end with the
                        // company id.
                        tstrSQLQRY = StringTable.ResolveString(144046061) + Users.LoginEmployeeId + StringTable.ResolveString(143553966) +
                                     ValueConverter.Int(tHybrid[StringTable.ResolveString(143550504)]) + StringTable.ResolveString(143058449) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(144045514) ||
                             ValueConverter.Str(tHybrid[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(144045474))
                    {
                        tstrSQLQRY = StringTable.ResolveString(144045496) + Users.UserID + StringTable.ResolveString(143553966) +
                                     ValueConverter.Int(tHybrid[StringTable.ResolveString(143550504)]) + StringTable.ResolveString(143058449) + Users.CompanyID;

                        // Only the second value of the pair appends fragment 144044367 after the
                        // company id; the two cases share all the text before it.
                        if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(144045474))
                        {
                            tstrSQLQRY += StringTable.ResolveString(144044367);
                        }
                    }
                    else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143339228))
                    {
                        // Builds its own where-text with head fragment 144288823, not 144001657 as
                        // in the earlier branch. It is placed before the id under key 143550504.
                        string tstrWhere = StringTable.ResolveString(144288823) + QueryConstants.sqlPlus + StringTable.ResolveString(143869081) + Users.CompanyID + QueryConstants.condPlus;

                        tstrWhere += StringTable.ResolveString(144256317);

                        tstrSQLQRY = StringTable.ResolveString(144044518) + tstrWhere + StringTable.ResolveString(144047851) +
                                     ValueConverter.Int(tHybrid[StringTable.ResolveString(143550504)]) + StringTable.ResolveString(144047829) + Users.CompanyID;
                    }
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144047751))
                {
                    // The id under key 143333753 and the company id, followed by a closing
                    // fragment 144047365.
                    tstrSQLQRY = StringTable.ResolveString(144047765) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                                 StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(144047365);
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144047591))
                {
                    // The login employee id comes first. The optional fragment for mode 144045842
                    // must be appended before the company id and closing fragment are added below,
                    // so it lands in the middle of the statement.
                    tstrSQLQRY = StringTable.ResolveString(144047615) + Users.LoginEmployeeId;

                    if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(144045842))
                    {
                        tstrSQLQRY += StringTable.ResolveString(144047054);
                    }

                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144046713) + Users.CompanyID + StringTable.ResolveString(144046634);
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144046425))
                {
                    // Filters by the integer under key 144033355 and then by the company id.
                    tstrSQLQRY = StringTable.ResolveString(144046378) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144033355)]) +
                                 StringTable.ResolveString(144033369) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144033302))
                {
                    // Unlike its neighbours, this query carries no company id; it is filtered only
                    // by the integer under key 144033355.
                    tstrSQLQRY = StringTable.ResolveString(144033519) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144033355)]) +
                                 StringTable.ResolveString(144033250);
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143969514))
                {
                    tstrSQLQRY = StringTable.ResolveString(144033219) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143555899))
                {
                    // The flag under key 143543005 goes through ValueConverter.Bool and picks one
                    // of two closing fragments. This statement carries no company id, only the
                    // integer under key 143544042.
                    tstrSQLQRY = StringTable.ResolveString(144033158) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143544042)]) +
                                 StringTable.ResolveString(144032973) +
                                 (ValueConverter.Bool(tHybrid[StringTable.ResolveString(143543005)]) ? StringTable.ResolveString(144032910) : StringTable.ResolveString(144517395));
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144032913))
                {
                    tstrSQLQRY = StringTable.ResolveString(144032623) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144032716))
                {
                    // The text is built in two steps before the company id is appended; a single
                    // assignment would give the same text.
                    tstrSQLQRY = StringTable.ResolveString(144032679);
                    tstrSQLQRY += StringTable.ResolveString(144032331) + Users.CompanyID;
                }

                // Runs whatever text the chain produced. aErr is reassigned here, replacing the
                // empty value set at the start with the data tier's error text.
                return MST.ExecuteDataTable(tstrSQLQRY, out aErr);
            }
            return null;
        }

        /// <summary>
        /// Only selector value 144032495 is handled. For it, a batch is first sent through
        /// UpdateDB, and then the text is replaced by a read whose result is returned. Any other
        /// selector sends the empty text straight to ExecuteDataSet, and a non-dictionary argument
        /// returns null.
        /// </summary>
        System.Data.DataSet IDao.SelectDataSet(object aHybridData, out string aErr)
        {
            string tstrSQLQRY = string.Empty;
            aErr = string.Empty;

            if (aHybridData is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary tHybrid = (System.Collections.Specialized.HybridDictionary)aHybridData;

                if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144032495))
                {
                    // The batch is built in stages. The ids under keys 144033355 and 143311421 are
                    // each inserted several times, together with the current time formatted by the
                    // pattern resolved from 143270829.
                    tstrSQLQRY = StringTable.ResolveString(144032461);
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144032437) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144033355)]) +
                                 StringTable.ResolveString(143332002);
                    tstrSQLQRY += StringTable.ResolveString(144032253);
                    // DateTime.Now is read while the text is built, so the stamp is the local
                    // clock of this process, taken once per call.
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144031770) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143311421)]) +
                                 StringTable.ResolveString(143288297) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144033355)]) +
                                 StringTable.ResolveString(143282692) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                                 StringTable.ResolveString(144031913) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144033355)]) +
                                 StringTable.ResolveString(144035721) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143311421)]) +
                                 StringTable.ResolveString(143290113);
                    tstrSQLQRY += StringTable.ResolveString(144035479);
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144035324) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144033355)]) +
                                 StringTable.ResolveString(144035013) + Users.CompanyID;

                    // The write runs before the read so the read sees its effect. Its return value
                    // is dropped, and the aErr it sets is overwritten by the ExecuteDataSet call
                    // below, so only the read's error text reaches the caller.
                    MST.UpdateDB(tstrSQLQRY, out aErr);

                    // Assigning rather than appending discards the batch just run. The read
                    // filters on the company id and on both ids again.
                    tstrSQLQRY = StringTable.ResolveString(144034987) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144033355)]) +
                                 StringTable.ResolveString(144034088);
                    tstrSQLQRY += StringTable.ResolveString(144034286) + Users.CompanyID;
                    tstrSQLQRY += StringTable.ResolveString(143105259) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143311421)]);
                    tstrSQLQRY += StringTable.ResolveString(144033857) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144033355)]);
                }

                return MST.ExecuteDataSet(tstrSQLQRY, out aErr);
            }
            return null;
        }

        /// <summary>
        /// ret starts at 0, so 0 is returned when the argument is not a dictionary or no selector
        /// matches; no command is sent in either case. The first branch returns an integer read
        /// back with GetExecuteScalar, and the other branches return UpdateDB's result.
        /// </summary>
        int IDao.InsertData(object aHybridData, out string aErr)
        {
            aErr = string.Empty;

            string tstrSQLQRY = string.Empty;
            int ret = 0;

            if (aHybridData is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary tHybrid = (System.Collections.Specialized.HybridDictionary)aHybridData;

                if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144033957))
                {
                    // Several statements are concatenated into one batch. Text entries pass
                    // through ValueConverter.StrDBSafe, and ids through Int or DBInt, before being
                    // spliced in; the company id is repeated in each statement.
                    tstrSQLQRY = StringTable.ResolveString(144033976);
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144037709) + Users.CompanyID +
                                 StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(144037819)]) +
                                 StringTable.ResolveString(143208239) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143278071)]) +
                                 StringTable.ResolveString(143331851) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143278023)]) +
                                 StringTable.ResolveString(143288297) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144037768)]) +
                                 StringTable.ResolveString(143141830);
                    tstrSQLQRY += StringTable.ResolveString(144037479);
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144037449) + Users.CompanyID +
                                 StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(144037819)]) +
                                 StringTable.ResolveString(143208239) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144037194)]) +
                                 StringTable.ResolveString(143288297) + ValueConverter.DBInt(tHybrid[StringTable.ResolveString(144037157)]) +
                                 StringTable.ResolveString(143288297) + ValueConverter.DBInt(tHybrid[StringTable.ResolveString(144037169)]) +
                                 StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(144037126)]) +
                                 StringTable.ResolveString(143282923) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143940745)]) +
                                 StringTable.ResolveString(143290113);
                    tstrSQLQRY += StringTable.ResolveString(144037148);
                    tstrSQLQRY += StringTable.ResolveString(144037319);
                    // The value under key 144037157 is converted here with Int, while in the
                    // statement above it went through DBInt.
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144037100) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144037157)]) +
                                 StringTable.ResolveString(144036683) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143278071)]) +
                                 StringTable.ResolveString(143331851) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143278023)]) +
                                 StringTable.ResolveString(144036630) + Users.CompanyID;
                    // These two fragments, the second with the company id, are the same pair that
                    // closes the first UpdateData branch.
                    tstrSQLQRY += StringTable.ResolveString(144036392);
                    tstrSQLQRY += StringTable.ResolveString(144036503) + Users.CompanyID;
                    tstrSQLQRY += StringTable.ResolveString(144035945);

                    // The scalar the batch returns is converted with ValueConverter.Int and
                    // becomes the return value, so this branch returns that number rather than
                    // UpdateDB's result.
                    ret = ValueConverter.Int(MST.GetExecuteScalar(tstrSQLQRY, out aErr));
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144035905))
                {
                    // A first statement keyed on the integer under key 143967213 and the company
                    // id, then the row values. Its timestamp uses pattern 143288094, a different
                    // format id from the 143270829 used elsewhere.
                    tstrSQLQRY = StringTable.ResolveString(144035930);
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144035857) + Users.CompanyID +
                                 StringTable.ResolveString(144036022) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143967213)]) +
                                 StringTable.ResolveString(143290360);
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144035987) + Users.CompanyID +
                                 StringTable.ResolveString(143331851) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                                 StringTable.ResolveString(143288297) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143967213)]) +
                                 StringTable.ResolveString(144039522) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(144231087)]) +
                                 StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143387864)]) +
                                 StringTable.ResolveString(143208239) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143138336)]) +
                                 StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143555703)]) +
                                 StringTable.ResolveString(143332080) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143278071)]) +
                                 StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143278023)]) +
                                 StringTable.ResolveString(143204451) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(144039551)]) +
                                 StringTable.ResolveString(143282923) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144039511)]) +
                                 StringTable.ResolveString(143387862) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144039468)]) +
                                 StringTable.ResolveString(143331858) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) +
                                 StringTable.ResolveString(143332080) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143988111)]) +
                                 StringTable.ResolveString(143141830);

                    ret = MST.UpdateDB(tstrSQLQRY, out aErr);
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144039486))
                {
                    // Same shape as the branch above, but the row also carries
                    // Users.LoginEmployeeId and the integers under keys 143555944 and 143550504. A
                    // further statement adds Users.UserID with a second timestamp in pattern
                    // 143270829.
                    tstrSQLQRY = StringTable.ResolveString(144039652);
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144039638) + Users.CompanyID +
                                 StringTable.ResolveString(144036022) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143967213)]) +
                                 StringTable.ResolveString(143290360);
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144039273) + Users.CompanyID +
                                 StringTable.ResolveString(143331851) + Users.LoginEmployeeId +
                                 StringTable.ResolveString(143331851) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143555944)]) +
                                 StringTable.ResolveString(143331851) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143967213)]) +
                                 StringTable.ResolveString(144038988) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(144231087)]) +
                                 StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143387864)]) +
                                 StringTable.ResolveString(143282923) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143138336)]) +
                                 StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143555703)]) +
                                 StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143278071)]) +
                                 StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143278023)]) +
                                 StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(144039551)]) +
                                 StringTable.ResolveString(143282923) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144039511)]) +
                                 StringTable.ResolveString(143288297) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144039468)]) +
                                 StringTable.ResolveString(143331851) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143550504)]) +
                                 StringTable.ResolveString(143331858) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) +
                                 StringTable.ResolveString(143287719);
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144039007) + Users.CompanyID +
                                 StringTable.ResolveString(144039047) + Users.UserID +
                                 StringTable.ResolveString(144039059) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                                 StringTable.ResolveString(144038767);

                    // All three statements go to UpdateDB in one call, so ret is that call's
                    // result.
                    ret = MST.UpdateDB(tstrSQLQRY, out aErr);
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144038723))
                {
                    // The entry under key 143311421 is a comma-separated list, and each piece
                    // becomes one statement. For the list "3,7" the loop appends two statements,
                    // one with 3 and one with 7. Both carry the company id, Users.UserID and the
                    // integer under key 143550504.
                    string[] nsKPIIDs = ValueConverter.Str(tHybrid[StringTable.ResolveString(143311421)]).Split(',');

                    // Split on a string always returns at least one element, so even an empty list
                    // yields one piece and one statement.
                    for (int i = 0; i < nsKPIIDs.Length; i++)
                    {
                        // Pieces are not trimmed, so for the list "3, 7" ValueConverter.Int
                        // receives " 7", and that converter's handling of spaces decides the id.
                        tstrSQLQRY += StringTable.ResolveString(144038693) + Users.CompanyID +
                                     StringTable.ResolveString(143331851) + ValueConverter.Int(nsKPIIDs[i]) +
                                     StringTable.ResolveString(143213030) + Users.UserID +
                                     StringTable.ResolveString(143331851) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143550504)]) +
                                     StringTable.ResolveString(144038811);
                    }

                    // Every appended statement goes to UpdateDB in a single call, so ret reflects
                    // that one call, not a separate result per piece.
                    ret = MST.UpdateDB(tstrSQLQRY, out aErr);
                }
            }
            return ret;
        }

        /// <summary>
        /// On the dictionary path, UpdateData always ends in exactly one UpdateDB call, whether or
        /// not a selector matched. A non-dictionary argument returns 0 without any call.
        /// </summary>
        int IDao.UpdateData(object aHybridData, out string aErr)
        {
            aErr = string.Empty;

            string tstrSQLQRY = string.Empty;
            int ret = 0;

            if (aHybridData is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary tHybrid = (System.Collections.Specialized.HybridDictionary)aHybridData;

                if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144038508))
                {
                    // Sets fields from text entries 144037819, 143278071 and 143278023 and the
                    // integer 144037768 on the row with the id under key 143333753. The following
                    // parts add statements for the ids under keys 144038008 and 144037157.
                    tstrSQLQRY = StringTable.ResolveString(144038467) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(144037819)]) +
                                 StringTable.ResolveString(144038410) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143278071)]) +
                                 StringTable.ResolveString(144038655) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143278023)]) +
                                 StringTable.ResolveString(144038564) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144037768)]) +
                                 StringTable.ResolveString(144038591) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                                 StringTable.ResolveString(143543744) + Users.CompanyID;
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144038244) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144037194)]) +
                                 StringTable.ResolveString(144038176) + ValueConverter.DBInt(tHybrid[StringTable.ResolveString(144037157)]) +
                                 StringTable.ResolveString(144038158) + ValueConverter.DBInt(tHybrid[StringTable.ResolveString(144037169)]) +
                                 StringTable.ResolveString(144038378) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(144037126)]) +
                                 StringTable.ResolveString(144038350) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(144037819)]) +
                                 StringTable.ResolveString(144038315) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143940745)]) +
                                 StringTable.ResolveString(144038300) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144038008)]) +
                                 StringTable.ResolveString(143254392) + Users.CompanyID;
                    // The id under key 144038008 is appended again, this time after the company
                    // id, as its own filter.
                    tstrSQLQRY += StringTable.ResolveString(144037960) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144038008)]);
                    tstrSQLQRY += StringTable.ResolveString(144037926);
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144025469) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143278071)]) +
                                 StringTable.ResolveString(143331851) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143278023)]) +
                                 StringTable.ResolveString(144025493) + Users.CompanyID;
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144025262) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144037157)]) +
                                 StringTable.ResolveString(144024936) + Users.CompanyID;
                    tstrSQLQRY += StringTable.ResolveString(144036392);
                    tstrSQLQRY += StringTable.ResolveString(144036503) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144024846))
                {
                    // Starts from fragment 143986086 plus Users.UserID. The branches for 144024009
                    // and 144027159 build the same head, using the id under key 143555944 instead
                    // of 143333753.
                    tstrSQLQRY = StringTable.ResolveString(143986086);
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(143985782) + Users.UserID + StringTable.ResolveString(143290841);

                    // The flag entry (key 144025059) compared with 144025073 picks fragment
                    // 144025038 or 143985741. The same comparison is made again below to pick
                    // 143288186 or 143289167, so both parts of the statement agree.
                    if (ValueConverter.Str(tHybrid[StringTable.ResolveString(144025059)]) == StringTable.ResolveString(144025073))
                    {
                        tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144025038) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                                     StringTable.ResolveString(143141830);
                    }
                    else
                    {
                        tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(143985741) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                                     StringTable.ResolveString(143141830);
                    }

                    // Timestamped with DateTime.Now in pattern 143270829, the same stamp format
                    // used by the other write branches here.
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144024691) + Users.CompanyID +
                                 StringTable.ResolveString(143331851) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                                 StringTable.ResolveString(143985643) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                                 StringTable.ResolveString(144024746);
                    tstrSQLQRY += StringTable.ResolveString(143985587);
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144024704) +
                                 (ValueConverter.Str(tHybrid[StringTable.ResolveString(144025059)]) == StringTable.ResolveString(144025073) ? StringTable.ResolveString(143288186) : StringTable.ResolveString(143289167)) +
                                 StringTable.ResolveString(144024391) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                                 StringTable.ResolveString(143310428) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144024332))
                {
                    // ValueConverter.Dbl and Date convert the number and the two dates under keys
                    // 143555899, 143556076 and 143556049. Their string forms, as produced by
                    // concatenation, are spliced directly into the text.
                    tstrSQLQRY = StringTable.ResolveString(143555963) + ValueConverter.Dbl(tHybrid[StringTable.ResolveString(143555899)]) +
                                 StringTable.ResolveString(144024556) + ValueConverter.Date(tHybrid[StringTable.ResolveString(143556076)]) +
                                 StringTable.ResolveString(144024516) + ValueConverter.Date(tHybrid[StringTable.ResolveString(143556049)]) +
                                 StringTable.ResolveString(144024531) + ValueConverter.StrDBSafe(tHybrid[StringTable.ResolveString(143555980)]) +
                                 StringTable.ResolveString(144024496) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                                 StringTable.ResolveString(143310428) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144024165))
                {
                    // Carries no company id, only the integer under key 143333753.
                    tstrSQLQRY = StringTable.ResolveString(144024177) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]);
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144023900) ||
                         ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144023849) ||
                         ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144023866) ||
                         ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144023831) ||
                         ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144024054))
                {
                    // For any of these five selector values, the full statement text comes from
                    // the entry under key 143334080 and is passed to UpdateDB unchanged, so its
                    // content is set entirely by the caller.
                    tstrSQLQRY = ValueConverter.Str(tHybrid[StringTable.ResolveString(143334080)]);
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144024009))
                {
                    // The head and the timestamped statement for the id under key 143555944 are
                    // only used when entry 143307671 is not 143339228. When it is, the head is
                    // overwritten below by the statement that is sent.
                    tstrSQLQRY = StringTable.ResolveString(143986086);
                    tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(143985782) + Users.UserID + StringTable.ResolveString(143290841);

                    if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143307671)]) != StringTable.ResolveString(143339228))
                    {
                        // Entry 144023972 compared with 143285049 picks the fragment here, and the
                        // same test below picks the matching closing statement.
                        if (ValueConverter.Str(tHybrid[StringTable.ResolveString(144023972)]) == StringTable.ResolveString(143285049))
                        {
                            tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144025038) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143555944)]) +
                                         StringTable.ResolveString(143141830);
                        }
                        else
                        {
                            tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(143985741) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143555944)]) +
                                         StringTable.ResolveString(143141830);
                        }

                        tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144023989) + Users.CompanyID +
                                     StringTable.ResolveString(143331851) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143555944)]) +
                                     StringTable.ResolveString(143985643) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                                     StringTable.ResolveString(144023791);
                        tstrSQLQRY += StringTable.ResolveString(143985587);
                    }

                    // The 143307671 test is checked first, so the 144023972 flag only matters when
                    // the block above also ran. Each of the three options ends with the ids under
                    // keys 143555944 and 143311421 and the company id.
                    if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143339228))
                    {
                        tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144023751) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143555944)]) +
                                     StringTable.ResolveString(143236440) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143311421)]) +
                                     StringTable.ResolveString(143310428) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(144023972)]) == StringTable.ResolveString(143285049))
                    {
                        tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144027484) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143555944)]) +
                                     StringTable.ResolveString(143236440) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143311421)]) +
                                     StringTable.ResolveString(143310428) + Users.CompanyID;
                    }
                    else
                    {
                        tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144027571) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143555944)]) +
                                     StringTable.ResolveString(143236440) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143311421)]) +
                                     StringTable.ResolveString(143310428) + Users.CompanyID;
                    }
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144027159))
                {
                    // When entry 143307671 equals 143339228 the text is still empty, so this
                    // concatenation acts as an assignment and a single statement is sent.
                    // Otherwise the head, a timestamped statement and a final statement for the id
                    // under key 143555944 are built.
                    if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143339228))
                    {
                        tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144027360) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143555944)]) +
                                     StringTable.ResolveString(143310428) + Users.CompanyID;
                    }
                    else
                    {
                        // This path always uses fragment 143985741, with no flag check as in the
                        // 144024009 branch.
                        tstrSQLQRY = StringTable.ResolveString(143986086);
                        tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(143985782) + Users.UserID + StringTable.ResolveString(143290841);
                        tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(143985741) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143555944)]) +
                                     StringTable.ResolveString(143141830);
                        tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144023989) + Users.CompanyID +
                                     StringTable.ResolveString(143331851) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143555944)]) +
                                     StringTable.ResolveString(143985643) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                                     StringTable.ResolveString(143985631);
                        tstrSQLQRY += StringTable.ResolveString(143985587);
                        tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(143985252) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143555944)]) +
                                     StringTable.ResolveString(143310428) + Users.CompanyID;
                    }
                }

                // Sent even when no branch matched, in which case the text is empty.
                ret = MST.UpdateDB(tstrSQLQRY, out aErr);
            }
            return ret;
        }

        /// <summary>
        /// The argument is cast without an is-check. Any other type throws InvalidCastException,
        /// and null leads to a NullReferenceException at the first indexer. One branch can return
        /// -99 early; every other path, matched or not, ends in UpdateDB.
        /// </summary>
        int IDao.DeleteData(object aHybridData, out string aErr)
        {
            aErr = string.Empty;

            System.Collections.Specialized.HybridDictionary tHybrid = (System.Collections.Specialized.HybridDictionary)aHybridData;
            string tstrSQLQRY = string.Empty;

            if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143765899))
            {
                // A sub-choice on entry 143307671 among three values, each deleting by the id
                // under key 143333753 within the company. Any other value leaves the text empty.
                if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(144257744))
                {
                    tstrSQLQRY = StringTable.ResolveString(144027000) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                                 StringTable.ResolveString(143310428) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143987938))
                {
                    tstrSQLQRY = StringTable.ResolveString(144026896) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                                 StringTable.ResolveString(143310428) + Users.CompanyID;
                }
                else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143998203))
                {
                    tstrSQLQRY = StringTable.ResolveString(144027090) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                                 StringTable.ResolveString(143310428) + Users.CompanyID;
                }
            }
            else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144026726))
            {
                // Two statements: one by the id under key 143333753, then one by the id under key
                // 144026838, each scoped by company id.
                tstrSQLQRY = StringTable.ResolveString(144026693) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                             StringTable.ResolveString(143310428) + Users.CompanyID;
                tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144026636) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144026838)]) +
                             StringTable.ResolveString(143254392) + Users.CompanyID;
            }
            else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144261030))
            {
                // Reads a stored comma list for the id under key 144033355, removes the value
                // under key 143311421 from it, and writes the list back.
                tstrSQLQRY = StringTable.ResolveString(144026784);
                tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144026808) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144033355)]) +
                             StringTable.ResolveString(143159978) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143311421)]) +
                             StringTable.ResolveString(143290113);
                tstrSQLQRY += StringTable.ResolveString(144026373);
                tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144026396) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144033355)]) +
                             StringTable.ResolveString(143310428) + Users.CompanyID;
                tstrSQLQRY += StringTable.ResolveString(143333946);
                tstrSQLQRY += StringTable.ResolveString(144026221);

                // The scalar is turned into a string, and fragment 143288297 is appended before
                // the comparison below.
                string tstrKPIList = ValueConverter.Str(MST.GetExecuteScalar(tstrSQLQRY, out aErr)) + StringTable.ResolveString(143288297);

                // When the list equals 144026234, nothing is written and -99 is returned instead
                // of an UpdateDB result.
                if (tstrKPIList != StringTable.ResolveString(144026234))
                {
                    string tstrRemaining;

                    // With commas, every piece whose trimmed text equals the trimmed value is
                    // dropped. For "4, 9, 12" and value "9", the pieces "4", " 9", " 12" filter to
                    // "4" and " 12" and join as "4, 12". Repeated matches such as "9,9" are all
                    // removed.
                    if (tstrKPIList.IndexOf(',') >= 0)
                    {
                        tstrRemaining = string.Join(",", Array.FindAll(tstrKPIList.Split(','), s => s.Trim() != ValueConverter.Str(tHybrid[StringTable.ResolveString(143311421)]).Trim()));
                    }
                    else
                    {
                        // Without a comma, the whole string is one item: a trimmed match gives an
                        // empty string, and anything else is kept unchanged.
                        tstrRemaining = tstrKPIList.Trim() == ValueConverter.Str(tHybrid[StringTable.ResolveString(143311421)]).Trim() ? string.Empty : tstrKPIList;
                    }

                    // Removes every occurrence of fragment 144026188, wherever it falls in the
                    // remaining text.
                    tstrRemaining = tstrRemaining.Replace(StringTable.ResolveString(144026188), string.Empty);

                    // Trim(',', ' ') strips commas and spaces from the ends only, so "4,12,"
                    // becomes "4,12" while inner separators stay.
                    tstrSQLQRY = StringTable.ResolveString(144026193) + tstrRemaining.Trim(',', ' ') +
                                 StringTable.ResolveString(144026338) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144033355)]) +
                                 StringTable.ResolveString(143310428) + Users.CompanyID;

                    return MST.UpdateDB(tstrSQLQRY, out aErr);
                }
                return -99;
            }
            else if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144026327))
            {
                // Eight statements are sent as one batch. All are keyed on the integer under key
                // 144025875 and the company id, and each uses closing fragment 144047829.
                tstrSQLQRY = StringTable.ResolveString(144026293) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144025875)]) +
                             StringTable.ResolveString(144047829) + Users.CompanyID;
                tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144026103) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144025875)]) +
                             StringTable.ResolveString(144047829) + Users.CompanyID;
                tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144025691) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144025875)]) +
                             StringTable.ResolveString(144047829) + Users.CompanyID;
                tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144025740) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144025875)]) +
                             StringTable.ResolveString(144047829) + Users.CompanyID;
                tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144025740) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144025875)]) +
                             StringTable.ResolveString(144047829) + Users.CompanyID;
                tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144029686) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144025875)]) +
                             StringTable.ResolveString(144047829) + Users.CompanyID;
                tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144029262) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144025875)]) +
                             StringTable.ResolveString(144047829) + Users.CompanyID;
                tstrSQLQRY = tstrSQLQRY + StringTable.ResolveString(144029349) + ValueConverter.Int(tHybrid[StringTable.ResolveString(144025875)]) +
                             StringTable.ResolveString(144047829) + Users.CompanyID;
            }

            // Also reached with empty text when no selector or sub-choice matched.
            return MST.UpdateDB(tstrSQLQRY, out aErr);
        }

        /// <summary>
        /// Only selector 144026726 runs a query: it checks by the id under key 143333753 within the
        /// company through checkloginexist. Every other input, including null or a non-dictionary
        /// argument, returns false with an empty aErr.
        /// </summary>
        bool IDao.CheckRecordExist(object aHybridData, out string aErr)
        {
            aErr = string.Empty;
            if (aHybridData is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary tHybrid = (System.Collections.Specialized.HybridDictionary)aHybridData;

                string tstrSQLQRY = string.Empty;

                if (ValueConverter.Str(tHybrid[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144026726))
                {
                    tstrSQLQRY = StringTable.ResolveString(144028992) + ValueConverter.Int(tHybrid[StringTable.ResolveString(143333753)]) +
                                 StringTable.ResolveString(143310428) + Users.CompanyID;

                    return MST.checkloginexist(tstrSQLQRY, out aErr);
                }
            }
            return false;
        }

        #endregion
    }
}
