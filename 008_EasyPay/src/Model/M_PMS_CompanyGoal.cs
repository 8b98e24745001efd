/*
 * Dispatches create, update, load and delete requests for company goals to a DAO, then reports the
 * outcome through the inherited Message, ResultType and DataSource members. Each entry point
 * accepts only a HybridDictionary, stores it in the inherited Hash, and proceeds only when the
 * entry keyed by string 143273004 matches string 143281673. The entry keyed by string 143289925
 * then acts as a selector that picks one DAO call (InsertData, UpdateData, SelectData or
 * DeleteData), and some branches also write audit records through AuditController. Save, Create
 * and Update all funnel into SaveData and differ only in the CRUD mode, which reaches nothing but
 * the audit calls.
 */
namespace EasyPay.Model
{
    /// <summary>
    /// Holds no fields of its own; Hash, DataSource, ExcMessage, Message and ResultType are
    /// inherited and overwritten on every call, so one instance carries the result of its most
    /// recent request only.
    /// </summary>
    public class M_PMS_CompanyGoal :  ModelBase, IModel        
    {
        #region " Public Functions "

        //<summary>
        //  Constructor
        //</summary>
        public M_PMS_CompanyGoal() 
        {
        }

        /// <summary>
        /// Save uses OverWrite mode, Create uses Save mode and Update uses Update mode; which DAO
        /// method runs depends on the selector in the dictionary, not on this mode.
        /// </summary>
        void IModel.Save(object data) { SaveData(data, Enums.CRUDMode.OverWrite); }

        void IModel.Create(object data) { SaveData(data, Enums.CRUDMode.Save); }

        void IModel.Update(object data) { SaveData(data, Enums.CRUDMode.Update); }

        #endregion

        #region " Private Functions "

