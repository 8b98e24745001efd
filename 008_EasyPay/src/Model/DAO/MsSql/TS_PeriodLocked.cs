/*
 * Implements the IDao select, delete, existence-check, insert and update operations by reading a
 * HybridDictionary parameter and choosing a query text from the StringTable. Each method picks the
 * query by comparing one selector entry with resolved constants, then appends converted dictionary
 * values to it. The finished text runs through one shared MSDataTier instance. Every method first
 * sets its out error text to empty, then lets the helper fill it. SelectData, DeleteData and
 * CheckRecordExist give back null, 0 or false for a parameter that is not a HybridDictionary.
 */
using System.Collections.Specialized;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class TS_PeriodLocked : BaseDao, IDao
    {
        #region Public Services

        #region" Variables "

        /// <summary>
        /// Single helper shared by every operation of this instance; each method hands it the
        /// finished query text and receives the result and error message back through it.
        /// </summary>
        MSDataTier objSQLHelper = new MSDataTier();

        #endregion

        #region Select

        System.Data.DataTable IDao.SelectData(object objParameter, out string strErrMessage)
        {
            strErrMessage = string.Empty;
            string strQuery = string.Empty;

            #region Input Checking

            // Only a HybridDictionary is read; any other object, including null, skips to the null
            // return below.
            if (objParameter is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ObjDicValues = (System.Collections.Specialized.HybridDictionary)objParameter;

                #region To Get All Records of That Table

                // The entry under the key resolved from 143289925 selects the query;
                // ValueConverter.Str turns it into a string so it can be compared with each
                // resolved constant in turn, and the first match wins.
                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144998644))
                {
                    strQuery = StringTable.ResolveString(144998599);
                }
                #endregion

                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144998533))
                {
                    // The value passes through ValueConverter.Int, so only its integer form is
                    // appended to the query text.
                    strQuery = StringTable.ResolveString(144998548) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143333753)]);
                }

                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145002316))
                {
                    // This branch appends the string form of a different entry; CheckRecordExist
                    // builds the same text for the same selector value.
                    strQuery = StringTable.ResolveString(145002277) + ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143154706)]);
                    
                }

                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145002495))
                {
                    // The same integer entry is appended five times, each after its own resolved
                    // fragment, so every place in this query receives one identical value.
                    strQuery = StringTable.ResolveString(145002452) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(145002065) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(145002167) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(145001749) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(145001576) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143333753)]);
                }

                //---------------------------------- DataTable Return----------------------
                return objSQLHelper.ExecuteDataTable(strQuery, out strErrMessage);
            }

            #endregion
            // Reached only when the parameter is not a HybridDictionary.
            return null;
        }
        #endregion


        #region Delete

        int IDao.DeleteData(object objParameter, out string strErrMessage)
        {

            strErrMessage = string.Empty;

            #region Input Checking

            string strQuery = string.Empty;

            int intResult = 0;

            if (objParameter is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ObjDicValues = (System.Collections.Specialized.HybridDictionary)objParameter;

                // Only one selector value builds a delete statement.
                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145001721))
                {
                    strQuery = StringTable.ResolveString(145001674) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143333753)]);
                }


                // UpdateDB's return value is handed straight back as the method's result.
                intResult = objSQLHelper.UpdateDB(strQuery, out strErrMessage);

                return intResult;
            }
            #endregion

            // A non-dictionary parameter reports 0 without calling the helper.
            return 0;
        }

        #endregion

        #region CheckRecordExist


        bool IDao.CheckRecordExist(object objParameter, out string strErrMessage)
        {
            strErrMessage = string.Empty;

            if (objParameter is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ObjDicValues = (System.Collections.Specialized.HybridDictionary)objParameter;

                string strQuery = string.Empty;

                // Shares the selector value and query text of SelectData's third branch, but runs
                // it through checkloginexist to get a yes or no answer instead of a table.
                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145002316))
                {
                    strQuery = StringTable.ResolveString(145002277) + ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143154706)]);

                    return objSQLHelper.checkloginexist(strQuery, out strErrMessage);
                }
            }
            // false is returned both for non-dictionary input and for any other selector value.
            return false;

        }
        #endregion

        #region Insert

        int IDao.InsertData(object objParameter, out string strErrMessage)
        {
            strErrMessage = string.Empty;
            string strQuery = string.Empty;
            int intResult = 0;

            #region Input Checking

            if (objParameter is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ObjDicValues = (System.Collections.Specialized.HybridDictionary)objParameter;

                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145002316))
                {
                    // Three entries are joined by the fragment resolved from 143288297: two string
                    // values, then one integer value, closed by the fragment from 143290113.
                    strQuery = StringTable.ResolveString(145001603) + ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143154706)]) + StringTable.ResolveString(143288297) + ValueConverter.Str(ObjDicValues[StringTable.ResolveString(145001258)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145001275)]) + StringTable.ResolveString(143290113);

                }
            }
            // The scalar result of the statement is converted with ValueConverter.Int and returned
            // as the insert's result.
            intResult = ValueConverter.Int(objSQLHelper.GetExecuteScalar(strQuery, out strErrMessage));

            return intResult;

            #endregion


        }
        #endregion

        //...................................UPDATE............................

        int IDao.UpdateData(object objParameter, out string strErrMessage)
        {
            strErrMessage = string.Empty;
            string strQuery = string.Empty;

            int intResult = 0;
            #region Input Checking

            if (objParameter is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ObjDicValues = (System.Collections.Specialized.HybridDictionary)objParameter;

                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145002495))
                {
                    // Uses the same selector value as SelectData's fourth branch; three value
                    // entries come first, each after its own resolved fragment, and the integer
                    // entry from key 143333753 is appended last.
                    strQuery = StringTable.ResolveString(145001230) + ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143154706)]) + StringTable.ResolveString(145001433) + ValueConverter.Str(ObjDicValues[StringTable.ResolveString(145001258)]) + StringTable.ResolveString(145001354) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145001275)]) + StringTable.ResolveString(145001082) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143333753)]);
                }

                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145001055))
                {
                    // The integer entry from key 143333753 appears twice in this statement.
                    strQuery = StringTable.ResolveString(145001012) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(145000830) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143333753)]);
                }
            }
            #endregion

            // Runs whichever query text was built above; UpdateDB's return value becomes the
            // method's result.
            intResult = objSQLHelper.UpdateDB(strQuery, out strErrMessage);

            return intResult;
        }
        #endregion
    }
}
