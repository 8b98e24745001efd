/*
 * Maps IDao calls to text commands run through a private MSDataTier instance, with each command
 * chosen by the selector entry (key resolved from 143289925) of a HybridDictionary argument.
 * CheckRecordExist always reports false without a data-tier call. InsertData and UpdateData call
 * the data tier even when the argument is not a HybridDictionary or no selector matches, and in
 * that case they pass empty text. The members are explicit IDao implementations.
 */
using System.Data;
using System.Collections.Specialized;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
// Start of VBConversions Imports Statements
// End of VBConversions Imports Statements

using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;



using DAL;
using EasyPay.Model;

namespace EasyPay.Model.DAO.MsSql
{
	public class PMS_PromotionRecommendation : BaseDao, IDao
	{

        /// <summary>
        /// Created with the DAO; every member that calls the data tier uses this one object.
        /// </summary>
        private MSDataTier oMsSql = new MSDataTier();

        public PMS_PromotionRecommendation()
        {
        }
        #region IDao Members

        /// <summary>
        /// The first selector is scoped only by Users.CompanyID, and the second by the 143333753 id
        /// and the company. An argument that is not a HybridDictionary returns null.
        /// </summary>
        DataTable IDao.SelectData(object pobjparam, out string errorMsg)
        {
            errorMsg = string.Empty;
            string pstrSql = string.Empty;
            if (pobjparam is HybridDictionary)
            {
                HybridDictionary objparam;
                objparam = (HybridDictionary)pobjparam;

                if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143974060)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(143974030), Users.CompanyID);
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145384788)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(145384758), ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]),
                        StringTable.ResolveString(143310428), Users.CompanyID);
                }
                //*** set DataTable
                return oMsSql.ExecuteDataTable(pstrSql, out errorMsg);
            }
            return null;
        }

        /// <summary>
        /// Only the 145384911 selector builds text, keyed on the 143333753 id without the company.
        /// Any other selector still calls UpdateDB with empty text, while an argument that is not a
        /// HybridDictionary returns 0 without a call.
        /// </summary>
        int IDao.DeleteData(object pobjparam, out string errorMsg)
        {
            errorMsg = string.Empty;
            string pstrSql = string.Empty;
            int ret = 0;
            if (pobjparam is HybridDictionary)
            {
                HybridDictionary objparam;
                objparam = (HybridDictionary)pobjparam;

                if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145384911)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(145384875), ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]));
                }
                ret = oMsSql.UpdateDB(pstrSql, out errorMsg);
                return ret;
            }
            return 0;
        }

        /// <summary>
        /// Ignores its argument and always returns false with an empty errorMsg.
        /// </summary>
        bool IDao.CheckRecordExist(object pobjparam, out string errorMsg)
        {
            errorMsg = string.Empty;
            return false;
        }

        /// <summary>
        /// Embeds the 143600019 text entry and the company, and returns the GetExecuteScalar value
        /// converted by ValueConverter.Int.
        /// </summary>
        int IDao.InsertData(object pobjparam, out string errorMsg)
        {
            errorMsg = string.Empty;
            string pstrSql = string.Empty;
            int ret = 0;
            if (pobjparam is HybridDictionary)
            {
                HybridDictionary objparam;
                objparam = (HybridDictionary)pobjparam;

                if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145384513)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(145384493), ValueConverter.StrDBSafe(objparam[StringTable.ResolveString(143600019)]),
                        StringTable.ResolveString(143282923), Users.CompanyID, StringTable.ResolveString(143290113));

                }
            }
            // This call sits outside the type check, so an argument that is not a
            // HybridDictionary, or a selector that does not match, still reaches GetExecuteScalar
            // with empty text.
            ret = ValueConverter.Int(oMsSql.GetExecuteScalar(pstrSql, out errorMsg));
            return ret;
        }

        /// <summary>
        /// Pairs the 143600019 text entry with the 143333753 id. As in InsertData, UpdateDB runs
        /// with empty text when nothing matched.
        /// </summary>
        int IDao.UpdateData(object pobjparam, out string errorMsg)
        {
            errorMsg = string.Empty;
            string pstrSql = string.Empty;
            int ret = 0;
            if (pobjparam is HybridDictionary)
            {
                HybridDictionary objparam;
                objparam = (HybridDictionary)pobjparam;

                if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145384611)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(145384591),
                        ValueConverter.StrDBSafe(objparam[StringTable.ResolveString(143600019)]), StringTable.ResolveString(145384242),
                        ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]));
                    
                }
            }
            ret = oMsSql.UpdateDB(pstrSql, out errorMsg);
            return ret;
        }

        #endregion

    }
}
