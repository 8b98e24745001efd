/*
 * Routes dictionary-based requests for employee personal information to data-access objects and
 * workflow helpers, and reports the outcome through the inherited Message, ExcMessage, ResultType
 * and DataSource members. Save, Create and Update all funnel into SaveData with different CRUD
 * modes. SaveData, Load and Delete branch on values read from Hash under keys resolved through
 * StringTable. Workflow paths first pass Hash to WorkflowRecords helpers, which return the
 * dictionary that replaces it and whose flag can stop the call with an alert; the paths then write
 * through the DAO and may send a notification email. Delete never reads its argument and works on
 * Hash as left by an earlier call on the same instance.
 */
namespace EasyPay.Model
{
    /// <summary>
    /// Implements IModel for personal information; the only state it uses is the shared Hash and
    /// the result members from ModelBase.
    /// </summary>
    public class M_Employee_PL_PersonalInformation : ModelBase, IModel
    {
        public M_Employee_PL_PersonalInformation() { }

        /// <summary>
        /// Save maps to OverWrite mode, Create to Save mode and Update to Update mode; the mode
        /// only changes which success text is chosen and whether the default path writes at all.
        /// </summary>
        void IModel.Save(object data)
        {
            SaveData(data, Enums.CRUDMode.OverWrite);
        }		//  save
        void IModel.Create(object data)
        {
            SaveData(data, Enums.CRUDMode.Save);
        }	// Create
        void IModel.Update(object data)
        {
            SaveData(data, Enums.CRUDMode.Update);
        }	// updates

