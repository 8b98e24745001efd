/*
 * Reads and replaces the motor-car entries of a tax declaration, stored in TDSDeclarationMotorCar
 * and joined back to TDSDeclarationList. SelectData and SelectDataSet return the joined rows with
 * enginSize and seatingCapacity from PREmployee, matched on VehicleRegNo. UpdateData deletes the
 * declaration's motor-car rows and reinserts them from a caller-supplied string grid, all in one
 * batch. The StrCmd entry of a HybridDictionary picks the command, and anything else returns null
 * or 0.
 */
using System;
using static IXTARIX.Model.DAO.MsSql.DeclarationKeys;
using System.Collections.Specialized;
using System.Data;

using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;

using IXTARIX.Model.DAO;
using IXTARIX.Model.DAO.MsSql;

namespace IXTARIX.Model.DAO.MsSql
{
    /// <summary>
    /// TDSDeclarationMotorCar 的摘要描述
    /// </summary>
    public class TDSDeclarationMotorCar : BaseDao, IDao
    {
        private DAL.MSDataTier dao = new DAL.MSDataTier();
        public TDSDeclarationMotorCar()
        {

        }
        #region IDao 成員

        DataTable IDao.SelectData(object vo, out string errMsg)
        {
            
            errMsg = string.Empty;
            if (vo is HybridDictionary)
            {
                HybridDictionary voHD = (HybridDictionary)vo;
                // Returns one declaration's rows for the PayrollID under the TaxYear key, the year
                // under CntYear and the current company. The inner join repeats a declaration row
                // once per motor-car row. A VehicleRegNo of '-1' finds no PREmployee match, which
                // leaves enginSize and seatingCapacity null. BapAccount is 1 only when the matched
                // profile's EmpYMStart equals the current calendar year; a null EmpYMStart or no
                // profile match falls to the ELSE and gives 0.
                if (Conversion.C.Str(voHD[StrCmd]) == "SelectData")
                {
                    string sql = "SELECT a.* "+
                       "       ,c.enginSize  " +
                       "       ,c.seatingCapacity  " +
                       "       ,e.EmpProfileID CompanyCarDepreciationID  " +
                       "       ,Case year(getdate())-e.EmpYMStart when 0 then 1 else 0 end  BapAccount  " +
                       "  FROM TDSDeclarationList a join TDSDeclarationMotorCar b on a.DeclarationID=b.DeclarationID  " +
                       "       left join PREmployee c on b.VehicleRegNo=c.VehicleRegNo and b.VehicleRegNo<>'-1' and right(rtrim(b.VehicleRegNo),4)<>'-1' "+
                       "       left join PREmpCmp d on a.EmpNo=d.EmpNo  "+
                       "       left join PREmpProfile e on d.EmpCmpID=e.EmpCmpID and EmpProfileID=10 "                 +
                       " WHERE a.DeclarationID=" + Conversion.C.Int(voHD[CntDeclarationID]) + "  " +
                       "   AND a.PayrollID=" + Conversion.C.Int(voHD[TaxYear]) + "  " +
                       "   AND a.TaxYear=" + Conversion.C.Int(voHD[CntYear]) + "  " +
                       "   AND a.CompanyID=" + Users.CompanyID +
                         " ORDER BY a.EmpNo";
                    return dao.ExecuteDataTable(sql, out errMsg);
                }

            }
            return null;
        }

        DataSet IDao.SelectDataSet(object vo, out string errMsg)
        {
            errMsg = string.Empty;
            if (vo is HybridDictionary)
            {
                HybridDictionary voHD = (HybridDictionary)vo;
                // Covers every declaration of the company, unlike SelectData, and has no '-1'
                // exclusion on the vehicle join. The result comes back as a DataSet.
                if (Conversion.C.Str(voHD[StrCmd]) == "SelectPreData")
                {
                    string sql = "SELECT a.* ,c.enginSize ,c.seatingCapacity ";
                    sql += "  FROM TDSDeclarationList a join TDSDeclarationMotorCar b on a.DeclarationID=b.DeclarationID  ";
                    sql += "       left join PREmployee c on b.VehicleRegNo=c.VehicleRegNo ";
                    sql += " WHERE a.CompanyID=" + Users.CompanyID;
                    sql += " ORDER BY a.EmpNo";
                    return dao.ExecuteDataSet(sql, out errMsg);
                }

            }
            return null;
        }

