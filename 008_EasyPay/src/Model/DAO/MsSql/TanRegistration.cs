/*
 * Reads and writes registration rows, along with country, state and city lookups. Each call
 * dispatches on the QueryName entry of a HybridDictionary and runs SQL text through a private
 * MSDataTier. Every query it builds filters by Users.CompanyID, except DeleteRegisterTan, which
 * takes COMPANY_ID from the dictionary. CheckRecordExist picks a counting query from the CRUD_Mode
 * entry. InsertData either sets a register flag on listed cities or runs the registration save
 * statement, and DeleteData removes one registration by key.
 */
#region Using Directives

using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web;
#endregion

namespace EasyPay.Model.DAO.MsSql
{
    public class TanRegistration : BaseDao, IDao
    {
        #region Objects
       /// <summary>
       /// All queries of an instance go through this single data tier object.
       /// </summary>
       private  DAL.MSDataTier dataTier = new DAL.MSDataTier();

        #endregion

        #region Constructor
        public TanRegistration()
        { }
        #endregion

        #region IDao Members

        /// <summary>
        /// Returns null when the argument is not a HybridDictionary or when no QueryName branch
        /// matches.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string errMessage)
        {
            errMessage = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary iht= (HybridDictionary)obj;
                // Some query names below are literals and others are resolved from the string
                // table. A literal name can therefore match only one branch even where two return
                // the same data.
                if ((ValueConverter.Str(iht["QueryName"]) == "GetTanRegistrationDetails"))
			    {
					// SelectNewKeyNo1 runs this same full-row query on TBL_REGISTRATION.
					string strSQl1 = "SELECT * FROM TBL_REGISTRATION where COMPANY_ID=" + Users.CompanyID;
				    return dataTier.ExecuteDataTable(strSQl1, out errMessage); 
				}
                else if ((ValueConverter.Str(iht["QueryName"]) == "GetTanRegistrationCountry"))
			    {
					string strSQl2 = "SELECT * FROM TBL_COUNTRY_MASTER where COMPANY_ID=" + Users.CompanyID;
				    return dataTier.ExecuteDataTable(strSQl2, out errMessage); 
				}
                else if ((ValueConverter.Str(iht["QueryName"]) == "GetTanRegistrationState"))
			    {
					// States are fixed to COUNTRY_ID=1 and sorted by description.
					string strSQl3 = "SELECT * FROM TBL_STATE_MASTER where COUNTRY_ID=1 AND COMPANY_ID=" + Users.CompanyID + " ORDER BY STATE_DESCRIPTION";
				    return dataTier.ExecuteDataTable(strSQl3, out errMessage); 
				}
                else if ((ValueConverter.Str(iht["QueryName"]) == "GetCityMaster"))
			    {
					string strSql1 = "SELECT * FROM TBL_CITY_MASTER where COMPANY_ID=" + Users.CompanyID;
				    return dataTier.ExecuteDataTable(strSql1, out errMessage); 
				}
                else if ((ValueConverter.Str(iht["QueryName"]) == StringTable.ResolveString(145184328)))
			    {
			    	// Unlike the literal branches, these dictionary entries are concatenated as
			    	// they are, without passing through ValueConverter.
			    	string strSql2 = StringTable.ResolveString(145184301) + iht[StringTable.ResolveString(145184211)] + StringTable.ResolveString(145184161) + iht[StringTable.ResolveString(143686267)] + StringTable.ResolveString(145184132) + Users.CompanyID;
			    	strSql2 = strSql2 + StringTable.ResolveString(145184154) + iht[StringTable.ResolveString(145183793)] + StringTable.ResolveString(145183749);
				    return dataTier.ExecuteDataTable(strSql2, out errMessage); 
				}
                else if ((ValueConverter.Str(iht["QueryName"]) == "SelectNewKeyNo1"))
			    {
					string strSql3 = "SELECT * FROM TBL_REGISTRATION where COMPANY_ID=" + Users.CompanyID;
				    return dataTier.ExecuteDataTable(strSql3, out errMessage); 
				}
                else if ((ValueConverter.Str(iht["QueryName"]) == StringTable.ResolveString(145183953)))
			    {
			    	// The same three dictionary entries and the session company are repeated in
			    	// three consecutive parts of one long statement.
			    	string strSql4 = StringTable.ResolveString(145183906) + iht[StringTable.ResolveString(145184211)] + StringTable.ResolveString(145183726) + iht[StringTable.ResolveString(143686267)] + StringTable.ResolveString(145183692) + Users.CompanyID + StringTable.ResolveString(145183749);
			    	strSql4 = strSql4 + StringTable.ResolveString(145183651) + iht[StringTable.ResolveString(145183793)] + StringTable.ResolveString(145183334) + iht[StringTable.ResolveString(145184211)];
			    	strSql4 = strSql4 + StringTable.ResolveString(145183309) + iht[StringTable.ResolveString(143686267)] + StringTable.ResolveString(143259089) + Users.CompanyID + StringTable.ResolveString(145183749);
			    	strSql4 = strSql4 + StringTable.ResolveString(145183265) + iht[StringTable.ResolveString(145183793)] + StringTable.ResolveString(145183457) + iht[StringTable.ResolveString(145184211)];
			    	strSql4 = strSql4 + StringTable.ResolveString(145183437) + iht[StringTable.ResolveString(143686267)] + StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(145183749);
				    return dataTier.ExecuteDataTable(strSql4, out errMessage); 
				}
                else if ((ValueConverter.Str(iht["QueryName"]) == StringTable.ResolveString(145183398)))
			    {
					// Returns the same country list as GetTanRegistrationCountry, but under a name
					// resolved from the string table.
					string strSql5 = "SELECT * FROM TBL_COUNTRY_MASTER where COMPANY_ID=" + Users.CompanyID;
				    return dataTier.ExecuteDataTable(strSql5, out errMessage); 
				}
                else if ((ValueConverter.Str(iht["QueryName"]) == StringTable.ResolveString(145183412)))
			    {
					// CITY_REGISTER_COUNT is converted with Int and spliced after the session
					// company.
					string strSql6 = StringTable.ResolveString(145183366) + Users.CompanyID + StringTable.ResolveString(145182746) + ValueConverter.Int(iht["CITY_REGISTER_COUNT"]);
				    return dataTier.ExecuteDataTable(strSql6, out errMessage); 
				}
            }
            return null;
        }

