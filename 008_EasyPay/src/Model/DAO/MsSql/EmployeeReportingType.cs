/*
 * Runs select, insert, update, delete and existence queries through a per-instance MSDataTier.
 * Each SQL text is built from StringTable fragments, Users.CompanyID and values read from a
 * HybridDictionary. Each method first compares a mode entry, or for CheckRecordExist a CRUD mode,
 * with resolved values. When the mode matches no branch, SelectData returns null, while the other
 * methods still execute the empty text.
 */
using System;

using System.Data;


using System.Collections.Specialized;




using System.Data.SqlClient;

using EasyPay.Model.DAO.MsSql;



namespace EasyPay.Model.DAO.MsSql

{
    public class EmployeeReportingType : BaseDao, EasyPay.Model.DAO.IDao

    {

        DAL.MSDataTier objData = new DAL.MSDataTier();



        public EmployeeReportingType()

        { }



        #region IDao Members



        /// <summary>
        /// Two modes share one resolved prefix and the Users.CompanyID filter, and the second also
        /// appends an integer id from the dictionary. Any other mode or argument type returns null
        /// without a query.
        /// </summary>
        System.Data.DataTable EasyPay.Model.DAO.IDao.SelectData(object obj, out string Error)

        {

            Error = String.Empty;

            if (obj is HybridDictionary)

            {

                HybridDictionary hdParms = (HybridDictionary)obj;

                if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144444544))

                {

                    string strSql = StringTable.ResolveString(144444260) + Users.CompanyID;

                    return objData.ExecuteDataTable(strSql, out Error);

                }

                else if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144444395))

                {

                    string strSql;

                    strSql = StringTable.ResolveString(144444260) + Users.CompanyID + StringTable.ResolveString(144444363) + ValueConverter.Int(hdParms[StringTable.ResolveString(144444329)]);

                    return objData.ExecuteDataTable(strSql, out Error);

                }

            }

            return null;

        }



        /// <summary>
        /// Builds the insert from two StrDBSafe strings and one integer, then appends a further
        /// resolved statement. It returns the scalar from GetExecuteScalar converted to int. An
        /// unmatched mode or a non-dictionary argument still executes the empty text.
        /// </summary>
        int EasyPay.Model.DAO.IDao.InsertData(object obj, out string Error)

        {

            Error = String.Empty;

            string strSql = String.Empty;

            int intIdentity = 0;

            if (obj is HybridDictionary)

            {

                HybridDictionary hdParms = (HybridDictionary)obj;

                if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144444350))

                {

                    strSql = StringTable.ResolveString(144444312) + Users.CompanyID + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(143262103)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(143341191)]) + StringTable.ResolveString(143015479) + ValueConverter.Int(hdParms[StringTable.ResolveString(144444134)]) + StringTable.ResolveString(143290113);

                    strSql += StringTable.ResolveString(142894234);

                }

            }

            intIdentity = ValueConverter.Int(objData.GetExecuteScalar(strSql, out Error));

            return intIdentity;

        }



        /// <summary>
        /// The update filters by Users.CompanyID and the integer id and returns UpdateDB's result.
        /// An unmatched mode sends empty text.
        /// </summary>
        int EasyPay.Model.DAO.IDao.UpdateData(object obj, out string Error)

        {

            Error = String.Empty;

            string strSql = String.Empty;

            int intIdentity = 0;

            if (obj is HybridDictionary)

            {

                HybridDictionary hdParms = (HybridDictionary)obj;

                if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144444150))

                {

                    strSql = StringTable.ResolveString(144444112) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(143262103)]) + StringTable.ResolveString(144444052) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(143341191)]) + StringTable.ResolveString(144443759) + ValueConverter.Int(hdParms[StringTable.ResolveString(144444134)]) + StringTable.ResolveString(144348152) + Users.CompanyID + StringTable.ResolveString(144444363) + ValueConverter.Int(hdParms[StringTable.ResolveString(144444329)]);

                }

            }

            intIdentity = objData.UpdateDB(strSql, out Error);

            return intIdentity;

        }



        /// <summary>
        /// Unlike the other methods, this one casts without a type check, so a non-null argument of
        /// another type throws InvalidCastException. An unmatched mode sends empty text to
        /// UpdateDB.
        /// </summary>
        int EasyPay.Model.DAO.IDao.DeleteData(object obj, out string Error)

        {

            Error = String.Empty;

            HybridDictionary hdParms = (HybridDictionary)obj;

            string strSql = String.Empty;

            if (ValueConverter.Str(hdParms[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144443715))

            {

                strSql = StringTable.ResolveString(144443693) + ValueConverter.Int(hdParms[StringTable.ResolveString(144444329)]) + StringTable.ResolveString(143142616) + Users.CompanyID;

            }

            return objData.UpdateDB(strSql, out Error);

        }



        /// <summary>
        /// Builds the query from the unboxed Enums.CRUDMode entry. Insert and Update check the same
        /// two string values within the company, with Update also appending the integer id. Delete
        /// queries by id and company, and any other mode passes empty text to checkloginexist.
        /// </summary>
        bool EasyPay.Model.DAO.IDao.CheckRecordExist(object obj, out string Error)

        {

            Error = String.Empty;

            if (obj is HybridDictionary)

            {

                HybridDictionary hdParms = (HybridDictionary)obj;

                string strSqlString = string.Empty;

                if ((Enums.CRUDMode)hdParms[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Insert)

                {

                    strSqlString = StringTable.ResolveString(144443883) + Users.CompanyID + StringTable.ResolveString(144443803) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(143341191)]) + StringTable.ResolveString(144443512) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(143262103)]) + StringTable.ResolveString(144223865);

                }

                else if ((Enums.CRUDMode)hdParms[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Update)

                {

                    strSqlString = StringTable.ResolveString(144443883) + Users.CompanyID + StringTable.ResolveString(144443803) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(143341191)]) + StringTable.ResolveString(144443512) + ValueConverter.StrDBSafe(hdParms[StringTable.ResolveString(143262103)]) + StringTable.ResolveString(144443487) + ValueConverter.Int(hdParms[StringTable.ResolveString(144444329)]);

                }

                else if ((Enums.CRUDMode)hdParms[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Delete)

                {

                    strSqlString = StringTable.ResolveString(144443451) + ValueConverter.Int(hdParms[StringTable.ResolveString(144444329)]) + StringTable.ResolveString(143142616) + Users.CompanyID;

                }



                return objData.checkloginexist(strSqlString, out Error);

            }

            else

                return false;

        }

        #endregion

    }



}
