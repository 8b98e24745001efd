/*
 * Manages custom email entries through the DALWf6 DAO, using a HybridDictionary request whose
 * STATUS must be "SAVE". Save, Create and Update go to Overwrite, where the CRUD mode itself, not
 * a MODE key, chooses between insert and update. Load serves two list modes and Delete removes
 * entries, and each leaves its outcome in the inherited DataSource, Message, ExcMessage and
 * ResultType fields. No audit entries are written.
 */
using System;
using EasyPay.Model.DAO;
using EasyPay.Core;
using System.Collections.Specialized;
using System.Web.Security;
using ValueConverter = Conversion.ValueConverter;
using System.IO;

namespace EasyPay.Model
{
    public class M_WF_CustomEmail : ModelBase, IModel
    {
        public M_WF_CustomEmail()
        {

        }

        void IModel.Save(object c)
        {
            Overwrite(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Overwrite(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Overwrite(c, Enums.CRUDMode.Update);
        }
        private object CleanData(object c, Boolean conso)
        {
            return c;
        }
        /// <summary>
        /// The DAO is created before STATUS is checked. Inserts happen only when CurrMode is Save,
        /// updates only for Update, and any other mode makes no DAO call.
        /// </summary>
        private void Overwrite(object c, Enums.CRUDMode CurrMode)
        {       
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                IDao objDAO;

                objDAO = (IDao)ObjectFactory.CreateObject("DALWf6");

                if (ValueConverter.Str(Hash["STATUS"]) == "SAVE")
                {
                    if (CurrMode == Enums.CRUDMode.Save)
                    {
                        objDAO.InsertData(Hash, out this.ExcMessage);
                        this.Message = "Request successfully processed.";
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (CurrMode == Enums.CRUDMode.Update)
                    {
                        objDAO.UpdateData(Hash, out this.ExcMessage);
                        this.Message = "Record successfully updated.";

                       
                        this.ResultType = Enums.Result.Success;
                    }

                    // On error, ExcMessage is replaced by the same generic text as Message, so
                    // callers do not see the DAO's own text. With OverWrite mode, no DAO call runs
                    // and the result fields keep their earlier values.
                    if (ExcMessage != string.Empty)
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = "Error occured while processing. Kindly contact the developer at 8823.";
                        this.ExcMessage = "Error occured while processing. Kindly contact the developer at 8823.";
                    }
                }
            }
        }

        void IModel.Load(object c)
        { 

            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash["STATUS"]) == "SAVE")
                {
                    // Both list modes run the same SelectData call; any other mode leaves
                    // DataSource and ResultType untouched.
                    if (ValueConverter.Str(Hash["MODE"]) == "LOAD-EMAIL-LIST" || ValueConverter.Str(Hash["MODE"]) == "SELECT-EMAIL-ADD")
                    {
                        IDao objDAO;
                        objDAO = (IDao)ObjectFactory.CreateObject("DALWf6");

                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    if (ValueConverter.IsEmpty(ExcMessage) == false)
                    {
                        this.Message = "Error occured while processing. Kindly contact the developer at 8823.";
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                IDao objDAO = (IDao)ObjectFactory.CreateObject("DALWf6");

                // Once STATUS is "SAVE", DeleteData runs for any MODE, but only DELETE-EMAIL sets
                // the success message, so under other modes Message keeps its previous value.
                if (ValueConverter.Str(Hash["STATUS"]) == "SAVE")
                {
                    if (ValueConverter.Str(Hash["MODE"]) == "DELETE-EMAIL")
                    {
                        Message = "Request successfully processed.";
                    }

                    objDAO.DeleteData(Hash, out ExcMessage);

                    if (this.ExcMessage != string.Empty)
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = "Error occured while processing. Kindly contact the developer at 8823.";
                    }
                    else
                    {
                        this.ResultType = Enums.Result.Success;
                    }
                }
            }
        }
    }
}
