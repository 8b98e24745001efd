/*
 * Serves as the model for quarterly TDS return screens. Callers pass a HybridDictionary whose MID
 * entry picks which data-access class is created by name through ObjectFactory, and how that
 * class's result becomes DataSource. Save, Create and Update all go through SaveOrUpdate for
 * upload and refresh requests. Load answers MODE "0" lookups and builds a document-type table
 * itself for SelectDocTypes. The dictionary is kept in the inherited Hash field and handed whole
 * to each DAO, and failures come back through the out ExcMessage field. A non-empty ExcMessage at
 * the end turns ResultType into Error, and the QRetLIST path with FlagYN 4 rewrites Hash between
 * several DAO calls, so its order of steps matters.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.IO;
using EasyPay;
using CALDABEX.Model;
using CALDABEX.Model.DAO;
using CALDABEX.Mst;
using EasyPay.Model;
using EasyPay.Model.DAO;

namespace CALDABEX.Model
{
    /// <summary>
    /// The model class for Quarterly Returns
    /// </summary>
    public class M_TDSQuarterlyReturns : ModelBase, IModel
    {
        #region "Public Methods"
        /// <summary>
        /// M_TDSQuarterlyReturns
        /// </summary>
        public M_TDSQuarterlyReturns()
        {
        }
        /// <summary>
        /// Save
        /// </summary>
        /// <param name="e">e</param>
        void IModel.Save(object e)
        {
            SaveOrUpdate(e, Enums.CRUDMode.SAVE);
        }
        /// <summary>
        /// Create
        /// </summary>
        /// <param name="e">e</param>
        void IModel.Create(object e)
        {
            SaveOrUpdate(e, Enums.CRUDMode.ADD);
        }
        /// <summary>
        /// Update 
        /// </summary>
        /// <param name="e"></param>
        void IModel.Update(object e)
        {
            SaveOrUpdate(e, Enums.CRUDMode.MODIFY);
        }

        /// <summary>
        /// Create and Update 
        /// </summary>
        /// <param name="e"></param>
        /// <param name="save"></param>
        /// <returns></returns>
        private object SaveOrUpdate(object e, bool save)
        {
            
            return e;
        }
        /// <summary>
        /// Save and update 
        /// </summary>
        /// <param name="e"></param>
        /// <param name="CRUDMode"></param>
        private void SaveOrUpdate(object e, Enums.CRUDMode CRUDMode)
        {
            // Only a HybridDictionary is handled; any other argument leaves every field of the
            // model as it was.
            if (e is HybridDictionary)
            {
                this.Hash = ((HybridDictionary)e);

                // The CRUD mode passed in is not consulted here; the MID entry alone picks the
                // branch, so Save, Create and Update behave the same for the same MID.
                if (Conversion.C.Str(this.Hash["MID"]) == "UploadFileToDB")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.TDSQuarterlyReturnsDAO");
                    // GetStringData's return value becomes DataSource as it is, and NoError is set
                    // before the message check below, which can still turn it into Error.
                    this.DataSource = dao.GetStringData(Hash, out this.ExcMessage);
                    this.ResultType = Enums.Result.NoError;
                }
                else if (Conversion.C.Str(this.Hash["MID"]) == "UploadDocument")
                {
                    // UploadDocument and RefreshDocument make the same InsertData call on the same
                    // DAO with the same Hash, which still carries its MID.
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.QuarterlyReturnsDAO");
                    this.DataSource = dao.InsertData(Hash, out this.ExcMessage);
                    this.ResultType = Enums.Result.NoError;

                }
                else if (Conversion.C.Str(this.Hash["MID"]) == "RefreshDocument")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.QuarterlyReturnsDAO");
                    this.DataSource = dao.InsertData(Hash, out this.ExcMessage);
                    this.ResultType = Enums.Result.NoError;
                }

                // A non-empty message from the DAO call overrides the NoError set in the branch;
                // when no MID matched, no DAO ran and this test reads whatever value the
                // ExcMessage field already held.
                if (!Conversion.C.IsEmpty(this.ExcMessage))
                {
                    this.Message = "Data saved Successfully";
                    this.ResultType = Enums.Result.Error;
                }
            }
        }

        void IModel.Load(object e)
        {
            if (e is HybridDictionary)
            {
                // The caller's dictionary itself is kept, not a copy, so the writes to Hash made
                // in the QRetLIST path stay in the caller's object after Load returns.
                this.Hash = ((HybridDictionary)e);
                // Only MODE "0" is served; any other MODE value leaves DataSource, Message and
                // ResultType unchanged.
                if (Conversion.C.Str(this.Hash["MODE"]) == "0")
                {
                    IDao dao = null;

                    #region QuarterlyReturns


                    // SelectDocTypes builds its result table in code; the DAO only supplies
                    // description texts for some of the rows.
                    if (Conversion.C.Str(this.Hash["MID"]) == "SelectDocTypes")
                    {

                        dao = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.TDSQuarterlyReturnsDAO");

                         string  StrMessage  = string.Empty;

                        string strCAMDesc = string.Empty;

                        string strPANTANDesc = string.Empty;

                        string strDSCDesc = string.Empty;

                        string strOtherDesc = string.Empty;

                        // Only the first row is read, and with no rows all descriptions stay
                        // empty; strCAMDesc is never assigned from the row, so the CAMReason row
                        // always gets an empty Description.
                        DataTable dt1 = dao.SelectData(Hash, out StrMessage);

                        DataRow dr;

                        if (dt1.Rows.Count > 0)
                        {
                            dr = dt1.Rows[0];
                            strPANTANDesc = Conversion.C.Str(dr["PANTAN_VerificationStatusDesc"]);
                            strOtherDesc = Conversion.C.Str(dr["OtherTax_IssuesDesc"]);
                            strDSCDesc = Conversion.C.Str(dr["DSC_Desc"]);
                        }

                        // The five columns give the shape callers read: Name keys the row, ID
                        // gives its position 0 to 4, and Value1 and strValue receive the same
                        // text.
                        DataTable XMLD = new DataTable();

                        XMLD.Columns.Add("Name", typeof(string));

                        XMLD.Columns.Add("ID", typeof(int));

                        XMLD.Columns.Add("Value1", typeof(string));

                        XMLD.Columns.Add("strValue", typeof(string));

                        XMLD.Columns.Add("Description", typeof(string));


                        string YrFn = string.Empty;

                        int Fiyear = 0;

                        int Nyear = 0;

                        // Without a YEAR entry, or when its first four characters give Fiyear of
                        // zero or less, the table is returned with its columns and no rows.
                        if (Conversion.C.Str(this.Hash["YEAR"] ) != string.Empty)
                        {
                            // YEAR needs at least four characters, because Substring(0, 4) throws
                            // ArgumentOutOfRangeException on a shorter string.
                            YrFn = Conversion.C.Str(this.Hash["YEAR"]).Substring(0, 4);

                            Fiyear = Conversion.C.Int(YrFn);

                            if (Fiyear > 0)
                            {
                                // For YEAR "2023-24", YrFn is "2023" and Nyear is 2024, which
                                // gives the Value1 texts "2023 (A.Y)", "2023 ALL", "2023 Y" and
                                // "2024. Non-Deducation of Tax".
                                Nyear = (Fiyear + 1);

                                DataRow DR;

                                DR = XMLD.NewRow();
                                // The first row is a placeholder with ID 0, single-space values
                                // and no description.
                                DR["Name"] = "reqCAM";
                                DR["ID"] = 0;
                                DR["Value1"] = " ";
                                DR["strValue"] = " ";
                                DR["Description"] = string.Empty;
                                XMLD.Rows.Add(DR);

                                DR = XMLD.NewRow();
                                DR["Name"] = "CAMReason";
                                DR["ID"] = 1;
                                DR["Value1"] = YrFn + " (A.Y)";
                                DR["strValue"] = YrFn + " (A.Y)";
                                DR["Description"] = strCAMDesc;
                                XMLD.Rows.Add(DR);

                                DR = XMLD.NewRow();
                                DR["Name"] = "PANTAN_VerifStatus";
                                DR["ID"] = 2;
                                DR["Value1"] = YrFn + " ALL";
                                DR["strValue"] = YrFn + " ALL";
                                DR["Description"] = strPANTANDesc;
                                XMLD.Rows.Add(DR);

                                DR = XMLD.NewRow();
                                DR["Name"] = "NDSC";
                                DR["ID"] = 3;
                                DR["Value1"] = YrFn + " Y";
                                DR["strValue"] = YrFn + " Y";
                                DR["Description"] = strDSCDesc;
                                XMLD.Rows.Add(DR);

                                DR = XMLD.NewRow();
                                DR["Name"] = "OtherTaxIssue";
                                DR["ID"] = 4;
                                DR["Value1"] = Conversion.C.Str(Nyear) + ". Non-Deducation of Tax";
                                DR["strValue"] = Conversion.C.Str(Nyear) + ". Non-Deducation of Tax";
                                DR["Description"] = strOtherDesc;
                                XMLD.Rows.Add(DR);
                            }
                        }

                        // DataSource is set with NoError even when no rows were added.
                        this.DataSource = XMLD;
                        this.ResultType = Enums.Result.NoError;
                    }
                    else if (Conversion.C.Str(this.Hash["MID"]) == "QRetLIST")
                    {
                      

                        // Unless FlagYN is 1, TDSQuarterlyReturnsDAO.InsertData runs first; its
                        // message goes to the local strBuildQE and is dropped, so it never affects
                        // ResultType.
                        if (Conversion.C.Int(this.Hash["FlagYN"]) != 1)
                        {
                            dao = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.TDSQuarterlyReturnsDAO");
                            String strBuildQE = string.Empty;
                            dao.InsertData(Hash, out strBuildQE);
                        }

                        dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.QuarterlyReturnsDAO");

                        // This DataSet is the base of the result; its
                        // QuarterlyReturnsCertificateDetailsLIST table also feeds the FlagYN 4
                        // processing below.
                        DataSet DSQLIST = (DataSet)dao.SelectObject(this.Hash, out this.ExcMessage);

                        // DTS stays an empty table unless the FlagYN 4 path reaches
                        // ManipulateSalaryDetails, which fills it by ref.
                        DataTable DTS = new DataTable();

                        int FlagYN = Conversion.C.Int(Hash["FlagYN"]);


                        // FlagYN 4 runs three CommonDAO calls in a fixed order, each driven by the
                        // MID and keys set just before it in Hash; each call overwrites
                        // ExcMessage, so only the last call's message reaches the final check.
                        if (FlagYN == 4)
                        {


                            // The first CommonDAO call runs with MID InsertDS_Details; MKEYS is
                            // blanked here and then replaced below before that call runs.
                            Hash["MID"] = "InsertDS_Details";
                            Hash["docsubtype"] = Conversion.C.Str(Hash["et_Certificate"]);
                            Hash["FileName"] = Conversion.C.Str(Hash["FileName"]);
                            Hash["TDSDocumentPath"] = Conversion.C.Str(Hash["FileName"]);
                            Hash["MKEYS"] = string.Empty;
                            Hash["IndependentLookUpDetail_Value2"] = (Enums.Attributes.YesNo.NO).ToString();
                            Hash["IndependentLookUpDetail_Value3"] = string.Empty;
                            Hash["EventEmployeeWageCode"] = string.Empty;
                            Hash["SectionCode"] = string.Empty;
                            Hash["SALARY_PD_TAXABLE"] = 0;
                            Hash["HRA_Encashment_amount_aggreation"] = 0;
                            Hash["IndependentLookUpDetail_Value5"] = string.Empty;


                            Hash["MTABLE"] = "TDS_TransactionDocumentSubType";
                            Hash["DocumentDisplayName"] = "Certificate_Part_A_LIST";
                            // The filter text is built from the employee PAN; for example,
                            // PEmployeePAN "P1" gives DSPAN == "P1" followed by a trailing space.
                            Hash["MKEYS"] = "DSPAN == \"" + Conversion.C.Str(Hash["PEmployeePAN"]) + "\" ";
                            dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.CommonDAO");
                            // The result is cast to string, so this call must return a string or
                            // null; the value is stored later as LegacyAttributeString for the
                            // insert.
                            string Legacystring = (string)dao.SelectObject(this.Hash, out this.ExcMessage);

                            // The second call reuses MID QRetLIST with dsPOTAN as the lookup
                            // value, and its result, turned into a string, becomes TXNSeqNo.
                            Hash["IndependentLookUpDetail_Value1"] = Hash["dsPOTAN"];
                            Hash["MID"] = "QRetLIST";
                            Hash["docsubtype"] = Conversion.C.Str(Hash["et_Certificate"]);

                            dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.CommonDAO");
                            Hash["TXNSeqNo"] = Conversion.C.Str(dao.SelectObject(this.Hash, out this.ExcMessage));

                            // The third call inserts under MID QR_DEDUCTOR_Attributes, with the
                            // payment-detail and receipt fields cleared, the status values set to
                            // ACTIVE and the current time stamped.
                            Hash["MID"] = "QR_DEDUCTOR_Attributes";
                            Hash["DressingPayMentDetVal"] = (Enums.Attributes.YesNo.NO).ToString();
                            Hash["ESPayMentDetVal"] = (Enums.Attributes.YesNo.NO).ToString();
                            Hash["TelephonePayMentDetVal"] = string.Empty;
                            Hash["MobilePayMentDetVal"] = string.Empty;
                            Hash["FaxPayMentDetVal"] = string.Empty;
                            Hash["EMailIDPayMentDetVal"] = string.Empty;
                            Hash["AssesIncomeTax"] = string.Empty;
                            Hash["AckNumber"] = string.Empty;
                            Hash["BSR_Code"] = string.Empty;
                            Hash["SrNumberReceipt"] = string.Empty;
                            Hash["STATUSID"] = (Enums.Attributes.Status.ACTIVE).ToString();
                            Hash["CUMSPID"] = "0";
                            Hash["CUMStatusID"] = (Enums.Attributes.Status.ACTIVE).ToString();
                            Hash["CUMDateTimeStamp"] = DateTime.Now;
                            Hash["TransactionPermission"] = true;
                            Hash["LegacyAttributeString"] = Legacystring;

                            dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.CommonDAO");
                            // Count is the number InsertData returns; at zero or less, certificate
                            // processing and progress reporting are skipped and DTS stays empty.
                            int Count = dao.InsertData(this.Hash, out this.ExcMessage);


                            if (Count > 0)
                            {
                                dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.TDSReturnsDAO");

                                // This is the key under which ProgressInfo records the progress of
                                // this run.
                                string strSessionName = TDSFunctions.GetIPAddress("QR_DEDUCTOR_Attributes");

                                EntityProgStatus objEntity = new EntityProgStatus();

                                // Progress starts at zero and is set to 100, with position and
                                // count 1, only after ManipulateSalaryDetails returns; if either
                                // processing call throws, no status is recorded.
                                objEntity.Count = 0;
                                objEntity.CurrentPosition = 0;
                                objEntity.Name = string.Empty;
                                objEntity.Status = 0;

                                // CertificateProcess receives Hash after all three rewrites above.
                                DataSet DSUS = (DataSet)TDSFunctions.CertificateProcess(this.Hash);

                                // DTS is filled by ref from the certificate DataSet together with
                                // the list table taken from the earlier QuarterlyReturnsDAO call.
                                TDSReturn.ManipulateSalaryDetails(DSUS, ref DTS, this.Hash, DSQLIST.Tables["QuarterlyReturnsCertificateDetailsLIST"]);

                                objEntity.Status = 100;
                                objEntity.CurrentPosition = objEntity.Count = 1;

                                ProgressInfo.SetEntityStatus(strSessionName, objEntity);   // Session Name and Counter Entries


                            }

                        }


                        // DTS is named on every QRetLIST path, whether it was filled or is still
                        // empty.
                        DTS.TableName = "BuildPreventionList";

                        // The FlagYN 4 path leaves MID as QR_DEDUCTOR_Attributes, so this line
                        // restores it and the caller's dictionary ends with the MID it sent.
                        Hash["MID"] = "QRetLIST";

                        // DSQLIST is passed by ref, so DataSource receives whatever DataSet the
                        // call leaves in it.
                        TDSReturn.ManipulateFinalData(ref DSQLIST, DTS);

                        this.DataSource = DSQLIST;
                        this.ResultType = Enums.Result.NoError;
                    }
                    else if (Conversion.C.Str(Hash["MID"]) == "LIST_CERTIFICATELIST_PARTA")
                    {

                        dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.QuarterlyReturnsDAO");
                       
                        // SelectObject's result must be a DataTable for this cast, and
                        // ManipulateTanRegistration's return value becomes DataSource.
                        this.DataSource = TDSReturn.ManipulateTanRegistration((DataTable)dao.SelectObject(this.Hash, out this.ExcMessage));
                        this.ResultType = Enums.Result.NoError;
                    }
                    else if (Conversion.C.Str(Hash["MID"]) == "SelectTPListDoc")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.QuarterlyReturnsDAO");
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.NoError;
                    }
                    else if (Conversion.C.Str(Hash["MID"]) == "DeleteDocumentXML" || Conversion.C.Str(Hash["MID"]) == "InsertTempXMLString")
                    {
                       
                        // This branch and the ones below it make the same SelectData call; the DAO
                        // gets the whole Hash, and MID here only decides that the call happens.
                        dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.QuarterlyReturnsDAO");
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.NoError;
                    }

                    #endregion

                    #region FillErrorCodes
                    else if (Conversion.C.Str(Hash["MID"]) == "FileErrorCodesList")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.QuarterlyReturnsDAO");

                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.NoError;
                    }
                    #endregion

                    #region GetFilledERCode
                    else if (Conversion.C.Str(Hash["MID"]) == "SelectDocumentQuery")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.QuarterlyReturnsDAO");
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.NoError;
                    }
                    else if (Conversion.C.Str(Hash["MID"]) == "SaveAckNumbers")
                    {
                        
                        dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.QuarterlyReturnsDAO");
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.NoError;
                    }

                    #endregion
                    

                    #region Error Messages

                    // This check covers every MODE "0" branch; when no MID matched, it tests the
                    // field's earlier value.
                    if (!Conversion.C.IsEmpty(this.ExcMessage))
                    {
                        this.Message = "Data saved Successfully";
                        this.ResultType = Enums.Result.Error;
                    }

                    #endregion
                }
            }
        }
        #endregion
    }
}
