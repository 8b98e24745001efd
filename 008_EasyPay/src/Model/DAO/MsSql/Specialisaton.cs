/*
 * Lists, adds, edits and deletes tblDesignation rows for the current company, and checks whether a
 * description already exists. Each IDao method checks for a HybridDictionary, matches one
 * DataLayerConstants command type, builds SQL text containing Users.CompanyID and runs it through
 * its own MSDataTier. CheckRecordExist answers only for the InsertSpecialization type, which is
 * also the type InsertData accepts, so one dictionary can go through the check and then the
 * insert.
 */
using System.Data;
using System.Collections.Specialized;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class Specialisaton : BaseDao, IDao
    {
        private MSDataTier objDB = new MSDataTier();
        public Specialisaton()
        {
        }

        DataTable IDao.SelectData(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;
           
             string strSelectCommand = string.Empty;
            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash = (HybridDictionary)DataTransferObject;
                if (ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.GetAllSpecialization)
                {
                    strSelectCommand = "Select * from tblDesignation where Cmpid=" + Users.CompanyID;
                }
                else if (ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.GetSpecCode)
                {
                    // DesCode goes through ValueConverter.Int, so it is compared as a bare number.
                    strSelectCommand = "Select * from tblDesignation Where DesCode=" +
                    ValueConverter.Int(objHash[DataLayerConstants.DesCode]) + " And Cmpid=" +
                    Users.CompanyID + "";
                }
                // If neither command type matches, the empty command is still passed to
                // ExecuteDataTable.
                return objDB.ExecuteDataTable(strSelectCommand, out ErrorText);
            }

            return null;
        }

        int IDao.InsertData(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;
            string strInsertCommand = string.Empty;

            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash = (HybridDictionary)DataTransferObject;
                if (ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.InsertSpecialization)
                {
                    // Here the company id is written inside quotes, unlike the other statements in
                    // this class, and DesDescrip takes the SpecializationName value.
                    strInsertCommand  =
                        "Insert Into tblDesignation (Cmpid,  DesDescrip,  DesBrandType)" +
                        " Values('" + Users.CompanyID + "'," + "'" + ValueConverter.StrDBSafe(objHash[DataLayerConstants.SpecializationName]) + "'," + "'" +
                        ValueConverter.StrDBSafe(objHash[DataLayerConstants.DesBrandType]) + "')";

                    // The UpdateDB result is returned; an unmatched command type returns 0 without
                    // touching the database.
                    return objDB.UpdateDB(strInsertCommand, out ErrorText);

                  
                }
            }
            return 0;
        }

        int IDao.UpdateData(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;
            string strUpdateCommand = string.Empty;

            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash = (HybridDictionary)DataTransferObject;
                if (ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.UpdateSpecialization)
                {
                    // The statement opens with a StringTable fragment, and the quote after
                    // DesBrandType closes that string value before the DesCode and company filter.
                    strUpdateCommand =
                        StringTable.ResolveString(145116224) + ValueConverter.StrDBSafe(objHash[DataLayerConstants.DesBrandType]) + "'" +
                        " Where DesCode = " + ValueConverter.Int(objHash[DataLayerConstants.DesCode])+ " And Cmpid=" + Users.CompanyID;
                }
                // An unmatched command type still sends the empty command to UpdateDB.
                return objDB.UpdateDB(strUpdateCommand, out ErrorText);
            }
            return 0;
        }

        int IDao.DeleteData(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;
            string strDeleteCommand = string.Empty;

            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash = (HybridDictionary)DataTransferObject;
                if (ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.DeleteSpecialization)
                {
                    // Removes one designation by its numeric DesCode, only within the current
                    // company.
                    strDeleteCommand = "Delete from tblDesignation where DesCode = " + ValueConverter.Int(objHash[DataLayerConstants.DesCode]) +
                        " And Cmpid=" + Users.CompanyID;
                }
                // As in UpdateData, UpdateDB is called whether or not the command type matched.
                return objDB.UpdateDB(strDeleteCommand, out ErrorText);
            }
            return 0;
        }

        bool IDao.CheckRecordExist(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;

          
            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash = (HybridDictionary)DataTransferObject;
                string strCondition = string.Empty;
                // Any type other than InsertSpecialization returns false without a query.
                if (ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.InsertSpecialization)
                {
                    // The name is compared with DesDescrip within the current company: the name
                    // Sales and company 4 give DesDescrip = 'Sales' And Cmpid = 4.
                    strCondition = "DesDescrip = '" + ValueConverter.StrDBSafe(objHash[DataLayerConstants.SpecializationName]) + "'" +
                                   " And Cmpid = " + Users.CompanyID + "";

                    return objDB.checkloginexist(strCondition, out ErrorText);
                }
            }
            return false;
        }
    }
}
