/*
 * Reads and stores reimbursement attachments through one MSDataTier per instance, with each IDao
 * member dispatching on the query name under ParameterKeyNames.strQuery. SelectData chooses among
 * five queries and returns each result at once. Writes that carry file bytes go through
 * ParamaterizedUpdateDB, which receives an object array alternating a resolved string with a
 * value. The update path without an attachment file instead runs concatenated text through
 * UpdateDB. Non-dictionary input gives null from SelectData and 0 from the write methods.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace EasyPay.Model.DAO.MsSql
{
    public class Reimbursement_Attachment : BaseDao, IDao
    {
        #region Members
        DAL.MSDataTier _dbTier = new DAL.MSDataTier();

        #endregion

        #region Constructors
        public Reimbursement_Attachment()
        {

        }
        #endregion

        /// <summary>
        /// Unlike the other select methods in these DAOs, an unmatched query name returns null here
        /// rather than running an empty query.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object objParameters, out System.String strErrorMessage)
        {
            strErrorMessage = String.Empty;

            string strQuery = string.Empty;

            if (objParameters is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary objParameter = ((System.Collections.Specialized.HybridDictionary)objParameters);

                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == StringTable.ResolveString(145568442))
                {                  
                    // Filters by the company ID from Users and by the integer under a resolved
                    // key. The value is converted with Int, so only digits enter the text.
                    strQuery = @"Select * from e_Reim_Detail_Bill where CompanyID = " + Users.CompanyID + " and ReimbMainNo = " + ValueConverter.Int(objParameter[StringTable.ResolveString(143215126)]);                    
                    return (_dbTier.ExecuteDataTable(strQuery, out strErrorMessage));                    
                }
                else if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQGetPastReimbursement)
                {
                    strQuery = StringTable.ResolveString(145568082) + Users.CompanyID + StringTable.ResolveString(145568222) + ValueConverter.Int(objParameter[ParameterKeyNames.iPastReimbMainNo]);
                    return (_dbTier.ExecuteDataTable(strQuery, out strErrorMessage));
                }
                else if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQGetPastReimbursementMainPopUp)
                {
                    strQuery = @"Select MainRID from e_Reim_Detail_Bill where ReimbMainNo = " + ValueConverter.Int(objParameter[ParameterKeyNames.iPastReimbMainNo]);
                    return (_dbTier.ExecuteDataTable(strQuery, out strErrorMessage));
                }
                else if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQSaveAttachment)
                {
                    // The query is assembled from fixed fragments in order: base, company filter,
                    // an optional middle part, then the reimbursement-number tail.
                    strQuery = StringTable.ResolveString(143228316);
                    strQuery += StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);

                    // The middle fragment is added only when the key exists and converts to a
                    // positive number. A value of 0 or less, or a missing key, leaves it out.
                    if (objParameter.Contains(StringTable.ResolveString(143362035)) && ValueConverter.Int(objParameter[StringTable.ResolveString(143362035)]) > 0)
                    {
                        strQuery += StringTable.ResolveString(143893919) + ValueConverter.Int(objParameter[StringTable.ResolveString(143362035)]) + StringTable.ResolveString(143331888);
                    }

                    strQuery += StringTable.ResolveString(145568189) + ValueConverter.Int(objParameter[ParameterKeyNames.iReimbursementNo]) + StringTable.ResolveString(143545537);
                    return (_dbTier.ExecuteDataTable(strQuery, out strErrorMessage));
                }
                else if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQSaveAttachmentAuto)
                {
                    strQuery = StringTable.ResolveString(145567802) + Users.CompanyID + StringTable.ResolveString(145567952);
                    return (_dbTier.ExecuteDataTable(strQuery, out strErrorMessage));
                }
            }
            return null;
        }

        /// <summary>
        /// Only SQUpdateStatus does any work; every other path returns 0. The attachment file name
        /// decides whether the bytes are rewritten or only the file name and extension change.
        /// </summary>
        int IDao.UpdateData(object objParameters, out System.String strErrorMessage)
        {
            strErrorMessage = String.Empty;
            string strQuery = string.Empty;
            if (objParameters is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary objParameter = ((System.Collections.Specialized.HybridDictionary)objParameters);
                int ireturn = 0;

                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQUpdateStatus)
                {
                    string str = ValueConverter.Str(objParameter[ParameterKeyNames.strLastUpdateDate]);
                    string attachmentFile = ValueConverter.Str(objParameter[ParameterKeyNames.strAttachmentFile]);
                    DateTime value = ValueConverter.Date(str.Replace("-", ""));

                    // A non-empty file name takes the parameterized path, which carries the binary
                    // data. The (byte[]) cast throws InvalidCastException if the stored value is
                    // some other type.
                    if (attachmentFile != string.Empty)
                    {
                        strQuery = StringTable.ResolveString(145567929);
                        // The array alternates resolved strings with values: the bytes, the
                        // reimbursement number, both file-name values and the extension. The row
                        // count from ParamaterizedUpdateDB is returned directly.
                        return ireturn = _dbTier.ParamaterizedUpdateDB(strQuery, out strErrorMessage,
                              new object[] { StringTable.ResolveString(143882275),(byte[])objParameter[ParameterKeyNames.AttachmentData],
                                             StringTable.ResolveString(145571827),ValueConverter.Int(objParameter[ParameterKeyNames.iReimbursementNo]),
                                             StringTable.ResolveString(143882240),ValueConverter.Str(objParameter[ParameterKeyNames.strAttachmentFile]),
                                             StringTable.ResolveString(145657889),ValueConverter.Str(objParameter[ParameterKeyNames.AttachmentFile]),
                                             StringTable.ResolveString(145571805),ValueConverter.Str(objParameter[ParameterKeyNames.AttachmentExtension])});
                    }
                    else if (attachmentFile == string.Empty)
                    {
                        // strQuery is empty on entry, so += yields only this text. The text sets
                        // the name and extension through StrDBSafe and filters by company and
                        // reimbursement number; no binary data is written.
                        strQuery += StringTable.ResolveString(145571766) + ValueConverter.StrDBSafe(objParameter[ParameterKeyNames.AttachmentFile])
                                 + StringTable.ResolveString(143882413) + ValueConverter.StrDBSafe(objParameter[ParameterKeyNames.AttachmentExtension])
                                   + StringTable.ResolveString(143882386) + Users.CompanyID
                                   + StringTable.ResolveString(145571447) + ValueConverter.Int(objParameter[ParameterKeyNames.iReimbursementNo]);
                        return ireturn = _dbTier.UpdateDB(strQuery, out strErrorMessage);
                    }
                    return ireturn;
                }
            }
            return 0;
        }
        
        /// <summary>
        /// The date parsed at the start is not passed to the insert, so a malformed
        /// strLastUpdateDate affects only what ValueConverter.Date does with it.
        /// </summary>
        int IDao.InsertData(object objParameters, out System.String strErrorMessage)
        {
            strErrorMessage = String.Empty;
            string strQuery = string.Empty;
            int iReturn = 0;
            if (objParameters is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary objParameter = ((System.Collections.Specialized.HybridDictionary)objParameters);
                string str = ValueConverter.Str(objParameter[ParameterKeyNames.strLastUpdateDate]);
                DateTime value = ValueConverter.Date(str.Replace("-", ""));

                // Both save names run the same parameterized insert. Any other name returns 0
                // without touching the database.
                if (ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQSaveAttachment
                    || ValueConverter.Str(objParameter[ParameterKeyNames.strQuery]) == ParameterKeyValues.SQSaveAttachmentAuto)
                {
                    strQuery += StringTable.ResolveString(145571423);
                    // Besides the bytes, names, company and extension, the insert carries three
                    // integers read from resolved keys. The cast to byte[] has the same type
                    // requirement as in UpdateData.
                    iReturn = _dbTier.ParamaterizedUpdateDB(strQuery, out strErrorMessage,
                                                                      new object[] { StringTable.ResolveString(143882275),(byte[])objParameter[ParameterKeyNames.AttachmentData],
                                                                                     StringTable.ResolveString(145657889),ValueConverter.Str(objParameter[ParameterKeyNames.AttachmentFile]),
                                                                                     StringTable.ResolveString(143882240),ValueConverter.Str(objParameter[ParameterKeyNames.strAttachmentFile]),
                                                                                     StringTable.ResolveString(143869239),Users.CompanyID,
                                                                                     StringTable.ResolveString(145571805),ValueConverter.Str(objParameter[ParameterKeyNames.AttachmentExtension]),
                                                                                     StringTable.ResolveString(145571150),ValueConverter.Int(objParameter[StringTable.ResolveString(143139188)]),
                                                                                     StringTable.ResolveString(145571111),ValueConverter.Int(objParameter[StringTable.ResolveString(143139519)]),
                                                                                     StringTable.ResolveString(145571127),ValueConverter.Int(objParameter[StringTable.ResolveString(143361937)])});
                }
            }

            return iReturn;
        }
    }
}
