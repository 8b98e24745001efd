/*
 * Handles proxy employee configuration records entirely through the PPRE DAO, with no NHibernate
 * session. Each IModel entry point stores its HybridDictionary in Hash and acts only when
 * QueryMode is Assembler, and the eServiceMode key then decides the operation. Create, Update and
 * Save reach the same CRUDOperations, where eight modes insert or update after a CheckRecordExist
 * test that blocks existing records. Load sends twenty modes to SelectData and one to
 * SelectDataSet. Delete sends five modes to DeleteData, two of them guarded by a record check, and
 * outcomes are left in DataSource, Message, ExcMessage and ResultType.
 */
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_ProxyEmployeeConfig : EasyPay.Model.ModelBase, IModel
    {

        #region "Constructor"

        public M_ProxyEmployeeConfig()
        {
        }

        #endregion

        #region "Interface Implementation(C.R.U.D)"
        /// <summary>
        /// Save, Create and Update differ only in the CRUD value they pass on, and CRUDOperations
        /// never reads it, so the outcome depends on eServiceMode alone.
        /// </summary>
        void IModel.Save(object c)
        {
            CRUDOperations(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            CRUDOperations(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            CRUDOperations(c, Enums.CRUDMode.Update);
        }

        #endregion
        private object MapObject(object c, bool isCreate)
        {            
            return c;
        }
        /// <summary>
        /// The CRUD argument is ignored; each mode branch decides by itself whether to insert or
        /// update. The DAO is created before any mode test, so it is built even when no branch
        /// matches.
        /// </summary>
        private void CRUDOperations(object c, Enums.CRUDMode CRUD)
        {
            if ((c is System.Collections.Specialized.HybridDictionary))
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;               
                if (ValueConverter.Str(Hash[EnumsKeys.Key.QueryMode.ToString()]) == EnumsKeys.Key.Assembler.ToString())
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(FullClassName.PPRE);
                    // Insert modes CMPPRE, CMDPRE, CMPRO and CMDRO call InsertData; update modes
                    // UMPPRE, UMDPRE, UMPRO and UMDRO call UpdateData. Every branch writes only
                    // when CheckRecordExist returns false.
                    if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CMPPRE.ToString())
                    {
                        // The ExcMessage set by CheckRecordExist is overwritten by the write
                        // call's own out value, so only the write's error text reaches the test at
                        // the end.
                        if (dao.CheckRecordExist((Hash), out ExcMessage) == false)
                        {
                            DataSource = dao.InsertData((Hash), out ExcMessage);
                            // Success is set before the write's error text is examined; the final
                            // test turns it into Error when ExcMessage is non-empty.
                            Message = Messages.msg_save_success;
                            ResultType = (Enums.Result.Success);
                        }
                        else
                        {
                            // An existing record stops the write with an Alert result and the same
                            // text in Message and ExcMessage. The early return skips the final
                            // error test.
                            Message = Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee;
                            ExcMessage = Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee;
                            ResultType = (Enums.Result.Alert);
                            return;
                        }
                    }

                    else if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.UMPPRE.ToString())
                    {
                        // Update branches follow the insert pattern but call UpdateData, still
                        // guarded by CheckRecordExist returning false.
                        if (dao.CheckRecordExist((Hash), out ExcMessage) == false)
                        {
                            DataSource = dao.UpdateData((Hash), out ExcMessage);
                            // Update branches also report the save-success message when they
                            // succeed.
                            Message = Messages.msg_save_success;
                            ResultType = (Enums.Result.Success);
                        }
                        else
                        {
                            Message = (Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee);
                            ExcMessage = (Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee);
                            ResultType = (Enums.Result.Alert);
                            return;
                        }
                    }

                    else if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CMDPRE.ToString())
                    {
                        // The CMDPRE insert repeats the CMPPRE branch exactly, with the same DAO
                        // calls and messages.
                        if (dao.CheckRecordExist((Hash), out ExcMessage) == false)
                        {
                            DataSource = dao.InsertData((Hash), out ExcMessage);
                            Message = Messages.msg_save_success;
                            ResultType = (Enums.Result.Success);
                        }
                        else
                        {
                            Message = (Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee);
                            ExcMessage = (Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee);
                            ResultType = (Enums.Result.Alert);
                            return;

                        }

                    }
                    else if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.UMDPRE.ToString())
                    {
                        if (dao.CheckRecordExist((Hash), out ExcMessage) == false)
                        {
                            DataSource = dao.UpdateData((Hash), out ExcMessage);
                            Message = Messages.msg_save_success;
                            ResultType = (Enums.Result.Success);
                        }
                        else
                        {
                            Message = (Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee);
                            ExcMessage = (Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee);
                            ResultType = (Enums.Result.Alert);
                            return;
                        }
                    }

                    else if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CMPRO.ToString())
                    {
                        // The CMPRO and CMDRO inserts and their UMPRO and UMDRO updates below
                        // repeat the same check, write and early-return pattern.
                        if (dao.CheckRecordExist((Hash), out ExcMessage) == false)
                        {
                            DataSource = dao.InsertData((Hash), out ExcMessage);
                            Message = Messages.msg_save_success;
                            ResultType = (Enums.Result.Success);
                        }
                        else
                        {
                            Message = (Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee);
                            ExcMessage = (Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee);
                            ResultType = (Enums.Result.Alert);
                            return;
                        }
                    }

                    else if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.UMPRO.ToString())
                    {
                        if (dao.CheckRecordExist((Hash), out ExcMessage) == false)
                        {
                            DataSource = dao.UpdateData((Hash), out ExcMessage);
                            Message = Messages.msg_save_success;
                            ResultType = (Enums.Result.Success);
                        }
                        else
                        {
                            Message = (Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee);
                            ExcMessage = (Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee);
                            ResultType = (Enums.Result.Alert);
                            return;
                        }
                    }

                    else if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CMDRO.ToString())
                    {
                        if (dao.CheckRecordExist((Hash), out ExcMessage) == false)
                        {
                            DataSource = dao.InsertData((Hash), out ExcMessage);
                            Message = Messages.msg_save_success;
                            ResultType = (Enums.Result.Success);
                        }
                        else
                        {
                            Message = Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee;
                            ExcMessage = (Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee);
                            ResultType = (Enums.Result.Alert);
                            return;
                        }
                    }

                    else if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.UMDRO.ToString())
                    {
                        if (dao.CheckRecordExist((Hash), out ExcMessage) == false)
                        {
                            DataSource = dao.UpdateData((Hash), out ExcMessage);
                            Message = Messages.msg_save_success;
                            ResultType = (Enums.Result.Success);
                        }
                        else
                        {
                            Message = Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee;
                            ExcMessage = (Messages.msg_EmployeeConfig_proxy_exixt_before_for_this_Employee);
                            ResultType = (Enums.Result.Alert);
                            return;
                        }
                    }



                    // Unlike the other models, the message shown on failure is the DAO's own text,
                    // copied from ExcMessage. When no mode matched, no DAO call ran and this test
                    // reads whatever ExcMessage the instance already held.
                    if (ValueConverter.IsEmpty(ExcMessage) == false)
                    {
                        Message = ExcMessage;
                        ResultType = (Enums.Result.Error);
                    }
                }
            }
        }

        #region "Interface Implimentation(Load)"
        /// <summary>
        /// Load requires QueryMode Assembler and uses the PPRE DAO for every mode; eServiceMode
        /// only chooses between SelectData and SelectDataSet.
        /// </summary>
        void IModel.Load(object c)
        {
            if ((c is System.Collections.Specialized.HybridDictionary))
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsKeys.Key.QueryMode.ToString()]) == EnumsKeys.Key.Assembler.ToString())
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(FullClassName.PPRE);

                    // Twenty modes share this branch. Hash is read and converted again for each
                    // comparison, and the first match short-circuits the rest, so a new mode needs
                    // one more comparison here.
                    if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CPPRE.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CPPRER.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CXTLP.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CAPVAL.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CAPVALR.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.TBLEMPLOYEE.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CTIMRCPXL.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CTIMRCMXL.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.TBLCOMPANYCONTRIBUTION.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.TBLEMPLOYEECONTRIBUTION.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.UTIMRCMXL.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.UTIMRCPXL.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CTIMRCMXLHNF.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.UTIMRCMXLHNF.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.UTIMRCPXLHNF.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CTIMRCPXLHNF.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CMPRERST.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.UMPRERST.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CMDRERST.ToString() || ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.UMDRERST.ToString())
                    {
                        DataSource = dao.SelectData((Hash), out ExcMessage);
                        ResultType = (Enums.Result.Success);
                    }
                    else if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.LPPREGRID.ToString())
                    {
                        // LPPREGRID alone calls SelectDataSet instead of SelectData, so DataSource
                        // is filled by a different DAO method for this mode.
                        DataSource = dao.SelectDataSet((Hash), out ExcMessage);
                        ResultType = (Enums.Result.Success);
                    }

                    // Any non-empty error text from the select replaces Success with Error and the
                    // generic error message.
                    if (ValueConverter.IsEmpty(ExcMessage) == false)
                    {
                        Message = Messages.msg_Error_Occurred;
                        ResultType = (Enums.Result.Error);
                    }
                }

            }

        }
        #endregion

        #region "Interface  Implimentation(Delete)"


        /// <summary>
        /// Unlike the deletes in the other models, this one requires QueryMode Assembler and goes
        /// through the PPRE DAO.
        /// </summary>
        void IModel.Delete(object c)
        {

            if ((c is System.Collections.Specialized.HybridDictionary))
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsKeys.Key.QueryMode.ToString()]) == EnumsKeys.Key.Assembler.ToString())
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(FullClassName.PPRE);

                    // DPPRERST, DPPREROSTN and DPPREROST delete with no prior check, while DPPRE
                    // and DPPRERO call CheckRecordExist first.
                    if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.DPPRERST.ToString())
                    {
                        DataSource = dao.DeleteData((Hash), out ExcMessage);
                        Message = Messages.msg_delete_success;
                        ResultType = (Enums.Result.Success);
                    }

                    else if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.DPPREROSTN.ToString())
                    {
                        DataSource = dao.DeleteData((Hash), out ExcMessage);
                        Message = Messages.msg_delete_success;
                        ResultType = (Enums.Result.Success);
                    }
                    else if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.DPPREROST.ToString())
                    {
                        DataSource = dao.DeleteData((Hash), out ExcMessage);
                        Message = Messages.msg_delete_success;
                        ResultType = (Enums.Result.Success);
                    }
                    else if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.DPPRE.ToString())
                    {
                        // Here a true result from CheckRecordExist refuses the delete: Message and
                        // ExcMessage take two different message entries, the result is Alert, and
                        // the early return skips the final error test.
                        if (dao.CheckRecordExist((Hash), out ExcMessage) == false)
                        {
                            DataSource = dao.DeleteData((Hash), out ExcMessage);
                            Message = Messages.msg_delete_success;
                            ResultType = (Enums.Result.Success);
                        }

                        else
                        {
                            Message = Messages.msg_Can_Not_Delede_Irf_Parent_found;
                            ExcMessage = Messages.msg_Delete_can_not_perform_Child_found;
                            ResultType = (Enums.Result.Alert);
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.DPPRERO.ToString())
                    {
                        // DPPRERO applies the same guard as DPPRE before calling DeleteData.
                        if (dao.CheckRecordExist((Hash), out ExcMessage) == false)
                        {
                            DataSource = dao.DeleteData((Hash), out ExcMessage);
                            Message = Messages.msg_delete_success;
                            ResultType = (Enums.Result.Success);
                        }

                        else
                        {
                            Message = Messages.msg_Can_Not_Delede_Irf_Parent_found;
                            ExcMessage = Messages.msg_Delete_can_not_perform_Child_found;
                            ResultType = (Enums.Result.Alert);
                            return;
                        }
                    }

                    // DeleteData's error text overrides the Success set in the branch. With an
                    // unmatched mode nothing is deleted, and this test still reads the ExcMessage
                    // the instance already held.
                    if (ValueConverter.IsEmpty(ExcMessage) == false)
                    {
                        Message = Messages.msg_Error_Occurred;
                        ResultType = (Enums.Result.Error);
                    }
                }
            }
        }

        #endregion


    }
}
