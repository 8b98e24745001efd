/*
 * Manages appraisal result visibility. An update and two lookups go through
 * PMS_AppraisalResultVisiblity_DAO, while the delete goes through PMS_AppraisalReport_DAO after a
 * check for dependent records. Requests arrive as a HybridDictionary stored in the inherited Hash.
 * They are acted on only when GroupBox equals HEAD, and the Mode entry selects the call. Outcomes
 * go to DataSource, Message and ResultType, chosen from the ExcMessage text each DAO returns.
 */
using System.Web;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay;

namespace EasyPay.Model
{
    public class M_PMS_AppraisalResultVisiblity : ModelBase, IModel
    {

        public M_PMS_AppraisalResultVisiblity() { }

        /// <summary>
        /// All three write entry points share C_Save, and the mode string in Hash decides what is
        /// written.
        /// </summary>
        void IModel.Save(object c) { C_Save(c, Enums.CRUDMode.OverWrite); }
        void IModel.Create(object c) { C_Save(c, Enums.CRUDMode.Save); }
        void IModel.Update(object c) { C_Save(c, Enums.CRUDMode.Update); }

        /// <summary>
        /// Returns the argument unchanged; no values are read from Hash.
        /// </summary>
        object CreateObject(object c, bool r)
        {
            return c;
        }

        void C_Save(object c, Enums.CRUDMode crudMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.Strs.GroupBox]) == StringTable.Strs.HEAD)
                {
                    IDao aIDao = (IDao)ObjectFactory.CreateObject("PMS_AppraisalResultVisiblity_DAO");
                    // The update runs only when Mode matches a string resolved from StringTable;
                    // no other mode writes anything.
                    if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.ResolveString(143993049))
                    {
                        DataSource = aIDao.UpdateData(Hash, out ExcMessage);      //**** Update
                    }

                    // An empty ExcMessage gives SavedSuccess and Success, and any error text gives
                    // ErrBasic and Error.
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

                    IDao aIDao = (IDao)ObjectFactory.CreateObject("PMS_AppraisalResultVisiblity_DAO");

                    // Check_Duplicate fetches through SelectDataSet while Get_Hide uses
                    // SelectData; both pass the full Hash. Any other mode runs no query.
                    if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.Check_Duplicate)
                    {
                        DataSource = aIDao.SelectDataSet(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.Get_Hide)
                    {
                        DataSource = aIDao.SelectData(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }

                    // DAO error text replaces the Success set in either branch with ErrBasic and
                    // Error.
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
                    // Only DeleteMode deletes. If dependent records exist, it returns with
                    // DependRecord_Alert and Alert before calling DeleteData.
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
                        // ExcMessage now holds the value from DeleteData, which decides between
                        // the Delete message with Success and ErrBasic with Error.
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
