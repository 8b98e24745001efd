/*
 * Two TDS models take a HybridDictionary of request values, keep it in the inherited Hash field,
 * and choose a branch by the string under "_PR_" (and "_LOAD_TYPE_" where it is checked). Each
 * branch asks ObjectFactory.CreateObject for a data-access object by class name, passes Hash to
 * it, stores the result in DataSource and sets ResultType to Success. The DAO reports trouble
 * through the ExcMessage out parameter, and a message left there afterwards turns ResultType to
 * Error with a generic Message. Callers read DataSource, ResultType and Message from the model
 * after each call. A code that no branch accepts leaves those fields as they were.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;
using Conversion;
using IXTARIX.Model.DAO;
using System.Data.SqlClient;
using System.IO;
using IXTARIX.Mst;

namespace IXTARIX.Model
{
    /// <summary>
    /// This is a Model having methods and properties related to TDS Quarterly Returns
    /// </summary>
    public class M_TDSQuarterlyReturns : ModelBase, IModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public M_TDSQuarterlyReturns()
        {
        }

        /// <summary>
        /// Save, Create and Update each hand the entity to CommitEntity with their own CRUD mode,
        /// and the DAO that runs is chosen there from the _PR_ code.
        /// </summary>
        void IModel.Save(object entity)
        {
            CommitEntity(entity,EasyPay.Enums.CRUDMode.Save);
        }

        void IModel.Create(object entity)
        {
            CommitEntity(entity, EasyPay.Enums.CRUDMode.Create);
        }

        void IModel.Update(object entity)
        {
            CommitEntity(entity, EasyPay.Enums.CRUDMode.Update);
        }

        private object JoinEntity(object entity, bool duplicateValues)
        {
            return entity;
        }

        /// <summary>
        /// Save or Update or Delete based on CRUDMode
        /// </summary>
        /// <param name="entity">HybridDictionary is passed</param>
        /// <param name="crudMode">Enum for Create, Save, Update and Delete</param>
        private void CommitEntity(object entity, Enums.CRUDMode crudMode)
        {
            // Anything other than a HybridDictionary is ignored, and DataSource and ResultType
            // stay untouched.
            if(entity is HybridDictionary)
            {
                Hash = (HybridDictionary)entity;
                // IU goes to the quarterly-returns DAO's GetStringData. PQR and SFV below both go
                // to TDSReturn's InsertData, so DataSource then holds whatever InsertData returns.
                if (C.Str(Hash["_PR_"]) == "IU")
                {
                    // ObjectFactory takes the last dotted segment, TDSQuarterlyReturns, and
                    // matches it without regard to case against type names under IXTARIX.Model in
                    // this assembly. If nothing matches, it defers to the EasyPay factory.
                    IDao dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSQuarterlyReturns");
                    DataSource = dao.GetStringData(Hash, out ExcMessage);
                    // Success is set before the error check below, and that check can still
                    // downgrade it.
                    ResultType = Enums.Result.Success;
                }
                else if (C.Str(Hash["_PR_"]) == "PQR")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSReturn");
                    DataSource = dao.InsertData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                }
                else if (C.Str(Hash["_PR_"]) == "SFV")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSReturn");
                    DataSource = dao.InsertData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                }
 
                // ExcMessage is the field each DAO call wrote through its out parameter. When _PR_
                // matched no branch, no call ran, so this tests whatever the field already held.
                if (!C.IsEmpty(ExcMessage))
                {
                    Message = "Error Loading Data";
                    ResultType = Enums.Result.Error;
                }
            }
        }
        /// <summary>
        /// Prepare DataSource
        /// </summary>
        /// <param name="entity">HybridDictionary is passed</param>
        void IModel.Load(object entity)
        {
            if (entity is HybridDictionary)
            {
                Hash = (HybridDictionary)entity;
                // Only the SELECT load type is handled. Any other value returns without touching
                // the result fields.
                if (C.Str(Hash["_LOAD_TYPE_"]) == "SELECT")
                {
                    IDao dao = null;
                    // Builds a five-row picker table of quarters for the assessment year, and
                    // fills in each quarter's date string from the FilterData result.
                    if (C.Str(Hash["_PR_"]) == "LSQ") //to show quarter date
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.FilterData");
                        string strMonthOfWithhold = string.Empty;
                        string strQuarterOne = string.Empty;
                        string strQuarterTwo = string.Empty;
                        string strQuarterThree = string.Empty;
                        string strQuarterFour = string.Empty;
                        // The out parameter goes to a local variable, not ExcMessage, so an error
                        // reported here never reaches the error check at the end.
                        DataTable objDTGrade = dao.SelectData(Hash, out strMonthOfWithhold);
                        DataRow drResult;
                        // When no row is returned, the four quarter strings stay empty and the
                        // rows below are still built.
                        if (objDTGrade.Rows.Count > 0)
                        {
                            drResult = objDTGrade.Rows[0];
                            strQuarterOne = C.Str(drResult["Quarter1"]);
                            strQuarterTwo = C.Str(drResult["Quarter2"]);
                            strQuarterThree = C.Str(drResult["Quarter3"]);
                            strQuarterFour = C.Str(drResult["Quarter4"]);
                        }
                        // QuarterOrder is an int that numbers the rows 0 to 4. The two display
                        // columns hold eight-character strings made by joining the year to a
                        // month-day part.
                        DataTable objDTQDisplay = new DataTable();
                        objDTQDisplay.Columns.Add("QuarterNo", typeof(string));
                        objDTQDisplay.Columns.Add("QuarterOrder", typeof(int));
                        objDTQDisplay.Columns.Add("QuarterStartDtDisplay", typeof(string));
                        objDTQDisplay.Columns.Add("QuarterEndDtDisplay", typeof(string));
                        objDTQDisplay.Columns.Add("QuarterDateString", typeof(string));
                        string strDtCheck = string.Empty;
                        int intYrCheck = 0;
                        int intYrCheckNext = 0;
                        // An empty assessmentyear leaves the table with its columns but no rows,
                        // and that empty table still becomes DataSource.
                        if (C.Str(Hash["assessmentyear"]) != string.Empty)
                        {
                            // The year is the first four characters. A non-empty value shorter
                            // than four characters makes Substring throw
                            // ArgumentOutOfRangeException.
                            strDtCheck = C.Str(Hash["assessmentyear"]).Substring(0, 4);
                            intYrCheck = C.Int(strDtCheck);
                            // If C.Int gives zero or less for the prefix, the table also stays
                            // without rows.
                            if (intYrCheck > 0)
                            {
                                intYrCheckNext = intYrCheck + 1;
                                // The first row is a placeholder with order 0, "##" in both date
                                // columns and an empty date string.
                                DataRow drDisplay = objDTQDisplay.NewRow();
                                drDisplay["QuarterNo"] = "Select";
                                drDisplay["QuarterOrder"] = 0;
                                drDisplay["QuarterStartDtDisplay"] = "##";
                                drDisplay["QuarterEndDtDisplay"] = "##";
                                drDisplay["QuarterDateString"] = string.Empty;
                                objDTQDisplay.Rows.Add(drDisplay);
                                drDisplay = objDTQDisplay.NewRow();
                                drDisplay["QuarterNo"] = "Q1";
                                drDisplay["QuarterOrder"] = 1;
                                // Q1 to Q3 fall in the starting year. For a prefix Y, Q1 runs
                                // Y0401 to Y0630, Q2 runs Y0701 to Y0930 and Q3 runs Y1001 to
                                // Y1231.
                                drDisplay["QuarterStartDtDisplay"] = strDtCheck + "0401";
                                drDisplay["QuarterEndDtDisplay"] = strDtCheck + "0630";
                                drDisplay["QuarterDateString"] = strQuarterOne;
                                objDTQDisplay.Rows.Add(drDisplay);
                                drDisplay = objDTQDisplay.NewRow();
                                drDisplay["QuarterNo"] = "Q2";
                                drDisplay["QuarterOrder"] = 2;
                                drDisplay["QuarterStartDtDisplay"] = strDtCheck + "0701";
                                drDisplay["QuarterEndDtDisplay"] = strDtCheck + "0930";
                                drDisplay["QuarterDateString"] = strQuarterTwo;
                                objDTQDisplay.Rows.Add(drDisplay);
                                drDisplay = objDTQDisplay.NewRow();
                                drDisplay["QuarterNo"] = "Q3";
                                drDisplay["QuarterOrder"] = 3;
                                drDisplay["QuarterStartDtDisplay"] = strDtCheck + "1001";
                                drDisplay["QuarterEndDtDisplay"] = strDtCheck + "1231";
                                drDisplay["QuarterDateString"] = strQuarterThree;
                                objDTQDisplay.Rows.Add(drDisplay);

                                drDisplay = objDTQDisplay.NewRow();
                                drDisplay["QuarterNo"] = "Q4";
                                drDisplay["QuarterOrder"] = 4;
                                // Q4 uses the following year, so a prefix Y gives (Y+1)0101 to
                                // (Y+1)0331, and the four quarters together run April to March.
                                drDisplay["QuarterStartDtDisplay"] = Conversion.C.Str(intYrCheckNext) + "0101";
                                drDisplay["QuarterEndDtDisplay"] = Conversion.C.Str(intYrCheckNext) + "0331";
                                drDisplay["QuarterDateString"] = strQuarterFour;

                                objDTQDisplay.Rows.Add(drDisplay);
                            }
                        }

                        DataSource = objDTQDisplay;
                        ResultType = Enums.Result.Success;
                    }

                    else if (C.Str(Hash["_PR_"]) == "STDS")
                    {
                        // For every quarter except 1, FilterData's InsertData runs first. Its
                        // return value and exception text stay local and do not affect the result.
                        if (C.Int(Hash["_SUB_TYPE_"]) != 1)
                        {
                            dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.FilterData");
                            string strExceptioninfo = string.Empty;
                            int intResult = dao.InsertData(Hash, out strExceptioninfo);
                        }

                        dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSReturn");
                        // The SelectObject result is cast directly to DataSet, so any other
                        // non-null type throws InvalidCastException.
                        DataSet objDataSet = (DataSet)dao.SelectObject(Hash, out ExcMessage);
                        
                        // objDataTable stays empty, with no columns, unless the fourth-quarter
                        // certificate run below fills it.
                        DataTable objDataTable = new DataTable();
                        int intQterNo = C.Int(Hash["_SUB_TYPE_"]);
                        if (intQterNo == 4) // process certificates for the fourth quarter
                        {
                            // Hash is the caller's own dictionary, so these keys stay in it after
                            // the call. _PR_ is switched to UCI, QCN and SPC in turn to steer the
                            // three TDSCertificates calls.
                            Hash["_PR_"] = "UCI";
                            Hash["Qtrno"] = Conversion.C.Str(Hash["ca_certno"]);
                            Hash["formno"] = Conversion.C.Str(Hash["formno"]);
                            Hash["empno"] = Conversion.C.Str(Hash["formno"]);
                            Hash["RVFormNo"] = string.Empty;
                            Hash["RVCreatedDt"] = "0001-01-01 0.00.00.0000 AM";
                            Hash["CreatedBy"] = string.Empty;
                            Hash["UpdatedBy"] = string.Empty;
                            Hash["IPAddress"] = string.Empty;
                            Hash["TDSCreditType"] = 0;
                            Hash["CertNo"] = 0;
                            Hash["QterFile"] = string.Empty;
                            Hash["processid"] = "1";
                            Hash["FileGenerateYN"] = "0";
                            // RVFormNo is assigned twice and this later value wins; for example,
                            // quarterno 4 gives RV4_.
                            Hash["RVFormNo"] = "RV" + C.Str(Hash["quarterno"]) + "_";

                            dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSCertificates");
                            // The string this call returns is later stored as
                            // Hash["Dateofdeduction"] for the SPC insert.
                            string strExceptioninfo = (string)dao.SelectObject(Hash, out ExcMessage);

                            Hash["PR_PRIOD_FROM"] = Hash["certeffectdate"];
                            Hash["_PR_"] = "QCN";
                            Hash["Qtrno"] = Conversion.C.Str(Hash["ca_certno"]);
                            dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSCertificates");
                            // The QCN query's result, passed through C.Str, becomes
                            // PR_PRIOD_TEMP_FROM for the SPC insert that follows.
                            Hash["PR_PRIOD_TEMP_FROM"] = C.Str(dao.SelectObject(Hash, out ExcMessage));
                            Hash["_PR_"] = "SPC";
                            
                            Hash["Stage"] = "CS";
                            Hash["tempstartdt"] = "0001-01-01 0.00.00.0000 AM";
                            Hash["tempenddt"] = string.Empty;
                            Hash["_SF_"] = string.Empty;
                            Hash["_DF_"] = string.Empty;
                            Hash["_SF_CHALLANNO"] = string.Empty;
                            Hash["TDSHigherDefaultRateForChln"] = string.Empty;
                            Hash["TDSHigherRateType"] = string.Empty;
                            Hash["TDSNoDefaultRateType"] = string.Empty;
                            Hash["TDSLesserDefaultRateType"] = string.Empty;
                            Hash["TDSNoDefaultRate"] = "0";
                            Hash["TDSLesserDefaultRate"] = "1";
                            Hash["TDSHigherDefaultRate"] = "0";
                            Hash["Grossamt"] = System.DateTime.Now;
                            Hash["Certstatus"] = true;
                            Hash["Dateofdeduction"] = strExceptioninfo;
                            dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSCertificates");
                            // Certificate processing starts only when the SPC insert returns a
                            // positive value. Otherwise objDataTable stays empty.
                            int intResult = dao.InsertData(Hash, out ExcMessage);
                            if (intResult > 0)
                            {
                                dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.ProcessCertificate");
                                // A process ID made for SPC keys the progress entry that is posted
                                // at the end.
                                string strProcessID = TDSFunctions.CreateProcessID("SPC");
                                // Progress starts at zero but is posted only once, after
                                // processing finishes, with Status 100 and both Count and
                                // CurrentPosition set to 1.
                                EntityProgStatus entityProgressInfo = new EntityProgStatus();
                                entityProgressInfo.Count=0;
                                entityProgressInfo.CurrentPosition=0;
                                entityProgressInfo.Name = string.Empty;
                                entityProgressInfo.Status= 0;
                                DataSet dsCertificateProcess = (DataSet)TDSFunctions.CertificateProcess(Hash);
                                // objDataTable is passed by ref, so the processed rows come back
                                // in it. The ciddata lookup returns null if the earlier select
                                // produced no table by that name.
                                TDSReturn.ManipulateSalaryDetails(dsCertificateProcess, ref objDataTable, Hash, objDataSet.Tables["ciddata"]);
                                entityProgressInfo.Status = 100;
                                entityProgressInfo.CurrentPosition = entityProgressInfo.Count = 1; ;
                                ProgressInfo.SetEntityStatus(strProcessID, entityProgressInfo);
                            }
                        }
                        objDataTable.TableName = "ProcessedData";
                        // _PR_ is put back to STDS because the fourth-quarter block changed it in
                        // the caller's shared dictionary.
                        Hash["_PR_"] = "STDS";
                        TDSReturn.ManipulateFinalData(ref objDataSet, objDataTable);// we get dataset here, add processed data table
                        DataSource = objDataSet; // Return dataset to method
                        ResultType = Enums.Result.Success; //Mark a flag set to success
                    }
                    else if (C.Str(Hash["_PR_"]) == "STR")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSReturn");
                        // The SelectObject result is cast to DataTable, and DataSource gets
                        // whatever ManipulateTanRegistration returns for it.
                        DataSource = TDSReturn.ManipulateTanRegistration((DataTable)dao.SelectObject(Hash, out ExcMessage));
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["_PR_"]) == "WF")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSReturn");
                        // WF, PQR/PQR1, TAN, QR1 and QRFILE all make this same TDSReturn
                        // SelectData call. Only the _PR_ value left in Hash differs between them.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["_PR_"]) == "PQR" || C.Str(Hash["_PR_"]) == "PQR1")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSReturn");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["_PR_"]) == "TAN")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSReturn");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["_PR_"]) == "QR1")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSReturn");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["_PR_"]) == "QRFILE")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSReturn");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // In the STDS branch this check sees only the last DAO call that wrote
                    // ExcMessage. An out parameter is always assigned, so a later call replaces an
                    // earlier message.
                    if (!C.IsEmpty(ExcMessage))
                    {
                        Message = "Error Loading Data";
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }
    }
    /// <summary>
    /// This is a Model having methods and properties related to Year Master
    /// </summary>
    public class M_TDSYearMaster : ModelBase, IModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public M_TDSYearMaster()
        {
        }

        /// <summary>
        /// All three entry points funnel into CommitEntity, which here uses the mode to choose the
        /// wording of the success message.
        /// </summary>
        void IModel.Save(object entity)
        {
            CommitEntity(entity, EasyPay.Enums.CRUDMode.Save);
        }

        void IModel.Create(object entity)
        {
            CommitEntity(entity, EasyPay.Enums.CRUDMode.Create);
        }

        void IModel.Update(object entity)
        {
            CommitEntity(entity, EasyPay.Enums.CRUDMode.Update);
        }

        private object JoinEntity(object entity, bool duplicateValues)
        {
            return entity;
        }

        /// <summary>
        /// Save or Update or Delete based on CRUDMode
        /// </summary>
        /// <param name="entity">HybridDictionary is passed</param>
        /// <param name="crudMode">Enum for Create, Save, Update and Delete</param>
        private void CommitEntity(object entity, Enums.CRUDMode crudMode)
        {
            if (entity is HybridDictionary)
            {
                Hash = (HybridDictionary)entity;

                // DELETE returns at once, leaving Message, ResultType and DataSource as they were.
                if (C.Str(Hash["_LOAD_TYPE_"]) == "DELETE")
                {
                    return;
                }
                // IWAA and SA make the same TDSYearMaster SelectData call. Any other _PR_ code
                // skips the DAO but still reaches the message check below.
                if (C.Str(Hash["_LOAD_TYPE_"]) == "SELECT")
                {
                    IDao dao = null;
                    if (C.Str(Hash["_PR_"]) == "IWAA") // load and display the Year data into the application screen after successful  insert/update process
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSYearMaster");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                    }

                    else if (C.Str(Hash["_PR_"]) == "SA")// load and display the Section Amt data into the application screen after successful  insert/update process
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSYearMaster");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                    }
                    // This is an exact comparison with the empty string, so a null ExcMessage
                    // lands in the error branch. When no DAO call ran, ExcMessage holds whatever
                    // an earlier call left.
                    if (ExcMessage == string.Empty)
                    {
                        // Create gives "TDS Saved Successfully"; Save and Update both give "TDS
                        // Updated Successfully".
                        Message = (crudMode == Enums.CRUDMode.Create) ? "TDS Saved Successfully" : "TDS Updated Successfully";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        ResultType = Enums.Result.Error;
                        Message = "Unable to Save/Update";
                        ExcMessage = ExcMessage;
                    }
                }

            }
        }
        /// <summary>
        /// Prepare DataSource
        /// </summary>
        /// <param name="entity">HybridDictionary is passed</param>
        void IModel.Load(object entity)
        {
            if (entity is HybridDictionary)
            {
                Hash = (HybridDictionary)entity;
                // Load types other than SELECT return without setting anything.
                if (C.Str(Hash["_LOAD_TYPE_"]) == "SELECT")
                {
                    IDao dao = null;
                    // This branch matches the full string IXTARIX.Model.DAO.TDSYear rather than a
                    // short code. It and the ACO, RD, RSEC and IWAA branches make the same
                    // TDSYearMaster call and differ only in the _PR_ value they accept.
                    if (C.Str(Hash["_PR_"]) == "IXTARIX.Model.DAO.TDSYear")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSYearMaster");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["_PR_"]) == "ACO") //asst year 
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSYearMaster");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["_PR_"]) == "RD")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSYearMaster");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["_PR_"]) == "RSEC")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSYearMaster");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["_PR_"]) == "IWAA") // load and display the Year data into the application screen after successful  insert/update process
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSYearMaster");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Any message from that call turns the result to Error with a generic Message.
                    // When no branch matched, this tests the ExcMessage left from before.
                    if (!C.IsEmpty(ExcMessage))
                    {
                        Message = "Error Loading Data";
                        ResultType = Enums.Result.Error;
                    }

                }


            }
        }

        /// <summary>
        /// Delete only stores the dictionary in Hash. It calls no DAO and sets no result fields.
        /// </summary>
        void IModel.Delete(object entity)
        {
            if (entity is HybridDictionary)
            {
                Hash = (HybridDictionary)entity;
            }
        }
    }


}
