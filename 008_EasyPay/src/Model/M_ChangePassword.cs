/*
 * Changes a user's password through the DAO_Security data access object when "mode" is
 * "CreateCalculationTable". Save, Create and Update share SaveOrCreate, where "dataMode" picks a
 * standard flow, an iOS flow or a forced-change flow. Each flow clears Users.ChangePwdReason and
 * runs the policy checks that fill it with a reason on failure. It also stores the encrypted new
 * password in Users.ProvidedPassword and, when every check passes, writes through UpdateData. Load
 * fetches details for "GetDetail", and Delete only keeps the dictionary.
 */
using System;
using System.Web;
using EasyPayDomain;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_ChangePassword : ModelBase, IModel
    {
        public M_ChangePassword()
        {
        }

        #region IModel Members

        /// <summary>
        /// All three entry points take the same path through SaveOrCreate, and the code below never
        /// reads the CRUD mode.
        /// </summary>
        void IModel.Save(object CriteriaCollections)
        {
            SaveOrCreate(CriteriaCollections, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object CriteriaCollections)
        {
            SaveOrCreate(CriteriaCollections, Enums.CRUDMode.Save);
        }

        void IModel.Update(object CriteriaCollections)
        {
            SaveOrCreate(CriteriaCollections, Enums.CRUDMode.Update);
        }

        #endregion

        #region Helper functions

        private void SaveOrCreate(object CriteriaCollections, Enums.CRUDMode eMode)
        {
            if (CriteriaCollections is HybridDictionary)
            {
                Hash = (HybridDictionary)CriteriaCollections;
                if (ValueConverter.Str(Hash["mode"]) == "CreateCalculationTable")
                {
                    // The DAO is created before dataMode is tested, so it is built even when no
                    // branch matches.
                    IDao dao = (IDao)ObjectFactory.CreateObject("DAO_Security");
                    

                    if (ValueConverter.Str(Hash["dataMode"]) == "DAO_Security")
                    {
                        // ChangePwdReason is cleared first because the checks below write their
                        // failure reason into it. That reason is then copied into both ExcMessage
                        // and Message.
                        Users.ChangePwdReason = string.Empty;

                        // This checks the current, new and confirmation passwords together. A
                        // failure returns at once with Error, before anything is encrypted or
                        // written.
                        if (CheckPasswordPolicy.FailedPasswordCheck(ValueConverter.Str(Hash["password"]),                                                                    
                                                                    ValueConverter.Str(Hash["NewPassword"]),
                                                                    ValueConverter.Str(Hash["ConfirmPassword"])))
                        {
                            ExcMessage = Users.ChangePwdReason;
                            ResultType = Enums.Result.Error;
                            Message = ExcMessage;
                            return;
                        }

                        // To Find the Version of the Password
                        Users.ProvidedPassword = Users.EncryptPassword(ValueConverter.Str(Hash["NewPassword"]), Users.DatabaseVersion);                        

                        // The policy rules are skipped when LoginMode is "Data" or the role is
                        // SUROLE. ProvidedPassword has already been assigned by the time this
                        // check runs.
                        if (Users.LoginMode != "Data" && Users.UserRoleCode != "SUROLE")
                        {
                            if (CheckPasswordPolicy.FailedPasswordPolicyCheck(false))
                            {
                                ExcMessage = Users.ChangePwdReason;
                                ResultType = Enums.Result.Error;
                                Message = ExcMessage;
                                return;
                            }
                        }


                        if (ExcMessage == string.Empty)
                        {
                            // Single quotes in the new password are doubled and stored under the
                            // lowercase "newpassword" key. The "NewPassword" value the caller sent
                            // is left as it was.
                            Hash["newpassword"] = ValueConverter.Str(Hash["NewPassword"]).Replace("'", "''");

                            DataSource = dao.UpdateData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            Message = "PasswordChangeSuccess.";
                            // For the forced-change flow, an extra text is appended straight onto
                            // the success message.
                            if (ValueConverter.Str(Hash["flow"]) == "ForcefulChangePassword")
                            {
                                Message += "PleasePostStatusException.";
                            }
                        }
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "UpdatePassword_iOS")
                    {
                        Users.ChangePwdReason = string.Empty;

                        // The iOS flow validates using the whole dictionary. After that,
                        // LoginUsername, CompanyID and UserID on Users are set from the request
                        // fields, before the policy check runs.
                        if (CheckPasswordPolicy.FailedPasswordCheck_iOS(Hash))
                        {
                            ExcMessage = Users.ChangePwdReason;
                            ResultType = Enums.Result.Error;
                            Message = ExcMessage;
                            return;
                        }

                        // To Find the Version of the Password
                        Users.ProvidedPassword = Users.EncryptPassword(ValueConverter.Str(Hash["NewPassword"]), Users.DatabaseVersion);
                        Users.LoginUsername = ValueConverter.Str(Hash["UserCode"]);
                        Users.CompanyID = ValueConverter.Int(Hash["CompanyID"]);
                        Users.UserID = ValueConverter.Int(Hash["UserPid"]);

                        if (Users.LoginMode != "Data" && Users.UserRoleCode != "SUROLE")
                        {
                            if (CheckPasswordPolicy.FailedPasswordPolicyCheck_iOS(false))
                            {
                                ExcMessage = Users.ChangePwdReason;
                                ResultType = Enums.Result.Error;
                                Message = ExcMessage;
                                return;
                            }
                        }

                        if (ExcMessage == string.Empty)
                        {
                            Hash["newpassword"] = ValueConverter.Str(Hash["NewPassword"]).Replace("'", "''");
                            // The flags and ids are rewritten in the dictionary as bool, int and
                            // string values, so UpdateData receives typed values instead of raw
                            // request values.
                            Hash["IsNextDtSet"] = ValueConverter.Bool(Hash["IsNextDtSet"]);
                            Hash["IsReEntry"] = ValueConverter.Bool(Hash["IsReEntry"]);
                            Hash["UserPid"] = ValueConverter.Int(Hash["UserPid"]);
                            Hash["ownerPid"] = ValueConverter.Int(Hash["ownerPid"]);
                            Hash["IsProceed"] = ValueConverter.Bool(Hash["IsProceed"]);
                            Hash["leavecode"] = ValueConverter.Str(Hash["leavecode"]);

                            DataSource = dao.UpdateData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            Message = "PasswordChangeSuccess.";
                            if (ValueConverter.Str(Hash["flow"]) == "ForcefulChangePassword")
                            {
                                Message += "PleasePostStatusException.";
                            }
                        }
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "UpdateForceChangePassword")
                    {
                        // The forced-change flow skips the current/new/confirm check and runs only
                        // the policy check before writing.
                        Users.ChangePwdReason = string.Empty;
                        // To Find the Version of the Password
                        Users.ProvidedPassword = Users.EncryptPassword(ValueConverter.Str(Hash["NewPassword"]), Users.DatabaseVersion);
                        if (Users.LoginMode != "Data" && Users.UserRoleCode != "SUROLE")
                        {
                            if (CheckPasswordPolicy.FailedPasswordPolicyCheck(false))
                            {
                                ExcMessage = Users.ChangePwdReason;
                                ResultType = Enums.Result.Error;
                                Message = ExcMessage;
                                return;
                            }
                        }


                        if (ExcMessage == string.Empty)
                        {
                            Hash["newpassword"] = ValueConverter.Str(Hash["NewPassword"]).Replace("'", "''");

                            DataSource = dao.UpdateData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            Message = "PasswordChangeSuccess.";
                        }
                    }
                    
                    // Any error text from the DAO overrides the success result, and Message
                    // becomes that raw text.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion

        #region Load

        /// <summary>
        /// Unlike the save path, Load does not check "mode". Only "GetDetail" queries DAO_Security.
        /// </summary>
        void IModel.Load(object CriteriaCollections)
        {
            if (CriteriaCollections is HybridDictionary)
            {
                Hash = (HybridDictionary)CriteriaCollections;

                if (ValueConverter.Str(Hash["dataMode"]) == "GetDetail")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("DAO_Security");
                    
                    DataSource = dao.SelectData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                }
                
                if (!ValueConverter.IsEmpty(ExcMessage))
                {
                    Message = "DataLoadingError.";
                    ResultType = Enums.Result.Error;
                }

            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// This method only stores the dictionary. No data is changed and no result member is set.
        /// </summary>
        void IModel.Delete(object CriteriaCollections)
        {
            if (CriteriaCollections is HybridDictionary)
            {
                Hash = (HybridDictionary)CriteriaCollections;
            }
        }
        #endregion
    }
}
