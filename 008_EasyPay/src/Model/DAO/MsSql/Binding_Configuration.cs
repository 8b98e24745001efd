/*
 * Reads and writes rows of tb_Binding_Config for the current company through a data-tier object,
 * behind the IDao interface. Each method takes an object, acts only when it is a HybridDictionary,
 * and reads its qryType entry to choose which SQL text to build. The text is built by
 * concatenating dictionary values passed through ValueConverter, with Users.CompanyID added in
 * select, existence, insert and update statements. It then goes to one shared MSDataTier for
 * execution, and any error text comes back through the out parameter. Insert returns the new row's
 * ID, while delete and update return what UpdateDB reports.
 */
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Specialized;
using DAL;


namespace EasyPay.Model.DAO.MsSql
{
   /// <summary>
   /// All members are explicit IDao implementations, so callers can reach them only through an IDao
   /// reference, not through a Binding_Configuration variable.
   /// </summary>
   public class Binding_Configuration: BaseDao, IDao
    {
        /// <summary>
        /// One data-tier instance is created with each object and used by every query method below.
        /// </summary>
        MSDataTier odal = new MSDataTier();

        public Binding_Configuration() { }

        DataTable IDao.SelectData(object objParam, out string Error)
        {
            Error = string.Empty;
            string Query = string.Empty;
            
            if (objParam is HybridDictionary)
            {
                HybridDictionary objParam1 = (HybridDictionary)objParam;
                if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.Fill)
                {
                   // The company ID is appended straight onto the SPFillBindConfig text, so
                   // CompanyID 3 gives that constant followed by 3.
                   Query = Entity.SPFillBindConfig + Users.CompanyID;
                }
                else if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.FillComboRel)
                {
                    // With CompanyID 3 and a PNR entry of 5, the statement ends in "AND
                    // C.ExCompanyID=3 where S.ID=5", which lists that system type's configured
                    // EasyPay fields.
                    Query = "select S.[ID] as SYSTEMID ,S.TYPENAME as SystemColumns,C.[ID] as CONFIGID,c.EasyPayField as EasyPayColumns ,C.BINDINGSYSTEMID from tb_Binding_Config C inner join ep_SYSTEMSTRUCTURE_TYPE S ON S.ID=C.BINDINGSYSTEMID AND C.ExCompanyID=" + Users.CompanyID + " where S.ID=" + ValueConverter.Int(objParam1[Entity.PNR]);
                }
                return odal.ExecuteDataTable(Query, out Error);
            }
            // For a non-dictionary argument, the method returns null and leaves Error empty, so
            // callers must check the table for null.
            return null;
        }

        int IDao.DeleteData(object objParam, out string Error)
        {
            Error = string.Empty;
            string strQuery = string.Empty;
            int retVal = 0;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objParam1 = (HybridDictionary)objParam;
                if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.Delete)
                {
                    // The row is matched by its primary key from SColPK alone.
                    strQuery = "DELETE FROM tb_Binding_Config WHERE ID = " + ValueConverter.Int(objParam1[Entity.SColPK]);
                }
                retVal = odal.UpdateDB(strQuery, out Error);

                return retVal;
            }
            // For a non-dictionary argument, the method returns 0 without calling the database.
            return 0;
        }

        bool IDao.CheckRecordExist(object objParam, out string Error)
        {
            Error = string.Empty;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objParam1 = (HybridDictionary)objParam;
                string qry = string.Empty;
                if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.Save)
                {
                    // Looks for bindings with the same BindingSystemID in the current company. It
                    // answers only for the Save qryType, the same one that InsertData and
                    // UpdateData handle.
                    qry = "Select ID,BINDINGSYSTEMID from tb_Binding_Config where BINDINGSYSTEMID = " + ValueConverter.Int(objParam1[Entity.BindingSystemID]) + " and ExCompanyID = " + Users.CompanyID + " Order by id desc";
                    return odal.checkloginexist(qry, out Error);
                }
            }
            // Other qryType values and non-dictionary arguments both give false.
            return false;
        }



        int IDao.InsertData(object objParam, out string Error)
        {
            Error = string.Empty;
            string StrQuery = string.Empty;
            int retVal = 0;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objParam1 = (HybridDictionary)objParam;
                if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.Save)
                {
                    // OUTPUT INSERTED.ID makes the INSERT yield the new identity as a single
                    // value, which GetExecuteScalar returns and ValueConverter.Int turns into the
                    // result. ExcompanyID is taken from the current user, and DeleteFlag always
                    // starts at 0.
                    StrQuery = "INSERT INTO tb_Binding_Config (EmployeeID,ShiftCode,DayDate,InTime,InFlagA,OutTime,OutFlagA,InFlagB,OutFlagB,LunchInTime,BINDINGSYSTEMID,ExcompanyID,DeleteFlag) " +
                               "OUTPUT INSERTED.ID VALUES(" + ValueConverter.StrDBSafe(objParam1[Entity.EmployeeID]) + "," + ValueConverter.StrDBSafe(objParam1[Entity.ShiftCode]) + "," + ValueConverter.StrDBSafe(objParam1[Entity.DayDate]) + "," +
                               "" + ValueConverter.StrDBSafe(objParam1[Entity.InTime]) + "," + ValueConverter.StrDBSafe(objParam1[Entity.InFlagA]) + "," + ValueConverter.StrDBSafe(objParam1[Entity.OutTime]) + "," +
                               "" + ValueConverter.StrDBSafe(objParam1[Entity.OutFlagA]) + "," + ValueConverter.StrDBSafe(objParam1[Entity.InFlagB]) + "," + ValueConverter.StrDBSafe(objParam1[Entity.OutFlagB]) + "," +
                               "" + ValueConverter.StrDBSafe(objParam1[Entity.LunchInTime]) + "," + ValueConverter.Int(objParam1[Entity.BindingSystemID]) + "," + Users.CompanyID + ",0)";
                }
            }
            retVal = ValueConverter.Int(odal.GetExecuteScalar(StrQuery, out Error));
            return retVal;
        }
        int IDao.UpdateData(object objParam, out string Error)
        {
            Error = string.Empty;
            string StrQuery = string.Empty;
            int retVal = 0;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objParam1 = (HybridDictionary)objParam;
                if (ValueConverter.Str(objParam1[Entity.qryType]) == Entity.Save)
                {
                    // The WHERE clause limits the change to the current company's row whose ID
                    // comes from SColPK. ExCompanyID and DeleteFlag are not in the SET list, so an
                    // update never changes them.
                    StrQuery = "Update tb_Binding_Config Set "
                           + " EmployeeID =" + ValueConverter.StrDBSafe(objParam1[Entity.EmployeeID]) + ","
                           + " ShiftCode =" + ValueConverter.StrDBSafe(objParam1[Entity.ShiftCode]) + ","
                           + " DayDate =" + ValueConverter.StrDBSafe(objParam1[Entity.DayDate]) + ","
                           + " InTime =" + ValueConverter.StrDBSafe(objParam1[Entity.InTime]) + ","
                           + " InFlagA =" + ValueConverter.StrDBSafe(objParam1[Entity.InFlagA]) + ","
                           + " OutTime =" + ValueConverter.StrDBSafe(objParam1[Entity.OutTime]) + ","
                           + " OutFlagA =" + ValueConverter.StrDBSafe(objParam1[Entity.OutFlagA]) + ","
                           + " InFlagB =" + ValueConverter.StrDBSafe(objParam1[Entity.InFlagB]) + ","
                           + " OutFlagB =" + ValueConverter.StrDBSafe(objParam1[Entity.OutFlagB]) + ","
                           + " LunchInTime =" + ValueConverter.StrDBSafe(objParam1[Entity.LunchInTime]) + ","
                           + " BINDINGSYSTEMID =" + ValueConverter.Int(objParam1[Entity.BindingSystemID]) + ""
                           + " Where ExCompanyID =" + Users.CompanyID + " and ID = " + ValueConverter.Int(objParam1[Entity.SColPK]);
                }
            }
            // The UpdateDB result is passed back unchanged as the method's return value.
            retVal = odal.UpdateDB(StrQuery, out Error);

            return retVal;
        }
    }
}