        /// <summary>
        /// CRUD_Mode must be present and hold an Enums.CRUDMode. Unboxing a missing (null) entry to
        /// the enum throws a NullReferenceException.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string errMessage)
        {
            errMessage = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary iht = (HybridDictionary)obj;
                string sql = string.Empty;
				if((Enums.CRUDMode)iht["CRUD_Mode"] == Enums.CRUDMode.Insert)
				{
				    // Insert mode counts every registration of the company, whatever else the
				    // dictionary holds.
				    sql = "SELECT COUNT(REGISTRATION_ID)FROM TBL_REGISTRATION WHERE COMPANY_ID = " + Users.CompanyID;
				}
				else if((Enums.CRUDMode)iht["CRUD_Mode"] == Enums.CRUDMode.Update)
				{
					// In update mode, REGISTRATION_ID <> excludes the row being edited, so a row
					// that matches only itself is not counted.
					sql = "SELECT COUNT(REGISTRATION_ID) FROM TBL_REGISTRATION WHERE COMPANY_ID = " + Users.CompanyID + " AND ACK_NO=" + ValueConverter.StrDBSafe(iht["AckNo"]) + " AND QUARTER_YEAR=" + ValueConverter.StrDBSafe(iht["Year"]) + "  AND REGISTRATION_ID <> " + ValueConverter.Int(iht["REGISTRATION_ID"]);
				}
				else if((Enums.CRUDMode)iht["CRUD_Mode"] == Enums.CRUDMode.Delete)
				{
                    // Delete mode sends two counting statements with the same filter in one batch.
                    sql = "SELECT COUNT(FINANCIAL_YEAR)FROM TBL_REGISTRATION WHERE QUARTER_YEAR=" + ValueConverter.Int(iht["Quarter"]) + " AND COMPANY_ID=" + Users.CompanyID;
                    sql = sql + " select count(FINANCIAL_YEAR) FROM TBL_REGISTRATION WHERE QUARTER_YEAR=" + ValueConverter.Int(iht["Quarter"]) + " AND COMPANY_ID=" + Users.CompanyID;
				}
               // A mode other than the three handled leaves sql empty, and it is still passed to
               // checkloginexist.
               return dataTier.checkloginexist(sql,out errMessage);
                
            }