        /// <summary>
        /// Four paths lead out of here: a workflow-configuration path, a maker/checker path matched
        /// on the lower-cased action, one exact action that writes with an ADHAR_Details audit, and
        /// a default update audited as Employee_Personal_Information.
        /// </summary>
        private void SaveData(object data, Enums.CRUDMode mode)
        {
            // If the input is not a HybridDictionary, Hash and every result member keep their
            // previous values.
            if (data is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)data;
                // All work is gated on this first entry; on any other value the method returns
                // without setting ResultType.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146614033))
                    {
                        // Two accepted values choose UpdateWorkflowConfigRecords and any other
                        // value chooses EmployeeWorkflowConfigRecords; each returns the dictionary
                        // that replaces Hash, so every later read sees what the helper put there.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(146617255) || ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(146617278))
                        {
                            Hash = EasyPay.Core.WorkflowRecords.UpdateWorkflowConfigRecords(Hash);
                        }
                        else
                        {
                            Hash = EasyPay.Core.WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                        }

                        // A value of 1 in the helper's flag entry stops the call before any write
                        // and reports an Alert; for one value of the third entry the message entry
                        // is read without a Contains check, otherwise a fixed text stands in when
                        // that entry is absent.
                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143215201)]) == 1)
                        {
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(143196379))
                            {
                                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143215172)]);
                            }
                            else if (Hash.Contains(StringTable.ResolveString(143215172)))
                            {
                                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143215172)]);
                            }
                            else
                            {
                                Message = StringTable.ResolveString(146626039);
                            }
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        // The DAO is created by name through ObjectFactory, and two entries are
                        // overwritten first so the write uses fixed values instead of the
                        // caller's, including a new action value.
                        int updatedCount = 0;
                        EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146617233));
                        Hash[StringTable.ResolveString(143226319)] = StringTable.ResolveString(143226286);
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144610018);
                        // Only a non-blank ExcMessage counts as failure here; the returned row
                        // count is not checked on this path.
                        updatedCount = dao.UpdateData(Hash, out ExcMessage);
                        if (!ValueConverter.IsBlank(ExcMessage))
                        {
                            Message = ExcMessage;
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        // Success is set before the email step, so a later email failure turns the
                        // result into Error even though the database write has already happened.
                        ResultType = Enums.Result.Success;

                        // The email goes out only when both flags convert to true; two entries get
                        // fixed values and one is converted to int so SendEmail receives a number.
                        if (ValueConverter.IsBlank(ExcMessage) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)]) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                        {
                            Hash[StringTable.ResolveString(143361645)] = StringTable.ResolveString(146614254);
                            Hash[StringTable.ResolveString(143228885)] = StringTable.ResolveString(146614231);
                            Hash[StringTable.ResolveString(143228838)] = ValueConverter.Int(Hash[StringTable.ResolveString(143228838)]);
                            // SendEmail overwrites ExcMessage; on failure the same prefix is put
                            // before it in both Message and ExcMessage, and on success Message
                            // becomes a fixed confirmation text.
                            bool mailSent = EasyPay.Core.WorkflowRecords.SendEmail(Hash, out ExcMessage);
                            if (!mailSent)
                            {
                                Message = StringTable.ResolveString(143143653) + ExcMessage;
                                ExcMessage = StringTable.ResolveString(143143653) + ExcMessage;
                                ResultType = Enums.Result.Error;
                            }
                            else
                            {
                                Message = StringTable.ResolveString(143292572);
                                ResultType = Enums.Result.Success;
                            }
                        }
                    }
                    else
                    {
                        // The action is lower-cased before it is compared, and the lowered form is
                        // kept in action, because the maker or checker helper returns a new
                        // dictionary whose action entry is then overwritten with it.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]).ToLower() == StringTable.ResolveString(144616123) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]).ToLower() == StringTable.ResolveString(144616079))
                        {
                            string action = ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]).ToLower();
                            // One value of the third entry routes to EmployeeMaker; every other
                            // value goes to EmployeeChecker.
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(143546407))
                            {
                                Hash = EasyPay.Core.WorkflowRecords.EmployeeMaker(Hash);
                            }
                            else
                            {
                                Hash = EasyPay.Core.WorkflowRecords.EmployeeChecker(Hash);
                            }

                            if (ValueConverter.Int(Hash[StringTable.ResolveString(143182830)]) == 1)
                            {
                                Message = StringTable.ResolveString(146614090);
                                ResultType = Enums.Result.Alert;
                            }
                            int updatedRows = 0;
                            EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146617233));
                            Hash[StringTable.ResolveString(143289925)] = action;
                            updatedRows = dao.UpdateData(Hash, out ExcMessage);
                            // Unlike the configuration path, the email here also needs at least
                            // one updated row, and one more entry is filled with the int value of
                            // another before sending.
                            if (updatedRows > 0 && ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)]) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                            {
                                Hash[StringTable.ResolveString(143361645)] = StringTable.ResolveString(146614254);
                                Hash[StringTable.ResolveString(143228885)] = StringTable.ResolveString(146614231);
                                Hash[StringTable.ResolveString(143228838)] = ValueConverter.Int(Hash[StringTable.ResolveString(143228838)]);
                                Hash[StringTable.ResolveString(143311421)] = ValueConverter.Int(Hash[StringTable.ResolveString(143215126)]);
                                bool mailSent = EasyPay.Core.WorkflowRecords.SendEmail(Hash, out ExcMessage);
                                if (!mailSent)
                                {
                                    Message = StringTable.ResolveString(143143653) + ExcMessage;
                                    ExcMessage = StringTable.ResolveString(143143653) + ExcMessage;
                                    ResultType = Enums.Result.Error;
                                }
                                else
                                {
                                    Message = StringTable.ResolveString(143292572);
                                    ResultType = Enums.Result.Success;
                                }
                            }
                            // Trace: if the email fails, ExcMessage holds the prefixed error, so
                            // that text becomes Message with Error; if UpdateData reported an
                            // error and no email was sent, that error is shown instead.
                            if (!ValueConverter.IsBlank(ExcMessage))
                            {
                                Message = ExcMessage;
                                ExcMessage = ExcMessage;
                                ResultType = Enums.Result.Error;
                                return;
                            }
                            // When no error text is left, both messages are replaced by one fixed
                            // text, overwriting the email confirmation set above.
                            Message = StringTable.ResolveString(146614077);
                            ExcMessage = StringTable.ResolveString(146614077);
                            ResultType = Enums.Result.Success;
                            return;
                        }
                        // This action is matched case-sensitively and written as given, with no
                        // workflow helper; success depends on the affected row count, not on the
                        // error text.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144609523))
                        {
                            EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146617233));
                            string error = string.Empty;
                            int updatedRows = 0;
                            updatedRows = dao.UpdateData(Hash, out error);
                            if (updatedRows > 0)
                            {
                                ResultType = Enums.Result.Success;
                                // Save mode (from Create) gets the first text; Update and
                                // OverWrite get the second.
                                Message = mode == Enums.CRUDMode.Save ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
                                ExcMessage = string.Empty;
                                ResultType = Enums.Result.Success;
                                // The audit entry is keyed by the id read from Hash and uses audit
                                // type ADHAR_Details with a fixed prefix before the id.
                                EasyPay.Core.AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash[StringTable.ResolveString(143311421)]), StringTable.ResolveString(146623795), StringTable.ResolveString(146613798), null, mode, EasyPay.Core.AuditController.AuditTypes.ADHAR_Details, string.Empty, StringTable.ResolveString(143818047) + ValueConverter.Str(Hash[StringTable.ResolveString(143311421)]));
                            }
                            else
                            {
                                // Zero affected rows gives Error with the DAO's error text, which
                                // may be empty.
                                ResultType = Enums.Result.Error;
                                Message = error;
                            }
                        }
                        else
                        {
                            // The id is copied into a separate dictionary before UpdateData runs,
                            // and the audit call reads it from there.
                            System.Collections.Specialized.HybridDictionary auditData = new System.Collections.Specialized.HybridDictionary();
                            EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146617233));
                            string error = string.Empty;
                            int updatedRows = 0;
                            auditData[StringTable.ResolveString(143282841)] = Hash[StringTable.ResolveString(143200989)];
                            // Only Update mode writes; in Save or OverWrite mode updatedRows stays
                            // 0, so control reaches the Error branch with the still-empty error
                            // text.
                            if (mode == Enums.CRUDMode.Update)
                            {
                                updatedRows = dao.UpdateData(Hash, out error);
                            }
                            if (updatedRows > 0)
                            {
                                ResultType = Enums.Result.Success;
                                Message = mode == Enums.CRUDMode.Save ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
                                ExcMessage = string.Empty;
                                ResultType = Enums.Result.Success;
                                EasyPay.Core.AuditController.WriteAuditWithFromCondn(ValueConverter.Str(auditData[StringTable.ResolveString(143282841)]), StringTable.ResolveString(146623795), StringTable.ResolveString(146613798), null, mode, EasyPay.Core.AuditController.AuditTypes.Employee_Personal_Information, string.Empty, StringTable.ResolveString(143818047) + ValueConverter.Str(auditData[StringTable.ResolveString(143282841)]));
                            }
                            else
                            {
                                ResultType = Enums.Result.Error;
                                Message = error;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load does nothing for non-dictionary input; one value of the first entry loads a single
        /// TblEmployee entity, and another chooses among DAOs by action.
        /// </summary>
        void IModel.Load(object data)
        {
            if (data is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)data;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144619289))
                    {
                        // session.Load fills the entity using the id converted to int; Evict then
                        // detaches it, so later changes to DataSource are not flushed by the
                        // session.
                        NHibernate.ISession session = NHibernateHttpModule.CurrentSession;
                        EasyPayDomain.TblEmployee employee = new EasyPayDomain.TblEmployee();
                        try
                        {
                            session.Load(employee, ValueConverter.Int(Hash[StringTable.ResolveString(143200989)]));
                            DataSource = employee;
                            session.Evict(employee);
                            ResultType = Enums.Result.Success;
                        }
                        catch (System.Exception ex)
                        {
                            // The detail text joins the exception message with the inner
                            // exception's message, or with an empty string when there is none.
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // A default DAO is created first; the next two branches swap in other DAOs but
                    // do not return, so the later checks still compare the same action value.
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146617233));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144503264))
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144634545) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143211045))
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144452349));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Each later action is an exact match that ends with return; an action that
                    // matches nothing leaves DataSource and ResultType as they were.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144619289))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143377370))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144620525))
                    {
                        // This action asks for a DataSet rather than the plain select result.
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144300584))
                    {
                        // RecordDetailsQuery returns a replacement dictionary, and that dictionary
                        // is the one passed to the select.
                        Hash = EasyPay.Core.WorkflowRecords.RecordDetailsQuery(Hash);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144617609))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144620682))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145611510))
                    {
                        // The last action uses yet another DAO created by name.
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143138685));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }	//selects

        /// <summary>
        /// Works on Hash from a previous call; it follows the same first-entry gate as SaveData,
        /// and its only path is the workflow-configuration one.
        /// </summary>
        void IModel.Delete(object data)
        {
            int deletedRows = 0;
            if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
            {
                EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146617233));
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146614033))
                {
                    // Unlike SaveData, this always uses EmployeeWorkflowConfigRecords, whatever
                    // the third entry holds.
                    Hash = EasyPay.Core.WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                    if (ValueConverter.Int(Hash[StringTable.ResolveString(143215201)]) == 1)
                    {
                        if (Hash.Contains(StringTable.ResolveString(143215172)))
                        {
                            Message = ValueConverter.Str(Hash[StringTable.ResolveString(143215172)]);
                        }
                        else
                        {
                            Message = StringTable.ResolveString(146626039);
                        }
                        ResultType = Enums.Result.Alert;
                    }
                    else
                    {
                        deletedRows = 0;
                        // For one value of the third entry the action is replaced before
                        // DeleteData, so the DAO receives a different action in that case.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(143254355))
                        {
                            Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144251941);
                        }
                        deletedRows = dao.DeleteData(Hash, out ExcMessage);
                        if (!ValueConverter.IsBlank(ExcMessage))
                        {
                            Message = ExcMessage;
                            ResultType = Enums.Result.Error;
                        }
                        else
                        {
                            ResultType = Enums.Result.Success;
                        }
                    }

                    // After an Alert, deletedRows is still 0, so no email is sent; otherwise the
                    // email step matches the one in SaveData and can turn Success into Error.
                    if (deletedRows > 0 && ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)]) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                    {
                        Hash[StringTable.ResolveString(143361645)] = StringTable.ResolveString(146614254);
                        Hash[StringTable.ResolveString(143228885)] = StringTable.ResolveString(146614231);
                        Hash[StringTable.ResolveString(143228838)] = ValueConverter.Int(Hash[StringTable.ResolveString(143228838)]);
                        bool mailSent = EasyPay.Core.WorkflowRecords.SendEmail(Hash, out ExcMessage);
                        if (!mailSent)
                        {
                            Message = StringTable.ResolveString(143143653) + ExcMessage;
                            ExcMessage = StringTable.ResolveString(143143653) + ExcMessage;
                            ResultType = Enums.Result.Error;
                        }
                        else
                        {
                            Message = StringTable.ResolveString(143292572);
                            ResultType = Enums.Result.Success;
                        }
                    }
                }
            }
        }
    }
}
