/*
 * Builds SQL text for appraisal form compositions and their additional-tab question and answer
 * rows, and runs it through one data-tier object held by each instance. Every IDao method takes a
 * HybridDictionary and reads its "TranType" string to pick which statement to build. Values are
 * pulled from the dictionary through ValueConverter and joined into the text, with the current
 * company's Users.CompanyID added to the filters. Callers must set TranType plus every key the
 * chosen branch reads. A TranType that matches no branch leaves the text empty, and that empty
 * text is what reaches the data tier.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using EasyPay.Model;

namespace EasyPay.Model.DAO.MsSql
{
    #region " Database Access Object for PMS_AppraisalFormComposition"

    //Database Access Object (DAO) clas where you can access to the database and get a collection of 
    //data or a dataset.

    public class PMS_AppraisalFormComposition : BaseDao, EasyPay.Model.DAO.IDao
    {
        /// <summary>
        /// The one data tier used by every method of this instance; all reads, writes and error
        /// messages for the instance pass through it.
        /// </summary>
        DAL.MSDataTier mMSDataTier = new DAL.MSDataTier();

		/// <summary>
		/// Nothing to set up here; the data-tier field is created by its initializer before this
		/// body runs.
		/// </summary>
		public PMS_AppraisalFormComposition()
		{

		}


 		#region " IDao Implementation "

		/// <summary>
		/// Returns a DataTable for three TranTypes: "1" gives one form by FormID, "2" gives a
		/// single count row, and "5" gives every composition of a setup. Anything that is not a
		/// HybridDictionary gives null, with err_msg left empty.
		/// </summary>
		System.Data.DataTable EasyPay.Model.DAO.IDao.SelectData(object objBaseBO,out String err_msg)
		{
			string strSQLQuery = string.Empty;
			
			// err_msg is an out parameter, so it must be set before any return, including the null
			// one, which then reports no error.
			err_msg = string.Empty;

			if (objBaseBO is HybridDictionary)
			{
				HybridDictionary objHybridDictBO = (HybridDictionary)objBaseBO;
                //Get only one form
                if (ValueConverter.Str(objHybridDictBO["TranType"]) == "1")
                {
                    // FormID passes through ValueConverter.Int, so it lands in the text as a
                    // number; with FormID 12 and CompanyID 3 the text reads "... where formID=12
                    // and empcompanyid=3".
                    strSQLQuery = "select * from pms_appraisalformcomposition where formID=" + ValueConverter.Int(objHybridDictBO["FormID"]) + " and empcompanyid=" + Users.CompanyID;
                }
                //Get the number of form needed to complete
                else if (ValueConverter.Str(objHybridDictBO["TranType"]) == "2")
                {
                    // Counts the setup's rows in which keyEmpID is the appraisee or the
                    // raterlevel2 value; because of the OR, a row where both match is counted
                    // once. The single result column is named "total", and callers read it by that
                    // name.
                    strSQLQuery = @"select count(*) as total from pms_appraisalformcomposition
where appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["SetupID"]) + @"
and (appraisee=" + ValueConverter.Int(objHybridDictBO["keyEmpID"]) + @"
or raterlevel2=" + ValueConverter.Int(objHybridDictBO["keyEmpID"]) + @")
and empcompanyid=" + Users.CompanyID + @"
and empcompanyid=" + Users.CompanyID;
                }
                //Get all forms of the setup
                else if (ValueConverter.Str(objHybridDictBO["TranType"]) == "5")
                {
                    // Unlike TranType "1", this returns every composition row of the setup rather
                    // than one form.
                    strSQLQuery = @"select * from pms_appraisalformcomposition
where appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["SetupID"]) + " and empcompanyid=" + Users.CompanyID;
                }
				// Any failure text from the data tier comes back through err_msg.
				return mMSDataTier.ExecuteDataTable(strSQLQuery,out err_msg);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Only TranType "10" builds any text: four SELECT statements in one batch, in this order:
		/// compositions of the setup, its additional tabs, questions, then answers.
		/// </summary>
		System.Data.DataSet EasyPay.Model.DAO.IDao.SelectDataSet(object objBaseBO,out String err_msg)
		{
			string strSQLQuery = string.Empty;

			err_msg = string.Empty;

			if (objBaseBO is HybridDictionary)
			{
				HybridDictionary objHybridDictBO = (HybridDictionary)objBaseBO;

                //Check if additional tab already has entry
                if (ValueConverter.Str(objHybridDictBO["TranType"]) == "10")
                {
                    // Statements in the batch are separated only by whitespace, which T-SQL
                    // accepts between statements.
                    strSQLQuery = @"select * from pms_appraisalformcomposition
where appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["SetupID"]) + " and empcompanyid=" + Users.CompanyID;
                    // From here on, filters are appended to the end of the text, so each one
                    // attaches to whichever SELECT was added last; the company and School-library
                    // filters below belong to this additional-tab query and must come before the
                    // next SELECT is added.
                    strSQLQuery += @" SELECT * FROM PMS_AppraisalFormCompositionAddTab
where appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["SetupID"]) + " and empcompanyid=" + Users.CompanyID;
                    strSQLQuery = strSQLQuery + " and empcompanyid=" + Users.CompanyID;
                    //Validate where clause
                    if (ValueConverter.Str(objHybridDictBO["Format"]) == "School" && !ValueConverter.IsBlank(objHybridDictBO["Library"]))
                    {
                        // Single quotes in Library are doubled so the value stays inside its
                        // literal; Lib'1 becomes library='Lib''1'.
                        strSQLQuery = strSQLQuery + " and library='" + ValueConverter.Str(objHybridDictBO["Library"]).Replace("'", "''") + "'";
                    }
                    // The question query gets its own company filter, and the Corporate-library
                    // filter rather than the School one.
                    strSQLQuery += @" SELECT * FROM PMS_AppraisalFormCompositionAddTabQuestion";
                    strSQLQuery = strSQLQuery + " where empcompanyid=" + Users.CompanyID;
                    if (ValueConverter.Str(objHybridDictBO["Format"]) == "Corporate" && !ValueConverter.IsBlank(objHybridDictBO["Library"]))
                    {
                        strSQLQuery = strSQLQuery + " and library='" + ValueConverter.Str(objHybridDictBO["Library"]).Replace("'", "''") + "'";
                    }
                    // ORDER BY must come after the optional library condition; appended earlier,
                    // the "and library" text would follow the ORDER BY.
                    strSQLQuery += @" order by keyID";
                    // The answers query takes only the company filter, so it returns every answer
                    // row of the company, not just those of this setup.
                    strSQLQuery = strSQLQuery + @" SELECT * FROM PMS_AppraisalFormCompositionAddTabAnswer
where empcompanyid=" + Users.CompanyID;
                }

				// The data tier gets the whole batch in a single call.
				return mMSDataTier.ExecuteDataSet(strSQLQuery,out err_msg);
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// TranType "3" inserts one composition row and returns the highest KeyID from the scalar
        /// call. TranType "4" inserts an additional-tab row plus one answer row per grid cell. The
        /// int returned is the scalar result run through ValueConverter.Int.
        /// </summary>
        int EasyPay.Model.DAO.IDao.InsertData(object objBaseBO, out String err_msg)
        {
            err_msg = string.Empty;
            string strSQLQuery = string.Empty;
            int intSuccess = 0;

            if (objBaseBO is HybridDictionary)
            {
                HybridDictionary objHybridDictBO = (HybridDictionary)objBaseBO;

                //Insert Composition
                if (ValueConverter.Str(objHybridDictBO["TranType"]) == "3")
                {
                    // 46 columns are listed: four header columns, then fourteen per level for
                    // levels 2 to 4 (ids 1–7 and weights 1w–7w). The values appended below follow
                    // this exact order, so adding a column means adding its value at the same
                    // position.
                    strSQLQuery = @"insert into PMS_AppraisalFormComposition(empcompanyid,AppraisalSetupID,formcode,quote,level2id1,level2id2,level2id3,level2id4,level2id5,level2id6,level2id7,level2id1w,level2id2w,level2id3w,level2id4w,level2id5w,level2id6w,level2id7w,level3id1,level3id2,level3id3,level3id4,level3id5,level3id6,level3id7,level3id1w,level3id2w,level3id3w,level3id4w,level3id5w,level3id6w,level3id7w,level4id1,level4id2,level4id3,level4id4,level4id5,level4id6,level4id7,level4id1w,level4id2w,level4id3w,level4id4w,level4id5w,level4id6w,level4id7w)values(";
                    strSQLQuery += "" + Users.CompanyID + ",";
                    // The setup id is read from the key "keyIDPhaseSetup", the same key the update
                    // and delete paths use.
                    strSQLQuery += @"" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + ",";
                    // FormCode is the only text value; its quotes are doubled the same way as
                    // Library in the select path.
                    strSQLQuery += "'" + ValueConverter.Str(objHybridDictBO["FormCode"]).Replace("'", "''") + "',";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["Quote"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level2id1"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level2id2"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level2id3"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level2id4"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level2id5"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level2id6"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level2id7"]) + ",";
                    // The weight columns also pass through ValueConverter.Int, so weights are
                    // stored as whole numbers.
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level2id1w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level2id2w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level2id3w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level2id4w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level2id5w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level2id6w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level2id7w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level3id1"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level3id2"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level3id3"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level3id4"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level3id5"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level3id6"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level3id7"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level3id1w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level3id2w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level3id3w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level3id4w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level3id5w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level3id6w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level3id7w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level4id1"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level4id2"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level4id3"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level4id4"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level4id5"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level4id6"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level4id7"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level4id1w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level4id2w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level4id3w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level4id4w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level4id5w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level4id6w"]) + ",";
                    strSQLQuery += "" + ValueConverter.Int(objHybridDictBO["level4id7w"]) + ")";

                    // The trailing SELECT supplies the scalar read back below, which is the
                    // highest KeyID in the table after the insert has run.
                    strSQLQuery += "; select max(KeyID) from PMS_AppraisalFormComposition";
                }
                //Insert Additonal Tab
                else if (ValueConverter.Str(objHybridDictBO["TranType"]) == "4")
                {
                    // The additional-tab row takes its setup id from keyIDPhaseSetup; each answer
                    // row below takes its own setup id from the grid cell instead.
                    strSQLQuery = "insert into PMS_AppraisalFormCompositionAddTab(AppraisalSetupid,empcompanyid)values(" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + "," + ValueConverter.Int(Users.CompanyID) + ")";

                    // GridArrayPairs must be a two-dimensional string array; a null value fails at
                    // GetUpperBound.
                    System.String[,] gridPair = (System.String[,])objHybridDictBO["GridArrayPairs"];
                    // GetUpperBound gives the last index, not the count, hence <=; every row and
                    // column cell becomes one answer insert.
                    for (int i = 0; i <= gridPair.GetUpperBound(0); i++)
                    {
                        for (int j = 0; j <= gridPair.GetUpperBound(1); j++)
                        {
                            string text = ValueConverter.Str(gridPair[i, j]);
                            // Each cell must split into at least three comma parts, or KeyValue[2]
                            // throws; "7,15,80.5" inserts percentmarks 80.5, AppraisalSetupid 7
                            // and questionid 15.
                            string[] KeyValue = ValueConverter.Str(text).Split(new Char[] { ',' });
                            strSQLQuery = strSQLQuery + ";insert into PMS_AppraisalFormCompositionAddTabAnswer(percentmarks,AppraisalSetupid,questionid,empcompanyid)values(";
                            // Percent marks use ValueConverter.Dbl, so fractional marks survive,
                            // unlike the integer ids.
                            strSQLQuery += "" + ValueConverter.Dbl(KeyValue[2]) + ",";
                            strSQLQuery += "" + ValueConverter.Int(KeyValue[0]) + ",";
                            strSQLQuery += "" + ValueConverter.Int(KeyValue[1]) + ",";
                            strSQLQuery += "" + ValueConverter.Int(Users.CompanyID) + ")";

                        }
                    }
                   
                }
            }
            // The whole batch for the chosen branch runs in one scalar call.
            intSuccess = ValueConverter.Int(mMSDataTier.GetExecuteScalar(strSQLQuery, out err_msg));

            return intSuccess;
        }

        /// <summary>
        /// TranType "3" rewrites the composition columns for the setup and then removes the rows of
        /// any rater group whose level-2 flag is off. TranType "5" deletes additional-tab answers
        /// for the listed question ids. The returned int is whatever UpdateDB returns.
        /// </summary>
        int EasyPay.Model.DAO.IDao.UpdateData(object objBaseBO, out String err_msg)
        {
            err_msg = string.Empty;
            string strSQLQuery = string.Empty;
            int intSuccess = 0;

            if (objBaseBO is HybridDictionary)
            {
                HybridDictionary objHybridDictBO = (HybridDictionary)objBaseBO;
                if (ValueConverter.Str(objHybridDictBO["TranType"]) == "3")
                {
                    // Each assignment names its column, so the order of the SET list does not
                    // matter; every column is rewritten on each call, so the caller must supply
                    // all of them.
                    strSQLQuery = @"update PMS_AppraisalFormComposition set formcode='" + ValueConverter.Str(objHybridDictBO["FormCode"]).Replace("'", "''") + "',";
                    strSQLQuery += "quote=" + ValueConverter.Int(objHybridDictBO["Quote"]) + ",";
                    strSQLQuery += "level2id1=" + ValueConverter.Int(objHybridDictBO["level2id1"]) + ",";
                    strSQLQuery += "level2id2=" + ValueConverter.Int(objHybridDictBO["level2id2"]) + ",";
                    strSQLQuery += "level2id3=" + ValueConverter.Int(objHybridDictBO["level2id3"]) + ",";
                    strSQLQuery += "level2id4=" + ValueConverter.Int(objHybridDictBO["level2id4"]) + ",";
                    strSQLQuery += "level2id5=" + ValueConverter.Int(objHybridDictBO["level2id5"]) + ",";
                    strSQLQuery += "level2id6=" + ValueConverter.Int(objHybridDictBO["level2id6"]) + ",";
                    strSQLQuery += "level2id7=" + ValueConverter.Int(objHybridDictBO["level2id7"]) + ",";
                    strSQLQuery += "level2id1w=" + ValueConverter.Int(objHybridDictBO["level2id1w"]) + ",";
                    strSQLQuery += "level2id2w=" + ValueConverter.Int(objHybridDictBO["level2id2w"]) + ",";
                    strSQLQuery += "level2id3w=" + ValueConverter.Int(objHybridDictBO["level2id3w"]) + ",";
                    strSQLQuery += "level2id4w=" + ValueConverter.Int(objHybridDictBO["level2id4w"]) + ",";
                    strSQLQuery += "level2id5w=" + ValueConverter.Int(objHybridDictBO["level2id5w"]) + ",";
                    strSQLQuery += "level2id6w=" + ValueConverter.Int(objHybridDictBO["level2id6w"]) + ",";
                    strSQLQuery += "level3id2=" + ValueConverter.Int(objHybridDictBO["level3id2"]) + ",";
                    strSQLQuery += "level3id3=" + ValueConverter.Int(objHybridDictBO["level3id3"]) + ",";
                    strSQLQuery += "level2id7w=" + ValueConverter.Int(objHybridDictBO["level2id7w"]) + ",";
                    strSQLQuery += "level3id1=" + ValueConverter.Int(objHybridDictBO["level3id1"]) + ",";
                    strSQLQuery += "level3id4=" + ValueConverter.Int(objHybridDictBO["level3id4"]) + ",";
                    strSQLQuery += "level3id5=" + ValueConverter.Int(objHybridDictBO["level3id5"]) + ",";
                    strSQLQuery += "level3id6=" + ValueConverter.Int(objHybridDictBO["level3id6"]) + ",";
                    strSQLQuery += "level3id7=" + ValueConverter.Int(objHybridDictBO["level3id7"]) + ",";
                    strSQLQuery += "level3id1w=" + ValueConverter.Int(objHybridDictBO["level3id1w"]) + ",";
                    strSQLQuery += "level3id2w=" + ValueConverter.Int(objHybridDictBO["level3id2w"]) + ",";
                    strSQLQuery += "level3id3w=" + ValueConverter.Int(objHybridDictBO["level3id3w"]) + ",";
                    strSQLQuery += "level3id4w=" + ValueConverter.Int(objHybridDictBO["level3id4w"]) + ",";
                    strSQLQuery += "level3id5w=" + ValueConverter.Int(objHybridDictBO["level3id5w"]) + ",";
                    strSQLQuery += "level3id6w=" + ValueConverter.Int(objHybridDictBO["level3id6w"]) + ",";
                    strSQLQuery += "level3id7w=" + ValueConverter.Int(objHybridDictBO["level3id7w"]) + ",";
                    strSQLQuery += "level4id1=" + ValueConverter.Int(objHybridDictBO["level4id1"]) + ",";
                    strSQLQuery += "level4id2=" + ValueConverter.Int(objHybridDictBO["level4id2"]) + ",";
                    strSQLQuery += "level4id3=" + ValueConverter.Int(objHybridDictBO["level4id3"]) + ",";
                    strSQLQuery += "level4id4=" + ValueConverter.Int(objHybridDictBO["level4id4"]) + ",";
                    strSQLQuery += "level4id5=" + ValueConverter.Int(objHybridDictBO["level4id5"]) + ",";
                    strSQLQuery += "level4id6=" + ValueConverter.Int(objHybridDictBO["level4id6"]) + ",";
                    strSQLQuery += "level4id7=" + ValueConverter.Int(objHybridDictBO["level4id7"]) + ",";
                    strSQLQuery += "level4id1w=" + ValueConverter.Int(objHybridDictBO["level4id1w"]) + ",";
                    strSQLQuery += "level4id2w=" + ValueConverter.Int(objHybridDictBO["level4id2w"]) + ",";
                    strSQLQuery += "level4id3w=" + ValueConverter.Int(objHybridDictBO["level4id3w"]) + ",";
                    strSQLQuery += "level4id4w=" + ValueConverter.Int(objHybridDictBO["level4id4w"]) + ",";
                    strSQLQuery += "level4id5w=" + ValueConverter.Int(objHybridDictBO["level4id5w"]) + ",";
                    strSQLQuery += "level4id6w=" + ValueConverter.Int(objHybridDictBO["level4id6w"]) + ",";
                    strSQLQuery += "level4id7w=" + ValueConverter.Int(objHybridDictBO["level4id7w"]);

                    // The filter is by setup and company, not by KeyID, so every composition row
                    // of the setup receives the same values.
                    strSQLQuery += " where appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + " and empcompanyid=" + Users.CompanyID;

                    //The below code is to remove if corporate is Appraisee
                    if (!(ValueConverter.Bool(objHybridDictBO["level2id1"])))
                    {
                        strSQLQuery = strSQLQuery + "; delete from PMS_AppraisalFormComposition where raterlevel=" + Enums.AppraisalRaterGroup.Appraisee + " and appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + " and empcompanyid=" + Users.CompanyID;
                        strSQLQuery = strSQLQuery + "; delete from PMS_AppraisalFormCompositionWeighting where raterlevel=" + Enums.AppraisalRaterGroup.Appraisee + " and appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + "";
                    }
                    //The below code is to remove if corporate is Manager
                    if (!(ValueConverter.Bool(objHybridDictBO["level2id2"])))
                    {
                        strSQLQuery = strSQLQuery + "; delete from PMS_AppraisalFormComposition where raterlevel=" + Enums.AppraisalRaterGroup.Manager + " and appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + " and empcompanyid=" + Users.CompanyID;
                        strSQLQuery = strSQLQuery + "; delete from PMS_AppraisalFormCompositionWeighting where raterlevel=" + Enums.AppraisalRaterGroup.Manager + " and appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + "";
                    }
                    //The below code is to remove if corporate is peers
                    if (!(ValueConverter.Bool(objHybridDictBO["level2id5"])))
                    {
                        strSQLQuery = strSQLQuery + "; delete from PMS_AppraisalFormComposition where raterlevel=" + Enums.AppraisalRaterGroup.Peers + " and appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + " and empcompanyid=" + Users.CompanyID;
                        strSQLQuery = strSQLQuery + "; delete from PMS_AppraisalFormCompositionWeighting where raterlevel=" + Enums.AppraisalRaterGroup.Peers + " and appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + "";
                    }
                    //The below code is to remove if corporate is subordinates
                    if (!(ValueConverter.Bool(objHybridDictBO["level2id6"])))
                    {
                        strSQLQuery = strSQLQuery + "; delete from PMS_AppraisalFormComposition where raterlevel=" + Enums.AppraisalRaterGroup.Subordinates + " and appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + " and empcompanyid=" + Users.CompanyID;
                        strSQLQuery = strSQLQuery + "; delete from PMS_AppraisalFormCompositionWeighting where raterlevel=" + Enums.AppraisalRaterGroup.Subordinates + " and appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + "";
                    }
                    //The below code is to remove if corporate is vendor
                    if (!(ValueConverter.Bool(objHybridDictBO["level2id3"])))
                    {
                        strSQLQuery = strSQLQuery + "; delete from PMS_AppraisalFormComposition where raterlevel=" + Enums.AppraisalRaterGroup.Vendor + " and appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + " and empcompanyid=" + Users.CompanyID;
                        strSQLQuery = strSQLQuery + "; delete from PMS_AppraisalFormCompositionWeighting where raterlevel=" + Enums.AppraisalRaterGroup.Vendor + " and appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + "";
                    }
                    //The below code is to remove if corporate is customers
                    if (!(ValueConverter.Bool(objHybridDictBO["level2id7"])))
                    {
                        strSQLQuery = strSQLQuery + "; delete from PMS_AppraisalFormComposition where raterlevel=" + Enums.AppraisalRaterGroup.Customers + " and appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + " and empcompanyid=" + Users.CompanyID;
                        strSQLQuery = strSQLQuery + "; delete from PMS_AppraisalFormCompositionWeighting where raterlevel=" + Enums.AppraisalRaterGroup.Customers + " and appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + "";
                    }
                    //The below code is to remove if corporate is others
                    if (!(ValueConverter.Bool(objHybridDictBO["level2id4"])))
                    {
                        strSQLQuery = strSQLQuery + "; delete from PMS_AppraisalFormComposition where raterlevel=" + Enums.AppraisalRaterGroup.Other + " and appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + " and empcompanyid=" + Users.CompanyID;
                        strSQLQuery = strSQLQuery + "; delete from PMS_AppraisalFormCompositionWeighting where raterlevel=" + Enums.AppraisalRaterGroup.Other + " and appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + "";
                    }

                }
                //Edit Composition Additional tabs
                else if (ValueConverter.Str(objHybridDictBO["TranType"]) == "5")
                {
                    // KeyIDs is a comma-separated list of question ids; "4,9" adds two deletes,
                    // one for questionid=4 and one for questionid=9, both limited to this setup
                    // and company.
                    String[] KeyPairs = ValueConverter.Str(objHybridDictBO["KeyIDs"]).Split(new Char[] { ',' });
                    strSQLQuery = string.Empty;
                    for (int i = 0; i < KeyPairs.Length; i++)
                    {
                        strSQLQuery = strSQLQuery + "; delete from PMS_AppraisalFormCompositionAddTabAnswer where appraisalsetupid=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + " and questionid=" + ValueConverter.Int(KeyPairs[i]) + " and empcompanyid=" + Users.CompanyID;
                    }
                }
            }
            // For TranType 3, this runs the update together with the rater-group deletes as one
            // batch.
            intSuccess = mMSDataTier.UpdateDB(strSQLQuery, out err_msg);

            return intSuccess;
        }
		
		/// <summary>
		/// Casts without a type check, so input that is not a HybridDictionary throws instead of
		/// returning. Only TranType "0" builds a statement, and it removes every composition row of
		/// the setup for the company.
		/// </summary>
		int EasyPay.Model.DAO.IDao.DeleteData(object objBaseBO, out String err_msg)
		{
            err_msg = string.Empty;
			HybridDictionary objHybridDictBO=(HybridDictionary)objBaseBO;
			string strSQLQuery = string.Empty;

			if (ValueConverter.Str(objHybridDictBO["TranType"]) == "0")
			{
                // Only the composition table is touched here; additional-tab and weighting rows
                // for the setup are left in place.
                strSQLQuery = "delete from PMS_AppraisalFormComposition where AppraisalSetupID=" + ValueConverter.Int(objHybridDictBO["keyIDPhaseSetup"]) + " and empcompanyid=" + Users.CompanyID;
			}
			return mMSDataTier.UpdateDB(strSQLQuery,out err_msg);
		}

		bool EasyPay.Model.DAO.IDao.CheckRecordExist(object objBaseBO,out String err_msg)
		{
			err_msg = string.Empty;
			if (objBaseBO is  HybridDictionary)
			{
				HybridDictionary objHybridDictBO=(HybridDictionary)objBaseBO;
			
				string strSQLQuery = string.Empty;
		
				return mMSDataTier.checkloginexist(strSQLQuery,out err_msg);

			}
			else
			{
				// Input that is not a HybridDictionary reports no record, with err_msg left empty.
				return false;
			}
		}

		#endregion
    }

    #endregion

    
}
