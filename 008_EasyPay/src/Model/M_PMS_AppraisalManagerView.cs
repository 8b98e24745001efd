/*
 * Handles requests for the appraisal manager view, which arrive as a HybridDictionary of form
 * values. Each entry point stores that dictionary in the inherited Hash before acting. Only
 * requests whose GroupBox entry equals HEAD are processed, and the Mode entry then picks the
 * data-access call. Loads go to PMS_AppraisalManagerView_DAO, while saves and deletes go to
 * PMS_AppraisalReport_DAO; both are created by name through ObjectFactory. Results come back
 * through the inherited DataSource, Message and ResultType, and the ExcMessage text from the DAO
 * decides between success and error.
 */
using System.Web;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay;

namespace EasyPay.Model
{
    public class M_PMS_AppraisalManagerView : ModelBase, IModel
    {
        
        public M_PMS_AppraisalManagerView() { }

        /// <summary>
        /// All three write entry points share C_Save. The Mode string in Hash, not which of these
        /// was called, decides between insert and update.
        /// </summary>
        void IModel.Save(object c) { C_Save(c, Enums.CRUDMode.OverWrite); }
        void IModel.Create(object c) { C_Save(c, Enums.CRUDMode.Save); }
        void IModel.Update(object c) { C_Save(c, Enums.CRUDMode.Update); }

        /// <summary>
        /// Returns the argument as given; no values are copied from Hash.
        /// </summary>
        object CreateObject(object c, bool r)
        {
            return c;
        }

        void C_Save(object c, Enums.CRUDMode crudMode)
        {
            // An argument that is not a HybridDictionary leaves Hash and every result field as
            // they were.
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.Strs.GroupBox]) == StringTable.Strs.HEAD)
                {
                    IDao aIDao = (IDao)ObjectFactory.CreateObject("PMS_AppraisalReport_DAO");
                    // Mode Save inserts and Mode Update updates. The DAO hands its result back
                    // through DataSource and any error text through ExcMessage.
                    if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.Save)
                    {
                        DataSource = aIDao.InsertData(Hash, out ExcMessage);         //**** Save
                    }
                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.Update)
                    {
                        DataSource = aIDao.UpdateData(Hash, out ExcMessage);      //**** Update
                    }

                    // An empty ExcMessage counts as success. For example, Mode Update with no DAO
                    // error ends with Message SavedSuccess and ResultType Success.
                    if (ExcMessage == string.Empty)
                    {
                        Message = StringTable.Strs.SavedSuccess;
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        Message = StringTable.Strs.ErrBasic;
                        ResultType = Enums.Result.Error;
                    }
                }

            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.Strs.GroupBox]) == StringTable.Strs.HEAD)
                {

                    IDao aIDao = (IDao)ObjectFactory.CreateObject("PMS_AppraisalManagerView_DAO");

                    // All six recognized modes make the same SelectData call with the whole Hash,
                    // so the Mode value reaches the DAO inside Hash. Any other mode issues no
                    // query and leaves DataSource unchanged.
                    if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.DynamicMode)
                    {
                        DataSource = aIDao.SelectData(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.Current_DynamicMode)
                    {
                        DataSource = aIDao.SelectData(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.SmartMode)
                    {
                        DataSource = aIDao.SelectData(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.SmartMode_Simple)
                    {
                        DataSource = aIDao.SelectData(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.AppraisalManager_SmartMode)
                    {
                        DataSource = aIDao.SelectData(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.ManageAppraisee_SmartMode)
                    {
                        DataSource = aIDao.SelectData(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }


                     // Runs after whichever branch was taken, so a DAO error replaces the Success
                     // set above with ErrBasic and Error.
                     if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.Strs.ErrBasic;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.Strs.GroupBox]) == StringTable.Strs.HEAD)
                {
                    IDao aIDao = (IDao)ObjectFactory.CreateObject("PMS_AppraisalReport_DAO");
                    // Delete first asks the DAO whether dependent records exist. If any do, it
                    // stops with DependRecord_Alert and Alert before DeleteData is called, and
                    // DataSource is left untouched.
                    if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.DeleteMode)
                    {

                        //**** Dependent record check
                        if (ValueConverter.Bool(aIDao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            Message = StringTable.Strs.DependRecord_Alert;
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        DataSource = aIDao.DeleteData(Hash, out ExcMessage);         //**** Delete
                        // ExcMessage here holds the value from DeleteData, which replaces whatever
                        // the dependency check wrote into it.
                        if (ExcMessage == string.Empty)
                        {
                            Message = StringTable.Strs.Delete;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = StringTable.Strs.ErrBasic;
                            ResultType = Enums.Result.Error;
                        }


                       

                    }
                }

                

            }

        }


    }
}
