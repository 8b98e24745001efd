/*
 * Checks imported spreadsheet rows against master data. For each grid column that is a foreign key
 * (IsFid) or has a fixed list of allowed values, it loads the matching master rows through the
 * controller and looks up each row's cell in them. Cells with no match get a legend colour in
 * their "_Status" companion column. The failing row indexes are gathered through AppendErrorPage
 * into the shared ref string, and a per-session progress record is updated for each column.
 * Training calendar imports take their own path, matching composite keys against a two-table data
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.Security;
using System.Data.Odbc;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.View;
using Telerik.Web.UI;
using System.Drawing;

namespace EasyPay.Utils
{
	public partial class RCR_DataImportUtilityHelper : BasePage, IView
	{
		#region Private Methods

		/// <summary>
		///Method To Check Master Column
		/// </summary>
		private bool CheckImportRows(ref DataTable p_ExcelTable, RadGrid p_RadGird, HybridDictionary p_Properties, ref string p_ErrorRecordIds)
		{
			// Column definitions are looked up by each grid column's UniqueName, so the
			// TABLECOLUMNS dictionary must hold an ImportFieldDefinition for every column that is
			// checked.
			OrderedDictionary l_AttributesDictionary = (OrderedDictionary)p_Properties[DataProperty.TABLECOLUMNS];
			string l_MasterTableName = ValueConverter.Str(p_Properties[DataProperty.ENTITY]);
			// Monthly FNF values are never checked here: the method returns true at once and
			// leaves p_ErrorRecordIds and the legend unchanged.
			if (l_MasterTableName == TableName.FNFMONTHLYVALUES) return true;
			try
			{
				// The progress record is stored under a key built from the user's session, so
				// progress reported for one user does not mix with another's.
				string l_ProgressInfoId = BuildUserSessionKey();
				EntityProgStatus l_EntityProgStatus = new EntityProgStatus();
				l_EntityProgStatus.Count = 0;
				l_EntityProgStatus.CurrentPosition = 0;
				l_EntityProgStatus.Name = "Masters Data validation";
				l_EntityProgStatus.Status = 0;
				string l_Value = string.Empty;
				string l_Field = string.Empty;
				string l_DataColumnName = string.Empty;
				string l_MasterColumn = string.Empty;
				string l_DependantColumnName = string.Empty;
				string l_DependantCheckValue = string.Empty;
				int l_Index = -1;
				int l_ErrorRecordscount = 0;
				// Despite its name, this flag is the method's overall result: any failed lookup on
				// any path sets it to false.
				bool l_TranningCalenderValidations = true;
				// One dictionary is reused for every column and never cleared. Keys set for an
				// earlier column, such as DIRECTENTRYVALUES or FILTERCOLUMN, stay in it for later
				// columns unless they are overwritten.
				HybridDictionary l_InputDictionary = new HybridDictionary();
				string l_Status = string.Empty;
				for (int l_ColumnCount = 0; l_ColumnCount < p_RadGird.Columns.Count; l_ColumnCount++)
				{

					// The Select column is skipped before the progress update, so it is never
					// reported as being read.
					if (ValueConverter.Str(p_RadGird.Columns[l_ColumnCount].HeaderText).ToLower() == BatchInputColumnName.Select.ToLower()) continue;

					l_EntityProgStatus.Count = p_RadGird.Columns.Count;
					l_EntityProgStatus.CurrentPosition = l_ColumnCount + 1;
					l_EntityProgStatus.Description = "Verify";
					l_EntityProgStatus.CodeTitle = "";
					l_EntityProgStatus.Code = "Verify";
					l_EntityProgStatus.NameTitle = "Reading";
					l_EntityProgStatus.Name = p_RadGird.Columns[l_ColumnCount].HeaderText;
					// The reported position is capped at Count-1. With 5 columns, the fifth
					// reports 4 of 5, so the progress never reads as complete here.
					if (l_EntityProgStatus.CurrentPosition == l_EntityProgStatus.Count)
					{
						l_EntityProgStatus.CurrentPosition = l_EntityProgStatus.Count - 1;
					}
					ProgressInfo.SetEntityStatus(l_ProgressInfoId, l_EntityProgStatus);
					l_MasterColumn = p_RadGird.Columns[l_ColumnCount].UniqueName;
					if ((l_MasterColumn == BatchInputColumnName.Select) || (l_MasterColumn == BatchInputColumnName.EndCol) || (l_MasterColumn == string.Empty)) continue;
					ImportFieldDefinition l_ImportFieldDefinition = (ImportFieldDefinition)l_AttributesDictionary[l_MasterColumn];
					l_DependantColumnName = l_ImportFieldDefinition.DependantColumnName;
					l_DependantCheckValue = l_ImportFieldDefinition.DependantCheckValue;
					// Plain columns that have neither a foreign key nor allowed values need no
					// master lookup and are skipped.
					if (!l_ImportFieldDefinition.IsFid && l_ImportFieldDefinition.AllowedValues.Length == 0) continue;
					l_Field = l_ImportFieldDefinition.FieldCode;
					// An EmpId field is looked up and sorted by EmpNumber instead.
					l_Field = l_Field.ToLower() == BatchDataColumns.EmpId ? BatchDataColumns.EmpNumber : l_Field;
					// Status column names come from the header text for training programs and from
					// FieldName otherwise. For example, FieldName "Grade" gives "Grade_Status".
					if (l_MasterTableName == TableName.TRAININGPROGRAM)
					{
						l_DataColumnName = p_RadGird.Columns[l_ColumnCount].HeaderText + "_Status";
					}
					else
					{
						l_DataColumnName = l_ImportFieldDefinition.FieldName + "_Status";//Color Column Name
					}
					// From here on, l_MasterColumn holds the master table's database name, not the
					// grid column name.
					l_MasterColumn = l_ImportFieldDefinition.DBTableName;
					// Load Data
					if (l_ImportFieldDefinition.IsFid)
					{
						l_InputDictionary[BatchDataProperty.MASTERTABLENAME] = l_MasterColumn;
						l_InputDictionary[BatchDataProperty.MASTERCOLUMN] = l_Field;
						l_InputDictionary[DataProperty.ENTITY] = p_Properties[DataProperty.ENTITY];
						if (l_MasterTableName == TableName.PAYDETAILS)
						{
							l_InputDictionary[BatchDataProperty.PAYCODE] = p_Properties[BatchDataProperty.PAYCODE];
							l_InputDictionary[BatchDataProperty.MONTH] = p_Properties[BatchDataProperty.MONTH];
						}
						if (l_MasterTableName == TableName.EMPLOYEEPAYMENTINFORMATION)
						{
							// FINALPAYMENTMODE is set to ACTIVE only when the field is
							// PaymentMode; for grades, only when it is Category. Otherwise it is
							// an empty string.
							l_InputDictionary[BatchDataProperty.FINALPAYMENTMODE] = l_ImportFieldDefinition.FieldCode == BatchDataColumns.PaymentMode ? BatchDataProperty.ACTIVE : string.Empty;
						}
						if (l_MasterTableName == TableName.GRADE)
						{
							l_InputDictionary[BatchDataProperty.FINALPAYMENTMODE] = l_ImportFieldDefinition.FieldCode == BatchDataColumns.Category ? BatchDataProperty.ACTIVE : string.Empty;
						}
						l_InputDictionary[BatchDataProperty.GETCOLUMNSFROM] = BatchValue.USEDEFAULT;
						l_InputDictionary[BatchDataProperty.ENTITY] = BatchValue.TABLE;
					}
					else
					{
						l_InputDictionary[BatchDataProperty.GETCOLUMNSFROM] = BatchValue.USEDEFAULT;
						// For allowed-value columns, the values are passed directly together with
						// the field code as the filter column, instead of loading a database
						// table.
						l_InputDictionary[BatchDataProperty.ENTITY] = StringTable.ResolveString(146627284);
						l_InputDictionary[BatchDataProperty.DIRECTENTRYVALUES] = l_ImportFieldDefinition.AllowedValues;
						l_InputDictionary[BatchDataProperty.FILTERCOLUMN] = l_ImportFieldDefinition.FieldCode;
					}
					l_InputDictionary[DataProperty.MASTERTABLENAME] = p_Properties[DataProperty.MASTERTABLENAME];
					l_InputDictionary[BatchDataProperty.TABLE] = p_RadGird.Columns[l_ColumnCount].HeaderText;
					// Calendar imports override ENTITY with the import's own entity, so the
					// controller returns the two-table data set read below.
					if (l_MasterTableName == TableName.TRAININGPROGRAMCALENDER)
					{
						l_InputDictionary[BatchDataProperty.ENTITY] = l_MasterTableName;
					}

					controller.Load(l_InputDictionary);

					DataTable l_MasterTable = new DataTable();
					DataTable l_TranningSchedule = new DataTable();
					DataTable l_datePlan = new DataTable();
					// Rows are checked only when the load result is NVL. Any other result skips
					// the column and records no errors.
					if (controller.DataModel.ResultType == BL.NVL)
					{
						if (l_MasterTableName == TableName.TRAININGPROGRAMCALENDER)
						{

							// Table 0 holds the calendar entries matched on a composite key, and
							// table 1 holds the categories matched against the l_授业教师 column.
							DataSet l_dataSet = (DataSet)controller.DataModel.DataSource;
							if (l_dataSet != null)
							{
								l_MasterTable = l_dataSet.Tables[0];
								l_TranningSchedule = l_dataSet.Tables[1];
							}
						}
						else
						{
							l_MasterTable = (DataTable)controller.DataModel.DataSource;
							// l_datePlan keeps the master rows only for the date-of-joining status
							// column, and the second pass below uses them.
							l_datePlan = null;
							if (l_MasterTableName == TableName.TRAININGPROGRAM && l_DataColumnName == BatchValue.DATEOFJOINING_STATUS)
							{
								l_datePlan = l_MasterTable;
							}

							// For employee names, underscores in the field code become spaces to
							// match the column name, e.g. "Emp_Name" sorts by "Emp Name".
							// DataView.Find searches the sort column, so the sort must be set
							// before any lookup.
							if (l_MasterColumn == DBColumnName.EMPNAME && l_MasterTableName == TableName.EMPLOYEE && l_Field.Contains('_'))
							{
								l_MasterTable.DefaultView.Sort = l_Field.Replace('_', ' ');
							}
							else
							{
								l_MasterTable.DefaultView.Sort = l_Field;
							}
						}
						for (int l_RowCount = 0; l_RowCount < p_ExcelTable.Rows.Count; l_RowCount++)
						{

							if (l_MasterTableName == TableName.TRAININGPROGRAMCALENDER)
							{
								// The row's status marker decides whether it is checked. Select
								// maps to TRUE and EndCol maps to ProgramName, and only rows that
								// end up TRUE are validated.
								l_Status = ValueConverter.Str(p_ExcelTable.Rows[l_RowCount][DataProperty.STATUS]);
								if (l_Status == BatchInputColumnName.Select)
								{
									l_Status = BL.TRUE;
								}
								else if (l_Status == BatchInputColumnName.EndCol)
								{
									l_Status = BatchDataColumns.ProgramName;
								}
								if (l_Status == BL.TRUE)
								{
									try
									{
										string l_courseCode = ValueConverter.Str(p_ExcelTable.Rows[l_RowCount][BatchDataColumns.CourseCode]);
										string l_batchNumber = ValueConverter.Str(p_ExcelTable.Rows[l_RowCount][BatchDataColumns.BatchNumber]);
										string l_staffCode = ValueConverter.Str(p_ExcelTable.Rows[l_RowCount][BatchDataColumns.StaffCode]);
										DateTime l_fromDate = ValueConverter.Date(p_ExcelTable.Rows[l_RowCount][BatchDataColumns.FromDate]);
										string l_授业教师 = ValueConverter.Str(p_ExcelTable.Rows[l_RowCount][BatchDataColumns.授业教师]);
										if (l_MasterTable.Rows.Count > 0)
										{
											// Single quotes are escaped and the date is written as
											// yyyy-MM-dd for the Select filter. A row that fails
											// both this check and the category check is counted
											// and appended twice.
											DataRow[] l_foundRecords = l_MasterTable.Select("CourseCode='" + EscapeFilterValue(l_courseCode) + "' AND BatchNumber='" + EscapeFilterValue(l_batchNumber) + "' AND StaffCode='" + EscapeFilterValue(l_staffCode) + "' AND FromDate='" + l_fromDate.ToString("yyyy-MM-dd") + "'");
											if (l_foundRecords.Length <= 0)
											{
												p_ExcelTable.Rows[l_RowCount][BatchInputColumnName.CourseCodeStatus] = LegendColor.MASTERENTRYNOTFOUND;
												p_ExcelTable.Rows[l_RowCount][BatchInputColumnName.BatchNumberStatus] = LegendColor.MASTERENTRYNOTFOUND;
												p_ExcelTable.Rows[l_RowCount][BatchInputColumnName.StaffCodeStatus] = LegendColor.MASTERENTRYNOTFOUND;
												p_ExcelTable.Rows[l_RowCount][BatchInputColumnName.FromDateStatus] = LegendColor.MASTERENTRYNOTFOUND;
												l_TranningCalenderValidations = false;
												l_ErrorRecordscount++;
												AppendErrorPage(ref p_ErrorRecordIds, l_RowCount);
											}
										}
										if (l_TranningSchedule.Rows.Count > 0)
										{
											DataRow[] l_foundRecords = l_TranningSchedule.Select("CategoryName='" + EscapeFilterValue(l_授业教师) + "'");
											if (l_foundRecords.Length <= 0)
											{
												p_ExcelTable.Rows[l_RowCount][BatchInputColumnName.授业教师Status] = LegendColor.MASTERENTRYNOTFOUND;
												l_TranningCalenderValidations = false;
												l_ErrorRecordscount++;
												AppendErrorPage(ref p_ErrorRecordIds, l_RowCount);
											}
										}
									}
									catch (Exception)
									{
										// Any failure while reading or matching the row, such as a
										// missing column or a bad date, is counted as an error and
										// flags FromDateStatus when that column exists.
										if (p_ExcelTable.Columns.Contains(BatchInputColumnName.FromDateStatus))
										{
											p_ExcelTable.Rows[l_RowCount][BatchInputColumnName.FromDateStatus] = LegendColor.MASTERENTRYNOTFOUND;
										}
										l_TranningCalenderValidations = false;
										l_ErrorRecordscount++;
										AppendErrorPage(ref p_ErrorRecordIds, l_RowCount);
									}
								}
							}
							else
							{
								if (l_MasterTableName == TableName.TRAININGPROGRAM)
								{
									l_Value = ValueConverter.Str(p_ExcelTable.Rows[l_RowCount][p_RadGird.Columns[l_ColumnCount].HeaderText]);
								}
								else
								{
									l_Value = ValueConverter.Str(p_ExcelTable.Rows[l_RowCount][l_ImportFieldDefinition.FieldName]);
								}
								// An empty cell is skipped only when the field has no dependent
								// column; when it has one, empty values are still evaluated.
								if (!((l_Value == string.Empty) && (l_DependantColumnName.Length <= 0)))
								{
									bool l_IsValueRequired = false;
									if ((l_DependantColumnName.Length > 0) && p_ExcelTable.Columns.Contains(l_DependantColumnName))
									{
										string l_CheckingValue = ValueConverter.Str(p_ExcelTable.Rows[l_RowCount][l_DependantColumnName]).ToLower();
										// A value is required when the dependent cell's lowercase
										// text appears within DependantCheckValue. For example, a
										// check value "yes,no" with a cell "no" requires it. An
										// empty dependent cell is contained in any string, so it
										// always requires the value.
										l_IsValueRequired = l_DependantCheckValue.ToLower().Contains(l_CheckingValue);
									}
									// Allowed-value fields, and foreign keys without a dependency,
									// are always checked whatever the dependent column holds.
									if (l_ImportFieldDefinition.AllowedValues.Length > 0)
									{
										l_IsValueRequired = true;
									}
									if (l_ImportFieldDefinition.IsFid && l_DependantColumnName.Length == 0)
									{
										l_IsValueRequired = true;
									}
									if (l_IsValueRequired)
									{
										// Contract and Farmtraining field codes skip the lookup
										// and count as found (index 1).
										if ((l_ImportFieldDefinition.FieldCode == EmployementType.Contract) || (l_ImportFieldDefinition.FieldCode == EmployementType.Farmtraining))
										{
											l_Index = 1;
										}
										else
										{
											//Company Code concatenation for Department.
											if (l_ImportFieldDefinition.FieldCode == BatchDataColumns.Department)
											{
												// Department values have the row's company code
												// appended before the lookup, so the master key must
												// be department plus company code.
												l_Value += ValueConverter.Str(p_ExcelTable.Rows[l_RowCount][BatchDataColumns.EmpCmpCode]);
											}
											// For the FHREMailId column, a value lacking the fixed
											// domain suffix gets that suffix plus the user's
											// company code appended before the lookup.
											if (p_RadGird.Columns[l_ColumnCount].HeaderText == "FHREMailId" && !l_Value.Contains("@college.edu"))
											{
												l_Value = l_Value + "@college.edu" + Users.CompanyCode;
											}
											// Compnay Code concatenation End
											l_Index = l_MasterTable.DefaultView.Find(l_Value);
										}
									}
									else
									{
										// A value that is not required counts as found.
										l_Index = 1;
									}
									// Find returns -1 when no row in the sorted view matches,
									// which flags the cell and adds the row to the error list.
									if (l_Index == -1)
									{
										AppendErrorPage(ref p_ErrorRecordIds, l_RowCount);
										p_ExcelTable.Rows[l_RowCount][l_DataColumnName] = LegendColor.MASTERENTRYNOTFOUND;
										l_ErrorRecordscount++;
										l_TranningCalenderValidations = false;
									}
									else if ((l_Index >= 0) && p_ExcelTable.Rows[l_RowCount][l_DataColumnName] is Color && (Color)p_ExcelTable.Rows[l_RowCount][l_DataColumnName] == LegendColor.MASTERENTRYNOTFOUND)
									{
										// A cell flagged by an earlier validation is reset to
										// PROPERDATA once it matches. Other colours in the status
										// column are left as they are.
										p_ExcelTable.Rows[l_RowCount][l_DataColumnName] = LegendColor.PROPERDATA;

									}
								}
							}
						}
						// The second pass for training programs checks the date-of-joining column
						// against l_datePlan, which is sorted by l_Field.
						if (l_MasterTableName == TableName.TRAININGPROGRAM)
						{
							for (int l_RowCount = 0; l_RowCount < p_ExcelTable.Rows.Count; l_RowCount++)
							{
								l_MasterColumn = p_RadGird.Columns[l_ColumnCount].UniqueName;
								if ((l_MasterColumn == BatchInputColumnName.Select) || (l_MasterColumn == BatchInputColumnName.EndCol) || (l_MasterColumn == string.Empty)) continue;
								l_ImportFieldDefinition = (ImportFieldDefinition)l_AttributesDictionary[l_MasterColumn];
								l_DataColumnName = p_RadGird.Columns[l_ColumnCount].HeaderText + "_Status";//Color Column Name
								if (l_DataColumnName == BatchValue.DATEOFJOINING_STATUS)
								{
									// The cell is read by position, so the grid's column order
									// must match the column order of p_ExcelTable.
									l_Value = ValueConverter.Str(p_ExcelTable.Rows[l_RowCount][l_ColumnCount]); // Date of Joining
									l_Index = l_datePlan.DefaultView.Find(l_Value);
									if (l_Index == -1)
									{
										AppendErrorPage(ref p_ErrorRecordIds, l_RowCount);
										p_ExcelTable.Rows[l_RowCount][l_DataColumnName] = LegendColor.MASTERENTRYNOTFOUND;
										l_ErrorRecordscount++;
										l_TranningCalenderValidations = false;
									}
									else if ((l_Index >= 0) && p_ExcelTable.Rows[l_RowCount][l_DataColumnName] is Color && (Color)p_ExcelTable.Rows[l_RowCount][l_DataColumnName] == LegendColor.MASTERENTRYNOTFOUND)
									{
										p_ExcelTable.Rows[l_RowCount][l_DataColumnName] = LegendColor.PROPERDATA;

									}

								}
							}

						}


					}
				}
				//Update Legend
				ShowLegendMessage(LegendName.MASTERENTRYNOTFOUND, l_ErrorRecordscount, p_Properties);
				// The legend above shows the total error count, and true is returned only if no
				// lookup failed.
				return l_TranningCalenderValidations;
			}
			catch (Exception l_Exception)
			{
				l_Exception.ToString();
				// Any unhandled exception returns false before the legend is updated.
				return false;
			}
		}

		private static string EscapeFilterValue(string p_Value)
		{
			// DataTable.Select needs single quotes inside string literals doubled, e.g. "a'b"
			// becomes "a''b". A null value is returned unchanged.
			return p_Value == null ? p_Value : p_Value.Replace("'", "''");
		}

		#endregion



	}
}