        int IDao.UpdateData(object vo, out string errMsg)
        {
            // These are column positions within each row of the motorCars grid. The grid must have
            // 12 rows, and any row with a vehicle number needs all 8 columns, or indexing throws
            // IndexOutOfRangeException.
            const int CntType = 0;
            const int CntVehicleRegNo = 1;
            const int CntManMonth = 2;
            const int CntLocalOther = 3;
            const int CntMathed = 4;
            const int CntFirstRegDate = 5;
            const int CntFirstRegDateOld = 6;
            const int CntAmount = 7;

            errMsg = string.Empty;
            if (vo is HybridDictionary)
            {
                HybridDictionary voHD = (HybridDictionary)vo;
                if (Conversion.C.Str(voHD[StrCmd]) == "UpdateData")
                {
                    string[,] strReg = (string[,])voHD["motorCars"];
                    string sql = string.Empty;

                    // The existing rows for this declaration, payroll, year and company are
                    // deleted first, so the grid replaces them completely. A grid with no vehicle
                    // numbers leaves the declaration with no motor-car rows.
                    sql = "delete from TDSDeclarationMotorCar " +
                                    " where DeclarationID=" + Conversion.C.Int(voHD[CntDeclarationID]) +
                                    "   and PayrollID=" + Conversion.C.Int(voHD[TaxYear]) +
                                    "   and TaxYear=" + Conversion.C.Int(voHD[CntYear]) +
                                    "   and CompanyID=" + Users.CompanyID + ";";
                    for (int intKey = 0; intKey < 12; intKey++)
                    {
                        // Rows whose VehicleRegNo is blank after trimming are skipped, not stored.
                        if (Conversion.C.Str(strReg[intKey, CntVehicleRegNo]).Trim().Length > 0)
                        {
                                // Text fields are quoted, while FirstRegDateOld and Amount go in
                                // unquoted through Conversion.C.Dbl. PayrollID again takes the
                                // value under the TaxYear key.
                                sql += "insert into TDSDeclarationMotorCar(CompanyID,DeclarationID,TaxYear,Type,VehicleRegNo,ManMonth,LocalOther,Mathed,FirstRegDate,FirstRegDateOld,Amount,PayrollID)" +
                                    "values(" + EasyPay.Users.CompanyID +
                                    "," + Conversion.C.Int(voHD[CntDeclarationID]) +
                                    "," + Conversion.C.Int(voHD[CntYear]) +
                                    ",'" + Conversion.C.StrDBSafe(strReg[intKey, CntType]) +"'"+
                                    ",'" + Conversion.C.StrDBSafe(strReg[intKey, CntVehicleRegNo]) + "'" +
                                    ",'" + Conversion.C.StrDBSafe(strReg[intKey, CntManMonth]) + "'" +
                                    ",'" + Conversion.C.StrDBSafe(strReg[intKey, CntLocalOther]) + "'" +
                                    ",'" + Conversion.C.StrDBSafe(strReg[intKey, CntMathed]) + "'" +
                                    ",'" + Conversion.C.StrDBSafe(strReg[intKey, CntFirstRegDate]) + "'" +
                                    "," + Conversion.C.Dbl(strReg[intKey, CntFirstRegDateOld]) +
                                    "," + Conversion.C.Dbl(strReg[intKey, CntAmount]) +
                                    "," + Conversion.C.Int(voHD[TaxYear])+")";

                        }
                    }
                    // The delete and all inserts reach the server as a single UpdateDB batch, and
                    // its result is returned.
                    return dao.UpdateDB(sql, out errMsg);
                }
            }
            return 0;
        }
        #endregion
    }
}
