/*
 * Builds SQL text for a full-and-final employee workflow from a HybridDictionary of request values
 * and runs it through one MSDataTier held by the class. Each of the five IDao methods reads the
 * Conditions entry first and compares it against fixed values; the first match picks a branch that
 * joins query fragments with values from the dictionary and from the static Users context. The
 * select methods return a DataTable or DataSet, or null when the argument is not a
 * HybridDictionary. The write methods return the data tier's integer result, or 0. Several write
 * branches run a query the caller supplies under Insertqry, and skip it when Recordexistsflag is
 * 1.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class WF_Employee_FNF : BaseDao, IDao
    {
        /// <summary>
        /// Every method sends its finished query through this one data tier instance. It is created
        /// once per DAO object, so all calls on the same DAO share it.
        /// </summary>
        private MSDataTier objmstcon = new MSDataTier();
        public WF_Employee_FNF() { }

        #region IDao Members
        /*GetEmployee Details for employee Full and final */
        DataTable IDao.SelectData(object obj, out string Error)
        {
            // Error is assigned before the type check because C# requires an out parameter to be
            // set on every path, including the null return below.
            Error = string.Empty;
            // The is test is false for null and for any other type, so those arguments fall
            // through to return null without a query being run.
            if (obj is HybridDictionary)
            {
                HybridDictionary objHybrid = (HybridDictionary)obj;
                string strQry = string.Empty;

                // Each branch converts Conditions to a string again and compares it, and the first
                // equal value wins. A value that matches no branch leaves strQry unchanged, and it
                // is still handed to ExecuteDataTable at the end.
                if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.ObtAll)
                {
                    // Two fragments are joined with the current Users.UserID inserted in both
                    // pieces of the query.
                    strQry = StringTable.ResolveString(146442658) + Users.UserID + StringTable.ResolveString(143290360);
                    strQry = strQry + StringTable.ResolveString(146442258) + Users.UserID;
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.AutoComplete)
                {
                    // A literal query limits employee ids to the company and login employee held
                    // in the Users context, with no dictionary values involved.
                    strQry = " select employeeid from Employee where CompanyId = " + Users.CompanyID + " and LoginEmployeeId = " + Users.LoginEmployeeId ;
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == StringTable.ResolveString(144295325))
                {
                    strQry = StringTable.ResolveString(146446313);
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.CompanyGroup)
                {
                    // A second dictionary key chooses between two queries. Both paths append the
                    // Code entry converted to an integer.
                    if (ValueConverter.Str(objHybrid[StringTable.ResolveString(144301734)]) == StringTable.ResolveString(143279281))
                    {
                        strQry = StringTable.ResolveString(146446299) + ValueConverter.Int(objHybrid[PropertyNames.Code]);
                    }
                    else
                    {
                        // Branches_CS wraps Users.CompanyGroup between two fixed fragments. The
                        // same pair of fragments is rebuilt in the later CompanyGroup-style branch
                        // and in SelectDataSet.
                        string Branches_CS = StringTable.ResolveString(142868831) + Users.CompanyGroup + StringTable.ResolveString(143273497);
                        strQry = StringTable.ResolveString(146445327) + ValueConverter.Int(objHybrid[PropertyNames.Code]) + StringTable.ResolveString(143720688) + Branches_CS;
                    }
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.BOFormula)
                {
                    // For BOFormula the caller passes the whole SQL text under QueryString, and it
                    // is executed exactly as given.
                    strQry = ValueConverter.Str(objHybrid[PropertyNames.QueryString]);
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.Search)
                {
                    strQry = StringTable.ResolveString(143228316);
                    strQry = strQry + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);

                    // The employee filter is added only when SortIndex is present and converts to
                    // a positive integer. For example, SortIndex 57 appends "And b.EmployeeID= 57
                    // ", while 0 or a missing key leaves the search covering the whole company.
                    if (objHybrid.Contains(PropertyNames.SortIndex) && ValueConverter.Int(objHybrid[PropertyNames.SortIndex]) > 0)
                    {
                        strQry += "And b.EmployeeID= " + ValueConverter.Int(objHybrid[PropertyNames.SortIndex]) + " ";
                    }


                    // The value under one key is inserted three times, and each insertion sits
                    // between different fragments. All four dictionary values are converted to
                    // integers before they are joined in.
                    strQry = strQry + StringTable.ResolveString(146444779) + ValueConverter.Int(objHybrid[StringTable.ResolveString(143311421)]) +
                              StringTable.ResolveString(146444372) + ValueConverter.Int(objHybrid[StringTable.ResolveString(143254422)]) +
                              StringTable.ResolveString(146444537) + ValueConverter.Int(objHybrid[StringTable.ResolveString(143254422)]) +
                              StringTable.ResolveString(146448251) + ValueConverter.Int(objHybrid[StringTable.ResolveString(143254422)]) +
                              StringTable.ResolveString(146448265) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146447974)]) +
                              StringTable.ResolveString(146447990);
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == StringTable.ResolveString(144258432))
                {
                    // A single integer from the dictionary is appended after a fixed prefix.
                    strQry = StringTable.ResolveString(146447743) + ValueConverter.Int(objHybrid[StringTable.ResolveString(143151535)]);
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == StringTable.ResolveString(146447837))
                {
                    strQry = StringTable.ResolveString(146447799) + ValueConverter.Int(objHybrid[StringTable.ResolveString(143332684)]);
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == StringTable.ResolveString(146447398))
                {
                    // Two dictionary integers, read from different keys, are placed between three
                    // fragments.
                    strQry = StringTable.ResolveString(146447422) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146447200)]) +
                             StringTable.ResolveString(146447230) + ValueConverter.Int(objHybrid[StringTable.ResolveString(143994990)]);
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == StringTable.ResolveString(146447193))
                {
                    // Branches_CS1 is built the same way as Branches_CS and appears twice in this
                    // query. The same dictionary integer is inserted five times.
                    string Branches_CS1 = StringTable.ResolveString(142868831) + Users.CompanyGroup + StringTable.ResolveString(143273497);

                    strQry = StringTable.ResolveString(146447152) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146446859)]) +
                             StringTable.ResolveString(146446874) + Branches_CS1 +
                             StringTable.ResolveString(146447011) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146446859)]) +
                             StringTable.ResolveString(144302471) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146446859)]) +
                             StringTable.ResolveString(144302221) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146446859)]) +
                             StringTable.ResolveString(146446519) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146446859)]) +
                             StringTable.ResolveString(146499337) + Branches_CS1;
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == StringTable.ResolveString(146499529))
                {
                    // One dictionary integer and Users.CompanyID each appear twice, alternating
                    // through the fragments.
                    strQry = StringTable.ResolveString(146499495) + ValueConverter.Int(objHybrid[StringTable.ResolveString(143254422)]) +
                             StringTable.ResolveString(143310428) + Users.CompanyID +
                             StringTable.ResolveString(146499114) + ValueConverter.Int(objHybrid[StringTable.ResolveString(143254422)]) +
                             StringTable.ResolveString(146498915) + Users.CompanyID +
                             StringTable.ResolveString(146498900);
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.Dateofleaving)
                {
                    // The Code entry is appended as an integer after a fixed prefix.
                    strQry = StringTable.ResolveString(146498673) + ValueConverter.Int(objHybrid[PropertyNames.Code]);
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == StringTable.ResolveString(146498569))
                {
                    // The query is built in three steps, with Users.CompanyID placed between the
                    // first and last pieces.
                    strQry = StringTable.ResolveString(146498791);
                    strQry = strQry + StringTable.ResolveString(146498811) + Users.CompanyID + StringTable.ResolveString(143387411);
                    strQry += StringTable.ResolveString(146498774);
                }

                // Every branch ends here. Error is overwritten with whatever the data tier
                // reports.
                return objmstcon.ExecuteDataTable(strQry, out Error);
            }
            return null;
        }

        /*Saving For Full and Final*/
        int IDao.InsertData(object obj, out string Error)
        {
            string StrQry = string.Empty;
            Error = string.Empty;
            int intResult = 0;
            // Any argument that is not a HybridDictionary returns 0 and leaves Error empty.
            if (obj is HybridDictionary)
            {
                HybridDictionary objHybrid = (HybridDictionary)obj;
                if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.Save)
                {
                   
                    // When the caller marks the record as already existing, the method returns 0
                    // before anything is sent to the database.
                    if (ValueConverter.Int(objHybrid[PropertyNames.Recordexistsflag]) == 1)
                    {
                        return 0;
                    }
                    else
                    {
                        // In blob mode the caller's insert query gets an extra fragment and runs
                        // as a scalar. Its result, converted to an integer, becomes the RightsId
                        // of the log row that receives the file.
                        if (ValueConverter.Str(objHybrid[PropertyNames.StoreAsBlob]) == PropertyValues.Yes) /*storing as blob check*/
                        {
                            StrQry = ValueConverter.Str(objHybrid[PropertyNames.Insertqry]) + StringTable.ResolveString(146498129);//Insert
                            intResult = ValueConverter.Int((objmstcon.GetExecuteScalar(StrQry, out Error)));
                            // The cast requires this entry to hold a byte array. When the scalar
                            // result is positive, the Length check below needs a non-null array.
                            byte[] flupload = (byte[])(objHybrid[PropertyNames.WorkFlowStorageImage]);
                            // The image is written only after a positive id comes back. For
                            // example, a scalar of 42 updates the log row where RightsId = 42, and
                            // 0 skips the update.
                            if (intResult > 0)
                            {
                                // An empty array skips the update, so the log row stays without an
                                // image.
                                if (flupload.Length > 0)
                                {
                                    // The file bytes go in through the @file parameter, and only
                                    // the integer id is joined into the text.
                                    StrQry = "Update  tbl_WF_AppFlowsTran_logs set WorkFlowStorageImage=@file where RightsId = " + intResult;


                                    #region storing of file through parameterized query
                                    // This call overwrites Error from the scalar call. intResult
                                    // still holds the inserted id, so that id is what the method
                                    // returns in blob mode.
                                    objmstcon.ParamaterizedUpdateDB(StrQry, out Error, "@file", flupload);

                                    #endregion
                                }

                            }
                        }
                        else
                        {
                            // Without blob storage, the caller's insert query runs as is, and the
                            // data tier's integer result is returned.
                            intResult = objmstcon.UpdateDB(ValueConverter.Str(objHybrid[PropertyNames.Insertqry]), out Error);//Insert
                        }
                        
                    }
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.Insert)
                {

                    // CompanyName is passed through StrDBSafe. MachineType and DisplayOrder are
                    // converted to doubles, and CompanyID and ReportValue to integers, before they
                    // are joined into the insert.
                    StrQry = StringTable.ResolveString(146498231) + Users.CompanyID + StringTable.ResolveString(143331851) + ValueConverter.Int(objHybrid[PropertyNames.CompanyID]) +
                             StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(objHybrid[PropertyNames.CompanyName]) + StringTable.ResolveString(146498036) +
                             ValueConverter.Dbl(objHybrid[PropertyNames.MachineType]) + StringTable.ResolveString(143331851) + ValueConverter.Dbl(objHybrid[PropertyNames.DisplayOrder]) +
                             StringTable.ResolveString(143331851) + ValueConverter.Int(objHybrid[PropertyNames.ReportValue]) + StringTable.ResolveString(143290113);

                    // When ReportValue converts to 0, another fragment carrying the dictionary
                    // CompanyID is appended before the query runs.
                    if (ValueConverter.Int(objHybrid[PropertyNames.ReportValue]) == 0)
                    {
                        StrQry = StrQry + StringTable.ResolveString(146498015) + ValueConverter.Int(objHybrid[PropertyNames.CompanyID]);
                    }
                    intResult = objmstcon.UpdateDB(StrQry, out Error);
                }
                // A Conditions value matching neither branch returns the initial 0.
                return intResult;
            }
            return 0;
        }

        /*Updating For Full and Final*/
        int IDao.UpdateData(object obj, out string Error)
        {
            string StrQry = string.Empty;
            Error = string.Empty;
            int intResult = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary objHybrid = (HybridDictionary)obj;
                // The Update branch returns directly, so it never reaches the shared tail built at
                // the end of this method.
                if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.Update) /*update*/
                {
                    
                    // As in InsertData, a flag of 1 returns 0 without running the caller's query.
                    if (ValueConverter.Int(objHybrid[PropertyNames.Recordexistsflag]) == 1)
                    {
                        return 0;
                    }
                    else
                    {

                        intResult = objmstcon.UpdateDB(ValueConverter.Str(objHybrid[PropertyNames.Insertqry]), out Error);
                    }
                    return intResult;
                    
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == StringTable.ResolveString(146497543))
                {
                    // The last value comes from a string-table key and is converted to a double,
                    // unlike the integer ids used elsewhere.
                    StrQry = StringTable.ResolveString(146497561) + ValueConverter.StrDBSafe(objHybrid[PropertyNames.CompanyName]) +
                             StringTable.ResolveString(146497738) + ValueConverter.Dbl(objHybrid[PropertyNames.MachineType]) +
                             StringTable.ResolveString(146497699) + ValueConverter.Dbl(objHybrid[PropertyNames.DisplayOrder]) +
                             StringTable.ResolveString(146497725) + ValueConverter.Int(objHybrid[PropertyNames.ReportValue]) +
                             StringTable.ResolveString(146497678) + ValueConverter.Dbl(objHybrid[StringTable.ResolveString(143333753)]);
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == StringTable.ResolveString(146501494))
                {
                    // One dictionary integer and Users.CompanyID each appear twice before the
                    // suffix is chosen below.
                    StrQry = StringTable.ResolveString(146501452) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146501506)]) +
                             StringTable.ResolveString(143310428) + Users.CompanyID +
                             StringTable.ResolveString(146501532) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146501506)]) +
                             StringTable.ResolveString(143310428) + Users.CompanyID +
                             StringTable.ResolveString(146501177);
                    // A second dictionary entry decides which suffix is added. One suffix carries
                    // three integers; the other carries text values through StrDBSafe along with
                    // Users.UserID.
                    if (ValueConverter.Str(objHybrid[StringTable.ResolveString(146501323)]) == StringTable.ResolveString(144658921))
                    {
                        StrQry = StrQry + StringTable.ResolveString(146501338) + ValueConverter.Int(objHybrid[PropertyNames.ReportValue]) +
                                 StringTable.ResolveString(146501279) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146500979)]) +
                                 StringTable.ResolveString(146500937) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146501506)]);
                    }
                    else
                    {
                        StrQry = StrQry + StringTable.ResolveString(146501338) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146500896)]) +
                                 StringTable.ResolveString(146500918) + ValueConverter.StrDBSafe(objHybrid[StringTable.ResolveString(146500872)]) +
                                 StringTable.ResolveString(146501092) + ValueConverter.StrDBSafe(objHybrid[StringTable.ResolveString(143387864)]) +
                                 StringTable.ResolveString(146501115) + Users.UserID +
                                 StringTable.ResolveString(146501047) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146501000)]) +
                                 StringTable.ResolveString(146500710) + ValueConverter.Int(objHybrid[PropertyNames.CompanyID]) +
                                 StringTable.ResolveString(143288242);
                    }
                }

                // This tail is appended for every Conditions value except Update. That includes
                // values matching neither branch, where StrQry is still empty and only this tail
                // is executed.
                StrQry = StrQry + StringTable.ResolveString(146500682) + ValueConverter.Int(objHybrid[PropertyNames.CompanyID]) +
                         StringTable.ResolveString(146500764) + ValueConverter.Int(objHybrid[PropertyNames.CompanyID]) +
                         StringTable.ResolveString(146500564) + Users.UserID +
                         StringTable.ResolveString(146500529) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146501506)]) +
                         StringTable.ResolveString(146500330) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146501506)]) +
                         StringTable.ResolveString(146499967) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146501506)]) +
                         StringTable.ResolveString(146499994) + ValueConverter.StrDBSafe(objHybrid[StringTable.ResolveString(146499667)]) +
                         StringTable.ResolveString(146499626) + ValueConverter.StrDBSafe(objHybrid[StringTable.ResolveString(146499604)]) +
                         StringTable.ResolveString(146499819) + ValueConverter.StrDBSafe(objHybrid[StringTable.ResolveString(143284908)]) +
                         StringTable.ResolveString(146499776) + ValueConverter.StrDBSafe(objHybrid[StringTable.ResolveString(142814256)]) +
                         StringTable.ResolveString(146499802) + ValueConverter.Int(objHybrid[StringTable.ResolveString(143147329)]) +
                         StringTable.ResolveString(146499774) + ValueConverter.Int(objHybrid[StringTable.ResolveString(143284824)]) +
                         StringTable.ResolveString(146499740) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146501506)]) +
                         StringTable.ResolveString(143238821) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146501506)]) +
                         StringTable.ResolveString(143238526) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146501506)]) +
                         StringTable.ResolveString(143238431) + ValueConverter.Int(objHybrid[StringTable.ResolveString(143284824)]) +
                         StringTable.ResolveString(146503429);
                // A closing fragment is added only for the same condition that chose the second
                // branch above.
                if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == StringTable.ResolveString(146501494))
                {
                    StrQry += StringTable.ResolveString(143333946);
                }
                // The row count or status from UpdateDB is returned unchanged.
                intResult = objmstcon.UpdateDB(StrQry, out Error);
                return intResult;
            }
            return 0;
        }

        /*Deleting For Full and Final*/
        int IDao.DeleteData(object obj, out string Error)
        {
            string StrQry = string.Empty;
            Error = string.Empty;
            int intResult = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary objHybrid = (HybridDictionary)obj;
                // Delete runs a caller-supplied query from Insertqry, just as Save and Update do.
                if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.Delete)
                {
                    
                    // A flag of 1 returns 0, and nothing is deleted.
                    if (ValueConverter.Int(objHybrid[PropertyNames.Recordexistsflag]) == 1)
                    {
                        return 0;
                    }
                    else
                    {

                        intResult = objmstcon.UpdateDB(ValueConverter.Str(objHybrid[PropertyNames.Insertqry]), out Error);
                    }
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.DeleteOne)
                {
                    // RightsId is converted with Dbl and then joined into the text, so a stored 15
                    // becomes "RightsId=15".
                    StrQry = " delete from WF_RightsMasterTran Where RightsId=" + ValueConverter.Dbl(objHybrid[StringTable.ResolveString(143333753)]);
                    intResult = objmstcon.UpdateDB(StrQry, out Error);
                }
                // A Conditions value matching neither delete branch returns 0 without touching the
                // database.
                return intResult;
                
            }
            return 0;
        }

        /*Select DataSet for FNF*/
        System.Data.DataSet IDao.SelectDataSet(object obj, out string Error)
        {
            Error = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary objHybrid = (HybridDictionary)obj;
                string strQry = string.Empty;
                // This AutoComplete builds a different query from the one in SelectData. It has
                // eight concatenated parts, and each part inserts Users.UserID and the Branches_CS
                // text.
                if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == PropertyValues.AutoComplete)
                {
                    string Branches_CS = StringTable.ResolveString(142868831) + Users.CompanyGroup + StringTable.ResolveString(143273497);

                    strQry = StringTable.ResolveString(146503567) + Users.UserID + StringTable.ResolveString(146502778) + Users.LoginEmployeeId +
                             StringTable.ResolveString(146502689) + Branches_CS;
                    strQry = strQry + StringTable.ResolveString(146502522) + Users.UserID + StringTable.ResolveString(146501941) + Users.LoginEmployeeId +
                             StringTable.ResolveString(146501897) + Users.UserID + StringTable.ResolveString(146502092) + Branches_CS;
                    strQry = strQry + StringTable.ResolveString(146501689) + Users.UserID + StringTable.ResolveString(146505450) + Branches_CS;
                    strQry = strQry + StringTable.ResolveString(146504985) + Users.UserID + StringTable.ResolveString(146502092) + Branches_CS;
                    strQry = strQry + StringTable.ResolveString(146504669) + Users.UserID + StringTable.ResolveString(143720688) + Branches_CS +
                             StringTable.ResolveString(146504102);
                    strQry = strQry + StringTable.ResolveString(146504071) + Users.UserID + StringTable.ResolveString(144616250) + Branches_CS +
                             StringTable.ResolveString(146491307);
                    strQry = strQry + StringTable.ResolveString(146491294) + Users.UserID + StringTable.ResolveString(146490348) + Branches_CS;
                    strQry = strQry + StringTable.ResolveString(146490317) + Users.UserID + StringTable.ResolveString(146493266) + Branches_CS;
                }
                else if (ValueConverter.Str(objHybrid[PropertyNames.Conditions]) == StringTable.ResolveString(146493232))
                {
                    // One dictionary integer and Users.CompanyID each appear twice, across two
                    // concatenation steps.
                    strQry = StringTable.ResolveString(146493192) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146447200)]) +
                             StringTable.ResolveString(146493044) + Users.CompanyID;
                    strQry = strQry + StringTable.ResolveString(146493011) + Users.CompanyID +
                             StringTable.ResolveString(146493077) + ValueConverter.Int(objHybrid[StringTable.ResolveString(146447200)]);
                }

                // As in SelectData, a value matching no branch still sends the unchanged strQry to
                // the data tier.
                return objmstcon.ExecuteDataSet(strQry, out Error);
            }
            return null;
        }
        #endregion
    }
}
