/*
 * Builds SQL text for RI_Variable_CTC_Structure rows and related lookup lists, and runs it through
 * one MSDataTier instance. Each IDao method casts a HybridDictionary header, compares its "MODE"
 * entry against a fixed set of values, and concatenates header values and Users.CompanyID into the
 * SQL. Much of the SQL text, and some mode and key names, come from StringTable entries. A header
 * that is not a HybridDictionary, or a MODE with no match, gets null from the select methods and 0
 * from the update and delete methods. Any error text from the tier is passed back through the out
 * _errMsg parameter.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPayDomain;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so callers can reach them only through an IDao
    /// reference and not through this class type.
    /// </summary>
    public class RI_Variable_CTC_Structure : BaseDao, IDao
    {
        /// <summary>
        /// Every method in the class sends its SQL through this one tier instance, which is created
        /// with the object.
        /// </summary>
        DAL.MSDataTier _dbtier = new DAL.MSDataTier(); 
        public RI_Variable_CTC_Structure()
        {
           
        }
         
        /// <summary>
        /// Each matching branch returns at once, so at most one query runs per call. When nothing
        /// matches, _errMsg stays empty and the result is null.
        /// </summary>
        DataTable IDao.SelectData(object _header, out string _errMsg)
        {
            _errMsg = string.Empty;
            string _strSQL = string.Empty;
            #region "#  Query for Custom Client :START #"
            if (_header is HybridDictionary)
            {
                HybridDictionary _objhead = (HybridDictionary)_header;
                
                if (ValueConverter.Str(_objhead["MODE"]) == "GRIDDATA")
                {
                    // The template from StringTable has two fragments swapped for other fetched
                    // fragments by the Replace calls. A closing fragment and the company ID are
                    // then appended.
                    _strSQL = StringTable.Get(144910929) + StringTable.Get(144321114).Replace(StringTable.Get(144320793), StringTable.Get(144911075)).Replace(StringTable.Get(144876260), StringTable.Get(144911054)) + StringTable.Get(144911039) + Users.CompanyID;
                    return _dbtier.ExecuteDataTable(_strSQL, out _errMsg); 
                }
                if (ValueConverter.Str(_objhead["MODE"]) == "GETDATA")
                {
                    // ValueConverter.Int turns RSIVID into a number, so only its integer form goes
                    // into the SQL. Pairing it with the company filter keeps the lookup within
                    // Users.CompanyID.
                    _strSQL = "SELECT RSIV.* FROM RI_Variable_CTC_Structure AS RSIV WHERE RSIV.RSIVID = " + ValueConverter.Int(_objhead["RSIVID"]) + "  AND  RSIV.COMPANYID = " + Users.CompanyID + "";         
                    return _dbtier.ExecuteDataTable(_strSQL, out _errMsg); 
                }
                if (ValueConverter.Str(_objhead["MODE"]) == "LEAVESINFO")
                {
                    // The ?? covers a null from Str. Doubling single quotes keeps the code inside
                    // the SQL literal: O'B becomes 'O''B'.
                    _strSQL = "SELECT * FROM Members_Leaves WHERE LEAVECODE = '" + (ValueConverter.Str(_objhead["LEAVECODE"]) ?? string.Empty).Replace("'", "''") + "'  AND COMPANYID = " + Users.CompanyID + "";
                    return _dbtier.ExecuteDataTable(_strSQL, out _errMsg);
                }


                if (ValueConverter.Str(_objhead["MODE"]) == "GETALL")
                {
                    // Returns every structure row for Users.CompanyID, with no further filter.
                    _strSQL = "select * from ri_variable_ctc_structure where compid = " + Users.CompanyID + "";
                    return _dbtier.ExecuteDataTable(_strSQL, out _errMsg);
                }
                if (ValueConverter.Str(_objhead["MODE"]) == "GETALLUSEDESBID")
                {
                    // Same as GETALL, but narrowed to the integer ESBID from the header.
                    _strSQL = "select * from ri_variable_ctc_structure where ESBID = " + ValueConverter.Int(_objhead["ESBID"]) + " and compid = " + Users.CompanyID + "";
                    return _dbtier.ExecuteDataTable(_strSQL, out _errMsg);
                }

                // The next six branches form a ladder. Each one adds one more integer header value
                // to the filter: this branch uses ESBID plus one other value, and the following
                // branches use three, four, five, six and seven values. Their mode strings and
                // header key names are fetched from StringTable.
                if (ValueConverter.Str(_objhead["MODE"]) == StringTable.Get(144908795))
                {
                    _strSQL = StringTable.Get(144913995) + ValueConverter.Int(_objhead["ESBID"]) +
                        StringTable.Get(143316274) + ValueConverter.Int(_objhead[StringTable.Get(144908349)]) +
                        StringTable.Get(144908300) + Users.CompanyID;
                    return _dbtier.ExecuteDataTable(_strSQL, out _errMsg);
                }

                if (ValueConverter.Str(_objhead["MODE"]) == StringTable.Get(144914106))
                {
                    // Three integer filters: ESBID, the key used by the previous branch, and one
                    // new key. Each fetched fragment joins one value to the next, and the company
                    // ID closes the query.
                    _strSQL = StringTable.Get(144914059) + ValueConverter.Int(_objhead["ESBID"]) +
                        StringTable.Get(143316274) + ValueConverter.Int(_objhead[StringTable.Get(144908349)]) +
                        StringTable.Get(144913919) + ValueConverter.Int(_objhead[StringTable.Get(144912344)]) +
                        StringTable.Get(144913878) + Users.CompanyID;
                    return _dbtier.ExecuteDataTable(_strSQL, out _errMsg);
                }

                if (ValueConverter.Str(_objhead["MODE"]) == StringTable.Get(144913483))
                {
                    _strSQL = StringTable.Get(144913498) + ValueConverter.Int(_objhead["ESBID"]) +
                        StringTable.Get(143316274) + ValueConverter.Int(_objhead[StringTable.Get(144908349)]) +
                        StringTable.Get(144912326) + ValueConverter.Int(_objhead[StringTable.Get(144912344)]) +
                        StringTable.Get(144913547) + ValueConverter.Int(_objhead[StringTable.Get(144913249)]) +
                        StringTable.Get(144913268) + Users.CompanyID;
                    return _dbtier.ExecuteDataTable(_strSQL, out _errMsg);
                }

                if (ValueConverter.Str(_objhead["MODE"]) == StringTable.Get(144913399))
                {
                    // Five integer filters. The first four keys match the four-value branch above,
                    // and one more key is added.
                    _strSQL = StringTable.Get(144913351) + ValueConverter.Int(_objhead["ESBID"]) +
                        StringTable.Get(143316274) + ValueConverter.Int(_objhead[StringTable.Get(144908349)]) +
                        StringTable.Get(144912326) + ValueConverter.Int(_objhead[StringTable.Get(144912344)]) +
                        StringTable.Get(144913547) + ValueConverter.Int(_objhead[StringTable.Get(144913249)]) +
                        StringTable.Get(144912949) + ValueConverter.Int(_objhead[StringTable.Get(144912909)]) +
                        StringTable.Get(144912914) + Users.CompanyID;
                    return _dbtier.ExecuteDataTable(_strSQL, out _errMsg);
                }

                if (ValueConverter.Str(_objhead["MODE"]) == StringTable.Get(144908425))
                {
                    _strSQL = StringTable.Get(144913041) + ValueConverter.Int(_objhead["ESBID"]) +
                        StringTable.Get(143316274) + ValueConverter.Int(_objhead[StringTable.Get(144908349)]) +
                        StringTable.Get(144912326) + ValueConverter.Int(_objhead[StringTable.Get(144912344)]) +
                        StringTable.Get(144913547) + ValueConverter.Int(_objhead[StringTable.Get(144913249)]) +
                        StringTable.Get(144912949) + ValueConverter.Int(_objhead[StringTable.Get(144912909)]) +
                        StringTable.Get(144912833) + ValueConverter.Int(_objhead[StringTable.Get(144912862)]) +
                        StringTable.Get(144912296) + Users.CompanyID;
                    return _dbtier.ExecuteDataTable(_strSQL, out _errMsg);
                }

                if (ValueConverter.Str(_objhead["MODE"]) == StringTable.Get(144911918))
                {
                    // The widest branch has seven integer filters. It extends the six-value branch
                    // above with one more key.
                    _strSQL = StringTable.Get(144912812) + ValueConverter.Int(_objhead["ESBID"]) +
                        StringTable.Get(143316274) + ValueConverter.Int(_objhead[StringTable.Get(144908349)]) +
                        StringTable.Get(144912326) + ValueConverter.Int(_objhead[StringTable.Get(144912344)]) +
                        StringTable.Get(144913547) + ValueConverter.Int(_objhead[StringTable.Get(144913249)]) +
                        StringTable.Get(144912949) + ValueConverter.Int(_objhead[StringTable.Get(144912909)]) +
                        StringTable.Get(144912833) + ValueConverter.Int(_objhead[StringTable.Get(144912862)]) +
                        StringTable.Get(143316232) + ValueConverter.Int(_objhead[StringTable.Get(143337962)]) +
                        StringTable.Get(144911726) + Users.CompanyID;
                    return _dbtier.ExecuteDataTable(_strSQL, out _errMsg);
                }

                if (ValueConverter.Str(_objhead["MODE"]) == StringTable.Get(144912411))
                {
                    // A StringTable query filtered only by Users.CompanyID, with no values taken
                    // from the header.
                    _strSQL = StringTable.Get(144912637) + Users.CompanyID;
                    return _dbtier.ExecuteDataTable(_strSQL, out _errMsg);
                }
                        
            }
            #endregion
            // Reached when the header is not a HybridDictionary or when MODE matches no branch.
            return null;
        }


        /// <summary>
        /// Only DROPDOWNS is handled. It runs one batch of nine fetched statements, each followed
        /// by Users.CompanyID, so all lookup lists come back from a single call.
        /// </summary>
        DataSet IDao.SelectDataSet(object _header, out string _errMsg)
        {
            _errMsg = string.Empty;
            string _strSQL = string.Empty;
            #region "#  Query for Custom Client :START #"
            if (_header is HybridDictionary)
            {
                HybridDictionary _objhead = (HybridDictionary)_header;
                if (ValueConverter.Str(_objhead["MODE"]) == "DROPDOWNS")
                {
                    _strSQL = StringTable.Get(144877646) + Users.CompanyID +
                        StringTable.Get(144877768) + Users.CompanyID +
                        StringTable.Get(144881485) + Users.CompanyID +
                        StringTable.Get(144881614) + Users.CompanyID +
                        StringTable.Get(144881223) + Users.CompanyID +
                        StringTable.Get(144881351) + Users.CompanyID +
                        StringTable.Get(144917134) + Users.CompanyID +
                        StringTable.Get(144881148) + Users.CompanyID +
                        StringTable.Get(144912573) + Users.CompanyID;
                    
                    DataSet _dsht7 = _dbtier.ExecuteDataSet(_strSQL, out _errMsg);
                    // Tables are renamed by position, which relies on the batch returning at least
                    // nine result sets in this order. Table 0 becomes Members_ESBTypes and table 8
                    // becomes RI_CostCenter. Callers can then reach each list by name instead of
                    // by index.
                    _dsht7.Tables[0].TableName = "Members_ESBTypes"; _dsht7.Tables[1].TableName = "Members_SalaryWorkDays"; _dsht7.Tables[2].TableName = "Members_ERContribution"; _dsht7.Tables[3].TableName = "Members_LeaveCategory"; _dsht7.Tables[4].TableName = "Members_Leaves"; _dsht7.Tables[5].TableName = "Payment_Type"; _dsht7.Tables[6].TableName = "Members_Earnings"; _dsht7.Tables[7].TableName = "esi_mapping_tax"; _dsht7.Tables[8].TableName = "RI_CostCenter";
                    return _dsht7;
                }
            }
            #endregion
            return null;
        }

        /// <summary>
        /// Only INSERT mode writes anything. Every other mode, and a header that is not a
        /// dictionary, returns 0 with an empty message.
        /// </summary>
        int IDao.UpdateData(object _header, out string _errMsg)
        {
            int _retVal = 0;
            _errMsg = string.Empty;
            string _strSQL = string.Empty;
            #region "#  Procedure for Custom Client :START #"
            if (_header is HybridDictionary)
            {
                HybridDictionary _objhead = (HybridDictionary)_header;


                if (ValueConverter.Str(_objhead["MODE"]) == "INSERT")
                {
                    // The duplicate check runs only when the header value under this StringTable
                    // key converts to zero or less. A positive value skips straight to the write
                    // batch.
                    if (ValueConverter.Int(_objhead[StringTable.Get(144882619)]) <= 0)
                    {
                        // Counts rows that match all eight lookup IDs plus the company. These
                        // eight header values reappear in the same order in the write batch below.
                        _strSQL = StringTable.Get(144916278) + ValueConverter.Int(_objhead["Members_ESBTypes"]) +
                        StringTable.Get(144882191) + ValueConverter.Int(_objhead["Members_SalaryWorkDays"]) +
                        StringTable.Get(144882374) + ValueConverter.Int(_objhead["Members_ERContribution"]) +
                        StringTable.Get(144882309) + ValueConverter.Int(_objhead["Members_LeaveCategory"]) +
                        StringTable.Get(144882045) + ValueConverter.Int(_objhead["Members_Leaves"]) +
                        StringTable.Get(144881975) + ValueConverter.Int(_objhead["Payment_Type"]) +
                        StringTable.Get(144916393) + ValueConverter.Int(_objhead["Members_Earnings"]) +
                        StringTable.Get(144882083) + ValueConverter.Int(_objhead["esi_mapping_tax"]) +
                        "  AND  RSIV.COMPANYID = " + Users.CompanyID;
                        // A scalar above zero means a matching row exists. That count is returned
                        // with a message set, and the write batch never runs. For example, a
                        // scalar of 1 returns 1 together with the message.
                        _retVal = ValueConverter.Int(_dbtier.GetExecuteScalar(_strSQL, out _errMsg));
                        if (_retVal > 0)
                        {
                            _errMsg = "Record Aganist ESB Code Already Exists !!";
                            return _retVal;
                        }
                    }

                    // The first statement combines five double values and one integer from the
                    // header with the same eight-ID filter used by the duplicate check. Both
                    // statements read the same header keys, so they agree on the values.
                    _strSQL = StringTable.Get(144916058) + ValueConverter.Dbl(_objhead[StringTable.Get(144915995)]) +
                    StringTable.Get(144916202) + ValueConverter.Dbl(_objhead[StringTable.Get(144916143)]) +
                    StringTable.Get(144916155) + ValueConverter.Dbl(_objhead[StringTable.Get(144915831)]) +
                    StringTable.Get(144915834) + ValueConverter.Dbl(_objhead[StringTable.Get(144915799)]) +
                    StringTable.Get(144915802) + ValueConverter.Dbl(_objhead[StringTable.Get(144915728)]) +
                    StringTable.Get(144915937) + ValueConverter.Int(_objhead[StringTable.Get(144372184)]) +
                    StringTable.Get(144915953) + ValueConverter.Int(_objhead["Members_ESBTypes"]) +
                    StringTable.Get(144882191) + ValueConverter.Int(_objhead["Members_SalaryWorkDays"]) +
                    StringTable.Get(144882374) + ValueConverter.Int(_objhead["Members_ERContribution"]) +
                    StringTable.Get(144882309) + ValueConverter.Int(_objhead["Members_LeaveCategory"]) +
                    StringTable.Get(144882045) + ValueConverter.Int(_objhead["Members_Leaves"]) +
                    StringTable.Get(144881975) + ValueConverter.Int(_objhead["Payment_Type"]) +
                    StringTable.Get(144916393) + ValueConverter.Int(_objhead["Members_Earnings"]) +
                    StringTable.Get(144882083) + ValueConverter.Int(_objhead["esi_mapping_tax"]) +
                    "  AND  RSIV.COMPANYID = " + Users.CompanyID;

                    // These two fixed fragments join the first statement to the second. They must
                    // stay between the two parts for the batch text to line up.
                    _strSQL += StringTable.Get(143128925);
                     
                    _strSQL += StringTable.Get(144915902);

                    // The second statement lists the eight lookup IDs, then the five doubles, the
                    // company ID and the integer, separated by fetched fragments. That value order
                    // must match the column order in the fetched text, so moving one value means
                    // moving its fragment too.
                    _strSQL = _strSQL + StringTable.Get(144206537) + ValueConverter.Int(_objhead["Members_ESBTypes"]) +
                    StringTable.Get(143331851) + ValueConverter.Int(_objhead["Members_SalaryWorkDays"]) +
                    StringTable.Get(143288297) + ValueConverter.Int(_objhead["Members_ERContribution"]) +
                    StringTable.Get(145697658) + ValueConverter.Int(_objhead["Members_LeaveCategory"]) +
                    StringTable.Get(143331851) + ValueConverter.Int(_objhead["Members_Leaves"]) +
                    StringTable.Get(143331851) + ValueConverter.Int(_objhead["Payment_Type"]) +
                    StringTable.Get(145697658) + ValueConverter.Int(_objhead["Members_Earnings"]) +
                    StringTable.Get(143331851) + ValueConverter.Int(_objhead["esi_mapping_tax"]) +
                    StringTable.Get(143331851) + ValueConverter.Dbl(_objhead[StringTable.Get(144915995)]) +
                    StringTable.Get(145697658) + ValueConverter.Dbl(_objhead[StringTable.Get(144916143)]) +
                    StringTable.Get(143331851) + ValueConverter.Dbl(_objhead[StringTable.Get(144915831)]) +
                    StringTable.Get(145697658) + ValueConverter.Dbl(_objhead[StringTable.Get(144915799)]) +
                    StringTable.Get(143331851) + ValueConverter.Dbl(_objhead[StringTable.Get(144915728)]) +
                    StringTable.Get(143331851) + Users.CompanyID +
                    StringTable.Get(143288297) + ValueConverter.Int(_objhead[StringTable.Get(144372184)]) +
                    StringTable.Get(143290360);

                    // The closing fragment is appended last. The whole batch then goes to UpdateDB
                    // in one call, and that call's result becomes the return value.
                    _strSQL += StringTable.Get(143333946);

                    _retVal = _dbtier.UpdateDB(_strSQL, out _errMsg);
                }
            }


            #endregion
            return _retVal;
        }

        /// <summary>
        /// Only DELETE mode runs. The record ID comes from a header key fetched from StringTable,
        /// and the company filter limits the delete to rows of Users.CompanyID. Any other mode
        /// returns 0.
        /// </summary>
        int IDao.DeleteData(object _header, out string _errMsg)
        {
            int _retVal = 0;
            _errMsg = string.Empty;
            string _strSQL = string.Empty;
            #region "#  Query for Custom Client :START #"
            if (_header is HybridDictionary)
            {
                HybridDictionary _objhead = (HybridDictionary)_header;

                
                if (ValueConverter.Str(_objhead["MODE"]) == "DELETE")
                {
                    _strSQL = "DELETE FROM RI_Variable_CTC_Structure WHERE RSIVID = " + ValueConverter.Int(_objhead[StringTable.Get(144356047)]) + " AND COMPANYID = " + Users.CompanyID + "";
                    return _dbtier.UpdateDB(_strSQL, out _errMsg);
                }
            }
            #endregion
            return _retVal;
        }

        /// <summary>
        /// Always returns false with an empty message. The dictionary cast below leads to no query.
        /// </summary>
        bool IDao.CheckRecordExist(object _header, out string _errMsg)
        {
            _errMsg = string.Empty;
            #region "#  Query for Custom Client :START #"
            if (_header is HybridDictionary)
            {
                HybridDictionary _objhead = (HybridDictionary)_header;
            }
            #endregion
            return false;
        }

    }
}
