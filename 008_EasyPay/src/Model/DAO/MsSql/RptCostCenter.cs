/*
 * Builds SQL text for report screens covering pay structures, branches, member name lists, print
 * types and cost-center names, and runs it through one MSDataTier instance. SelectData picks a SQL
 * string by MODE and runs it with one ExecuteDataTable call at the end, so an unmatched mode sends
 * the empty string. SelectDataSet makes sure its result carries two named tables. UpdateData
 * renames a cost center by branch.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPayDomain;

namespace EasyPay.Model.DAO.MsSql
{
    public class RptCostCenter : BaseDao, IDao
    {
        DAL.MSDataTier dbtier = new DAL.MSDataTier();
        public RptCostCenter()
        {
          
        }

        DataTable IDao.SelectData(object _header, out string _errMsg)
        {
            _errMsg = string.Empty;
            if (_header is HybridDictionary)
            {
                HybridDictionary _objhead = (HybridDictionary)_header;
                string _strSQL = string.Empty;
               
                if (ValueConverter.Str(_objhead["MODE"]) == "PAYSTRUCTURE")
                {
                    _strSQL = "SELECT * FROM RI_PaySysStructure WHERE CompID = " + Users.CompanyID + " ORDER BY PSSSORT;";
                  
                }
                if (ValueConverter.Str(_objhead["MODE"]) == StringTable.Get(143116073))
                {
                    _strSQL = StringTable.Get(144914528) + ValueConverter.Int(_objhead[StringTable.Get(144081838)]) + StringTable.Get(143121841) + Users.CompanyID;
                }
                // This if starts a new chain, with MEMBERSNAMELIST as its else branch. The earlier
                // mode checks are separate ifs, and since MODE is compared for equality, at most
                // one assignment takes effect.
                if (ValueConverter.Str(_objhead["MODE"]) == "BRANCHSPECIFIC")
                {
                    // BRID goes in as an integer. A second header value goes through StrDBSafe,
                    // and a closing fragment is appended on the next line.
                    _strSQL = "SELECT * FROM RI_Branch WHERE CompID = " + Users.CompanyID + " AND DEFAULTLIST = 0 AND BRID = " + ValueConverter.Int(_objhead["BRID"]) + StringTable.Get(144902102) + ValueConverter.StrDBSafe(_objhead[StringTable.Get(144902057)]);
                    _strSQL += StringTable.Get(144902021);
                }
                else if (ValueConverter.Str(_objhead["MODE"]) == "MEMBERSNAMELIST")
                {
                    // Because of ToLower, "Available" or "AVAILABLE" also match. A value matching
                    // none of the three options leaves _strSQL empty.
                    if (ValueConverter.Str(_objhead["AVAILABLE"]).ToLower() == "available")
                    {
                        _strSQL = StringTable.Get(144901802) + ValueConverter.StrDBSafe(_objhead["BRID"]) + StringTable.Get(144901207) + ValueConverter.StrDBSafe(_objhead[StringTable.Get(143263602)]) + StringTable.Get(143105869) + ValueConverter.StrDBSafe(_objhead[StringTable.Get(143263525)]) + StringTable.Get(144901335) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(_objhead["AVAILABLE"]).ToLower() == "exited")
                    {
                        _strSQL = StringTable.Get(144900960) + ValueConverter.StrDBSafe(_objhead["BRID"]) + StringTable.Get(144901207) + ValueConverter.StrDBSafe(_objhead[StringTable.Get(143263602)]) + StringTable.Get(143105869) + ValueConverter.StrDBSafe(_objhead[StringTable.Get(143263525)]) + StringTable.Get(144900624) + Users.CompanyID + StringTable.Get(143288242);
                    }
                    else if (ValueConverter.Str(_objhead["AVAILABLE"]).ToLower() == "both")
                    {
                        _strSQL = StringTable.Get(144900585) + ValueConverter.StrDBSafe(_objhead["BRID"]) + StringTable.Get(144900301) + ValueConverter.StrDBSafe(_objhead[StringTable.Get(143263602)]) + StringTable.Get(143105869) + ValueConverter.StrDBSafe(_objhead[StringTable.Get(143263525)]) + StringTable.Get(144904013) + Users.CompanyID + StringTable.Get(144903748);
                        // The "both" option builds a second query and runs it immediately. Its
                        // DataSet is stored back into the caller's header under "XXX", so the
                        // caller gets both this side result and the returned table. The _errMsg
                        // from this call is replaced by the one from the final ExecuteDataTable.
                        string _strSQL1 = StringTable.Get(144903686) + ValueConverter.StrDBSafe(_objhead["BRID"]) + StringTable.Get(144903508) + Users.CompanyID + StringTable.Get(144903477) + ValueConverter.StrDBSafe(_objhead["BRID"]) + StringTable.Get(144903205) + ValueConverter.StrDBSafe(_objhead[StringTable.Get(143263602)]) + StringTable.Get(143105869) + ValueConverter.StrDBSafe(_objhead[StringTable.Get(143263525)]) + StringTable.Get(144901335) + Users.CompanyID;
                        _objhead["XXX"] = dbtier.ExecuteDataSet(_strSQL1, out _errMsg);
                    }
                }
                return dbtier.ExecuteDataTable(_strSQL, out _errMsg);
            }
            return null;
        }
        DataSet IDao.SelectDataSet(object _header, out string _errMsg)
        {
            _errMsg = string.Empty;
            if (_header is HybridDictionary)
            {
                HybridDictionary _objhead = (HybridDictionary)_header;
                string _strSQL = string.Empty;
               
               
                if (ValueConverter.Str(_objhead["MODE"]) == "RPTCONTROLER")
                {
                    _strSQL = "SELECT * FROM RI_PrintType WHERE STATUS = 1 AND COMPID = " + Users.CompanyID + StringTable.Get(144903389);
                }
                // The DataSet query runs even when MODE is not RPTCONTROLER, in which case the SQL
                // is empty.
                DataSet _dsht7 = dbtier.ExecuteDataSet(_strSQL, out _errMsg);
                if (_dsht7 != null)
                {
                    // Guarantees two tables with fixed names whatever the query returns. With zero
                    // tables, both are added empty; with one table, it is renamed RI_PrintType and
                    // an empty COMPANIES table is added.
                    if (_dsht7.Tables.Count < 1)
                        _dsht7.Tables.Add("RI_PrintType");
                    else
                        _dsht7.Tables[0].TableName = "RI_PrintType";

                    if (_dsht7.Tables.Count < 2)
                        _dsht7.Tables.Add("COMPANIES");
                    else
                        _dsht7.Tables[1].TableName = "COMPANIES";
                }
                return _dsht7;
            }
            return null;
        }

        int IDao.UpdateData(object _header, out string _errMsg)
        {
            int _retVal = 0;
            _errMsg = string.Empty;
            if (_header is HybridDictionary)
            {
                HybridDictionary _objhead = (HybridDictionary)_header;
                string _strSQL = string.Empty;
              
                if (ValueConverter.Str(_objhead["MODE"]) == "SAVEDPAYSTRUCTURE")
                {
                    // Single quotes in BRANCHNAME are doubled to keep it inside the literal. The
                    // rest of the statement, including the company filter and the BRID key name,
                    // comes from StringTable. Other modes return 0.
                    _strSQL = "UPDATE RI_COSTCENTER SET CENTERNAME = '" + (ValueConverter.Str(_objhead["BRANCHNAME"]) ?? string.Empty).Replace("'", "''") + StringTable.Get(144902707) + Users.CompanyID + " AND BRID = " + ValueConverter.Int(_objhead[StringTable.Get(144081838)]) + StringTable.Get(143290841);
                    return dbtier.UpdateDB(_strSQL, out _errMsg);
                }
            }
            return _retVal;
        }
    }
}
