/*
 * Serves bank lookups and duplicate-name checks through the IDao interface, taking a
 * HybridDictionary whose qryType entry picks the query. Each query is built as text with
 * Users.CompanyID appended, so results stay within the current company, and is then run by the
 * MSDataTier held in odal. A parameter that is not a HybridDictionary, or a qryType neither method
 * handles, returns null or false without a database call.
 */
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Specialized;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class Bank : BaseDao, IDao
    {
        /// <summary>
        /// Each instance creates its own data tier, and every query in this class runs through it.
        /// </summary>
        MSDataTier odal = new MSDataTier();

        public Bank() { }


        DataTable IDao.SelectData(object objParam, out string Error)
        {
            Error = string.Empty;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objParam1 = (HybridDictionary)objParam;
                if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.FillCombo)
                {
                    // The company ID is the only argument added to the procedure text, so company
                    // 3 simply appends 3.
                    string strQuery = Entity.SPFillBank + Users.CompanyID;
                    return odal.ExecuteDataTable(strQuery, out Error);
                }
                else if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.FillComboRel)
                {
                    string strQuery;
                    // Arguments go in the order PNR, the ColExCompanyID text, then company ID, so
                    // PNR 7 and company 3 give a tail of 7,<ColExCompanyID>,3.
                    strQuery = Entity.SPFillBankRel + ValueConverter.Int(objParam1[Entity.PNR]) + "," + Entity.ColExCompanyID + "," + Users.CompanyID;
                    return odal.ExecuteDataTable(strQuery, out Error);
                }
            }
            return null;
        }

        bool IDao.CheckRecordExist(object objParam, out string Error)
        {
            Error = string.Empty;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objParam1 = (HybridDictionary)objParam;
                string strQuery = string.Empty;

                // Insert flags any bank in the company with the same name. Update excludes the
                // edited row by ID, so resaving it unchanged is not a clash. The CRUDMode entry
                // must unbox to Enums.CRUDMode or the cast throws, and any other mode still runs
                // the empty query.
                if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.Save)
                {
                    if ((Enums.CRUDMode)objParam1[Entity.CRUDMode] == Enums.CRUDMode.Insert)
                    {
                        strQuery = "Select ExCompanyID,BankName from ep_Bank where ExCompanyID =" + Users.CompanyID + " and BankName=" + ValueConverter.StrDBSafe(objParam1[Entity.KeyParam]) + "";
                    }
                    else if ((Enums.CRUDMode)objParam1[Entity.CRUDMode] == Enums.CRUDMode.Update)
                    {
                        strQuery = "Select ExCompanyID,BankName from ep_Bank where ExCompanyID = " + Users.CompanyID + " and BankName = " + ValueConverter.StrDBSafe(objParam1[Entity.KeyParam]) + " and ID <> " + ValueConverter.Int(objParam1[Entity.ID]);
                    }
                    return odal.checkloginexist(strQuery, out Error);
                }
                else if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.Save2)
                {
                    if ((Enums.CRUDMode)objParam1[Entity.CRUDMode] == Enums.CRUDMode.Insert)
                    {
                        strQuery = "Select ExCompanyID,BankName from EP_BANK_BRANCH where ExCompanyID =" + Users.CompanyID + " and BankName =" + ValueConverter.StrDBSafe(objParam1[Entity.KeyParam]) + " and BankID=" + ValueConverter.Int(objParam1[Entity.SColFK]);
                    }
                    else if ((Enums.CRUDMode)objParam1[Entity.CRUDMode] == Enums.CRUDMode.Update)
                    {
                        strQuery = "Select ExCompanyID,BankName from EP_BANK_BRANCH where  ExCompanyID =" + Users.CompanyID + " and BankName =" + ValueConverter.StrDBSafe(objParam1[Entity.KeyParam]) + " and ID <> " + ValueConverter.Int(objParam1[Entity.JID]) + " and BankID=" + ValueConverter.Int(objParam1[Entity.SColFK]);
                    }
                    return odal.checkloginexist(strQuery, out Error);
                }
            }
            return false;
        }
    }
}
