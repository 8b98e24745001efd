/*
 * Turns save, load and delete requests for bank statement formats and their detail lines into
 * NHibernate session calls and DAO calls. Each IModel entry point takes a HybridDictionary, keeps
 * it in Hash, and branches on its GroupName and OperationMode keys. Save, Create and Update all go
 * through M_Save, each with a different CRUD mode. M_Save builds a domain entity from Hash with
 * M_getModel, runs a duplicate check through the DAO, writes inside a session transaction and
 * writes an audit entry after the commit. Load returns DAO result sets, detached entities or a
 * dropdown DataSet built in memory through DataSource, and Delete goes through the DAO. Callers
 * see outcomes through the inherited Message, ExcMessage, ResultType and DataSource members.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;
using NHibernate;
using System.Data;


namespace EasyPay.Model {
    using Core = EasyPay.CoreKeys;
    /// <summary>
    /// Hash is set to the caller's own dictionary object, not a copy. Writes such as
    /// Hash["CRUDMode"] therefore show up in the dictionary the caller passed in.
    /// </summary>
    public class M_BankStatement : ModelBase,IModel {
        

        public M_BankStatement() {

        }

        #region IModel Members

        /// <summary>
        /// Save maps to OverWrite, which hands the insert-or-update choice to SaveOrUpdate. Create
        /// and Update force Save and Update, which also run the duplicate check in M_Save.
        /// </summary>
        void IModel.Save(object c) {
            M_Save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c) {
            M_Save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c) {
            M_Save(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Fills the given entity from Hash. When isID is true, the primary key also comes from
        /// Hash, and both callers in M_Save pass true. CompanyFid is always taken from
        /// Users.CompanyID and never from Hash. An object of any other type is returned unchanged.
        /// </summary>
        private object M_getModel(object c, bool isID) {
            if (c is EasyPayDomain.TblBankstatement) {
                EasyPayDomain.TblBankstatement o = (EasyPayDomain.TblBankstatement)c;
                if (isID) {
                    // For an OverWrite, this key is what SaveOrUpdate uses to decide whether the
                    // header is a new row or an existing one.
                    o.BankstatementPid = ValueConverter.Int(Hash["BankStatementID"]);
                }
                o.Bankstatementcode = ValueConverter.Str(Hash["Code"]);
                o.Bankstatementname = ValueConverter.Str(Hash["Name"]);
                o.Lineseperator = ValueConverter.Str(Hash["LineSeperator"]);
                o.Outputextension = ValueConverter.Str(Hash["OutputExtension"]);
                o.CompanyFid = Users.CompanyID;
                
            }
            else if (c is EasyPayDomain.TblBankstatementdetail) {
                EasyPayDomain.TblBankstatementdetail obj_BsDetail = (EasyPayDomain.TblBankstatementdetail)c;
                if (isID) {
                    obj_BsDetail.BankstatementdetailPid = ValueConverter.Int(Hash["DetailID"]);
                }
                // The parent link is set through the key of the BankstatementFid reference, which
                // ties the detail row to Hash["BankStatementID"].
                obj_BsDetail.BankstatementFid.BankstatementPid = ValueConverter.Int(Hash["BankStatementID"]);
                obj_BsDetail.Statementsection = ValueConverter.Str(Hash["Section"]);
                obj_BsDetail.Sortorder = ValueConverter.Int(Hash["SortOrder"]);
                obj_BsDetail.Fielddefinition = ValueConverter.Str(Hash["FieldDefinition"]);
                obj_BsDetail.Fieldtype = ValueConverter.Str(Hash["FieldType"]);
                obj_BsDetail.Totalwidth = ValueConverter.Int(Hash["TotalWidth"]);
                obj_BsDetail.Fillupcharacter = ValueConverter.Str(Hash["FillUpCharacter"]);
                obj_BsDetail.Fieldalignment = ValueConverter.Str(Hash["FieldAlignment"]);
                obj_BsDetail.Endcharacter = ValueConverter.Str(Hash["EndCharacter"]);
                // RemoveDecimal and FormatToDecimal are converted to booleans. UseEndCharacter is
                // converted with ValueConverter.Int, not Bool.
                obj_BsDetail.Removedecimal = ValueConverter.Bool(Hash["RemoveDecimal"]);
                obj_BsDetail.Formattodecimal = ValueConverter.Bool(Hash["FormatToDecimal"]);
                obj_BsDetail.Formattodecimaldigits = ValueConverter.Int(Hash["FormatToDecimalDigits"]);
                obj_BsDetail.Useendcharacter = ValueConverter.Int(Hash["UseEndCharacter"]);
                // As with the header, the company comes from the current user and not from the
                // request.
                obj_BsDetail.CompanyFid = Users.CompanyID;
                obj_BsDetail.EmployeeAndEmployerNotSame = ValueConverter.Bool(Hash["EmployeeAndEmployerNotSame"]);
                obj_BsDetail.EmployeeAndEmployerSame = ValueConverter.Bool(Hash["EmployeeAndEmployerSame"]);

            }

            return c;
        }

        /// <summary>
        /// Does anything only when c is a HybridDictionary whose GroupName equals M_MODEL. Any
        /// other input returns without touching Message, ResultType or DataSource. OperationMode
        /// then selects the header, detail or replace-column-list path.
        /// </summary>
        private void M_Save(object c, Enums.CRUDMode m) {
            if (c is HybridDictionary) {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["GroupName"]) == Core.M_MODEL) {
                    if (ValueConverter.Str(Hash["OperationMode"]) == Core.BANK_STATEMENT) {
                        // Stores the mode in Hash before Hash is passed to CheckRecordExist, so
                        // the DAO receives the mode together with the field values.
                        Hash["CRUDMode"] = m;
                        IDao objDAO = (IDao)ObjectFactory.CreateObject(Core.BANK_STATEMENT);
                        // The entity is built before the transaction opens. M_getModel reads only
                        // Hash and Users, not the session.
                        EasyPayDomain.TblBankstatement obj_BS = (EasyPayDomain.TblBankstatement)M_getModel(new EasyPayDomain.TblBankstatement(), true);
                        // The session comes from NHibernateHttpModule rather than being opened
                        // here, so this method does not close it.
                        ISession s = NHibernateHttpModule.CurrentSession;
                        ITransaction t = null;
                        try {
                            t = s.BeginTransaction();
                            // Only Save and Update run the duplicate check; OverWrite skips it.
                            // When a match is found, the result is Alert and the method returns
                            // before any write call.
                            if (m == Enums.CRUDMode.Save || m == Enums.CRUDMode.Update) {
                                if (objDAO.CheckRecordExist(Hash, out ExcMessage)) {
                                    Message = "Record with similar Code already exists.";
                                    ExcMessage = "Record with similar Code already exists.";
                                    ResultType = Enums.Result.Alert;
                                    return;
                                }
                            }
                            if (m == Enums.CRUDMode.Save) {
                                // NHibernate's Save assigns the generated identifier to the
                                // entity. That lets the new header ID go back to the caller
                                // through DataSource.
                                s.Save(obj_BS);
                                DataSource = obj_BS.BankstatementPid;
                            }
                            else if (m == Enums.CRUDMode.Update) {
                                // Update takes the key from the entity itself, which M_getModel
                                // filled from Hash["BankStatementID"].
                                s.Update(obj_BS, obj_BS.BankstatementPid);
                            }
                            // This is a separate if rather than an else-if. The modes exclude each
                            // other, so exactly one of the three write calls runs.
                            if (m == Enums.CRUDMode.OverWrite) {
                                s.SaveOrUpdate(obj_BS);
                            }
                            t.Commit();
                            // Only Save gets the "Saved" text. For example, an OverWrite that
                            // inserts a new row still reports "Record Updated Successfully".
                            Message = m == Enums.CRUDMode.Save ? "Record Saved Successfully" : "Record Updated Successfully";
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            #region Audit Log
                            // The audit is written after Commit and records the header ID, code
                            // and name, with no parent ID.
                            AuditController.WriteAudit(obj_BS.BankstatementPid.ToString(), obj_BS.Bankstatementcode, obj_BS.Bankstatementname , null, m, AuditController.AuditTypes.Bank_Statement_Format_Designer);
                            #endregion Audit Log

                        }
                        catch (Exception e) {
                            // Rolls back the transaction and reports Error. ExcMessage joins the
                            // exception message and any inner exception message with
                            // AppManager.NewLine between them.
                            t.Rollback();
                            ResultType = Enums.Result.Error;
                            Message = "Failed to Save/Update/Delete Data";
                            ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                        }

                    }
                    else if (ValueConverter.Str(Hash["OperationMode"]) == Core.BANK_STATEMENT_DETAIL) {
                        // The detail path stores the mode in Hash the same way, so
                        // CheckRecordExist gets both the mode and the detail's OperationMode.
                        Hash["CRUDMode"] = m;
                        // The duplicate check for details also uses the DAO created with
                        // Core.BANK_STATEMENT.
                        IDao objDAO = (IDao)ObjectFactory.CreateObject(Core.BANK_STATEMENT);
                        EasyPayDomain.TblBankstatementdetail obj_BSD = (EasyPayDomain.TblBankstatementdetail)M_getModel(new EasyPayDomain.TblBankstatementdetail(), true);
                        ISession s = NHibernateHttpModule.CurrentSession;
                        ITransaction t = null;
                        try {
                            t = s.BeginTransaction();
                            if (m == Enums.CRUDMode.Save || m == Enums.CRUDMode.Update) {
                                if (objDAO.CheckRecordExist(Hash, out ExcMessage)) {
                                    Message = "Record with similar Section already exists.";
                                    ExcMessage = "Record with similar Section already exists.";
                                    ResultType = Enums.Result.Alert;
                                    return;
                                }
                            }
                            if (m == Enums.CRUDMode.Save) {

                                // Unlike the header path, the detail path does not put the new
                                // detail ID into DataSource.
                                s.Save(obj_BSD);
                            }
                            else if (m == Enums.CRUDMode.Update) {
                                s.Update(obj_BSD, obj_BSD.BankstatementdetailPid);
                            }
                            if (m == Enums.CRUDMode.OverWrite) {
                                s.SaveOrUpdate(obj_BSD);
                            }
                            t.Commit();
                            Message = m == Enums.CRUDMode.Save ? "Record Saved Successfully" : "Record Updated Successfully";
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            #region Audit Log
                            // The audit records the detail ID, the Header value from Hash (which
                            // is not mapped onto the entity) and the field definition. It also
                            // passes the parent statement ID as the related record.
                            AuditController.WriteAudit(obj_BSD.BankstatementdetailPid.ToString(), ValueConverter.Str(Hash["Header"]), obj_BSD.Fielddefinition, obj_BSD.BankstatementFid.BankstatementPid.ToString(), m, AuditController.AuditTypes.Bank_Statement_Format_Designer_Detail);
                            #endregion Audit Log

                        }
                        catch (Exception e) {
                            t.Rollback();
                            ResultType = Enums.Result.Error;
                            Message = "Failed to Save/Update/Delete Data";
                            ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                        }

                    }
                    else if (ValueConverter.Str(Hash["OperationMode"]) == Core.BANK_STATEMENT_FROM_REPLACE_COLUMN_LIST) {
                        // The DAO's error text goes into a local. On failure it is passed on as
                        // ExcMessage, with Message and ResultType set to Error.
                        IDao objDAO = (IDao)ObjectFactory.CreateObject(Core.REPLACE_COLUMN_LIST);
                        string excMsg = string.Empty;
                        // This path opens no transaction and does not use the CRUD mode m.
                        // InsertData does the whole write, and only its error text is checked.
                        objDAO.InsertData(Hash, out excMsg);
                        if (!ValueConverter.IsEmpty(excMsg)) {
                            Message = "Failed to Save/Update/Delete Data";
                            ExcMessage = excMsg;
                            ResultType = Enums.Result.Error;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Has two groups. M_LOAD returns lists or dropdown data through DataSource. M_MODEL loads
        /// a single header or detail entity by the ID in Hash.
        /// </summary>
        void IModel.Load(object c) {
            if (c is HybridDictionary) {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["GroupName"]) == Core.M_LOAD) {
                    // One DAO is created for every M_LOAD mode, including the dropdown mode, which
                    // builds its data without the DAO.
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(Core.BANK_STATEMENT);
                    if (ValueConverter.Str(Hash["OperationMode"]) == Core.BANK_STATEMENT_LIST) {
                        // ResultType is set to Success first and changed to Error below if
                        // SelectData reported error text in ExcMessage.
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash["OperationMode"]) == Core.BANK_STATEMENT_DETAIL_LIST) {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["OperationMode"]) == Core.BANK_STATEMENT_DETAIL_DROPDOWNLIST) {
                        // The dropdown data is built in memory, not read from the database. It is
                        // a DataSet with two tables, named BasicFormat and SectionDropDown, and
                        // each table has string Value and Text columns.
                        DataSet ds = new DataSet();
                        DataTable dtBasicFormat = new DataTable();
                        dtBasicFormat.Columns.Add("Value", typeof(String));
                        dtBasicFormat.Columns.Add("Text", typeof(String));
                        dtBasicFormat.TableName = "BasicFormat";


                        DataTable dtSectionDropDown = new DataTable();
                        dtSectionDropDown.Columns.Add("Value", typeof(String));
                        dtSectionDropDown.Columns.Add("Text", typeof(String));
                        dtSectionDropDown.TableName = "SectionDropDown";

                        // BasicFormat gets seven rows, each pairing a format code with its display
                        // text, and the rows are added in the order shown.
                        DataRow dr = dtBasicFormat.NewRow();
                        dr["Value"] = "E_I_NU_D";
                        dr["Text"] = "Employer IC if NRIC, Else Use D.O.B Instead";

                        dtBasicFormat.Rows.Add(dr);

                        dr = dtBasicFormat.NewRow();
                        dr["Value"] = "E_I_NU_D_MINUS_CON";
                        dr["Text"] = "If NRIC, Use Employee IC, Else Use D.O.B Instead, All '-' Trim Off";

                        dtBasicFormat.Rows.Add(dr);

                        dr = dtBasicFormat.NewRow();
                        dr["Value"] = "E_I_NU_N";
                        dr["Text"] = "Employer IC If NRIC Else Use N.A";

                        dtBasicFormat.Rows.Add(dr);

                        dr = dtBasicFormat.NewRow();
                        dr["Value"] = "E_NU_R";
                        dr["Text"] = "Employer IC, If Nationality Is MY Use NRIC, Else Use Passport";

                        dtBasicFormat.Rows.Add(dr);

                        dr = dtBasicFormat.NewRow();
                        dr["Value"] = "E_NU_R_MINUS_CON";
                        dr["Text"] = "Employee IC, If Nationality Is MY Use NRIC, Else Use Passport, All '-' Trim Off";

                        dtBasicFormat.Rows.Add(dr);

                        dr = dtBasicFormat.NewRow();
                        dr["Value"] = "E_IC_R";
                        dr["Text"] = "Employer IC Old, If The Length Of Employee IC Less Than 12 Use Employee IC Old";

                        dtBasicFormat.Rows.Add(dr);

                        dr = dtBasicFormat.NewRow();
                        dr["Value"] = "E_IC_R_MINUS_CON";
                        dr["Text"] = "Employer IC Old, If The Length Of Employee IC Less Than 12 Use Employee IC Old, All '-' Trim Off";

                        dtBasicFormat.Rows.Add(dr);

                        // SectionDropDown gets two rows: the value HDR shown as "Details" and the
                        // value DTL shown as "Items".
                        dr = dtSectionDropDown.NewRow();
                        dr["Value"] = "HDR";
                        dr["Text"] = "Details";

                        dtSectionDropDown.Rows.Add(dr);

                        dr = dtSectionDropDown.NewRow();
                        dr["Value"] = "DTL";
                        dr["Text"] = "Items";

                        dtSectionDropDown.Rows.Add(dr);

                        ds.Tables.Add(dtBasicFormat);
                        ds.Tables.Add(dtSectionDropDown);
                        DataSource = ds;
                        ResultType = Enums.Result.Success;
                    }

                    // Any error text left in ExcMessage turns the result into Error with a
                    // fetch-failure message.
                    if (!ValueConverter.IsEmpty(ExcMessage)) {
                        Message = "Failed to Fetch Data";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["GroupName"]) == Core.M_MODEL) {
                    if (ValueConverter.Str(Hash["OperationMode"]) == Core.BANK_STATEMENT) {
                        ISession s = NHibernateHttpModule.CurrentSession;
                        EasyPayDomain.TblBankstatement obj_Bs = new EasyPayDomain.TblBankstatement();
                        try {
                            // Load fills the new instance from the row whose key is
                            // Hash["BankStatementID"]. A failure is caught below and reported as
                            // Error.
                            s.Load(obj_Bs, ValueConverter.Int(Hash["BankStatementID"]));
                            DataSource = obj_Bs;
                            // Evict detaches the entity from the session. Changes the caller later
                            // makes to the DataSource object are then not flushed by that session.
                            s.Evict(obj_Bs);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception e) {
                            Message = "Failed to Fetch Data";
                            ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["OperationMode"]) == Core.BANK_STATEMENT_DETAIL) {
                        ISession s = NHibernateHttpModule.CurrentSession;
                        EasyPayDomain.TblBankstatementdetail obj_Bs = new EasyPayDomain.TblBankstatementdetail();
                        try {
                            // The detail record is looked up by Hash["DetailID"], not by the
                            // statement ID.
                            s.Load(obj_Bs, ValueConverter.Int(Hash["DetailID"]));
                            DataSource = obj_Bs;
                            s.Evict(obj_Bs);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception e) {
                            Message = "Failed to Fetch Data";
                            ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Delete acts only when GroupName is M_LOAD, not M_MODEL as in M_Save. OperationMode
        /// BANK_STATEMENT or BANK_STATEMENT_DETAIL routes the request to the DAO's DeleteData.
        /// </summary>
        void IModel.Delete(object c) {
            if (c is HybridDictionary) {
                IDao objDAO = null;
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["GroupName"]) == Core.M_LOAD) {
                    // i starts at 0, and only a negative return from DeleteData counts as failure.
                    // A delete that affects zero rows still reaches the success branch.
                    int i = 0;
                    if (ValueConverter.Str(Hash["OperationMode"]) == Core.BANK_STATEMENT || ValueConverter.Str(Hash["OperationMode"]) == Core.BANK_STATEMENT_DETAIL) {
                        objDAO = (IDao)ObjectFactory.CreateObject(Core.BANK_STATEMENT);
                        i = objDAO.DeleteData(Hash, out ExcMessage);
                    }
                    if (i < 0) {
                        Message = "Failed to Save/Update/Delete Data";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    else {
                        // The audit type follows OperationMode. BANK_STATEMENT logs the header
                        // with BankStatementID, and any other mode logs a detail with DetailID.
                        if (ValueConverter.Str(Hash["OperationMode"]) == Core.BANK_STATEMENT) {
                            int BankstatementPid = ValueConverter.Int(Hash["BankStatementID"]);
                            AuditController.WriteAudit(BankstatementPid.ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Bank_Statement_Format_Designer);
                        }
                        else {
                            AuditController.WriteAudit(ValueConverter.Int(Hash["DetailID"]).ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Bank_Statement_Format_Designer_Detail);
                        }
                        Message = "Record Deleted Successfully";
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        #endregion
    }
}
