/*
 * Builds and runs report queries, and reads amounts and hierarchy paths out of DataTables the
 * caller has already loaded. Each Build method puts its query text together in the shared sqlText
 * field from StringTable fragments, criteria values and the current user's company id or company
 * group, then calls base.FillDataset to load a named DSReports table. BuildSalaryDetailReport and
 * BuildCtDetailReport run two queries in turn and reassign sqlText between the fills. The two
 * query-returning methods fill one table themselves and hand back a second query for the caller to
 * run. The table lookups work only on the DefaultView of the table they are given, and
 * BuildHierarchyPath also keeps state between calls in the hierarchyPath and pathPart fields.
 */
namespace EasyPay.Model.DAO.MsSql
{
	using EasyPay.Dataset;
	using System;
	using System.Collections.Specialized;
	using System.Data;
	using System.Runtime.CompilerServices;

	public partial class Print_C : BaseDao, IDao
	{

		/// <summary>
		/// Returns the amount column of the first DefaultView row that matches the id filter, or 0
		/// when no row matches. The result is a boxed double, so callers get an object, unlike the
		/// plain double that GetAmountByCode returns.
		/// </summary>
		private object GetAmountById(DataTable table, int id)
		{
			double amount = 0d;
			// Setting RowFilter changes the table's shared DefaultView, and the filter stays in
			// force after return. Each lookup here sets its own filter before reading, so none of
			// them depends on a filter left by another.
			table.DefaultView.RowFilter = StringTable.ResolveString(145249421) + id;
			if (table.DefaultView.Count > 0)
			{
				// Only the first matching row in view order is read, so any other rows for the
				// same id are ignored.
				amount = ValueConverter.Dbl(table.DefaultView[0][StringTable.ResolveString(143536941)]);
			}
			return amount;
		}

		/// <summary>
		/// Works like GetAmountById but is keyed by a text code. The code goes between two
		/// fragments in the filter expression, and the result stays 0 when nothing matches.
		/// </summary>
		private double GetAmountByCode(DataTable table, string code)
		{
			double amount = 0d;
			table.DefaultView.RowFilter = StringTable.ResolveString(145249426) + code + StringTable.ResolveString(145249120);
			if (table.DefaultView.Count > 0)
			{
				amount = ValueConverter.Dbl(table.DefaultView[0][StringTable.ResolveString(143536941)]);
			}
			return amount;
		}

		/// <summary>
		/// Walks a chain of rows from id until one row passes the extended filter. It builds a path
		/// from the column values it meets and reports that row's amount through the out parameter.
		/// Example, with pathPart empty at the start: id 5 fails the extended filter, its row gives
		/// next id 3, and pathPart becomes name5 plus the separator. Id 3 then prepends name3. Id 1
		/// passes, so hierarchyPath becomes name1, name3, name5, each followed by the separator,
		/// and amount is row 1's.
		/// </summary>
		private string BuildHierarchyPath(DataTable table, int id, out double amount)
		{
			// Zero stays the result when the chain reaches an id that has no row at all.
			amount = 0d;
			// The extended filter is tried first, and a match ends the recursion.
			table.DefaultView.RowFilter = StringTable.ResolveString(145249421) + id + StringTable.ResolveString(145249150);
			if (table.DefaultView.Count > 0)
			{
				// The matched row's value is put in front of pathPart, which already holds the
				// names of every row passed so far, in order from this row back to the starting
				// id.
				this.hierarchyPath = ValueConverter.Str(table.DefaultView[0][StringTable.ResolveString(143382652)]) + StringTable.ResolveString(143288194) + this.pathPart;
				amount = ValueConverter.Dbl(table.DefaultView[0][StringTable.ResolveString(143536941)]);
				// This early return skips the '/' trim done at the end, so a match on the very
				// first call returns the path exactly as built, trailing separator included.
				return this.hierarchyPath;
			}
			// Falls back to the plain id filter to find the row and step on to the id stored in
			// another of its columns.
			table.DefaultView.RowFilter = StringTable.ResolveString(145249421) + id;
			if (table.DefaultView.Count > 0)
			{
				// The next id is read from this row before pathPart is extended with the row's own
				// value.
				id = ValueConverter.Int(table.DefaultView[0][StringTable.ResolveString(145459000)]);
				this.pathPart = ValueConverter.Str(table.DefaultView[0][StringTable.ResolveString(143382652)]) + StringTable.ResolveString(143288194) + this.pathPart;
				// The recursive result is discarded. The outcome comes back through the
				// hierarchyPath field and through the out amount, which the deeper call writes
				// directly.
				this.BuildHierarchyPath(table, id, out amount);
			}
			// Trims '/' from both ends of the field. pathPart is not cleared anywhere in this
			// method, so whatever it held before the first call ends up at the tail of the path.
			return this.hierarchyPath.Trim(new char[]
			{
				'/'
			});
		}

