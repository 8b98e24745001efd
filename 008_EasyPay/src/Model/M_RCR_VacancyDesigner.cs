/*
 * Approves vacancy designs and builds the text of a vacancy designer letter, using the DAO named
 * RecruitmentVacancyDesignerDAO for every "Core" command. For CMD_GETVACANCYDESIGNERPID, Load
 * names the nine tables the DAO returns and adds one more table holding a single row of letter
 * variable values built from them. It then hands the whole DataSet to Core.RecruitmentLetter, and
 * the result of ReplaceLetterVariables becomes DataSource. Other commands store the DAO's result
 * directly. The caller reads the outcome from the inherited DataSource, Message, ExcMessage and
 * ResultType members.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using NHibernate;

namespace EasyPay.Model
{
    public class M_RCR_VacancyDesigner : ModelBase, IModel
    {
        #region Constructor and Destructor

        public M_RCR_VacancyDesigner()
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

        /// <summary>
        /// Only CMD_APPROVE is handled, through UpdateData, whatever mode the public entry point
        /// passed in.
        /// </summary>
        private void Save(System.Object source, Enums.CRUDMode mode)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                if (ValueConverter.Str(Hash["ACTION"]) == "Core")
                {
                    EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("RecruitmentVacancyDesignerDAO");

                    if (ValueConverter.Str(Hash["CMD"]) == "CMD_APPROVE") 
                    {
                        DataSource = idao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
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
                    EasyPay.Model.DAO.IDao idao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("RecruitmentVacancyDesignerDAO");

                    if (ValueConverter.Str(Hash["CMD"]) == "CMD_GETRECEIVERSDETAILS" ) 
                    {
                        DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CMD"]) == "CMD_GETDETAILS") 
                    {
                        DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["CMD"]) == "CMD_GETVACANCYDESIGNERPID") 
                    {
                        // The DataSet must hold at least nine tables in this order. Naming them by
                        // position lets the code below, and RecruitmentLetter, which receives the
                        // same DataSet, look them up by name.
                        DataSet ds = idao.SelectDataSet(Hash, out ExcMessage);
                        ds.Tables[0].TableName = "RecruitmentLetterTag";
                        ds.Tables[1].TableName = "RecruitmentTemplateDetails";
                        ds.Tables[2].TableName = "RecruitmentTemplateDynamicDetails";
                        ds.Tables[3].TableName = "RecruitmentTemplateContentDetails";
                        ds.Tables[4].TableName = "RecruitmentLetterContentDetails";
                        ds.Tables[5].TableName = "RecruitmentLetterIssuerDetails";
                        ds.Tables[6].TableName = "RecruitmentLetterRecipientDetails";
                        ds.Tables[7].TableName = "RecruitmentVacancyDetails";
                        ds.Tables[8].TableName = "RecruitmentPositionLevelDetails";

                        DataTable dtVancancyDetails = ds.Tables["RecruitmentVacancyDetails"];
                        DataTable dtPositionLevelDetails = ds.Tables["RecruitmentPositionLevelDetails"];
                        DataTable dtContentDetail = ds.Tables["RecruitmentTemplateContentDetails"];
                        DataTable dtTemplateDetails = ds.Tables["RecruitmentTemplateDynamicDetails"];
                        // Despite its name, dtLetterIssuer reads the
                        // RecruitmentLetterContentDetails table and supplies the lt_Name values.
                        DataTable dtLetterIssuer = ds.Tables["RecruitmentLetterContentDetails"];

                        // The added table gets three fixed columns plus one column per vacancy
                        // VarName and per position level VariableName. DataColumnCollection.Add
                        // rejects a repeated name, so those names must differ from each other and
                        // from the three fixed ones.
                        DataTable dtLetrLetterTag = new DataTable("_RecruitmentLetterTagDetails");
                        ds.Tables.Add(dtLetrLetterTag);

                        dtLetrLetterTag.Columns.Add("lt_RIssuer");
                        dtLetrLetterTag.Columns.Add("lt_RReceiver");
                        dtLetrLetterTag.Columns.Add("lt_RReceiver2");
                        for (int i = 0; i < dtVancancyDetails.Rows.Count; i++)
                        {
                            DataRow drVacancy = dtVancancyDetails.Rows[i];
                            dtLetrLetterTag.Columns.Add(ValueConverter.Str(drVacancy["VarName"]));
                        }

                        for (int i = 0; i < dtPositionLevelDetails.Rows.Count; i++)
                        {
                            DataRow drPosition = dtPositionLevelDetails.Rows[i];
                            dtLetrLetterTag.Columns.Add(ValueConverter.Str(drPosition["VariableName"]));
                        }

                        // Exactly one row is added, and the value of every variable is written
                        // into it.
                        DataRow dr = dtLetrLetterTag.NewRow();
                        dtLetrLetterTag.Rows.Add(dr);

                        string dataIssuer = string.Empty;
                        string dataRReceiver = string.Empty;
                        string dataRReceiver2 = string.Empty;

                        for (int i = 0; i < dtVancancyDetails.Rows.Count; i++)
                        {
                            string varVancancyDetails = ValueConverter.Str(dtVancancyDetails.Rows[i]["VarName"]);
                            // Single quotes in the tag are doubled so the Select filter expression
                            // stays valid; for example, a tag it's becomes 'it''s' in the filter.
                            DataRow[] dr2Content = dtContentDetail.Select("lc_VacancyFormLetterTag_ID = '" + varVancancyDetails.Replace("'", "''") + "'");
                            string strContent = string.Empty;
                            for (int j = 0; j < dr2Content.Length; j++)
                            {
                                // Each matching description is followed by ", ", so matches "a"
                                // and "b" give "a, b, ", trailing separator included. A tag with
                                // no matches gets an empty string.
                                strContent = strContent + ValueConverter.Str(dr2Content[j]["lc_Description"]) + ", ";
                            }
                            dr[varVancancyDetails] = strContent;
                            // lt_RReceiver ends up as the values of all vacancy tags joined in row
                            // order.
                            dataRReceiver += strContent;
                        }
                        dr["lt_RReceiver"] = dataRReceiver;

                        for (int i = 0; i < dtPositionLevelDetails.Rows.Count; i++)
                        {
                            string varPositionLevelDetails = ValueConverter.Str(dtPositionLevelDetails.Rows[i]["VariableName"]);
                            // Position level variables are built the same way, matched on
                            // td_VariableName in the dynamic template details, and their joined
                            // values go to lt_RReceiver2.
                            DataRow[] dr2Template = dtTemplateDetails.Select("td_VariableName = '" + varPositionLevelDetails.Replace("'", "''") + "'");
                            string strTemplate = string.Empty;
                            for (int j = 0; j < dr2Template.Length; j++)
                            {
                                strTemplate = strTemplate + ValueConverter.Str(dr2Template[j]["td_Description"]) + ", ";
                            }
                            dr[varPositionLevelDetails] = strTemplate;
                            dataRReceiver2 += strTemplate;
                        }
                        dr["lt_RReceiver2"] = dataRReceiver2;

                        for (int i = 0; i < dtLetterIssuer.Rows.Count; i++)
                        {
                            // Each issuer name is followed by AppManager.NewLine. The Trim below
                            // removes only commas and spaces at either end of the result.
                            dataIssuer = dataIssuer + ValueConverter.Str(dtLetterIssuer.Rows[i]["lt_Name"]) + AppManager.NewLine;
                        }
                        dr["lt_RIssuer"] = dataIssuer.Trim(',', ' ');

                        EasyPay.Core.RecruitmentLetter objLetter = new Core.RecruitmentLetter(Core.RecruitmentLetter.LetterType.VacancyDesigner, null, ds);
                        // The letter format is read from lc_ContentFormat in the first row of the
                        // recipient table, so that table needs at least one row.
                        DataSource = objLetter.ReplaceLetterVariables(ValueConverter.Str(ds.Tables["RecruitmentLetterRecipientDetails"].Rows[0]["lc_ContentFormat"]), 0, true, true);
                        ResultType = Enums.Result.Success;
                    }

                    // Error replaces Success when the DAO reported text in ExcMessage.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "exceptionOccurred";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
            }
        }

        #endregion
    }
}
