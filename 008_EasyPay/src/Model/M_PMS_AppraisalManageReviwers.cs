/*
 * Manages appraisal reviewers and raters through the reviewer DAO. The client mode in a
 * HybridDictionary picks the operation, and the dictionary's page request mode must be the server
 * mode. Save covers create, update and rater update; Load covers existing-record and rater
 * lookups; Delete covers only rater removal, with no usage check. CopyObject maps course fields
 * from the stored Hash onto a TblCourse, so an earlier Save, Load or Delete call must have set
 * Hash before CopyObject reads it.
 */
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPayDomain;

namespace EasyPay.Model
{
    public class M_PMS_AppraisalManageReviwers : ModelBase, IModel
    {
        #region IModel Members

        public M_PMS_AppraisalManageReviwers()
        {

        }
        void IModel.Save(object c)
        {
            SaveObject(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            SaveObject(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            SaveObject(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Fills a TblCourse from Hash and returns the same object. Any other type, and null, come
        /// back untouched.
        /// </summary>
        private object CopyObject(object c, bool isPkey)
        {

            if (c is TblCourse)
            {
                TblCourse t = (TblCourse)c;
                // The course key is copied only when isPkey is true. When it is false, the
                // object's existing CoursePid stays as it was.
                if (isPkey == true)
                    t.CoursePid = ValueConverter.Int(Hash[Enums.PageConstant.CoursePid_Key]);

                t.Coursecode = ValueConverter.Str(Hash[Enums.PageConstant.CourseCode_Key]);
                t.Coursename = ValueConverter.Str(Hash[Enums.PageConstant.CourseName_Key]);
                t.Coursedetails = ValueConverter.Str(Hash[Enums.PageConstant.CourseDescription_Key]);

                // CompanyFid comes from the current Users.CompanyID, not from the dictionary.
                t.CompanyFid = Users.CompanyID;

            }
            return c;
        }
        /// <summary>
        /// Update and RaterUpdate both call UpdateData, and the DAO receives them with different
        /// values under the client key. SaveObject does not read the action argument.
        /// </summary>
        private void SaveObject(object c, Enums.CRUDMode action)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.PageConstant.PageRequestMode_Key]) == Enums.PageConstant.Server_Mode)
                {
                    EasyPay.Model.DAO.IDao mDataAccess = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Enums.FactoryNames.DAO_PMS_AppraisalManageReviewer);



                    if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_CreateNew)
                    {
                        this.DataSource = mDataAccess.InsertData(Hash, out ExcMessage);

                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_Update)
                    {
                        this.DataSource = mDataAccess.UpdateData(Hash, out ExcMessage);

                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_RaterUpdate)
                    {
                        this.DataSource = mDataAccess.UpdateData(Hash, out ExcMessage);
                    }

                    // A mode outside the three listed makes no DAO call, so this check reads the
                    // ExcMessage already present.
                    if (ExcMessage == string.Empty)
                    {
                        Message = "Data saved successfully.";
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        Message = "Error occurred during data saving.[MODEL]";
                        ResultType = Enums.Result.Error;
                    }

                }
            }

        }

        /// <summary>
        /// Both lookup modes use SelectData. Message is written only when ExcMessage is not empty.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.PageConstant.PageRequestMode_Key]) == Enums.PageConstant.Server_Mode)
                {
                    EasyPay.Model.DAO.IDao mDataAccess = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Enums.FactoryNames.DAO_PMS_AppraisalManageReviewer);

                    if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_Exisit)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_RaterLoad)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Error occurred during data retrieval.[MODEL]";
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
                if (ValueConverter.Str(Hash[Enums.PageConstant.PageRequestMode_Key]) == Enums.PageConstant.Server_Mode)
                {
                    EasyPay.Model.DAO.IDao mDataAccess = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Enums.FactoryNames.DAO_PMS_AppraisalManageReviewer);

                    // RaterDelete is the only delete mode. Any other client value leaves
                    // DataSource, Message and ResultType unchanged.
                    if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_RaterDelete)
                    {
                        DataSource = mDataAccess.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = "Data successfully removed.";
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = "Error occurred during data deleting.";
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
