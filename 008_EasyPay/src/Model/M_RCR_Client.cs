/*
 * Turns client requests, passed as a HybridDictionary of keyed values, into calls on a data-access
 * object created by name through ObjectFactory. Save, Create and Update all go through Crud, which
 * inserts or updates according to the sub-operation key. Load runs a select for search, export and
 * print, and Delete removes the record. Each entry point first stores the dictionary in Hash, and
 * results come back through the DataSource, Message, ResultType and ExcMessage members rather than
 * return values.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;
using EasyPayDomain;

namespace EasyPay.Model
{ 
    /// <summary>
    /// Client model
    /// </summary>
    public class M_RCR_Client : ModelBase, IModel
    {
        #region --- METHODS ---

        public M_RCR_Client()
            : base()
        {
            
        }

       


        /// <summary>
        /// Save, Create and Update differ only in the CRUD mode they pass to Crud, which picks its
        /// action from the request's sub-operation key.
        /// </summary>
        void IModel.Save(object C)
        {
            Crud(C, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object C)
        {
            Crud(C, Enums.CRUDMode.Save);
        }

        void IModel.Update(object C)
        {
            Crud(C, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies request values onto a TblRcrSpecialisation: the display name from c_Name, the
        /// company from the current user, and a null master link. The primary key is set from c_Id
        /// only when bInsertMode is true, and objects of any other type are returned unchanged.
        /// </summary>
        private object ObjectValues(object C, bool bInsertMode)
        {
            if (C is TblRcrSpecialisation)
            {
                TblRcrSpecialisation currSpl = (TblRcrSpecialisation)C;
                if (bInsertMode)
                    currSpl.SpecialisationPid = ValueConverter.Int(Hash[Quanolin.C.c_Id]);

                currSpl.SpldisplayName = ValueConverter.Str(Hash[Quanolin.C.c_Name]);
                currSpl.CompanyFid = Users.CompanyID;
                currSpl.MasterSpecialisationFid = null;
            }
            return C;
        }

        /// <summary>
        /// Both branches follow the same pattern: the DAO call fills DataSource, the result is
        /// marked as success with the matching confirmation, then downgraded to Error if the DAO
        /// reported text through ExcMessage. A sub-operation other than INSERT or UPDATE sets
        /// nothing.
        /// </summary>
        private void Crud(object C, Enums.CRUDMode CurrentCrudMode)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;            
                    if (ValueConverter.Str(Hash[Quanolin.C.c_Operation]) == Quanolin.C.CLIENT)
                {
                    var dao = (DAO.IDao)ObjectFactory.CreateObject("DAO.DAO_RCR_Client");                   

                    if( ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.INSERT)
                    {
                        
                        DataSource = dao.InsertData(Hash, out  ExcMessage);//For success,excMessage will be string.empty
                        ResultType = Enums.Result.Success;
                        Message = Quanolin.C.SAVE_CONF;

                        // Success is assumed before this check, so a DAO that returns data but
                        // also reports a message still ends as Error, with DataSource keeping what
                        // it returned.
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = Quanolin.C.ERROR;
                            ResultType = Enums.Result.Error;
                        }
                    }


                    if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.UPDATE)
                    {

                        DataSource = dao.UpdateData(Hash, out  ExcMessage);//For success,excMessage will be string.empty
                        ResultType = Enums.Result.Success;
                        Message = Quanolin.C.UPDATE_CONF;

                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = Quanolin.C.ERROR;
                            ResultType = Enums.Result.Error;
                        }
                    }
                  
                    
                
                }



            }         

        }

        /// <summary>
        /// Search, export and print share one SelectData call, and the sub-operation value stays in
        /// Hash for the DAO to receive. Any non-empty ExcMessage afterwards overrides the success
        /// result.
        /// </summary>
        void IModel.Load(object C)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;
                if (ValueConverter.Str(Hash[Quanolin.C.c_Operation]) == Quanolin.C.CLIENT)
                {
                    if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.SEARCH || ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.EXPORT || ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.PRINT)
                    {
                        var dao = (DAO.IDao)ObjectFactory.CreateObject("DAO.DAO_RCR_Client");
                        DataSource = dao.SelectData(Hash, out ExcMessage);                        
                        ResultType = Enums.Result.Success;                       
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Quanolin.C.ERROR;
                        ResultType = Enums.Result.Error;
                    }                
                }
               
            }

        }

        /// <summary>
        /// The outcome is judged only by the DAO's return value: a negative status gives Error, and
        /// zero or more gives Success with the delete confirmation, whatever ExcMessage holds.
        /// </summary>
        void IModel.Delete(object C)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;
                if (ValueConverter.Str(Hash[Quanolin.C.c_Operation]) == Quanolin.C.CLIENT)
                {
                    // The Delete mode is written into the request dictionary itself, so the DAO
                    // receives it along with the other request values.
                    Hash[Quanolin.C.c_CrudMode] = Enums.CRUDMode.Delete;
                    var dao = (DAO.IDao)ObjectFactory.CreateObject("DAO.DAO_RCR_Client");
                    int RecordStatus = 4;
                    RecordStatus = dao.DeleteData(Hash, out ExcMessage);
                    if (RecordStatus < 0)
                    {
                        Message = Quanolin.C.ERROR;
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        Message = Quanolin.C.DELETE_CONF;
                        ResultType = Enums.Result.Success;
                    }

                }
            }


        }

        #endregion        
    }
}
