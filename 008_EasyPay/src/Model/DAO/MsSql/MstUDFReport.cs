using System;
using System.Data;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
	/// <summary>
	/// Data access for UDF report records behind IDao. Every query carries Users.CompanyID, except
	/// the update and delete, which use the record id alone.
	/// </summary>
	public class MstUDFReport : BaseDao, IDao
	{
		/// <summary>
		/// DataTier object used to call CRUD operation methods
		/// </summary>
		DAL.MSDataTier objDataTier = new DAL.MSDataTier();

		#region IDao Members

		/// <summary>
        /// Method to Select an record from Database based on the condition passed
        /// </summary>
        /// <param name="anyObject">condition object containing the where condition</param>
        /// <param name="strError">out param for displayying error message if generated</param>
        /// <returns>DataTable object whoes returned from datatier class object.
        /// See <see cref="DataTable"/> for details on DataTable</returns>
		DataTable IDao.SelectData(object anyObject, out string strError)
		{
			strError = string.Empty;
			String strQuery = String.Empty;
			if (anyObject is HybridDictionary)
			{
				HybridDictionary hashCondition = (HybridDictionary)anyObject;
				// Looks up by one text value or by the numeric id. The text goes through StrDBSafe
				// and the id through Int, and both are limited by Users.CompanyID.
				if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(144081790))
				{
					strQuery = StringTable.ResolveString(144081738)
					           + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(144081678)])
					           + StringTable.ResolveString(143015930) + Users.CompanyID
					           + StringTable.ResolveString(143290841);
				}
				else if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(144081690))
				{
					strQuery = StringTable.ResolveString(144081910)
					           + ValueConverter.Int(hashCondition[StringTable.ResolveString(144081838)])
					           + StringTable.ResolveString(143121841) + Users.CompanyID
					           + StringTable.ResolveString(143290841);
				}
				return objDataTier.ExecuteDataTable(strQuery, out strError);
			}

			return null;
		}

		/// <summary>
        /// Function used to save record, delete record or update record based upon the update folder
        /// attribute inside the <see cref="HybridDictionary"/>
        /// </summary>
        /// <param name="anyObject">HybridDictionary containing the where condition</param>
        /// <param name="strError">out param for displayying error message if generated</param>
        /// <returns>The number of rows affected by CRUD operation on database</returns>
		int IDao.InsertData(object anyObject, out string strError)
		{
			strError = string.Empty;
			String strQuery = String.Empty;
			if (anyObject is HybridDictionary)
			{
				HybridDictionary hashCondition = (HybridDictionary)anyObject;
				if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(144081848))
				{
					strQuery = StringTable.ResolveString(144081814) + Users.CompanyID
					           + StringTable.ResolveString(143282692)
					           + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(144081678)])
					           + StringTable.ResolveString(143287773)
					           + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(144081442)])
					           + StringTable.ResolveString(143287719);
				}
                // Returns the affected-row count from UpdateDB. An argument that is not a
                // dictionary returns 0 without a database call.
                return objDataTier.UpdateDB(strQuery, out strError);
			}

			return 0;
		}

        /// <summary>
        /// Function used to save record, delete record or update record based upon the update folder
        /// attribute inside the <see cref="HybridDictionary"/>
        /// </summary>
        /// <param name="anyObject">HybridDictionary containing the where condition</param>
        /// <param name="strError">out param for displayying error message if generated</param>
        /// <returns>The number of rows affected by CRUD operation on database</returns>
		int IDao.UpdateData(object anyObject, out string strError)
		{
			strError = string.Empty;
			String strQuery = String.Empty;
			if(anyObject is HybridDictionary)
			{
				HybridDictionary hashCondition = (HybridDictionary)anyObject;
				if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(144081469))
				{
					strQuery = StringTable.ResolveString(144081417)
					           + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(144081442)])
					           + StringTable.ResolveString(144081661)
					           + ValueConverter.Int(hashCondition[StringTable.ResolveString(144081838)]);
					// Only this command runs a statement. Any other command returns 0 without
					// touching the database.
					return objDataTier.UpdateDB(strQuery, out strError);
				}
			}

			return 0;
		}

        /// <summary>
        /// Function used to save record, delete record or update record based upon the update folder
        /// attribute inside the <see cref="HybridDictionary"/>
        /// </summary>
        /// <param name="anyObject">HybridDictionary containing the where condition</param>
        /// <param name="strError">out param for displayying error message if generated</param>
        /// <returns>The number of rows affected by CRUD operation on database</returns>
		int IDao.DeleteData(object anyObject, out string strError)
		{
			strError = string.Empty;
			String strQuery = String.Empty;
			if(anyObject is HybridDictionary)
			{
				HybridDictionary hashCondition = (HybridDictionary)anyObject;
				if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(144081616))
				{
					strQuery = StringTable.ResolveString(144081582)
					           + ValueConverter.Int(hashCondition[StringTable.ResolveString(144081838)])
					           + StringTable.ResolveString(143290841);
				}
                // Returns the affected-row count from UpdateDB. Delete uses only the id, converted
                // with Int.
                return objDataTier.UpdateDB(strQuery, out strError);
			}

			return 0;
		}

		/// <summary>
		/// One check serves both save paths: it accepts the same commands that InsertData and
		/// UpdateData use. The mode entry must hold a boxed Enums.CRUDMode, because unboxing a
		/// missing entry throws NullReferenceException.
		/// </summary>
		bool IDao.CheckRecordExist(object anyObject, out string strError)
		{
			strError = string.Empty;

			if(anyObject is HybridDictionary)
			{
				HybridDictionary ht = (HybridDictionary)anyObject;
			    String strQuery = String.Empty;

				if (ValueConverter.Str(ht[clsConstants.htCommand]) == StringTable.ResolveString(144081848)
                   || ValueConverter.Str(ht[clsConstants.htCommand]) == StringTable.ResolveString(144081469))
				{
                    // default(Enums.CRUDMode) is the enum's zero value, whatever member that is.
                    // This branch checks for a match on the two text fields alone.
                    if ((Enums.CRUDMode)ht[StringTable.ResolveString(143011686)] == default(Enums.CRUDMode))
                    {
                        strQuery = StringTable.ResolveString(144081252) + Users.CompanyID
                                 + StringTable.ResolveString(144081152)
                                 + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144081678)])
                                 + StringTable.ResolveString(144081379)
                                 + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144081442)])
                                 + StringTable.ResolveString(143288107);
                    }
                    else if ((Enums.CRUDMode)ht[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Update)
                    {
                        strQuery = StringTable.ResolveString(144081252) + Users.CompanyID
                                 + StringTable.ResolveString(144081152)
                                 + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144081678)])
                                 + StringTable.ResolveString(144081379)
                                 + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144081442)])
                                 + StringTable.ResolveString(144081348)
                                 + ValueConverter.Int(ht[StringTable.ResolveString(144081838)]);
                    }

                    // The existence check goes through checkloginexist, the same data tier call
                    // that MW_Profile uses.
                    return objDataTier.checkloginexist(strQuery, out strError);
				}
			}

			return false;
		}

		#endregion
	}
}
