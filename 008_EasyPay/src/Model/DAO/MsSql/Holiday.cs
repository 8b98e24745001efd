/*
 * Builds query text for one company's records from the entries of a HybridDictionary and runs it
 * through an MSDataTier, offering select, insert, update, delete and existence checks only through
 * the IDao interface. Each method compares a mode entry in the dictionary with resolved strings to
 * pick a branch. It then joins resolved string pieces with values passed through ValueConverter
 * and hands the finished text to the data tier. Every query except the existence check embeds the
 * static Users.CompanyID. An argument that is not a HybridDictionary yields null, 0 or false
 * without reaching the database.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class Holiday : BaseDao, IDao
    {
        /// <summary>
        /// Created per instance; every method below sends its finished text through this one
        /// object.
        /// </summary>
        MSDataTier dataTier = new MSDataTier();
		public Holiday()
		{
		}

		#region Public Methods

		/// <summary>
		/// Compares the mode entry with several resolved strings in turn. The first match builds
		/// and runs one query and returns its table, and e carries any error text from the data
		/// tier.
		/// </summary>
		DataTable IDao.SelectData(object c, out string e)
		{
			// Cleared first so the out parameter is assigned on the paths that return null too.
			e = string.Empty;
			if (c is HybridDictionary)
			{
				HybridDictionary cr = (HybridDictionary)c;
				if (ValueConverter.Str(cr[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143843353))
				{
					string value, query;
					value = ValueConverter.Str(cr[StringTable.ResolveString(143307384)]);
					// The value is passed through StrDBSafe before it is placed between the
					// pieces, while the company id goes in as is.
					query = StringTable.ResolveString(143843563) + Users.CompanyID + StringTable.ResolveString(143843495) + ValueConverter.StrDBSafe(value) + StringTable.ResolveString(143843474);
					return dataTier.ExecuteDataTable(query, out e);
				}
				else if (ValueConverter.Str(cr[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143847292))
				{
					string query;
					query = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(143847240);
					return dataTier.ExecuteDataTable(query, out e);
				}
				else if (ValueConverter.Str(cr[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143847208))
				{
					string query;
					// The id goes through ValueConverter.Int, so it is embedded as a number rather
					// than as text.
					query = StringTable.ResolveString(143847226) + Users.CompanyID + StringTable.ResolveString(143847344) + ValueConverter.Int(cr[StringTable.ResolveString(143847304)]);
					return dataTier.ExecuteDataTable(query, out e);
				}
				else if (ValueConverter.Str(cr[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143847320))
				{
					string query;
					query = StringTable.ResolveString(143847018) + Users.CompanyID + StringTable.ResolveString(143846951) + ValueConverter.StrDBSafe(cr[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(cr[StringTable.ResolveString(143263525)]) + StringTable.ResolveString(143288242);
					// The third value adds a further condition only when it is present. DeleteData
					// builds the same opening but always includes it.
					if (ValueConverter.IsEmpty(cr[StringTable.ResolveString(143846919)]) == false)
					{
						query = query + StringTable.ResolveString(143846929) + ValueConverter.StrDBSafe(cr[StringTable.ResolveString(143846919)]) + StringTable.ResolveString(143290113);
					}
					return dataTier.ExecuteDataTable(query, out e);
				}
				else if (ValueConverter.Str(cr[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143847157))
				{
					string query = string.Empty;
					// The cast throws if the entry holds anything other than a string array, and a
					// null entry throws at GetLength.
					string[] items = (string[])cr[StringTable.ResolveString(143847164)];
					for (int i = 0; i < items.GetLength(0); i++)
					{
						query = query + StringTable.ResolveString(143847117) + ValueConverter.StrDBSafe(items[i]) + StringTable.ResolveString(143847078) + ValueConverter.StrDBSafe(items[i]) + StringTable.ResolveString(143847059) + Users.CompanyID;
						// A separator goes between items but not after the last, so three items
						// give two separators. An empty array leaves query empty.
						if (i != items.GetLength(0) - 1)
						{
							query = query + StringTable.ResolveString(144375754);
						}
					}
					return dataTier.ExecuteDataTable(query, out e);
				}
				else if (ValueConverter.Str(cr[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143846783))
				{
					string query;
					query = StringTable.ResolveString(143846729) + Users.CompanyID + StringTable.ResolveString(143846893);
					return dataTier.ExecuteDataTable(query, out e);
				}
				else if (ValueConverter.Str(cr[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143846858))
				{
					string query, value, filter;
					query = string.Empty;
					value = ValueConverter.Str(cr[StringTable.ResolveString(143307384)]);
					filter = ValueConverter.Str(cr[StringTable.ResolveString(143846828)]);
					query = StringTable.ResolveString(143843563) + Users.CompanyID + StringTable.ResolveString(143846841) + ValueConverter.StrDBSafe(value);
					// The filter piece is added only when it is non-empty, but the closing piece
					// after it is appended either way.
					if (filter != string.Empty)
					{
						query = query + StringTable.ResolveString(143846516) + filter;
					}
					query = query + StringTable.ResolveString(143846435);
					return dataTier.ExecuteDataTable(query, out e);
				}
			}
			// Reached when c is not a HybridDictionary or when no mode matches.
			return null;
		}

		/// <summary>
		/// Builds one statement per row into a single text and runs it once through
		/// GetExecuteScalar. The scalar it returns is converted by ValueConverter.Int.
		/// </summary>
		int IDao.InsertData(object c, out string e)
		{
			e = string.Empty;
			string query = string.Empty;
			int result = 0;
			if (c is HybridDictionary)
			{
				HybridDictionary values = (HybridDictionary)c;
				if (ValueConverter.Str(values[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143847157))
				{
					string[] items = (string[])values[StringTable.ResolveString(143847164)];
					// Adds one statement per list item and repeats the same shared values in each.
					// This branch adds no separator and no closing piece.
					for (int i = 0; i < items.GetLength(0); i++)
					{
						query = query + StringTable.ResolveString(143846402) + Users.CompanyID + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143846589)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143846543)]) + StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(items[i]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143846554)]) + StringTable.ResolveString(143282923) + ValueConverter.DBInt(values[StringTable.ResolveString(143847292)]) + StringTable.ResolveString(143141830);
					}
				}
				else
				{
					// The flag chooses between one row for each day of a range and a single row
					// taken from the plain date entry.
					if (ValueConverter.Bool(values[StringTable.ResolveString(143846260)]))
					{
						DateTime fromDate, toDate;
						fromDate = (DateTime)values[StringTable.ResolveString(143846213)];
						toDate = (DateTime)values[StringTable.ResolveString(143846227)];
						// Counts whole days between the dates, inclusive: from the 1st to the 3rd
						// gives 2 + 1 = 3 rows. TotalDays is truncated toward zero, and if toDate
						// is one day before fromDate the count is 0 and no row is added.
						int dayCount = (int)(toDate - fromDate).TotalDays + 1;
						for (int i = 0; i < dayCount; i++)
						{
							query = query + StringTable.ResolveString(143846402) + Users.CompanyID + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143846589)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143846543)]) + StringTable.ResolveString(143287773) + fromDate.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143846554)]) + StringTable.ResolveString(143282923) + ValueConverter.DBInt(values[StringTable.ResolveString(143847292)]) + StringTable.ResolveString(143141830);
							// Advancing the local copy gives each statement the next day.
							fromDate = fromDate.AddDays(1);
						}
					}
					else
					{
						query = query + StringTable.ResolveString(143846402) + Users.CompanyID + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143846589)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143846543)]) + StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143846191)]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143846554)]) + StringTable.ResolveString(143282923) + ValueConverter.DBInt(values[StringTable.ResolveString(143847292)]) + StringTable.ResolveString(143141830);
					}
					// Appended after both the range and the single-row forms, even when the range
					// added no rows.
					query = query + StringTable.ResolveString(142894234);
				}
				result = ValueConverter.Int(dataTier.GetExecuteScalar(query, out e));
				return result;
			}
			return 0;
		}

		/// <summary>
		/// Builds one statement from the same value entries InsertData uses, plus the integer id
		/// entry, and returns UpdateDB's result.
		/// </summary>
		int IDao.UpdateData(object c, out string e)
		{
			e = string.Empty;
			string query = string.Empty;
			int result = 0;
			if (c is HybridDictionary)
			{
				HybridDictionary values = (HybridDictionary)c;
				query = StringTable.ResolveString(143846201) + Users.CompanyID + StringTable.ResolveString(143846371) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143846589)]) + StringTable.ResolveString(143846398) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143846543)]) + StringTable.ResolveString(143846353) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143846191)]) + StringTable.ResolveString(143846316) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143846554)]) + StringTable.ResolveString(144209818) + ValueConverter.DBInt(values[StringTable.ResolveString(143847292)]) + StringTable.ResolveString(143846331) + ValueConverter.Int(values[StringTable.ResolveString(143847304)]) + StringTable.ResolveString(143290841);
				result = dataTier.UpdateDB(query, out e);
				return result;
			}
			return 0;
		}

		/// <summary>
		/// Handles only one mode. Any other mode, or an argument that is not a dictionary, returns
		/// 0 without running anything.
		/// </summary>
		int IDao.DeleteData(object c, out string e)
		{
			e = string.Empty;
			string query = string.Empty;
			if (c is HybridDictionary)
			{
				HybridDictionary values = (HybridDictionary)c;
				if (ValueConverter.Str(values[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143847320))
				{
					query = StringTable.ResolveString(143846301) + Users.CompanyID + StringTable.ResolveString(143846951) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143263525)]) + StringTable.ResolveString(143845964) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143846919)]) + StringTable.ResolveString(143290113);
					return dataTier.UpdateDB(query, out e);
				}
			}
			return 0;
		}

		/// <summary>
		/// Unlike the other methods, this query does not include Users.CompanyID. The 143014808 id
		/// is always embedded, and the 143847304 id is added only when the 143263518 entry holds
		/// the matching string.
		/// </summary>
		bool IDao.CheckRecordExist(object c, out string e)
		{
			e = string.Empty;
			string query = string.Empty;
			if (c is HybridDictionary)
			{
				HybridDictionary values = (HybridDictionary)c;
				if (ValueConverter.Str(values[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143014848))
				{
					query = StringTable.ResolveString(143845923) + ValueConverter.Int(values[StringTable.ResolveString(143014808)]);
					if (ValueConverter.Str(values[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086))
					{
						query = query + StringTable.ResolveString(143846118) + ValueConverter.Int(values[StringTable.ResolveString(143847304)]);
					}
					// The boolean comes straight from the data tier's checkloginexist.
					return dataTier.checkloginexist(query, out e);
				}
			}
			return false;
		}
		#endregion
    }
}