           return false;
            
        }

        int IDao.InsertData(object obj, out string errMessage)
        {
            errMessage = string.Empty;
            string sqlQuery = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)obj;
                sqlQuery = "";

                if (ValueConverter.Str(ht["QueryName"]) == "UpdateCityRegister")
                {
                    // CITY_ID holds a comma-separated list, and blank entries are skipped. For
                    // example, "3,,7" yields two UPDATE statements, one for city 3 and one for
                    // city 7, both setting the same REGISTER_FLAG value.
                    string[] StrCity = ValueConverter.Str(ht["CITY_ID"]).Split(char.Parse(","));
                    string strConcat = "";
                    sqlQuery = "";
                    for (int i = 0; i < StrCity.Length; i++)
                    {
                        if (!ValueConverter.IsBlank(StrCity[i]))
                        {
                            sqlQuery = sqlQuery + strConcat;
                            // Each statement ends in a semicolon, so all the updates run as one
                            // batch through UpdateDB.
                            sqlQuery = sqlQuery + " UPDATE  TBL_CITY_MASTER SET REGISTER_FLAG=" + ValueConverter.Int(ht["CITY_REGISTER_COUNT"]) + " WHERE COMPANY_ID=" + Users.CompanyID + " AND CITY_ID=" + ValueConverter.Int(StrCity[i]) + " ;";
                        }
                    }
                }
                else if (ValueConverter.Str(ht["QueryName"]) == "SaveTanRegistration")
                {
                    // The statement is assembled from string-table pieces. The same string entry
                    // and the same four integer entries are each used twice, together with the
                    // session company twice.
                    sqlQuery = StringTable.ResolveString(145186134) + ValueConverter.Str(ht[StringTable.ResolveString(145186075)]);
                    sqlQuery = sqlQuery + StringTable.ResolveString(145186281) + ValueConverter.Int(ht[StringTable.ResolveString(145186257)]) + StringTable.ResolveString(145186208) + ValueConverter.Int(ht[StringTable.ResolveString(145186197)]);
                    sqlQuery = sqlQuery + StringTable.ResolveString(145185916) + ValueConverter.Int(ht[StringTable.ResolveString(145185864)]) + StringTable.ResolveString(145185880) + ValueConverter.Int(ht[StringTable.ResolveString(145185840)]);
                    sqlQuery = sqlQuery + StringTable.ResolveString(144229230) + Users.CompanyID;
                    sqlQuery = sqlQuery + StringTable.ResolveString(145185807) + ValueConverter.Str(ht[StringTable.ResolveString(145186075)]) + StringTable.ResolveString(143282923) + Users.CompanyID;
                    sqlQuery = sqlQuery + StringTable.ResolveString(143288297) + ValueConverter.Int(ht[StringTable.ResolveString(145185864)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ht[StringTable.ResolveString(145186257)]);
                    sqlQuery = sqlQuery + StringTable.ResolveString(143288297) + ValueConverter.Int(ht[StringTable.ResolveString(145186197)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ht[StringTable.ResolveString(145185840)]) + StringTable.ResolveString(143290360);
                    sqlQuery = sqlQuery + StringTable.ResolveString(143333946);
                }
                // When no branch matches, the empty sqlQuery is still sent to UpdateDB and its
                // result is returned.
                return dataTier.UpdateDB(sqlQuery, out errMessage);
            }
            return 0;
        }
          
        
        /// <summary>
        /// The argument is cast without a type check. A non-dictionary object throws
        /// InvalidCastException, and null fails when the QueryName entry is read.
        /// </summary>
        int IDao.DeleteData(object obj, out string errMessage)
        {
            errMessage = string.Empty;
            HybridDictionary ht = (HybridDictionary)obj;
            string sqlQuery = string.Empty;
            if (ValueConverter.Str(ht["QueryName"]) == "DeleteRegisterTan")
            {
                // Both values come from the dictionary as integers. The company comes from
                // COMPANY_ID, not from Users.CompanyID.
                sqlQuery = "DELETE FROM TBL_REGISTRATION WHERE REGISTRATION_ID=" + ValueConverter.Int(ht["KEY_FIELD"]) + "and COMPANY_ID=" + ValueConverter.Int(ht["COMPANY_ID"]) + " ";
            }
            // Any other QueryName sends an empty statement to UpdateDB.
            return dataTier.UpdateDB(sqlQuery, out errMessage);
        }
        #endregion
    }
}