        /// <summary>
        /// When data is a TblCourse, copies code, name and details from Hash into it, sets
        /// CoursePid from Hash only when isNew is true, and stamps CompanyFid with the current
        /// user's company; any other object comes back untouched.
        /// </summary>
        private object FillCourse(object data, bool isNew)
        {
        	// Reads from Hash, so Hash must already hold the request dictionary; otherwise these
        	// lookups read from whatever dictionary an earlier call stored.
        	if(data is EasyPayDomain.TblCourse){EasyPayDomain.TblCourse course = (EasyPayDomain.TblCourse)data;if (isNew)					{course.CoursePid = ValueConverter.Int(Hash[StringTable.ResolveString(143226631)]);}course.Coursecode = ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]);course.Coursename = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);course.Coursedetails = ValueConverter.Str(Hash[StringTable.ResolveString(143296182)]);course.CompanyFid = Users.CompanyID;}
            return data;
        }

        /// <summary>
        /// Runs at most one DAO write, chosen by the selector, then maps ExcMessage and the
        /// returned DataSource to Message and ResultType; a non-dictionary argument or a failed
        /// gate check leaves all result members unchanged.
        /// </summary>
        private void SaveData(object data, Enums.CRUDMode mode)
        {
            if (data is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)data;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                	// The DAO is built by name on every call, and the cast throws if the created
                	// object does not implement IDao.
                	EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146669367));
					
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143997427))
                    {
                        // The out parameter ExcMessage is the only error signal used here; an
                        // empty string means the write succeeded and is the condition for
                        // auditing.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            string[] strRecNames, strRecIDs;

                            // The value must have the form "names|ids", or indexing [1] on the
                            // next line throws. Trim only strips commas at the ends, so "A,B,|7"
                            // gives names ["A","B",""] and IDs ["7"].
                            strRecNames = (ValueConverter.Str(Hash[StringTable.ResolveString(143997398)]).Trim(',').Split('|')[0]).Split(',');
                            strRecIDs = (ValueConverter.Str(Hash[StringTable.ResolveString(143997398)]).Trim(',').Split('|')[1]).Split(',');

                            // Blank names, such as the trailing empty entry in the example above,
                            // are skipped, so only "A" and "B" produce audit records.
                            for (int i = 0; i < strRecNames.Length; i++)
                            {
                                if(strRecNames[i] != string.Empty) { 
	                                // The audit key is the name joined with the first ID,
	                                // strRecIDs[0], and the description is a fixed prefix followed
	                                // by the name; for the example this writes keys "A7" and "B7".
	                                EasyPay.Core.AuditController.WriteAuditWithFromCondn(ValueConverter.Str(strRecNames[i]) + ValueConverter.Str(strRecIDs[0]), StringTable.ResolveString(146669325), string.Empty, ValueConverter.Str(strRecIDs[0]), mode, Core.AuditController.AuditTypes.Company_Goal_JD_Based_Goal, string.Empty, StringTable.ResolveString(146669342) + strRecNames[i]);
                                }
                            }
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143987731))
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        // Auditing happens only when the entry keyed by string 143307671 equals
                        // string 143987938 and the update reported no error.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143987938) && ExcMessage == string.Empty)
                        {
                            // An empty value under key 146669529 selects a plain Company_Goal
                            // audit; a non-empty one selects a JD-based audit whose key is that
                            // value joined with the value under key 146669503.
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(146669529)]) == string.Empty)
                            {
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), ValueConverter.Str(Hash[StringTable.ResolveString(143983415)]), StringTable.ResolveString(146669475) + ValueConverter.Str(Hash[StringTable.ResolveString(143555899)]), ValueConverter.Str(Hash[StringTable.ResolveString(143998861)]), mode, EasyPay.Core.AuditController.AuditTypes.Company_Goal);
                            }
                            else
                            {
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(146669529)]) + ValueConverter.Str(Hash[StringTable.ResolveString(146669503)]), ValueConverter.Str(Hash[StringTable.ResolveString(143983415)]), StringTable.ResolveString(146669475) + ValueConverter.Str(Hash[StringTable.ResolveString(143555899)]), ValueConverter.Str(Hash[StringTable.ResolveString(146669503)]), mode, EasyPay.Core.AuditController.AuditTypes.Company_Goal_JD_Based_Goal);
                            }
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143997091))
                    {
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143997091);
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143987938) && ExcMessage == string.Empty)
                        {
                            // Here the audit key is whatever InsertData returned in DataSource,
                            // converted to a string, rather than a value from the request.
                            EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash[StringTable.ResolveString(143983415)]), StringTable.ResolveString(146669475) + ValueConverter.Str(Hash[StringTable.ResolveString(143555899)]), ValueConverter.Str(Hash[StringTable.ResolveString(143998861)]), mode, EasyPay.Core.AuditController.AuditTypes.Company_Goal);
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143987771))
                    {
                        // The remaining update and insert selectors write no audit; their outcome
                        // is judged only by the shared check below.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146669441))
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146669465))
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146669168))
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                    }

                    // Status rules: an empty ExcMessage together with the DataSource value equal
                    // to string 144026234 gives Alert; any other empty ExcMessage gives Success
                    // with a fixed message; a non-empty ExcMessage gives Error with the general
                    // error message.
                    if (ExcMessage == string.Empty)
                    {
                        if (ValueConverter.Str(DataSource) == StringTable.ResolveString(144026234))
                        {
                            // Message is not assigned on this path, so it keeps whatever the
                            // instance last held.
                            ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            Message = StringTable.ResolveString(146574816);
                            ResultType = Enums.Result.Success;
                        }
                    }
                    else
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Runs SelectData for the matching selector and stores the returned table in DataSource;
        /// two of the selectors append a placeholder row with id -99 afterwards.
        /// </summary>
        void IModel.Load(object data)
        {
            if (data is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)data;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                	EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146669367));

                    // This first chain is separate from the chain starting below, so a selector is
                    // tested against both; ResultType is set only when a branch matches.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146669134))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
					else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143996441))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
					else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144029179))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
					
                    // After selecting, appends one extra row whose id column holds -99 with fixed
                    // text in two named columns; the cast requires SelectData to have returned a
                    // DataTable that has those three columns.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143995846))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        System.Data.DataTable table = (System.Data.DataTable)DataSource;
                        System.Data.DataRow row = table.NewRow();
                        row[StringTable.ResolveString(146669100)] = -99;
                        row[StringTable.ResolveString(146669057)] = StringTable.ResolveString(146669080);
                        row[StringTable.ResolveString(146669306)] = StringTable.ResolveString(146669267);
                        table.Rows.Add(row);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143995599))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
					else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143998226))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143998388))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143995274))
                    {
                        // The extra row is added only when the request value under key 143995010
                        // converts to -99, so callers control it through the request.
                        DataSource = dao.SelectData(Hash, out ExcMessage);

                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143995010)]) == -99)
                        {
                            System.Data.DataTable dt = (System.Data.DataTable)DataSource;
                            System.Data.DataRow newRow = dt.NewRow();
                            // Columns 0, 1, 3, 4, 5 and 7 are set by position and two others by
                            // name, so the table must have at least eight columns in the expected
                            // order or the row assignment throws.
                            newRow[0] = -99;
                            // Column 1 takes the signed-in user's company id, so the placeholder
                            // row belongs to the current company.
                            newRow[1] = Users.CompanyID;
                            newRow[StringTable.ResolveString(146668896)] = -99;
                            newRow[3] = null;
                            newRow[4] = null;
                            newRow[5] = null;
                            newRow[StringTable.ResolveString(143295152)] = -99;
                            newRow[7] = 0;
                            dt.Rows.Add(newRow);
                        }

                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143998903))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146668869))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143997474))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144264168))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143980609))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    
                    // A non-empty ExcMessage overrides the Success set in the branch above with
                    // Error and the general error message; this check uses IsEmpty rather than
                    // comparing with string.Empty.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Calls DeleteData for the matching selector and sets Message and ResultType from
        /// ExcMessage and, for two selectors, from a -99 return value.
        /// </summary>
        void IModel.Delete(object data)
        {
            if (data is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)data;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                	EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146669367));

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143765899))
                    {
                        // On success the fixed deletion message is shown; on failure the general
                        // error message is shown.
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = StringTable.ResolveString(146575083);
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                 
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144015767))
                    {
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        // A DeleteData result of -99 is checked before ExcMessage and yields an
                        // Alert with its own message, even if ExcMessage is also set.
                        if (ValueConverter.Int(DataSource) == -99)
                        {
                            Message = StringTable.ResolveString(146668883);
                            ResultType = Enums.Result.Alert;
                        }
                        else if (ExcMessage == string.Empty)
                        {
                            Message = StringTable.ResolveString(146575083);
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146668855))
                    {
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = StringTable.ResolveString(146575083);
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143966257))
                    {
                        //Check record exist in employee goal based
                        if (dao.CheckRecordExist(Hash, out ExcMessage) == false)
                        {
                            // The delete runs only when CheckRecordExist returns false and so
                            // reports no dependent record.
                            DataSource = dao.DeleteData(Hash, out ExcMessage);

                            // For this selector a -99 result is reported as Success with a
                            // separate message and writes no audit.
                            if (ValueConverter.Int(DataSource) == -99)
                            {
                                Message = StringTable.ResolveString(146668815);
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {

                                if (ExcMessage == string.Empty)
                                {
                                    Message = StringTable.ResolveString(146575083);
                                    ResultType = Enums.Result.Success;

                                    // A value of 0 under key 143997535 means a plain Company_Goal
                                    // audit keyed by the value under key 143333753; any other
                                    // value triggers a lookup to build a JD-based audit.
                                    if (ValueConverter.Int(Hash[StringTable.ResolveString(143997535)]) == 0)
                                    {
                                        EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Company_Goal);
                                    }
                                    else
                                    {
                                        // This lookup reassigns ExcMessage, but the Success status
                                        // set above stays as it is whatever the lookup reports.
                                        System.Data.DataTable dt = dao.SelectData(Hash, out ExcMessage);
                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            // The name comes from the first returned row and is
                                            // used both as the audit description and, joined after
                                            // the id, as the audit key; with no rows, no audit is
                                            // written.
                                            string jdName = ValueConverter.Str(dt.Rows[0][StringTable.ResolveString(146668826)]);
                                            EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143997535)]) + jdName, string.Empty, string.Empty, jdName, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Company_Goal_JD_Based_Goal);
                                        }
                                    }
                                }
                                else
                                {
                                    Message = StringTable.ResolveString(143364489);
                                    ResultType = Enums.Result.Error;
                                }
                            }
                        }
                        else
                        {
                            // If the existence check itself failed, the general error message is
                            // set on this path.
                            if (ExcMessage == string.Empty)
                            {
                                //Cannot remove record
                                Message = StringTable.ResolveString(146669047);
                                // A dependent record blocks deletion and returns Error with the
                                // specific message instead of the general error message.
                                ResultType = Enums.Result.Error;
                            }
                            else
                            {
                                Message = StringTable.ResolveString(143364489);
                                ResultType = Enums.Result.Error;
                            }
                        }
                    }
                }
            }
        }
            
    }
}
