/*
 * Loads attachment data for display, picking the DAO from values in the request dictionary. Load
 * handles only the view module. A requisition flag selects the report layout DAO; otherwise a
 * "type|name" filename entry is split, and certificate types are read through the employee
 * certification DAO. actionSave is empty, so Save, Create and Update change nothing.
 */
using System;
using NHibernate;
using System.Collections.Specialized;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
   public class M_ShowAttachments : ModelBase, IModel
    {
        public M_ShowAttachments()
        {
        }

        void IModel.Save(object c)
        {
            actionSave(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            actionSave(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            actionSave(c, Enums.CRUDMode.Update);
        }

        private void actionSave(object c, Enums.CRUDMode mode)
        {
        }

        /// <summary>
        /// Acts only for a HybridDictionary in the view module. Data is read only when
        /// DAO_METHOD_NAME is LOAD_DATA, but the ExcMessage check at the end runs for any method
        /// name.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.MODULE_VIEW)
                {
                    IDao dao = null;
                    if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.LOAD_DATA)
                    {
                        // The flag is compared with its own key text. When it matches,
                        // SelectObject from the report layout DAO supplies DataSource and the
                        // filename entry is ignored.
                        if (ValueConverter.Str(Hash[AppConstant.Baned_Corporate_Requisition]) == "Baned_Corporate_Requisition")
                        {
                            dao = (IDao)ObjectFactory.CreateObject(AppConstant.IReportlayoutDao);
                            this.DataSource = dao.SelectObject(Hash, out ExcMessage);
                        }
                        else if (!ValueConverter.IsBlank(Hash[AppConstant.filename]))
                        {
                            string filename = ValueConverter.Str(Hash[AppConstant.filename]);
                            String Str = ValueConverter.Str(filename);
                            // The filename value is expected as type|name: "CERTIFICATE|a.pdf"
                            // puts CERTIFICATE in filetype and a.pdf in filename1, and both are
                            // written back into the Hash that SelectData receives.
                            String[] testing = Str.Split('|');
                            Hash[AppConstant.filename1] = testing[1];
                            Hash[AppConstant.filetype] = testing[0];

                            // CERTIFICATE and MemberCertificate both read from the employee
                            // certification DAO. Any other type has no DAO and is reported as an
                            // error by the check below.
                            if (ValueConverter.Str(Hash[AppConstant.filetype]) == "CERTIFICATE" || ValueConverter.Str(Hash[AppConstant.filetype]) == "MemberCertificate")
                            {
                                dao = (IDao)ObjectFactory.CreateObject(AppConstant.IEmployeecertificationDao);
                            }
                            if (dao != null)
                                this.DataSource = dao.SelectData(Hash, out ExcMessage);
                            else
                                ExcMessage = "Unknown file type: " + ValueConverter.Str(Hash[AppConstant.filetype]);
                        }
                        // Success is set even when neither branch ran; the ExcMessage check below
                        // turns it into Error, including for an unknown file type.
                        this.ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    { 
                        Message = AppConstant.ERROR_WHILE_PROCESSING_TRANSACTION;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }      
    } //end of the class
}