		/// <summary>
		/// Runs one query, a fixed fragment placed around the criteria value, and loads the result
		/// into a single DSReports table.
		/// </summary>
		private void BuildBasicReport(DSReports reports, HybridDictionary criteria, string filterType)
		{
			this.sqlText = StringTable.ResolveString(145249098) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143331888);
			base.FillDataset(ref reports, StringTable.ResolveString(143423248));
		}

		/// <summary>
		/// Same shape as BuildBasicReport, but with different fragments and a different target
		/// table.
		/// </summary>
		private void BuildSummaryReport(DSReports reports, HybridDictionary criteria, string filterType)
		{
			this.sqlText = StringTable.ResolveString(145248877) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143551607);
			base.FillDataset(ref reports, StringTable.ResolveString(143421698));
		}

		/// <summary>
		/// Runs two queries into two DSReports tables. Each query is built from temp-table scripts,
		/// the salary-head list and company clauses, and which clauses apply depends on two
		/// criteria flags. After both fills it may add headerRow to a third table, but not for the
		/// two excluded filter types.
		/// </summary>
		private void BuildSalaryDetailReport(DSReports reports, HybridDictionary criteria, string filterType, DataRow headerRow)
		{
			this.sqlText = string.Empty;
			string errorMessage = string.Empty;
			// sqlText starts with the temp-table creation script, so the first query carries its
			// own setup ahead of the rest.
			this.sqlText = ReportConstants.CREATE_tbl_salaryheadsWithoutNetpay_temp();
			// Two scalar lookups run before the query is finished. The first returns column text
			// for the company, which is passed to the second temp-table script. The second returns
			// the salary-head list that is spliced in a few steps later.
			string ctColumns = ValueConverter.Str(this.dataTier.GetExecuteScalar(StringTable.ResolveString(145248616) + Users.CompanyID, out errorMessage));
			string salaryHeads = ValueConverter.Str(this.dataTier.GetExecuteScalar(ReportConstants.QueryForSalaryHeadsEDV(), out errorMessage));
			this.sqlText += ReportConstants.CREATE_tbl_CTDetailsWithoutNetpay_temp(ctColumns);
			this.sqlText += StringTable.ResolveString(145248539);
			this.sqlText += salaryHeads;
			this.sqlText += StringTable.ResolveString(145248292);
			this.sqlText += StringTable.ResolveString(145248420);
			this.sqlText = this.sqlText + StringTable.ResolveString(145252288) + Users.CompanyID;
			// When this flag is true, both clauses filter by company only, and neither the integer
			// option nor the extra criteria value is used.
			if (ValueConverter.Bool(criteria[StringTable.ResolveString(145252273)]))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145252231) + Users.CompanyID + StringTable.ResolveString(145251851);
				this.sqlText = this.sqlText + StringTable.ResolveString(145252075) + Users.CompanyID + StringTable.ResolveString(145251851);
			}
			else
			{
				// Option 1 selects one pair of clause fragments, and any other value selects the
				// other pair. Both pairs are built the same way.
				if (ValueConverter.Int(criteria[StringTable.ResolveString(145251705)]) == 1)
				{
					this.sqlText += StringTable.ResolveString(145251669);
					// The extra criteria value is added for every filter type except the excluded
					// one, and the company suffix follows either way.
					if (filterType != StringTable.ResolveString(145481622))
					{
						this.sqlText = this.sqlText + StringTable.ResolveString(145251786) + ValueConverter.Str(criteria[StringTable.ResolveString(145251747)]);
					}
					this.sqlText = this.sqlText + StringTable.ResolveString(143543744) + Users.CompanyID + StringTable.ResolveString(145251760);
					this.sqlText += StringTable.ResolveString(145251731);
					if (filterType != StringTable.ResolveString(145481622))
					{
						this.sqlText = this.sqlText + StringTable.ResolveString(145251354) + ValueConverter.Str(criteria[StringTable.ResolveString(145251747)]);
					}
					this.sqlText = this.sqlText + StringTable.ResolveString(143543744) + Users.CompanyID + StringTable.ResolveString(145251760);
				}
				else
				{
					this.sqlText += StringTable.ResolveString(145251525);
					if (filterType != StringTable.ResolveString(145481622))
					{
						this.sqlText = this.sqlText + StringTable.ResolveString(145251786) + ValueConverter.Str(criteria[StringTable.ResolveString(145251747)]);
					}
					this.sqlText = this.sqlText + StringTable.ResolveString(143543744) + Users.CompanyID + StringTable.ResolveString(145251760);
					this.sqlText += StringTable.ResolveString(145251195);
					if (filterType != StringTable.ResolveString(145481622))
					{
						this.sqlText = this.sqlText + StringTable.ResolveString(145251354) + ValueConverter.Str(criteria[StringTable.ResolveString(145251747)]);
					}
					this.sqlText = this.sqlText + StringTable.ResolveString(143543744) + Users.CompanyID + StringTable.ResolveString(145251760);
				}
			}
			// The criteria value closes the first query before it is loaded.
			this.sqlText = this.sqlText + StringTable.ResolveString(143086571) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143290113);
			this.sqlText += StringTable.ResolveString(145251277);
			base.FillDataset(ref reports, StringTable.ResolveString(142618703));
			// The second query starts over but repeats the same flag and option branches with its
			// own leading fragments.
			this.sqlText = StringTable.ResolveString(145251222);
			this.sqlText += StringTable.ResolveString(144321114);
			this.sqlText = this.sqlText + StringTable.ResolveString(145252288) + Users.CompanyID;
			if (ValueConverter.Bool(criteria[StringTable.ResolveString(145252273)]))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145250560) + Users.CompanyID + StringTable.ResolveString(143290360);
				this.sqlText = this.sqlText + StringTable.ResolveString(145250710) + Users.CompanyID + StringTable.ResolveString(143290360);
			}
			else
			{
				if (ValueConverter.Int(criteria[StringTable.ResolveString(145251705)]) == 1)
				{
					this.sqlText += StringTable.ResolveString(145250535);
					if (filterType != StringTable.ResolveString(145481622))
					{
						this.sqlText = this.sqlText + StringTable.ResolveString(145251786) + ValueConverter.Str(criteria[StringTable.ResolveString(145251747)]);
					}
					this.sqlText = this.sqlText + StringTable.ResolveString(143543744) + Users.CompanyID + StringTable.ResolveString(145251760);
					this.sqlText += StringTable.ResolveString(145251731);
					if (filterType != StringTable.ResolveString(145481622))
					{
						this.sqlText = this.sqlText + StringTable.ResolveString(145251354) + ValueConverter.Str(criteria[StringTable.ResolveString(145251747)]);
					}
					this.sqlText = this.sqlText + StringTable.ResolveString(143543744) + Users.CompanyID + StringTable.ResolveString(145251760);
				}
				else
				{
					this.sqlText += StringTable.ResolveString(145237861);
					if (filterType != StringTable.ResolveString(145481622))
					{
						this.sqlText = this.sqlText + StringTable.ResolveString(145251786) + ValueConverter.Str(criteria[StringTable.ResolveString(145251747)]);
					}
					this.sqlText = this.sqlText + StringTable.ResolveString(143543744) + Users.CompanyID + StringTable.ResolveString(145251760);
					this.sqlText += StringTable.ResolveString(145237784);
					if (filterType != StringTable.ResolveString(145481622))
					{
						this.sqlText = this.sqlText + StringTable.ResolveString(145251354) + ValueConverter.Str(criteria[StringTable.ResolveString(145251747)]);
					}
					this.sqlText = this.sqlText + StringTable.ResolveString(143543744) + Users.CompanyID + StringTable.ResolveString(145251760);
				}
			}
			this.sqlText = this.sqlText + StringTable.ResolveString(143086571) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143290113);
			base.FillDataset(ref reports, StringTable.ResolveString(142618853));
			this.sqlText += StringTable.ResolveString(145237600);
			this.sqlText += StringTable.ResolveString(145237576);
			// Both excluded filter types skip the header row entirely.
			if (filterType != StringTable.ResolveString(145481622) && filterType != StringTable.ResolveString(145481321))
			{
				// The same criteria key that was tested with Bool above is read here as an
				// integer, so only a value that converts to 1 picks the fixed text.
				if (ValueConverter.Int(criteria[StringTable.ResolveString(145252273)]) == 1)
				{
					headerRow[StringTable.ResolveString(143382632)] = StringTable.ResolveString(145237558);
				}
				else
				{
					// Single quotes are trimmed from both ends of the criteria value before
					// ValueConverter.Date parses it, and the date is then written out in
					// AppManager.DateFormat.
					headerRow[StringTable.ResolveString(143382632)] = StringTable.ResolveString(145237529) + ValueConverter.Date(ValueConverter.Str(criteria[StringTable.ResolveString(145251747)]).Trim(new char[]
					{
						'\''
					})).ToString(AppManager.DateFormat) + StringTable.ResolveString(143290113);
				}
				// Rows.Add needs a row that was created by this table's NewRow and is not already
				// in its Rows collection, or ADO.NET throws.
				reports.Tables[StringTable.ResolveString(143158303)].Rows.Add(headerRow);
			}
		}

		/// <summary>
		/// Group-level counterpart of BuildSalaryDetailReport that fills the same two DSReports
		/// tables. It filters by Users.CompanyGroup instead of the company id and chooses a column
		/// and clauses by period type. It adds no extra criteria value and no header row.
		/// </summary>
		private void BuildCtDetailReport(DSReports reports, HybridDictionary criteria, string filterType, DataRow headerRow)
		{
			// The group filter fragment is reused in every company clause of both queries.
			string groupFilter = StringTable.ResolveString(145237702) + Users.CompanyGroup + StringTable.ResolveString(143273497);
			this.sqlText = string.Empty;
			string errorMessage = string.Empty;
			// No column lookup runs here: both temp-table scripts get the flag true, and only the
			// salary-head list is fetched.
			this.sqlText = ReportConstants.CREATE_tbl_salaryheadsWithoutNetpay_temp(true);
			string salaryHeads = ValueConverter.Str(this.dataTier.GetExecuteScalar(ReportConstants.QueryForSalaryHeadsEDV(), out errorMessage));
			this.sqlText += ReportConstants.CREATE_tbl_CTDetailsWithoutNetpay_temp(true);
			// The criteria value is lowercased before it is compared with the three period
			// fragments.
			string periodType = ValueConverter.Str(criteria[StringTable.ResolveString(145465925)]).ToLower();
			string periodColumn = string.Empty;
			// A period type that matches none of the three leaves periodColumn empty, and every
			// period-specific clause below is skipped as well.
			if (periodType == StringTable.ResolveString(143336597))
			{
				periodColumn = StringTable.ResolveString(145465940);
			}
			else if (periodType == StringTable.ResolveString(143384354))
			{
				periodColumn = StringTable.ResolveString(145465912);
			}
			else if (periodType == StringTable.ResolveString(142770667))
			{
				periodColumn = StringTable.ResolveString(145465886);
			}
			this.sqlText = this.sqlText + StringTable.ResolveString(142719942) + periodColumn;
			this.sqlText = this.sqlText + StringTable.ResolveString(145237660) + salaryHeads;
			this.sqlText += StringTable.ResolveString(145248292);
			this.sqlText += StringTable.ResolveString(145237459);
			// Only the third period type adds this extra clause.
			if (periodType == StringTable.ResolveString(142770667))
			{
				this.sqlText += StringTable.ResolveString(145237224);
			}
			this.sqlText = this.sqlText + StringTable.ResolveString(145237141) + groupFilter;
			if (ValueConverter.Bool(criteria[StringTable.ResolveString(145252273)]))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145236807) + groupFilter + StringTable.ResolveString(145251851);
				this.sqlText = this.sqlText + StringTable.ResolveString(145236951) + groupFilter + StringTable.ResolveString(145251851);
			}
			else
			{
				if (ValueConverter.Int(criteria[StringTable.ResolveString(145251705)]) == 1)
				{
					this.sqlText += StringTable.ResolveString(145251669);
					this.sqlText = this.sqlText + StringTable.ResolveString(143870164) + groupFilter + StringTable.ResolveString(145251760);
					this.sqlText += StringTable.ResolveString(145251731);
					this.sqlText = this.sqlText + StringTable.ResolveString(143870164) + groupFilter + StringTable.ResolveString(145251760);
				}
				else
				{
					this.sqlText += StringTable.ResolveString(145251525);
					this.sqlText = this.sqlText + StringTable.ResolveString(143870164) + groupFilter + StringTable.ResolveString(145236518);
					this.sqlText += StringTable.ResolveString(145251195);
					this.sqlText = this.sqlText + StringTable.ResolveString(143870164) + groupFilter + StringTable.ResolveString(145251760);
				}
			}
			// Each period type adds its own clause and then wraps the criteria value in its own
			// prefix. Both chains test the same three values in the same order.
			if (periodType == StringTable.ResolveString(143336597))
			{
				this.sqlText += StringTable.ResolveString(145469329);
			}
			else if (periodType == StringTable.ResolveString(143384354))
			{
				this.sqlText += StringTable.ResolveString(145469023);
			}
			else if (periodType == StringTable.ResolveString(142770667))
			{
				this.sqlText += StringTable.ResolveString(145468929);
			}
			if (periodType == StringTable.ResolveString(143336597))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145236487) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145236338);
			}
			else if (periodType == StringTable.ResolveString(143384354))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145236295) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145236338);
			}
			else if (periodType == StringTable.ResolveString(142770667))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145236446) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145236338);
			}
			this.sqlText += StringTable.ResolveString(145235980);
			base.FillDataset(ref reports, StringTable.ResolveString(142618703));
			// The second query opens with the same periodColumn, so the period choice applies to
			// both fills.
			this.sqlText = StringTable.ResolveString(142719942) + periodColumn + StringTable.ResolveString(145236152);
			this.sqlText += StringTable.ResolveString(144321114);
			this.sqlText = this.sqlText + StringTable.ResolveString(145237141) + groupFilter;
			if (ValueConverter.Bool(criteria[StringTable.ResolveString(145252273)]))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145239788) + groupFilter + StringTable.ResolveString(143290360);
				this.sqlText = this.sqlText + StringTable.ResolveString(145239420) + groupFilter + StringTable.ResolveString(143290360);
			}
			else
			{
				if (ValueConverter.Int(criteria[StringTable.ResolveString(145251705)]) == 1)
				{
					this.sqlText += StringTable.ResolveString(145250535);
					this.sqlText = this.sqlText + StringTable.ResolveString(143870164) + groupFilter + StringTable.ResolveString(145251760);
					this.sqlText += StringTable.ResolveString(145251731);
					this.sqlText = this.sqlText + StringTable.ResolveString(143870164) + groupFilter + StringTable.ResolveString(145239503);
				}
				else
				{
					this.sqlText += StringTable.ResolveString(145237861);
					this.sqlText = this.sqlText + StringTable.ResolveString(143870164) + groupFilter + StringTable.ResolveString(145251760);
					this.sqlText += StringTable.ResolveString(145237784);
					this.sqlText = this.sqlText + StringTable.ResolveString(143870164) + groupFilter + StringTable.ResolveString(145251760);
				}
			}
			if (periodType == StringTable.ResolveString(143336597))
			{
				this.sqlText += StringTable.ResolveString(145469329);
			}
			else if (periodType == StringTable.ResolveString(143384354))
			{
				this.sqlText += StringTable.ResolveString(145469023);
			}
			else if (periodType == StringTable.ResolveString(142770667))
			{
				this.sqlText += StringTable.ResolveString(145468929);
			}
			if (periodType == StringTable.ResolveString(143336597))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145236487) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145236338);
			}
			else if (periodType == StringTable.ResolveString(143384354))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145236295) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145236338);
			}
			else if (periodType == StringTable.ResolveString(142770667))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145236446) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145236338);
			}
			this.sqlText += StringTable.ResolveString(145239471);
			base.FillDataset(ref reports, StringTable.ResolveString(142618853));
			this.sqlText += StringTable.ResolveString(145237600);
			this.sqlText += StringTable.ResolveString(145237576);
		}

		/// <summary>
		/// Fills one table with a first query, then builds and returns a second query without
		/// running it. The caller must run the returned text, which is also left in sqlText.
		/// </summary>
		private string BuildHeadsQuery(DSReports reports, HybridDictionary criteria, string filterType)
		{
			// string.Concat over an object array lets the integer criterion be joined with the
			// strings without an explicit conversion.
			this.sqlText = string.Concat(new object[]
			{
				StringTable.ResolveString(145239435),
				ValueConverter.Int(criteria[StringTable.ResolveString(145239148)]),
				StringTable.ResolveString(145239166),
				ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]),
				StringTable.ResolveString(143551607)
			});
			// For filter types other than the two excluded ones, a range clause is added. It uses
			// two criteria values passed through StrDBSafe and joined by a separator fragment.
			if (filterType != StringTable.ResolveString(145481622) && filterType != StringTable.ResolveString(145481321))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145238924) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145446939)]) + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145447144)]);
			}
			this.sqlText = this.sqlText + StringTable.ResolveString(145238592) + Users.CompanyID;
			base.FillDataset(ref reports, StringTable.ResolveString(143444788));
			string errorMessage = string.Empty;
			// These scalar lookups run after the first fill and before sqlText is reassigned,
			// because the second query needs their results.
			string ctColumns = ValueConverter.Str(this.dataTier.GetExecuteScalar(StringTable.ResolveString(145248616) + Users.CompanyID, out errorMessage));
			string salaryHeads = ValueConverter.Str(this.dataTier.GetExecuteScalar(ReportConstants.QueryForSalaryHeadsEDV(), out errorMessage));
			this.sqlText = ReportConstants.CREATE_tbl_salaryheadsWithoutNetpay_temp();
			this.sqlText += ReportConstants.CREATE_tbl_CTDetailsWithoutNetpay_temp(ctColumns);
			// The whole salary-head list is lowercased before the replace, so the search fragment
			// is matched against lowercase text. The two different replacements produce two
			// variants of the same list.
			this.sqlText = this.sqlText + StringTable.ResolveString(145238334) + salaryHeads.ToLower().Replace(StringTable.ResolveString(143803166), StringTable.ResolveString(145238106)) + StringTable.ResolveString(145238070);
			this.sqlText = this.sqlText + StringTable.ResolveString(145238192) + salaryHeads.ToLower().Replace(StringTable.ResolveString(143803166), StringTable.ResolveString(145238160)) + StringTable.ResolveString(145241967);
			this.sqlText += StringTable.ResolveString(145242103);
			// Repeats the first query's criteria value and optional range clause in the returned
			// query.
			this.sqlText = this.sqlText + StringTable.ResolveString(145241709) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143551607);
			if (filterType != StringTable.ResolveString(145481622) && filterType != StringTable.ResolveString(145481321))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145238924) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145446939)]) + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145447144)]);
			}
			this.sqlText = this.sqlText + StringTable.ResolveString(145241787) + Users.CompanyID;
			this.sqlText += StringTable.ResolveString(145241188);
			this.sqlText += StringTable.ResolveString(145237600);
			this.sqlText += StringTable.ResolveString(145237576);
			return this.sqlText;
		}

		/// <summary>
		/// Group-level counterpart of BuildHeadsQuery. The period type chooses a column and a
		/// filter clause built around the criteria value, and the company group takes the place of
		/// the company id. It fills the same first table and returns the second query without
		/// running it.
		/// </summary>
		private string BuildHeadsSummaryQuery(DSReports reports, HybridDictionary criteria, string filterType)
		{
			string periodType = ValueConverter.Str(criteria[StringTable.ResolveString(145465925)]).ToLower();
			string periodColumn = string.Empty;
			string periodFilter = string.Empty;
			if (periodType == StringTable.ResolveString(143336597))
			{
				periodColumn = StringTable.ResolveString(145465940);
			}
			else if (periodType == StringTable.ResolveString(143384354))
			{
				periodColumn = StringTable.ResolveString(145465912);
			}
			else if (periodType == StringTable.ResolveString(142770667))
			{
				periodColumn = StringTable.ResolveString(145465886);
			}
			// A period type that matches none of the three leaves both periodColumn and
			// periodFilter empty, and they are concatenated into the query as empty strings.
			if (periodType == StringTable.ResolveString(143336597))
			{
				periodFilter = StringTable.ResolveString(145241340) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145240906);
			}
			else if (periodType == StringTable.ResolveString(143384354))
			{
				periodFilter = StringTable.ResolveString(145240861) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145240983);
			}
			else if (periodType == StringTable.ResolveString(142770667))
			{
				periodFilter = StringTable.ResolveString(145240645) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(145240766);
			}
			string groupFilter = StringTable.ResolveString(145240434) + Users.CompanyGroup + StringTable.ResolveString(143273497);
			this.sqlText = string.Concat(new object[]
			{
				StringTable.ResolveString(144233950),
				periodColumn,
				StringTable.ResolveString(145240340),
				ValueConverter.Int(criteria[StringTable.ResolveString(145239148)]),
				StringTable.ResolveString(145240570),
				periodFilter,
				StringTable.ResolveString(143551607)
			});
			this.sqlText = this.sqlText + StringTable.ResolveString(145243914) + groupFilter;
			base.FillDataset(ref reports, StringTable.ResolveString(143444788));
			string errorMessage = string.Empty;
			// Only the salary-head list is looked up here, and both temp-table scripts get false.
			string salaryHeads = ValueConverter.Str(this.dataTier.GetExecuteScalar(ReportConstants.QueryForSalaryHeadsEDV(), out errorMessage));
			this.sqlText = ReportConstants.CREATE_tbl_salaryheadsWithoutNetpay_temp(false);
			this.sqlText += ReportConstants.CREATE_tbl_CTDetailsWithoutNetpay_temp(false);
			this.sqlText = this.sqlText + StringTable.ResolveString(145238334) + salaryHeads.ToLower().Replace(StringTable.ResolveString(143803166), StringTable.ResolveString(145238106)) + StringTable.ResolveString(145238070);
			this.sqlText = this.sqlText + StringTable.ResolveString(145238192) + salaryHeads.ToLower().Replace(StringTable.ResolveString(143803166), StringTable.ResolveString(145238160)) + StringTable.ResolveString(145241967);
			this.sqlText += StringTable.ResolveString(145242103);
			// The period filter built above is reused, so the returned query covers the same
			// period as the table filled by the first query.
			this.sqlText = this.sqlText + StringTable.ResolveString(145241709) + periodFilter + StringTable.ResolveString(143551607);
			this.sqlText = this.sqlText + StringTable.ResolveString(145243509) + groupFilter;
			this.sqlText += StringTable.ResolveString(145241188);
			this.sqlText += StringTable.ResolveString(145237600);
			this.sqlText += StringTable.ResolveString(145237576);
			return this.sqlText;
		}

		/// <summary>
		/// Builds one combined query from up to eight sections, one for each token found in a
		/// criteria value, and fills it into a DSReports table. For most filter types, a second
		/// query that uses the criteria value itself then fills another table.
		/// </summary>
		private void AddSalaryHeadSections(DSReports reports, HybridDictionary criteria, string filterType)
		{
			this.sqlText = string.Empty;
			// The test is a lowercase substring match, so one criteria value can turn on several
			// sections. Sections are added in this fixed order, whatever order the tokens have in
			// the value. If the key is missing, the HybridDictionary indexer returns null and
			// ToString throws.
			if (criteria[StringTable.ResolveString(142718105)].ToString().ToLower().Contains(StringTable.ResolveString(145243222).ToLower()))
			{
				this.sqlText = string.Empty;
				// Every section has the same shape: a section fragment, the company id, the
				// criteria value and a closing fragment, plus the optional range clause.
				this.sqlText = this.sqlText + StringTable.ResolveString(145243180) + Users.CompanyID + StringTable.ResolveString(145243057) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143551607);
				if (filterType != StringTable.ResolveString(145481622) && filterType != StringTable.ResolveString(145481321))
				{
					this.sqlText = this.sqlText + StringTable.ResolveString(145243031) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145446939)]) + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145447144)]);
				}
			}
			if (criteria[StringTable.ResolveString(142718105)].ToString().ToLower().Contains(StringTable.ResolveString(145242747).ToLower()))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145242717) + Users.CompanyID + StringTable.ResolveString(145243057) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143551607);
				if (filterType != StringTable.ResolveString(145481622) && filterType != StringTable.ResolveString(145481321))
				{
					this.sqlText = this.sqlText + StringTable.ResolveString(145243031) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145446939)]) + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145447144)]);
				}
			}
			if (criteria[StringTable.ResolveString(142718105)].ToString().ToLower().Contains(StringTable.ResolveString(145242538).ToLower()))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145242511) + Users.CompanyID + StringTable.ResolveString(145243057) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143551607);
				if (filterType != StringTable.ResolveString(145481622) && filterType != StringTable.ResolveString(145481321))
				{
					this.sqlText = this.sqlText + StringTable.ResolveString(145243031) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145446939)]) + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145447144)]);
				}
			}
			if (criteria[StringTable.ResolveString(142718105)].ToString().ToLower().Contains(StringTable.ResolveString(145229796).ToLower()))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145229820) + Users.CompanyID + StringTable.ResolveString(145243057) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143551607);
				if (filterType != StringTable.ResolveString(145481622) && filterType != StringTable.ResolveString(145481321))
				{
					this.sqlText = this.sqlText + StringTable.ResolveString(145243031) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145446939)]) + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145447144)]);
				}
			}
			if (criteria[StringTable.ResolveString(142718105)].ToString().ToLower().Contains(StringTable.ResolveString(145229123).ToLower()))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145229090) + Users.CompanyID + StringTable.ResolveString(145243057) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143551607);
				if (filterType != StringTable.ResolveString(145481622) && filterType != StringTable.ResolveString(145481321))
				{
					this.sqlText = this.sqlText + StringTable.ResolveString(145243031) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145446939)]) + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145447144)]);
				}
			}
			if (criteria[StringTable.ResolveString(142718105)].ToString().ToLower().Contains(StringTable.ResolveString(145228940).ToLower()))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145228955) + Users.CompanyID + StringTable.ResolveString(145243057) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143551607);
				if (filterType != StringTable.ResolveString(145481622) && filterType != StringTable.ResolveString(145481321))
				{
					// This section's range clause uses its own prefix fragment instead of the one
					// shared by the other seven sections.
					this.sqlText = this.sqlText + StringTable.ResolveString(145228525) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145446939)]) + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145447144)]);
				}
			}
			if (criteria[StringTable.ResolveString(142718105)].ToString().ToLower().Contains(StringTable.ResolveString(145228502).ToLower()))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145228463) + Users.CompanyID + StringTable.ResolveString(145243057) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143551607);
				if (filterType != StringTable.ResolveString(145481622) && filterType != StringTable.ResolveString(145481321))
				{
					this.sqlText = this.sqlText + StringTable.ResolveString(145243031) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145446939)]) + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145447144)]);
				}
			}
			if (criteria[StringTable.ResolveString(142718105)].ToString().ToLower().Contains(StringTable.ResolveString(145227827).ToLower()))
			{
				this.sqlText = this.sqlText + StringTable.ResolveString(145227791) + Users.CompanyID + StringTable.ResolveString(145243057) + ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143551607);
				if (filterType != StringTable.ResolveString(145481622) && filterType != StringTable.ResolveString(145481321))
				{
					this.sqlText = this.sqlText + StringTable.ResolveString(145243031) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145446939)]) + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145447144)]);
				}
			}
			// TrimStart takes a set of characters, not a word. It strips every leading space, 'U',
			// 'n', 'i' or 'o' up to the first other character, so text such as "  Union Select"
			// becomes "Select".
			this.sqlText = this.sqlText.TrimStart(new char[]
			{
				' ',
				'U',
				'n',
				'i',
				'o',
				'n'
			});
			// If no token matched, sqlText is still empty when this fill runs.
			base.FillDataset(ref reports, StringTable.ResolveString(142661795));
			if (filterType != StringTable.ResolveString(145481622) && filterType != StringTable.ResolveString(145481321))
			{
				// Unlike the section queries, this query puts the whole token list into the SQL
				// through Str, along with the company id, the criteria value and the two range
				// values.
				this.sqlText = string.Concat(new object[]
				{
					StringTable.ResolveString(145231765),
					Users.CompanyID,
					StringTable.ResolveString(145231504),
					ValueConverter.Str(criteria[StringTable.ResolveString(142718105)]),
					StringTable.ResolveString(145231173),
					ValueConverter.Str(criteria[StringTable.ResolveString(143278046)]),
					StringTable.ResolveString(145231111),
					ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145446939)]),
					StringTable.ResolveString(143286483),
					ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145447144)])
				});
				base.FillDataset(ref reports, StringTable.ResolveString(142649245));
			}
		}
	}
}
