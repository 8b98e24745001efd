/*
 * Builds SQL text for reading, deleting, checking, inserting and updating MW_Profile data by
 * joining StringTable.ResolveString fragments with values from a HybridDictionary, then runs it
 * through one MSDataTier held per instance. Every method first checks that the argument is a
 * HybridDictionary. It then compares the clsConstants.htCommand entry with a resolved command
 * name, and only a match fills strQuery. SelectData, DeleteData and UpdateData share one id key,
 * and InsertData and UpdateData read the same ten field keys, so changing the field set means
 * changing both.
 */
using System.Data;
using System.Collections.Specialized;
namespace EasyPay.Model.DAO.MsSql
{
	public class MW_Profile : BaseDao, IDao
	{
		/// <summary>
		/// Shared by all five IDao methods; each call hands it finished query text and gets the
		/// result back, with an error message through strError.
		/// </summary>
		DAL.MSDataTier objDataTier = new DAL.MSDataTier();
		#region IDao Members

		DataTable IDao.SelectData(object anyObject,out string strError)
		{
			// Out parameters must be assigned on every path, including the early null return, so
			// strError is cleared before anything else.
			strError = string.Empty;
			string strQuery=string.Empty;

			if(anyObject is HybridDictionary)
			{
				HybridDictionary hashCondition = (HybridDictionary)anyObject;

				// First command: a fixed fragment followed by Users.CompanyID, with no dictionary
				// values used.
				if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(143011785))
				{
					strQuery = StringTable.ResolveString(143011747) + Users.CompanyID;
				}
				else if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(143011430))
				{
					// Second command: the id from the key resolved from 143333753 goes through
					// ValueConverter.Int and sits between two fragments, followed by
					// Users.CompanyID; DeleteData and UpdateData read the same key.
					strQuery = StringTable.ResolveString(143011448)
					         + ValueConverter.Int(hashCondition[StringTable.ResolveString(143333753)])
					         + StringTable.ResolveString(143310428) + Users.CompanyID;
				}
				return objDataTier.ExecuteDataTable(strQuery, out strError);
			}

