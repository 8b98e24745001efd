/*
 * Handles salary structure requests through the admin applicant DAO configuration, reading each
 * request from a HybridDictionary kept in the inherited Hash. CRUD runs one of the update
 * selections with a local error string and reports a save or an Alert. Load serves several read
 * selections from the same DAO, and Delete acts only for DeleteSalStructure. Unlike Load and
 * Delete, CRUD does not check Hash["Module"].
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;


namespace EasyPay.Model
{
    public class M_RI_Salarystructure : ModelBase,IModel
    {
        #region Constructor
        public M_RI_Salarystructure()
        { }
        #endregion
        #region IModel Members
        void IModel.Save(object c)
        {
            CRUD(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            CRUD(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            CRUD(c, Enums.CRUDMode.Update);
        }
        private object Cloner(object c, bool IsCopyByRef)
        {
            return c;
        }
        private void CRUD(object c, Enums.CRUDMode cr)
        {
            // _excMessage starts empty. When SelectionMethod matches none of the branches, no DAO
            // call runs and the result below still reads as a successful save.
            string _excMessage = string.Empty;
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                IDao dao = (IDao)ObjectFactory.CreateObject(ModelFactory.AdminModelXML.Applicant);

                // The three branches make the same UpdateData call; only the SelectionMethod left
                // in Hash differs between them.
                if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.UpdateSalStructure)
                {
                    DataSource = dao.UpdateData(Hash, out _excMessage);
                }
                else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.UpdateSalStructurePayItem || ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.UpdateSalStructure1)
                {
                    DataSource = dao.UpdateData(Hash, out _excMessage);
                }
                else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.UpdateSalStructureDetail)
                {
                    DataSource = dao.UpdateData(Hash, out _excMessage);
                }

                // Success requires the error text to be exactly string.Empty; anything else is
                // reported as an Alert carrying the DAO's text, not as an Error.
                if (_excMessage == string.Empty)
                {
                    Message = Constants.UserMessages.CRUDC_Save;
                    ResultType = Enums.Result.Success;
                }
                else
                {
                    Message = _excMessage;
                    ResultType = Enums.Result.Alert;
                }
            }
        }
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Module"]) == Constants.Modules.Administation)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(ModelFactory.AdminModelXML.Applicant);

                    // Every read selection uses the same admin applicant DAO; SelectAllDataSet and
                    // SelectAllSp return a data set, the others a single result.
                    if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectSalStructure)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectSalStructure1)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllDataSet)
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllEmployee)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllSp)
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Any DAO error replaces Success with the generic system error message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.UserMessages.CRUDC_System_Error;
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
                if (ValueConverter.Str(Hash["Module"]) == Constants.Modules.Administation)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(ModelFactory.AdminModelXML.Applicant);
                    if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.DeleteSalStructure)
                    {
                        // ResultType is set to Success whatever ExcMessage DeleteData returns, and
                        // no Message is set.
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }
        #endregion
    }
}
