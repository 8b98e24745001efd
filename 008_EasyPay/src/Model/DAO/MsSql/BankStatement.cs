/*
 * Reads, deletes and duplicate-checks bank statement templates and their configuration rows
 * through IDao, using a HybridDictionary whose qryType entry picks the query. Templates live in
 * ep_BankStatement_Template and their identifier rows in tb_BankStatement_Template_Config, linked
 * by template ID. SColPK carries the template ID and IDC a config row ID throughout. Every
 * statement is plain text run through the class's own MSDataTier, and the lookups and duplicate
 * checks are limited to Users.CompanyID.
 */
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Specialized;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class BankStatement : BaseDao, IDao
    {
        MSDataTier odal = new MSDataTier();

        public BankStatement() { }


        DataTable IDao.SelectData(object objParam, out string Error)
        {
            Error = string.Empty;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objParam1 = (HybridDictionary)objParam;
                if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.Fill)
                {
                    string strQuery = Entity.SPFillBankStatement + Users.CompanyID;
                    return odal.ExecuteDataTable(strQuery, out Error);
                }
                else if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.FillComboRel)
                {
                    string strQuery;
                    // Passes SColPK (the template ID), the ExCompanyID column text and the company
                    // ID, comma-separated in that order.
                    strQuery = Entity.SPFillBankStatementRel + ValueConverter.Int(objParam1[Entity.SColPK]) + "," + Entity.ColExCompanyID + "," + Users.CompanyID;
                    return odal.ExecuteDataTable(strQuery, out Error);
                }
            }
            return null;
        }

        int IDao.DeleteData(object objParam, out string Error)
        {
            Error = string.Empty;
            // Unlike the other methods, the parameter is cast without a type check, so any
            // argument that is not a HybridDictionary, null included, throws here instead of
            // returning a default.
            HybridDictionary objParam1 = (HybridDictionary)objParam;

            string function_params = string.Empty;

            if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.Delete)
            {
                // Deleting a template sends one batch of two statements: its config rows first,
                // then the template row itself, so no config row is left with that template ID.
                // With template 12, both statements use 12.
                function_params = "delete from tb_BankStatement_Template_Config where templateid = " + ValueConverter.Int(objParam1[Entity.SColPK]) +
                                  " Delete FROM [ep_BankStatement_Template] WHERE ID = " + ValueConverter.Int(objParam1[Entity.SColPK]);
            }
            else if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.Delete2)
            {
                // Delete2 removes a single config row by IDC and leaves the template in place. If
                // qryType is neither Delete nor Delete2, the empty string is still passed to
                // UpdateDB.
                function_params = "delete from tb_BankStatement_Template_Config where id =" + ValueConverter.Int(objParam1[Entity.IDC]);
            }

            // The returned count is whatever UpdateDB reports for the whole batch.
            int retVal = odal.UpdateDB(function_params, out Error);

            return retVal;
        }

        bool IDao.CheckRecordExist(object objParam, out string Error)
        {
            Error = string.Empty;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objParam1 = (HybridDictionary)objParam;
                string strQuery = string.Empty;

                // Template names must be unique per company. On Update the template's own row,
                // matched by SColPK, is excluded, so resaving it unchanged does not count as a
                // clash.
                if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.Save)
                {
                    if ((Enums.CRUDMode)objParam1[Entity.CRUDMode] == Enums.CRUDMode.Insert)
                    {
                        strQuery = "Select ExCompanyID,TemplateName from ep_BankStatement_Template where ExCompanyID =" + Users.CompanyID + " and TemplateName=" + ValueConverter.StrDBSafe(objParam1[Entity.KeyParam]) + "";
                    }
                    else if ((Enums.CRUDMode)objParam1[Entity.CRUDMode] == Enums.CRUDMode.Update)
                    {
                        strQuery = "Select ExCompanyID,TemplateName from ep_BankStatement_Template where ExCompanyID = " + Users.CompanyID + " and TemplateName = " + ValueConverter.StrDBSafe(objParam1[Entity.KeyParam]) + " and ID <> " + ValueConverter.Int(objParam1[Entity.SColPK]);
                    }
                    return odal.checkloginexist(strQuery, out Error);
                }
                else if(ValueConverter.Str(objParam1[Entity.qryType]) == Entity.SaveC)
                {
                    if ((Enums.CRUDMode)objParam1[Entity.CRUDMode] == Enums.CRUDMode.Insert)
                    {
                        strQuery = "Select ExCompanyID,Identifier from tb_BankStatement_Template_Config where ExCompanyID =" + Users.CompanyID + " and Identifier=" + ValueConverter.StrDBSafe(objParam1[Entity.ColIdentifier]) + " and TemplateID=" + ValueConverter.Int(objParam1[Entity.SColPK]);
                    }
                    else if ((Enums.CRUDMode)objParam1[Entity.CRUDMode] == Enums.CRUDMode.Update)
                    {
                        strQuery = "Select ExCompanyID,Identifier from tb_BankStatement_Template_Config where  ExCompanyID =" + Users.CompanyID + " and Identifier =" + ValueConverter.StrDBSafe(objParam1[Entity.ColIdentifier]) + " and ID <> " + ValueConverter.Int(objParam1[Entity.IDC]) + " and TemplateID=" + ValueConverter.Int(objParam1[Entity.SColPK]);
                    }
                    return odal.checkloginexist(strQuery, out Error);
                }
            }
            return false;
        }
    }
}
