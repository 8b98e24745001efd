/*
 * Reads and saves a company's password policy, and reads the IP address list of the logged-in
 * user, through its own MSDataTier. SelectData and InsertData act only on a HybridDictionary whose
 * key_ModeCRUD value names a known mode. Every statement is scoped by the session's
 * Users.CompanyID; the IP lookup also uses Users.UserID. Unknown modes return null from SelectData
 * and 0 from InsertData.
 */
using System;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class CompanyPasswordPolicy : BaseDao, IDao
    {
        /// <summary>
        /// One data tier per instance, used by both methods.
        /// </summary>
        private DAL.MSDataTier oDataTier = new DAL.MSDataTier();

        public CompanyPasswordPolicy()
        {
        }

        /// <summary>
        /// Supports two modes; any other mode falls through to the final null.
        /// </summary>
        DataTable IDao.SelectData(object arg_oParamObject, out string arg_sErrDesc)
        {
            arg_sErrDesc = string.Empty;

            // Cast Input Object to appropriate type
            if (arg_oParamObject is HybridDictionary)
            {
                // Convert Object to HybridDictionary
                HybridDictionary odic_params = (HybridDictionary)arg_oParamObject;

                if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == Variables.mode_SelectByCompanyID)
                {
                    // The policy row is chosen by the session company alone, so no dictionary
                    // values are read.
                    string sSelectQuery = StringTable.ResolveString(144396778) + Users.CompanyID;

                    return oDataTier.ExecuteDataTable(sSelectQuery, out arg_sErrDesc);

                }

                else if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == Variables.mode_SelectCompanyIP)
                {
                    string sSelectQuery;

                    // The IP list comes from the per-company table EP{CompanyID}_T41_IPRANGE and
                    // is filtered by Users.UserID. For example, company 3 reads EP3_T41_IPRANGE.
                    sSelectQuery = "SELECT	IPAddress FROM	EP" + Users.CompanyID + "_T41_IPRANGE"+
                                  " WHERE	UserID = " + Users.UserID + "";

                    return oDataTier.ExecuteDataTable(sSelectQuery, out arg_sErrDesc);

                }


                




            }
            else
            {
                return null;
            }

            // This is reached when the argument is a dictionary but the mode matches neither
            // branch.
            return null;
        }


        /// <summary>
        /// Saves the policy only in "SaveChanges" mode and returns UpdateDB's result.
        /// </summary>
        int IDao.InsertData(object arg_oParamObject, out string arg_sErrDesc)
        {
            arg_sErrDesc = string.Empty;

            // Cast Input Object to appropriate type
            if (arg_oParamObject is HybridDictionary)
            {
                // Convert Object to HybridDictionary
                HybridDictionary odic_params = (HybridDictionary)arg_oParamObject;


                if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == "SaveChanges")
                {
                    string SqlData = "";

                    // The company ID appears in both parts of the text sent as one batch.
                    SqlData = StringTable.ResolveString(144396383) + Users.CompanyID;
                    // The company ID comes first, then eight integers read under resolved keys in
                    // a fixed order that must match the resolved statement. Each value passes
                    // through ValueConverter.Int.
                    SqlData += StringTable.ResolveString(144396311) + Users.CompanyID + "," +
                              "" + ValueConverter.Int(odic_params[StringTable.ResolveString(144400186)]) + "," +
                              "" + ValueConverter.Int(odic_params[StringTable.ResolveString(144400150)]) + "," +
                              "" + ValueConverter.Int(odic_params[StringTable.ResolveString(144400354)]) + "," +
                              "" + ValueConverter.Int(odic_params[StringTable.ResolveString(144400381)]) + "," +
                              "" + ValueConverter.Int(odic_params[StringTable.ResolveString(144400334)]) + "," +
                              "" + ValueConverter.Int(odic_params[StringTable.ResolveString(144400294)]) + "," +
                              "" + ValueConverter.Int(odic_params[StringTable.ResolveString(144400307)]) + "," +
                              "" + ValueConverter.Int(odic_params[StringTable.ResolveString(144400271)]) + StringTable.ResolveString(143290113);

                    return oDataTier.UpdateDB(SqlData, out arg_sErrDesc);
                }


            }
            else
            {
                return 0;
            }

            // A dictionary with any mode other than "SaveChanges" returns 0.
            return 0;
        }
    }

}
