/*
 * Saves and reads recruitment vacancy records through the DAO named RecruitmentVacancyAddDAO,
 * storing the HybridDictionary of parameters in Hash and acting only when ACTION is "Core". Save
 * handles the single command CMD_SAVEBYVACANCYDESIGNERPID, while Load sends any of seven CMD
 * values to the same SelectData call. Results are left in the inherited DataSource, Message,
 * ExcMessage and ResultType members.
 */
using System;
using System.Collections.Specialized;
using NHibernate;

namespace EasyPay.Model
{
    public class M_RCR_Vacancy_Add : ModelBase, IModel
    {
        #region Constructor and Destructor

        public M_RCR_Vacancy_Add()
        {
        }

        #endregion

        #region IModel Members

        void IModel.Save(System.Object source)
        {
            Save(source, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(System.Object source)
        {
            Save(source, Enums.CRUDMode.Save);
        }

        void IModel.Update(System.Object source)
        {
            Save(source, Enums.CRUDMode.Update);
        }

        private void Save(System.Object source, Enums.CRUDMode mode)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                if (ValueConverter.Str(Hash["ACTION"]) == "Core")
                {
                    EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("RecruitmentVacancyAddDAO");

                    if (ValueConverter.Str(Hash["CMD"]) == "CMD_SAVEBYVACANCYDESIGNERPID")
                    {
                        int rows = 0;
                        // Only Create, which passes mode Save, inserts; Update and the public
                        // Save, which passes OverWrite, both call UpdateData.
                        if (mode == Enums.CRUDMode.Save)
                        {
                            rows = idao.InsertData(Hash, out ExcMessage);
                        }
                        else
                        {
                            rows = idao.UpdateData(Hash, out ExcMessage);
                        }
                        ResultType = Enums.Result.Success;
                        // A row count of -99 becomes an Alert with "dataSaveAlertMsg". It returns
                        // before the ExcMessage check, so it wins over any error text.
                        if (rows == -99)
                        {
                            Message = "dataSaveAlertMsg";
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = "exceptionOccurred";
                            ResultType = Enums.Result.Error;
                        }
                    }                    
                }                
            }
        }

        void IModel.Load(System.Object source)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;

                if (ValueConverter.Str(Hash["ACTION"]) == "Core")
                {
                    EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("RecruitmentVacancyAddDAO");

                    // All seven commands share one SelectData call. The CMD entry stays in Hash,
                    // which is the DAO's only input besides the out message.
                    if (ValueConverter.Str(Hash["CMD"]) == "CMD_GETDETAILS" || ValueConverter.Str(Hash["CMD"]) == "CMD_GETPIDDETAILS" ||
                        ValueConverter.Str(Hash["CMD"]) == "CMD_GETPIDDETAILSROW" || ValueConverter.Str(Hash["CMD"]) == "CMD_GETADVERTISMENTDETAILS"||
                        ValueConverter.Str(Hash["CMD"]) == "CMD_GETPOSITIONLEVELDETAILS" || ValueConverter.Str(Hash["CMD"]) == "CMD_GETgEQUALSIGN" ||
                        ValueConverter.Str(Hash["CMD"]) == "CMD_GETNOTEQUALSIGN")
                    {
                        DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        // Error and "exceptionOccurred" replace Success when ExcMessage is
                        // non-empty. A CMD outside this list leaves every result member unchanged.
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = "exceptionOccurred";
                            ResultType = Enums.Result.Error;
                            return;
                        }
                    }   
                }
            }
        }
        #endregion
    }
}
