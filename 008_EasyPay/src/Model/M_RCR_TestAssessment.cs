/*
 * Routes test-assessment requests held in a HybridDictionary to the DAOs for assessments, tests
 * and test illustrations, with no NHibernate session or entity mapping of its own. Save, Create
 * and Update all reach InsertUpdate, which acts only on FLAG "R" and picks the DAO call from
 * RETALL; the mode they pass matters only as the operation recorded in audit entries. Load and
 * Delete follow the same flag-and-RETALL dispatch, and every method reports through Message,
 * ExcMessage, ResultType and DataSource.
 */
using System.Web;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Metadata;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_RCR_TestAssessment : ModelBase, IModel
    {
        public M_RCR_TestAssessment()
            : base()
        {
        }

        #region IModel Members

        void IModel.Save(object oInputs)
        {
            InsertUpdate(oInputs, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object oInputs)
        {
            InsertUpdate(oInputs, Enums.CRUDMode.Save);
        }

        void IModel.Update(object oInputs)
        {
            InsertUpdate(oInputs, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Each branch sets the success message first and relies on the shared ExcMessage check at
        /// the end to turn it into an error; a RETALL matching no branch sets no message at all.
        /// </summary>
        private void InsertUpdate(object oInputs, Enums.CRUDMode scrudMode)
        {
            // check if inpput is of type hybrid dictionary
            if (oInputs is HybridDictionary)
            {
                Hash = (HybridDictionary)oInputs;
                if (ValueConverter.Str(Hash["FLAG"]) == "R")
                {
                    if (ValueConverter.Str(Hash["RETALL"]) == "ASSESSMENTNEW")
                    {
                        var objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_TestAssessment");
                        // The value InsertData returns is kept as DataSource and also becomes the
                        // audit record id.
                        DataSource = objDAO.InsertData(Hash, out ExcMessage);
                        Message = ConstantMessages.ADDEDMSG;
                        ResultType = Enums.Result.Success;
						// ASSESSMCODE "2" audits as employee test details and "4" as trainer test
						// details, carrying FNAME, COMPETENCY and COMPETENT; other codes, or a
						// non-empty ExcMessage, write no audit.
						if (ExcMessage == string.Empty && ValueConverter.Str(Hash["ASSESSMCODE"]) == "2")
							AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["FNAME"]), ValueConverter.Str(Hash["COMPETENCY"]), ValueConverter.Str(Hash["COMPETENT"]), scrudMode, AuditController.AuditTypes.Test_Details_From_Employee);
						else if (ExcMessage == string.Empty && ValueConverter.Str(Hash["ASSESSMCODE"]) == "4")
							AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["FNAME"]), ValueConverter.Str(Hash["COMPETENCY"]), ValueConverter.Str(Hash["COMPETENT"]), scrudMode, AuditController.AuditTypes.Test_Details_From_Trainer);
					}
                    else if (ValueConverter.Str(Hash["RETALL"]) == "ASSESSMENTUPD")
                    {
                        var objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_TestAssessment");
                        // Update audits take their record id from ASSESIPID in the form rather
                        // than from the DAO's return value.
                        DataSource = objDAO.UpdateData(Hash, out ExcMessage);
                        Message = ConstantMessages.UPDATEMSG;
                        ResultType = Enums.Result.Success;
						if (ExcMessage == string.Empty && ValueConverter.Str(Hash["ASSESSMCODE"]) == "2")
							AuditController.WriteAudit(ValueConverter.Str(Hash["ASSESIPID"]), ValueConverter.Str(Hash["FNAME"]), ValueConverter.Str(Hash["COMPETENCY"]), ValueConverter.Str(Hash["COMPETENT"]), scrudMode, AuditController.AuditTypes.Test_Details_From_Employee);
						else if (ExcMessage == string.Empty && ValueConverter.Str(Hash["ASSESSMCODE"]) == "4")
							AuditController.WriteAudit(ValueConverter.Str(Hash["ASSESIPID"]), ValueConverter.Str(Hash["FNAME"]), ValueConverter.Str(Hash["COMPETENCY"]), ValueConverter.Str(Hash["COMPETENT"]), scrudMode, AuditController.AuditTypes.Test_Details_From_Trainer);
					}
					else if (ValueConverter.Str(Hash["RETALL"]) == "UPDSTATUS")
                    {
                        // UPDSTATUS writes through the test DAO rather than the assessment DAO and
                        // writes no audit.
                        var objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_Test");
                        DataSource = objDAO.UpdateData(Hash, out ExcMessage);
                        Message = ConstantMessages.UPDATEMSG;
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ConstantMessages.ERRORDISPMSG;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Load(object oInputs)
        {
            // check if input is of hybrid dictionary type
            if (oInputs is HybridDictionary)
            {
                // store the hash
                Hash = (HybridDictionary)oInputs;
                // condition to execute
                if (ValueConverter.Str(Hash["FLAG"]) == "R")
                {
                    // Three list kinds use three DAOs: assessments here, a DataSet from the
                    // illustrations DAO for CANDASSLIST, and the test DAO for TSTASSLIST.
                    if (ValueConverter.Str(Hash["RETALL"]) == "ASSESSMENTLIST")
                    {
                        var objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_TestAssessment");
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["RETALL"]) == "CANDASSLIST")
                    {
                        var objDAO = (IDao) ObjectFactory.CreateObject("DAO_RCR_TestIllustrations");
                        DataSource = objDAO.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["RETALL"]) == "TSTASSLIST")
                    {
                        var objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_Test");
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ConstantMessages.ERRORDISPMSG;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object oInputs)
        {
            // check if inpput is of type hybrid dictionary
            if (oInputs is HybridDictionary)
            {
                Hash = (HybridDictionary)oInputs;
                if (ValueConverter.Str(Hash["FLAG"]) == "R")
                {
					// DELTSTASS deletes through the test DAO and passes its return value on as
					// DataSource; the outcome is judged only by ExcMessage, not by that value.
					if (ValueConverter.Str(Hash["RETALL"]) == "DELTSTASS")
					{
						var objDAO = (IDao)ObjectFactory.CreateObject("DAO_RCR_Test");
						DataSource = objDAO.DeleteData(Hash, out ExcMessage);
						ResultType = Enums.Result.Success;
					}
					if (!ValueConverter.IsEmpty(ExcMessage))
					{
						Message = ConstantMessages.ERRORDISPMSG;
						ResultType = Enums.Result.Error;
					}
				}
            }
        }
        #endregion
    }
}