			// A non-dictionary argument returns null without touching the database.
			return null;
		}


		int IDao.DeleteData(object anyObject,out string strError)
		{
			strError=string.Empty;
			string strQuery=string.Empty;
			int intAffected = 0;
			if(anyObject is HybridDictionary)
			{
				HybridDictionary hashCondition = (HybridDictionary)anyObject;
				
				// The single recognised command appends the id from the same key that SelectData
				// and UpdateData use, converted with ValueConverter.Int.
				if (ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(143011333))
				{
					strQuery = StringTable.ResolveString(143011353)
					         + ValueConverter.Int(hashCondition[StringTable.ResolveString(143333753)]);
				}
				intAffected = objDataTier.UpdateDB(strQuery,out strError);
				return intAffected;
			}

			// Anything other than a HybridDictionary returns 0 and runs nothing.
			return 0;
		}

		/// <summary>
		/// This method always makes sense for saving.  So when evaluating
		/// this function, just disregard the CRUDMODE because this
		/// will be used when saving records.
		/// Once true, you do not need to update the record, otherwise create
		/// an insert command.
		/// </summary>
		/// <param name="anyObject"></param>
		/// <param name="strError"></param>
		/// <returns></returns>
		bool IDao.CheckRecordExist(object anyObject,out string strError)
		{
			strError=string.Empty;

			if(anyObject is HybridDictionary)
			{
				HybridDictionary ht = (HybridDictionary)anyObject;
				string strQuery = string.Empty;

				// Only this command builds a query: one value, passed through
				// ValueConverter.StrDBSafe, is placed between two fragments, and checkloginexist's
				// boolean becomes the answer.
				if(ValueConverter.Str(ht[clsConstants.htCommand]) == StringTable.ResolveString(143011547))
				{
					strQuery = StringTable.ResolveString(143011504)
					         + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143011146)])
					         + StringTable.ResolveString(143288107);
					return objDataTier.checkloginexist(strQuery,out strError);
				}
				
			}

			// Non-dictionary input, or any other command, reports false without a query.
			return false;
		}

		int IDao.InsertData(object anyObject, out string strError)
		{
			strError=string.Empty;
			string strQuery=string.Empty;
			int intAffected = 0;
			if(anyObject is HybridDictionary)
			{
				HybridDictionary hashCondition = (HybridDictionary)anyObject;
              
				// Values are appended in fragment order: four StrDBSafe strings, one Int, one
				// string, two Ints, Users.CompanyID, then two more strings; each fragment between
				// them depends on this order, and the same keys feed UpdateData.
				if(ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(143011109))
				{
					 strQuery = StringTable.ResolveString(143011129)
							 + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143010862)])
							 + StringTable.ResolveString(143287773)
							 + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143010823)])
							 + StringTable.ResolveString(143287773)
							 + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143010826)])
							 + StringTable.ResolveString(143287773)
							 + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143010842)])
							 + StringTable.ResolveString(143282923)
							 + ValueConverter.Int(hashCondition[StringTable.ResolveString(143011056)])
							 + StringTable.ResolveString(143282692)
							 + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143011030)])
							 + StringTable.ResolveString(143282923)
							 + ValueConverter.Int(hashCondition[StringTable.ResolveString(143010979)])
							 + StringTable.ResolveString(143288297)
							 + ValueConverter.Int(hashCondition[StringTable.ResolveString(143010998)])
							 + StringTable.ResolveString(143288297)
							 + Users.CompanyID
							 + StringTable.ResolveString(143282692)
							 + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143010951)])
							 + StringTable.ResolveString(143287773)
							 + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143010964)])
							 + StringTable.ResolveString(143273497);
				}
			}

			// GetExecuteScalar's single returned value is converted with ValueConverter.Int and
			// returned, so callers get that value, not an UpdateDB row count.
			intAffected = ValueConverter.Int(objDataTier.GetExecuteScalar(strQuery, out strError));
			return intAffected;
		}

		int IDao.UpdateData(object anyObject, out string strError)
		{
			strError=string.Empty;
			string strQuery=string.Empty;
			int intAffected = 0;
			if(anyObject is HybridDictionary)
			{
				HybridDictionary hashCondition = (HybridDictionary)anyObject;
              
				// Writes the ten field keys InsertData uses, each with a fragment in front of it,
				// and appends the id key shared with SelectData and DeleteData last. Unlike
				// InsertData, it adds no Users.CompanyID.
				if(ValueConverter.Str(hashCondition[clsConstants.htCommand]) == StringTable.ResolveString(143010661))
				{
					strQuery  = StringTable.ResolveString(143010681) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143010862)])
						      + StringTable.ResolveString(143010591) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143010823)])
						      + StringTable.ResolveString(143010763) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143010826)])
						      + StringTable.ResolveString(143010695) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143010842)])
						      + StringTable.ResolveString(143010425) + ValueConverter.Int(hashCondition[StringTable.ResolveString(143011056)])
						      + StringTable.ResolveString(143010360) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143011030)])
						      + StringTable.ResolveString(143010545) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143010951)])
						      + StringTable.ResolveString(143010466) + ValueConverter.StrDBSafe(hashCondition[StringTable.ResolveString(143010964)])
						      + StringTable.ResolveString(143010145) + ValueConverter.Int(hashCondition[StringTable.ResolveString(143010979)])
						      + StringTable.ResolveString(143010129) + ValueConverter.Int(hashCondition[StringTable.ResolveString(143010998)])
						      + StringTable.ResolveString(143010068) + ValueConverter.Int(hashCondition[StringTable.ResolveString(143333753)]);
				}
			}
			// UpdateDB's count is the method result.
			intAffected = objDataTier.UpdateDB(strQuery,out strError);
			return intAffected;
		}

		#endregion

	}
}
