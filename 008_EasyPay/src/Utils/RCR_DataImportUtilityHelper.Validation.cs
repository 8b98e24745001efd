/*
 * Checks an imported DataTable that is shown in a RadGrid, flags the bad cells and records which
 * grid pages hold them. ValidateDataGrid runs a fixed series of row checks and returns true only
 * when all of them pass. ShouldValidateGroup and ResolveRowCheckMode choose some of those checks
 * from the group and table names in the settings hash. Each check, such as MarkDuplicateRows,
 * writes a LegendColor value into legend columns named after a data column, passes flagged row
 * indexes to AppendErrorPage and reports its count through ShowLegendMessage. The table, the
 * settings hash and the errorPages string are shared by every check, and ValidateDataGrid must
 * seed errorPages before any page is appended.
 */
namespace EasyPay.Utils
{
    using EasyPay.Core;
    using EasyPay.View;
    using Telerik.Web.UI;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Web.UI.WebControls;
    using System.Collections.Specialized;
    using EasyPay.Model.DAO;
    using System.Linq;


    public partial class RCR_DataImportUtilityHelper : BasePage, IView
    {
        #region Validation Methods

        /// <summary>
        /// To Check Duplicate Entries
        /// </summary>
        internal bool MarkDuplicateRows(ref DataTable DtRawImportData, RadGrid dgData, HybridDictionary hash, ref string errorPages)
        {
            // Compares rows of the import table in pairs and flags the later or earlier row of
            // each equal pair, depending on the block. Each block is chosen by table name, group
            // name or a user setting. It reads three things from the settings hash: the field
            // mapping keyed by column name, the group name and the table name. It returns false if
            // any pair was flagged or anything threw, and true otherwise, including for an empty
            // table.
            OrderedDictionary FieldImportPropertyMappingHash = (OrderedDictionary)hash[StringTable.ResolveString(143009286)];
            string strGroupName = Conversion.ValueConverter.Str(hash[StringTable.ResolveString(144243285)]);
            string strtableName = Conversion.ValueConverter.Str(hash[StringTable.ResolveString(143009664)]);
            // Starts true and is cleared by any flag in any block below, so one duplicate anywhere
            // makes the whole check fail.
            bool isValid = true;
            try
            {
                // Progress for this pass is published under the per-session key from
                // BuildUserSessionKey, which lets a progress display follow the outer row loop
                // below.
                string ProgressStatusCode = BuildUserSessionKey();
                EntityProgStatus ProgInfo = new EntityProgStatus();
                ProgInfo.Count = 0;
                ProgInfo.CurrentPosition = 0;
                ProgInfo.Name = StringTable.ResolveString(143288242);
                ProgInfo.Status = 0;
                // One running total for every block in this method. It is reported once, through
                // ShowLegendMessage, after all blocks have run.
                int strnoDuplicateErrorCount = 0;
                // The key column for the general duplicate test comes from the table definition
                // registered for this table name, and its mapping entry comes from the field
                // mapping.
                string coloumName = Conversion.ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(strtableName).coloumnName);
                ImportFieldDefinition objDupliationFieldImportProperty = (ImportFieldDefinition)FieldImportPropertyMappingHash[coloumName];
                string strColCode = objDupliationFieldImportProperty.FieldCode;
                string strColName = objDupliationFieldImportProperty.FieldName;
                // All flags from the general key test go into this single legend column, whose
                // name is the first data column's name plus a resolved suffix. Legend cells hold
                // System.Drawing.Color values.
                string collegendName = DtRawImportData.Columns[0].ColumnName + StringTable.ResolveString(145962677);
                // Position of the key column in the data table, used to read the key value of each
                // row by index.
                int columnPosition = GetColIndex(DtRawImportData, coloumName);
                // The outer loop walks from the last row to the first. The inner loop pairs `row`
                // with every row from the last down to `row` itself, so each unordered pair is
                // visited once, and the self pair is excluded by the dbtableRow != row test. With
                // 3 rows the pairs are (2,2), (1,2), (1,1), (0,2), (0,1), (0,0).
                for (int row = DtRawImportData.Rows.Count - 1; row >= 0; --row)
                {
                    // Count is the total number of rows and CurrentPosition is how many outer rows
                    // have been handled. With 10 rows, row 9 gives position 0 and row 0 gives
                    // position 9.
                    ProgInfo.Count = DtRawImportData.Rows.Count;
                    ProgInfo.CurrentPosition = DtRawImportData.Rows.Count - row - 1;
                    ProgInfo.Description = StringTable.ResolveString(145962291);
                    ProgInfo.CodeTitle = StringTable.ResolveString(145962259);
                    ProgInfo.Code = StringTable.ResolveString(145962291);
                    ProgInfo.NameTitle = StringTable.ResolveString(143288242);
                    ProgInfo.Name = StringTable.ResolveString(143288242);
                    if (ProgInfo.CurrentPosition == ProgInfo.Count)
                    {
                        ProgInfo.CurrentPosition = ProgInfo.Count - 1;
                    }
                    // Published once per outer row rather than once per comparison, so the
                    // progress store is written Rows.Count times in this loop.
                    ProgressInfo.SetEntityStatus(ProgressStatusCode, ProgInfo);
                    for (int dbtableRow = DtRawImportData.Rows.Count - 1; dbtableRow >= row; --dbtableRow)
                    {

                        // A match needs a non-empty key in `row` and an equal key in the later
                        // row, compared after ToLower, so the test ignores case. With keys "A",
                        // "B", "a" in rows 0 to 2, the pair (0,2) matches and row 2, the later
                        // one, is the row that gets flagged.
                        if (Conversion.ValueConverter.Str(DtRawImportData.Rows[row][columnPosition]) != string.Empty && Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][columnPosition]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][columnPosition]).ToLower() && dbtableRow != row)
                        {
                            // For these three tables the key test alone is not enough: data
                            // columns 1 and 2 must also be equal, again ignoring case, before a
                            // pair counts as a duplicate.
                            if (strtableName == StringTable.ResolveString(143340780) || strtableName == StringTable.ResolveString(143340730) || strtableName == TableName.ReimbursementOpeningBalance)
                            {
                                if (Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][1]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][1]).ToLower() && Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][2]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][2]).ToLower())
                                {

                                    // In this branch every matching pair adds to the count without
                                    // checking the cell's current color. Three rows sharing one
                                    // value give the pairs (1,2), (0,2) and (0,1), which add 3 for
                                    // the 2 rows flagged.
                                    DtRawImportData.Rows[dbtableRow][collegendName] = LegendColor.DUPLICATEENTRY;
                                    strnoDuplicateErrorCount += 1;
                                    AppendErrorPage(ref errorPages, dbtableRow);
                                    isValid = false;

                                }
                            }
                            else
                            {
                                // For all other tables, the general key test flags rows only when
                                // the group is none of these six; for those groups this loop marks
                                // nothing.
                                if (strGroupName != GroupName.OtherMasters && strGroupName != GroupName.PMS && strGroupName != GroupName.COSTCENTER && strGroupName != GroupName.COSTCENTERMAPPING && strGroupName != GroupName.TRAININGPROGRAM && strGroupName != GroupName.TRAININGPROGRAMCALENDER)
                                {
                                    // If the legend cell already holds a Color, the count grows
                                    // only when that color is not the duplicate color. A row
                                    // matched by several earlier rows is therefore counted once. A
                                    // row flagged by another check with a different color is still
                                    // counted, and its color is overwritten.
                                    if (DtRawImportData.Rows[dbtableRow][collegendName] is System.Drawing.Color && strtableName != StringTable.ResolveString(143340780) && strtableName != StringTable.ResolveString(143340730) && strtableName != TableName.ReimbursementOpeningBalance)
                                    {
                                        if ((System.Drawing.Color)DtRawImportData.Rows[dbtableRow][collegendName] != LegendColor.DUPLICATEENTRY)
                                        {
                                            strnoDuplicateErrorCount += 1;
                                        }
                                        AppendErrorPage(ref errorPages, dbtableRow);
                                        DtRawImportData.Rows[dbtableRow][collegendName] = LegendColor.DUPLICATEENTRY;
                                        isValid = false;
                                    }
                                    else
                                    {
                                        // The legend cell holds no Color yet, so this is the first
                                        // flag on this row and it is always counted.
                                        strnoDuplicateErrorCount += 1;
                                        AppendErrorPage(ref errorPages, dbtableRow);
                                        DtRawImportData.Rows[dbtableRow][collegendName] = LegendColor.DUPLICATEENTRY;
                                        isValid = false;
                                    }

                                }
                            }
                        }
                    }

                }
                // Runs only for one table, and only when Users.PANDuplicationCheck is set. It
                // compares the mapped field with one particular field code, in every pair of rows.
                if (strtableName == StringTable.ResolveString(143175240) && Users.PANDuplicationCheck)
                {
                    for (int row = DtRawImportData.Rows.Count - 1; row >= 0; --row)
                    {
                        for (int dbtableRow = DtRawImportData.Rows.Count - 1; dbtableRow >= row; --dbtableRow)
                        {
                            // The row's mode value is read again for every pair. Each of two
                            // accepted values is mapped to a second value, so the tests below
                            // compare against only the mapped pair. A value matching neither test
                            // leaves the row unchecked in this block.
                            string strOperator = Conversion.ValueConverter.Str(DtRawImportData.Rows[row][StringTable.ResolveString(145962314)]);
                            if (strOperator == StringTable.ResolveString(143380346)) strOperator = StringTable.ResolveString(143337862);
                            else if (strOperator == StringTable.ResolveString(143282086)) strOperator = StringTable.ResolveString(145514906);
                            // Walks the grid columns by position. The two columns named after the
                            // mode values and any column with an empty unique name are skipped.
                            // Every other column name is looked up in the field mapping, and the
                            // data value is read from table column col - 1.
                            for (int col = 0; col < dgData.Columns.Count; col++)
                            {
                                string strColName1 = dgData.Columns[col].UniqueName;
                                if (strColName1 == StringTable.ResolveString(143380346) || strColName1 == StringTable.ResolveString(143282086) || strColName1 == "")
                                {
                                    continue;
                                }
                                objDupliationFieldImportProperty = (ImportFieldDefinition)FieldImportPropertyMappingHash[strColName1];
                                // Only a non-empty value in `row` can start a match, so blank
                                // entries never flag anything here.
                                if (objDupliationFieldImportProperty.FieldCode == StringTable.ResolveString(143384354) && Conversion.ValueConverter.Str(DtRawImportData.Rows[row][col - 1]) != string.Empty)
                                {
                                    // The legend cell for this field is named after the field plus
                                    // the same suffix used for the key legend column.
                                    string ValueAndIndex = objDupliationFieldImportProperty.FieldName + StringTable.ResolveString(145962677);
                                    int columnPositionPAN = GetColIndex(DtRawImportData, objDupliationFieldImportProperty.FieldName);
                                    // Under the first mode the earlier row of the pair (`row`) is
                                    // flagged. Under the second mode the later row (`dbtableRow`)
                                    // is flagged. For equal values in rows 0 and 3, the first mode
                                    // colors row 0 and the second colors row 3.
                                    if (strOperator == StringTable.ResolveString(143337862))
                                    {

                                        if ((Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][col - 1]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][col - 1]).ToLower()) && dbtableRow != row)
                                        {
                                            // Same counting rule as the general test: a cell
                                            // already colored as a duplicate is not counted again,
                                            // while any other Color or no Color adds one.
                                            if (DtRawImportData.Rows[row][ValueAndIndex] is System.Drawing.Color)
                                            {

                                                if ((System.Drawing.Color)DtRawImportData.Rows[row][ValueAndIndex] != LegendColor.DUPLICATEENTRY)
                                                {
                                                    strnoDuplicateErrorCount += 1;
                                                }
                                                AppendErrorPage(ref errorPages, row);
                                                DtRawImportData.Rows[row][ValueAndIndex] = LegendColor.DUPLICATEENTRY;
                                                isValid = false;
                                            }
                                            else
                                            {
                                                strnoDuplicateErrorCount += 1;
                                                AppendErrorPage(ref errorPages, row);
                                                DtRawImportData.Rows[row][ValueAndIndex] = LegendColor.DUPLICATEENTRY;
                                                isValid = false;
                                            }
                                        }
                                    }
                                    else if (strOperator == StringTable.ResolveString(145514906))
                                    {

                                        // Second mode: the later row of an equal pair is flagged,
                                        // so the first occurrence keeps its color.
                                        if (dbtableRow != row)
                                        {
                                            if (Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][col-1]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][col - 1]).ToLower())
                                            {
                                                if (DtRawImportData.Rows[dbtableRow][ValueAndIndex] is System.Drawing.Color)
                                                {

                                                    if ((System.Drawing.Color)DtRawImportData.Rows[dbtableRow][ValueAndIndex] != LegendColor.DUPLICATEENTRY)
                                                    {
                                                        strnoDuplicateErrorCount += 1;
                                                    }
                                                    AppendErrorPage(ref errorPages, dbtableRow);
                                                    DtRawImportData.Rows[dbtableRow][ValueAndIndex] = LegendColor.DUPLICATEENTRY;
                                                    isValid = false;
                                                }
                                                else
                                                {
                                                    strnoDuplicateErrorCount += 1;
                                                    AppendErrorPage(ref errorPages, dbtableRow);
                                                    DtRawImportData.Rows[dbtableRow][ValueAndIndex] = LegendColor.DUPLICATEENTRY;
                                                    isValid = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                // Same pairwise test as the block above, applied to a different field code and
                // switched on by Users.PFDuplicationCheck. Under the first mode the earlier row is
                // flagged, and under the second mode the later row.
                if (strtableName == StringTable.ResolveString(143175240) && Users.PFDuplicationCheck)
                {
                    for (int row = DtRawImportData.Rows.Count - 1; row >= 0; --row)
                    {
                        for (int dbtableRow = DtRawImportData.Rows.Count - 1; dbtableRow >= row; --dbtableRow)
                        {
                            string strOperator = Conversion.ValueConverter.Str(DtRawImportData.Rows[row][StringTable.ResolveString(145962314)]);
                            if (strOperator == StringTable.ResolveString(143380346)) strOperator = StringTable.ResolveString(143337862);
                            else if (strOperator == StringTable.ResolveString(143282086)) strOperator = StringTable.ResolveString(145514906);
                            for (int col = 0; col < dgData.Columns.Count; col++)
                            {
                                string strColName1 = dgData.Columns[col].UniqueName;
                                if (strColName1 == StringTable.ResolveString(143380346) || strColName1 == StringTable.ResolveString(143282086) || strColName1 == "")
                                {
                                    continue;
                                }
                                objDupliationFieldImportProperty = (ImportFieldDefinition)FieldImportPropertyMappingHash[strColName1];
                                if (objDupliationFieldImportProperty.FieldCode == StringTable.ResolveString(143384445) && Conversion.ValueConverter.Str(DtRawImportData.Rows[row][col - 1]) != string.Empty)
                                {
                                    string lenendAndIndex = objDupliationFieldImportProperty.FieldName + StringTable.ResolveString(145962677);
                                    int columnPositionPF = GetColIndex(DtRawImportData, objDupliationFieldImportProperty.FieldName);
                                    if (strOperator == StringTable.ResolveString(143337862))
                                    {
                                        if ((Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][col - 1]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][col - 1]).ToLower()) && dbtableRow != row)
                                        {
                                            if (DtRawImportData.Rows[row][lenendAndIndex] is System.Drawing.Color)
                                            {

                                                if ((System.Drawing.Color)DtRawImportData.Rows[row][lenendAndIndex] != LegendColor.DUPLICATEENTRY)
                                                {
                                                    strnoDuplicateErrorCount += 1;
                                                }
                                                AppendErrorPage(ref errorPages, row);
                                                DtRawImportData.Rows[row][lenendAndIndex] = LegendColor.DUPLICATEENTRY;
                                                isValid = false;
                                            }
                                            else
                                            {
                                                strnoDuplicateErrorCount += 1;
                                                AppendErrorPage(ref errorPages, row);
                                                DtRawImportData.Rows[row][lenendAndIndex] = LegendColor.DUPLICATEENTRY;
                                                isValid = false;
                                            }

                                        }
                                    }
                                    else if (strOperator == StringTable.ResolveString(145514906))
                                    {
                                        // Self pairs are excluded in the same condition as the
                                        // value comparison. This has the same effect as the
                                        // separate test used in the block above.
                                        if (Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][col-1]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][col - 1]).ToLower() && dbtableRow != row)
                                        {
                                            if (DtRawImportData.Rows[dbtableRow][lenendAndIndex] is System.Drawing.Color)
                                            {

                                                if ((System.Drawing.Color)DtRawImportData.Rows[dbtableRow][lenendAndIndex] != LegendColor.DUPLICATEENTRY)
                                                {
                                                    strnoDuplicateErrorCount += 1;
                                                }
                                                AppendErrorPage(ref errorPages, dbtableRow);
                                                DtRawImportData.Rows[dbtableRow][lenendAndIndex] = LegendColor.DUPLICATEENTRY;
                                                isValid = false;
                                            }
                                            else
                                            {
                                                strnoDuplicateErrorCount += 1;
                                                AppendErrorPage(ref errorPages, dbtableRow);
                                                DtRawImportData.Rows[dbtableRow][lenendAndIndex] = LegendColor.DUPLICATEENTRY;
                                                isValid = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                // Same pairwise test again, for a third field code and switched on by
                // Users.ESICDuplicationCheck, with the same two modes and the same rules for which
                // row is flagged.
                if (strtableName == StringTable.ResolveString(143175240) && Users.ESICDuplicationCheck)
                {
                    for (int row = DtRawImportData.Rows.Count - 1; row >= 0; --row)
                    {
                        for (int dbtableRow = DtRawImportData.Rows.Count - 1; dbtableRow >= row; --dbtableRow)
                        {
                            string strOperator = Conversion.ValueConverter.Str(DtRawImportData.Rows[row][StringTable.ResolveString(145962314)]);
                            if (strOperator == StringTable.ResolveString(143380346)) strOperator = StringTable.ResolveString(143337862);
                            else if (strOperator == StringTable.ResolveString(143282086)) strOperator = StringTable.ResolveString(145514906);
                            for (int col = 0; col < dgData.Columns.Count; col++)
                            {
                                string strColName1 = dgData.Columns[col].UniqueName;
                                if (strColName1 == StringTable.ResolveString(143380346) || strColName1 == StringTable.ResolveString(143282086) || strColName1 == "")
                                {
                                    continue;
                                }
                                objDupliationFieldImportProperty = (ImportFieldDefinition)FieldImportPropertyMappingHash[strColName1];
                                if (objDupliationFieldImportProperty.FieldCode == StringTable.ResolveString(143384404) && Conversion.ValueConverter.Str(DtRawImportData.Rows[row][col - 1]) != string.Empty)
                                {
                                    string lenendAndIndex = objDupliationFieldImportProperty.FieldName + StringTable.ResolveString(145962677);
                                    int columnPositionESIC = GetColIndex(DtRawImportData, objDupliationFieldImportProperty.FieldName);
                                    if (strOperator == StringTable.ResolveString(143337862))
                                    {
                                        if ((Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][col - 1]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][col - 1]).ToLower()) && dbtableRow != row)
                                        {
                                            if (DtRawImportData.Rows[row][lenendAndIndex] is System.Drawing.Color)
                                            {

                                                if ((System.Drawing.Color)DtRawImportData.Rows[row][lenendAndIndex] != LegendColor.DUPLICATEENTRY)
                                                {
                                                    strnoDuplicateErrorCount += 1;
                                                }
                                                AppendErrorPage(ref errorPages, row);
                                                DtRawImportData.Rows[row][lenendAndIndex] = LegendColor.DUPLICATEENTRY;
                                                isValid = false;
                                            }
                                            else
                                            {
                                                strnoDuplicateErrorCount += 1;
                                                AppendErrorPage(ref errorPages, row);
                                                DtRawImportData.Rows[row][lenendAndIndex] = LegendColor.DUPLICATEENTRY;
                                                isValid = false;
                                            }
                                        }
                                    }
                                    else if (strOperator == StringTable.ResolveString(145514906))
                                    {
                                        if (dbtableRow != row && Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][col-1]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][col - 1]).ToLower())
                                        {
                                            if (DtRawImportData.Rows[dbtableRow][lenendAndIndex] is System.Drawing.Color)
                                            {

                                                if ((System.Drawing.Color)DtRawImportData.Rows[dbtableRow][lenendAndIndex] != LegendColor.DUPLICATEENTRY)
                                                {
                                                    strnoDuplicateErrorCount += 1;
                                                }
                                                AppendErrorPage(ref errorPages, dbtableRow);
                                                DtRawImportData.Rows[dbtableRow][lenendAndIndex] = LegendColor.DUPLICATEENTRY;
                                                isValid = false;

                                            }
                                            else
                                            {
                                                strnoDuplicateErrorCount += 1;
                                                AppendErrorPage(ref errorPages, dbtableRow);
                                                DtRawImportData.Rows[dbtableRow][lenendAndIndex] = LegendColor.DUPLICATEENTRY;
                                                isValid = false;


                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Bank-account check for a different table, switched on when
                // Users.BankAccountDuplicationCheck converts to true. There is no mode value here:
                // the earlier row of an equal pair is always flagged, and the value is read from
                // table column col itself.
                if (strtableName == StringTable.ResolveString(143175611) && Conversion.ValueConverter.Bool(Users.BankAccountDuplicationCheck))
                {
                    for (int row = DtRawImportData.Rows.Count - 1; row >= 0; --row)
                    {
                        for (int dbtableRow = DtRawImportData.Rows.Count - 1; dbtableRow >= row; --dbtableRow)
                        {
                            for (int col = 0; col < dgData.Columns.Count; col++)
                            {
                                string strColName1 = dgData.Columns[col].UniqueName;
                                if (strColName1 == StringTable.ResolveString(143380346) || strColName1 == StringTable.ResolveString(143282086) || strColName1 == "")
                                {
                                    continue;
                                }
                                objDupliationFieldImportProperty = (ImportFieldDefinition)FieldImportPropertyMappingHash[strColName1];
                                if (objDupliationFieldImportProperty.FieldCode == StringTable.ResolveString(143384520) && Conversion.ValueConverter.Str(DtRawImportData.Rows[row][col]) != string.Empty)
                                {
                                    string lenendAndIndex = objDupliationFieldImportProperty.FieldName + StringTable.ResolveString(145962677);
                                    int columnPositionBKAC = GetColIndex(DtRawImportData, objDupliationFieldImportProperty.FieldName);
                                    if (Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][col]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][col]).ToLower() && dbtableRow != row)
                                    {
                                        if (DtRawImportData.Rows[row][lenendAndIndex] is System.Drawing.Color)
                                        {

                                            if ((System.Drawing.Color)DtRawImportData.Rows[row][lenendAndIndex] != LegendColor.DUPLICATEENTRY)
                                            {
                                                strnoDuplicateErrorCount += 1;
                                            }
                                            AppendErrorPage(ref errorPages, row);
                                            DtRawImportData.Rows[row][lenendAndIndex] = LegendColor.DUPLICATEENTRY;
                                            isValid = false;
                                        }
                                        else
                                        {
                                            strnoDuplicateErrorCount += 1;
                                            AppendErrorPage(ref errorPages, row);
                                            DtRawImportData.Rows[row][lenendAndIndex] = LegendColor.DUPLICATEENTRY;
                                            isValid = false;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                // Runs for that same table regardless of any user setting. A pair counts when two
                // named columns are both equal, ignoring case. No empty-value test is made, so
                // rows whose two cells both convert to empty strings also match.
                if (strtableName == StringTable.ResolveString(143175611))
                {
                    for (int row = DtRawImportData.Rows.Count - 1; row >= 0; --row)
                    {
                        for (int dbtableRow = DtRawImportData.Rows.Count - 1; dbtableRow >= row; --dbtableRow)
                        {
                            String SPECIAL_ALLOWANCE_WORTH_END = StringTable.ResolveString(145962470);
                            String SPECIAL_ALLOWANCE_WORTH_END_DIFF_LEGEND = StringTable.ResolveString(145962494);
                            if (Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][StringTable.ResolveString(143295965)]).ToLower() == (Conversion.ValueConverter.Str(DtRawImportData.Rows[row][StringTable.ResolveString(143295965)]).ToLower()) && Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][StringTable.ResolveString(145962452)]).ToLower() == (Conversion.ValueConverter.Str(DtRawImportData.Rows[row][StringTable.ResolveString(145962452)]).ToLower()) && dbtableRow != row)
                            {
                                // The count is based on the color of the first legend column only.
                                // Both legend columns are then set to the duplicate color on the
                                // later row.
                                if (DtRawImportData.Rows[dbtableRow][SPECIAL_ALLOWANCE_WORTH_END] is System.Drawing.Color)
                                {

                                    if ((System.Drawing.Color)DtRawImportData.Rows[dbtableRow][SPECIAL_ALLOWANCE_WORTH_END] != LegendColor.DUPLICATEENTRY)
                                    {
                                        strnoDuplicateErrorCount += 1;
                                    }
                                    AppendErrorPage(ref errorPages, dbtableRow);
                                    DtRawImportData.Rows[dbtableRow][SPECIAL_ALLOWANCE_WORTH_END] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][SPECIAL_ALLOWANCE_WORTH_END_DIFF_LEGEND] = LegendColor.DUPLICATEENTRY;
                                    isValid = false;
                                }
                                else
                                {
                                    strnoDuplicateErrorCount += 1;
                                    AppendErrorPage(ref errorPages, dbtableRow);
                                    DtRawImportData.Rows[dbtableRow][SPECIAL_ALLOWANCE_WORTH_END] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][SPECIAL_ALLOWANCE_WORTH_END_DIFF_LEGEND] = LegendColor.DUPLICATEENTRY;
                                    isValid = false;
                                }
                            }
                        }
                    }

                }

                // For this table a pair must be equal in four columns, ignoring case. The later
                // row then has four legend cells colored, while the count is based on the first of
                // them alone.
                if (strtableName == TableName.TRAININGPROGRAM)
                {
                    for (int row = DtRawImportData.Rows.Count - 1; row >= 0; --row)
                    {
                        for (int dbtableRow = DtRawImportData.Rows.Count - 1; dbtableRow >= row; --dbtableRow)
                        {
                            string dtAC_CODE = StringTable.ResolveString(145962406);
                            string dtTitle = StringTable.ResolveString(145962428);
                            string dtProgramObjective = StringTable.ResolveString(145962397);
                            string dtBatchNo = StringTable.ResolveString(145962111);
                            if (Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][StringTable.ResolveString(143023094)]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][StringTable.ResolveString(143023094)]).ToLower() && Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][StringTable.ResolveString(143023040)]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][StringTable.ResolveString(143023040)]).ToLower() && Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][StringTable.ResolveString(143023013)]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][StringTable.ResolveString(143023013)]).ToLower() && Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][StringTable.ResolveString(143375523)]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][StringTable.ResolveString(143375523)]).ToLower() && dbtableRow != row)
                            {
                                if (DtRawImportData.Rows[dbtableRow][dtAC_CODE] is System.Drawing.Color)
                                {

                                    if ((System.Drawing.Color)DtRawImportData.Rows[dbtableRow][dtAC_CODE] != LegendColor.DUPLICATEENTRY)
                                    {
                                        strnoDuplicateErrorCount += 1;
                                    }
                                    AppendErrorPage(ref errorPages, dbtableRow);
                                    DtRawImportData.Rows[dbtableRow][dtAC_CODE] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][dtTitle] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][dtProgramObjective] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][dtBatchNo] = LegendColor.DUPLICATEENTRY;
                                    isValid = false;
                                }
                                else
                                {
                                    strnoDuplicateErrorCount += 1;
                                    AppendErrorPage(ref errorPages, dbtableRow);
                                    DtRawImportData.Rows[dbtableRow][dtAC_CODE] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][dtTitle] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][dtProgramObjective] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][dtBatchNo] = LegendColor.DUPLICATEENTRY;
                                    isValid = false;
                                }
                            }
                        }
                    }
                }

                // Same as the block above with a fifth column added to the comparison and a fifth
                // legend cell colored on the later row.
                if (strtableName == TableName.TRAININGPROGRAMCALENDER)
                {
                    for (int row = DtRawImportData.Rows.Count - 1; row >= 0; --row)
                    {
                        for (int dbtableRow = DtRawImportData.Rows.Count - 1; dbtableRow >= row; --dbtableRow)
                        {
                            string dtAC_CODE = StringTable.ResolveString(145962406);
                            string dtTitle = StringTable.ResolveString(145962428);
                            string dtProgramObjective = StringTable.ResolveString(145962397);
                            string dtBatchNo = StringTable.ResolveString(145962111);
                            string dtLOCATION_ID = StringTable.ResolveString(145962058);
                            if (Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][StringTable.ResolveString(143023094)]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][StringTable.ResolveString(143023094)]).ToLower() && Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][StringTable.ResolveString(143023040)]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][StringTable.ResolveString(143023040)]).ToLower() && Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][StringTable.ResolveString(143023013)]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][StringTable.ResolveString(143023013)]).ToLower() && Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][StringTable.ResolveString(143375523)]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][StringTable.ResolveString(143375523)]).ToLower() && Conversion.ValueConverter.Str(DtRawImportData.Rows[dbtableRow][StringTable.ResolveString(143022996)]).ToLower() == Conversion.ValueConverter.Str(DtRawImportData.Rows[row][StringTable.ResolveString(143022996)]).ToLower() && dbtableRow != row)
                            {
                                if (DtRawImportData.Rows[dbtableRow][dtAC_CODE] is System.Drawing.Color)
                                {

                                    if ((System.Drawing.Color)DtRawImportData.Rows[dbtableRow][dtAC_CODE] != LegendColor.DUPLICATEENTRY)
                                    {
                                        strnoDuplicateErrorCount += 1;
                                    }
                                    AppendErrorPage(ref errorPages, dbtableRow);
                                    DtRawImportData.Rows[dbtableRow][dtAC_CODE] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][dtTitle] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][dtProgramObjective] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][dtBatchNo] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][dtLOCATION_ID] = LegendColor.DUPLICATEENTRY;
                                    isValid = false;
                                }
                                else
                                {
                                    strnoDuplicateErrorCount += 1;
                                    AppendErrorPage(ref errorPages, dbtableRow);
                                    DtRawImportData.Rows[dbtableRow][dtAC_CODE] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][dtTitle] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][dtProgramObjective] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][dtBatchNo] = LegendColor.DUPLICATEENTRY;
                                    DtRawImportData.Rows[dbtableRow][dtLOCATION_ID] = LegendColor.DUPLICATEENTRY;
                                    isValid = false;
                                }
                            }
                        }
                    }

                }

                // The total is reported even when it is zero, so the duplicate legend label is
                // always set after a full pass.
                ShowLegendMessage(EasyPay.Core.LegendName.DUPLICATEENTRY, strnoDuplicateErrorCount, hash);
                return isValid;
            }
            catch (Exception ex)
            {

                // Any exception ends the check with false and without updating the legend label.
                // Cells colored and pages added before the failure stay as they are.
                ex.ToString();
                return false;
            }
        }

        //Check whether a particular method is allowed or not
        internal static bool ShouldValidateGroup(HybridDictionary hash)
        {
            // Returns false for a single case, the OtherMasters group with the EMPLOYEEREPORTING
            // table, and true for every other group and table. ValidateDataGrid uses this result
            // to decide whether MarkDuplicateRows runs and, together with ResolveRowCheckMode,
            // whether ValidateImportRows runs.
            string strGroupName = Conversion.ValueConverter.Str(hash[StringTable.ResolveString(144243285)]);
            string strTableName = Conversion.ValueConverter.Str(hash[StringTable.ResolveString(143009664)]);
            if (strGroupName == GroupName.TDSDeclaration)
            {
                return true;
            }
            if (strGroupName == GroupName.SalaryStructure)
            {
                return true;
            }
            if (strGroupName == GroupName.OtherMasters)
            {
                if (strTableName == TableName.EMPLOYEEREPORTING)
                {
                    return false;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns whether rows may be edited and, through strDataType, one of two mode values for
        /// the group. For the OtherMasters group with either of two tables it returns true at once
        /// and leaves strDataType as passed in. For PayDetails it sets the first value and returns
        /// false. For MonthlyValues it sets the second value and returns true. For a group not
        /// listed it returns true with strDataType unchanged.
        /// </summary>
        internal static bool ResolveRowCheckMode(HybridDictionary hash, ref string strDataType)
        {
            bool blnGridEditable = false;
            string strGroupName = Conversion.ValueConverter.Str(hash[StringTable.ResolveString(144243285)]);
            string strTableName = Conversion.ValueConverter.Str(hash[StringTable.ResolveString(143009664)]);

            // This case only sets the flag and does not return. The group test below then still
            // sets the first mode value for OtherMasters, and the flag stays true.
            if (strGroupName == GroupName.OtherMasters && strTableName == StringTable.ResolveString(143175611))
            {
                blnGridEditable = true;
            }
            if (strGroupName == GroupName.OtherMasters)
            {
                if (strTableName == StringTable.ResolveString(143175578) || strTableName == StringTable.ResolveString(143175284))
                {
                    blnGridEditable = true;
                    return blnGridEditable;
                }
            }

            // These four groups get the first mode value but do not set the flag, so they return
            // false unless the case above already set it.
            if (strGroupName == GroupName.LeaveOpeningBalance || strGroupName == GroupName.TDSDeclaration || strGroupName == GroupName.OtherMasters || strGroupName == GroupName.PayDetails)
            {
                strDataType = StringTable.ResolveString(143380346);
            }
            else if (strGroupName == GroupName.MonthlyValues)
            {
                strDataType = StringTable.ResolveString(143282086);
                blnGridEditable = true;
            }
            else if (strGroupName == GroupName.FNFMonthlyValues)
            {
                strDataType = StringTable.ResolveString(143282086);
                blnGridEditable = true;
            }
            else if (strGroupName == GroupName.LoanTransaction)
            {
                strDataType = StringTable.ResolveString(143282086);
                blnGridEditable = true;
            }
            else
            {
                // Any group not named above gets an editable grid, and the data type is left
                // untouched.
                blnGridEditable = true;
            }
            return blnGridEditable;
        }

        //When mismatch found,set the error count value of label
        internal void ShowLegendMessage(string errorName, int methodCount, HybridDictionary hash)
        {
            // The labels are stored in a dictionary in the settings hash. The label matching
            // errorName gets the legend text, a resolved prefix, the count and a resolved suffix.
            // An errorName that matches none of the nine names leaves every label unchanged.
            HybridDictionary legendHash = (HybridDictionary)hash[StringTable.ResolveString(145962018)];
            string strCount = Conversion.ValueConverter.Str(methodCount);
            if (errorName == LegendName.MASTERENTRYNOTFOUND)
            {
                Label LBL_MasterEntryNotFound = (Label)legendHash[StringTable.ResolveString(145962033)];
                SetTextData(LBL_MasterEntryNotFound, LegendLabelText.MasterEntry + StringTable.ResolveString(143290352) + strCount + StringTable.ResolveString(143290113));
            }
            else if (errorName == LegendName.DATATYPEMISMATCH)
            {
                Label LBL_DataTypeMissMatch = (Label)legendHash[StringTable.ResolveString(145961997)];
                SetTextData(LBL_DataTypeMissMatch, LegendLabelText.DatatypeMismatch + StringTable.ResolveString(143290352) + strCount + StringTable.ResolveString(143290113));
            }
            else if (errorName == LegendName.COMPULSORYDATA)
            {
                Label LBL_CompulsoryData = (Label)legendHash[StringTable.ResolveString(145962011)];
                SetTextData(LBL_CompulsoryData, LegendLabelText.CompulsoryData + StringTable.ResolveString(143290352) + strCount + StringTable.ResolveString(143290113));
            }
            else if (errorName == LegendName.DUPLICATEENTRY)
            {
                Label LBL_DuplicateEntry = (Label)legendHash[StringTable.ResolveString(145962227)];
                SetTextData(LBL_DuplicateEntry, LegendLabelText.DuplicateEntry + StringTable.ResolveString(143290352) + strCount + StringTable.ResolveString(143290113));
            }
            else if (errorName == LegendName.DATAINDATABASE)
            {
                Label LBL_DataFoundInDatabase = (Label)legendHash[StringTable.ResolveString(145962196)];
                SetTextData(LBL_DataFoundInDatabase, LegendLabelText.DataAlready + StringTable.ResolveString(143290352) + strCount + StringTable.ResolveString(143290113));
            }
            else if (errorName == LegendName.DATANOTINDATABASE)
            {
                Label LBL_DataNotFoundInMaster = (Label)legendHash[StringTable.ResolveString(145962159)];
                SetTextData(LBL_DataNotFoundInMaster, LegendLabelText.DataNotFound + StringTable.ResolveString(143290352) + strCount + StringTable.ResolveString(143290113));
            }
            else if (errorName == LegendName.PROPERDATA)
            {
                Label LBL_ProperData = (Label)legendHash[StringTable.ResolveString(145962113)];
                SetTextData(LBL_ProperData, LegendLabelText.ProperData + StringTable.ResolveString(143290352) + strCount + StringTable.ResolveString(143290113));
            }
            else if (errorName == LegendName.SALARYSTRUCTURE)
            {
                Label LBL_SalaryStructure = (Label)legendHash[StringTable.ResolveString(145962137)];
                SetTextData(LBL_SalaryStructure, LegendLabelText.SalaryStructure + StringTable.ResolveString(143290352) + strCount + StringTable.ResolveString(143290113));
            }
            else if (errorName == LegendName.OTHERERROR)
            {
                Label LBL_OtherError = (Label)legendHash[StringTable.ResolveString(145961852)];
                SetTextData(LBL_OtherError, LegendLabelText.OtherError + StringTable.ResolveString(143290352) + strCount + StringTable.ResolveString(143290113));
            }
        }
        /// <summary>
        /// Changes error page index text
        /// </summary>
        internal void AppendErrorPage(ref string errorPages, int insertPosition)
        {

            // Converts a zero-based row index into a grid page number and adds it once to
            // errorPages, which must already end with the separator. ValidateDataGrid seeds
            // errorPages with a single separator.
            if (insertPosition == 0)
            {
                insertPosition = 1;
            }

            int pageSize = AppManager.RecordCount;
            // insertPosition / pageSize is integer division, so Ceiling receives a whole number.
            // With a page size of 20, rows 0 to 19 give page 1, rows 20 to 39 give page 2 and row
            // 45 gives page 3.
            decimal pageIndex = (Math.Ceiling(Conversion.ValueConverter.Dec(insertPosition / pageSize))) + 1;

            // The search text has the separator on both sides, so page 1 is not found inside page
            // 11. The new page is written after the existing trailing separator and followed by a
            // new one, so errorPages keeps ending with the separator.
            string strQuerySearch = StringTable.ResolveString(143292649) + Conversion.ValueConverter.Str(pageIndex) + StringTable.ResolveString(143292649);
            if (!errorPages.Contains(strQuerySearch))
            {
                errorPages = errorPages + Conversion.ValueConverter.Str(pageIndex) + StringTable.ResolveString(143292649);
            }

        }
        #endregion

        #region Public Methods


        /// <summary>
        /// Finds whether any validation errors are there
        /// </summary>
        /// <param name="dgData">Grid to which the Data table is attached with</param>
        /// <param name="DtRawImportData">Data Table which is to be validated</param>
        /// <param name="hash">Hash containing validation Field configuration</param>
        /// <returns>Whether there are any errors or not</returns>
        public bool ValidateDataGrid(RadGrid dgData, DataTable DtRawImportData, HybridDictionary hash, ref string errorPages)
        {
            // Runs all row checks on the table in a fixed order and returns true only if every one
            // of them passed. errorPages returns as the list of grid pages holding errors, or
            // empty when there are none.
            string strConstantDataType = string.Empty;
            bool blnDuplicationCheck = ShouldValidateGroup(hash);
            bool blnGridEditable = ResolveRowCheckMode(hash, ref strConstantDataType);
            // Seeds the page list with one separator. AppendErrorPage needs a trailing separator,
            // and the length test further down treats this bare seed as meaning no errors.
            errorPages = StringTable.ResolveString(143292649);

            try
            {
                string ProgressStatusCode = BuildUserSessionKey();
                EntityProgStatus ProgInfo = new EntityProgStatus();
                ProgInfo.Count = 0;
                ProgInfo.CurrentPosition = 0;
                ProgInfo.Name = StringTable.ResolveString(143288242);
                ProgInfo.Status = 0;

                // Every check runs even after an earlier one fails, so the legend counts and error
                // pages for all checks are filled in one pass. The checks share the table, and
                // MarkDuplicateRows reads legend colors that earlier checks may have written.
                bool blnValid = CheckImportRows(ref DtRawImportData, dgData, hash, ref errorPages);

                // ValidateImportRows runs only when the group passes ShouldValidateGroup and
                // ResolveRowCheckMode reports an editable grid. When it is skipped, it counts as
                // passed.
                bool blnDuplcation_Checked = blnDuplicationCheck == true && blnGridEditable != false ? ValidateImportRows(ref DtRawImportData, dgData, hash, ref errorPages) : true;
                bool blnDataType = ValidateFieldDataTypes(ref DtRawImportData, dgData, hash, ref errorPages);
                bool blnCompulsory = ValidateCompulsoryFields(ref DtRawImportData, dgData, hash, ref errorPages);

                // The duplicate check runs only for groups that ShouldValidateGroup allows;
                // otherwise it counts as passed.
                bool blnDuplication_Checked = blnDuplicationCheck ? MarkDuplicateRows(ref DtRawImportData, dgData, hash, ref errorPages) : true;
                bool blnOtherError = ValidateImportRows2(ref DtRawImportData, dgData, hash, ref errorPages);
                bool blnSalaryStructure = true;
                // The salary structure check runs only when the hash value under this key equals
                // the first mode value.
                if (Conversion.ValueConverter.Str(hash[StringTable.ResolveString(144222138)]) == StringTable.ResolveString(143380346))
                {
                    blnSalaryStructure = MarkSalaryStructureRows(ref DtRawImportData, dgData, hash, ref errorPages);
                }

                string IsMandatoryColumnsNotFound = string.Empty;
                // Cross-table references are checked for the second mode value, for the two TDS
                // tables and, in the branch below, for the first mode value. A non-blank result
                // clears errorPages and returns false at once, before progress is completed.
                if (Conversion.ValueConverter.Str(hash[StringTable.ResolveString(144222138)]) == StringTable.ResolveString(143282086) ||
                    Conversion.ValueConverter.Str(hash[StringTable.ResolveString(143009664)]) == TableName.TDSRENTINFORMATION ||
                    Conversion.ValueConverter.Str(hash[StringTable.ResolveString(143009664)]) == TableName.TDSPROJECTIONSETTING)
                {
                    IsMandatoryColumnsNotFound = CheckCrossTableReferences(ref DtRawImportData, dgData, hash);
                    if (!Conversion.ValueConverter.IsBlank(IsMandatoryColumnsNotFound))
                    {
                        errorPages = string.Empty;
                        return false;
                    }
                }
                else if (Conversion.ValueConverter.Str(hash[StringTable.ResolveString(144222138)]) == StringTable.ResolveString(143380346))
                {
                    IsMandatoryColumnsNotFound = CheckCrossTableReferences(ref DtRawImportData, dgData, hash);
                    if (!Conversion.ValueConverter.IsBlank(IsMandatoryColumnsNotFound))
                    {
                        errorPages = string.Empty;
                        return false;
                    }
                }

                // Progress is marked complete only on the path that reaches this line. A
                // cross-table failure or an exception leaves the last published progress in place.
                ProgInfo.Status = 100;
                ProgInfo.CurrentPosition = ProgInfo.Count = 100;
                ProgressInfo.SetEntityStatus(ProgressStatusCode, ProgInfo);

                // A length of one is taken as the bare seed, so the text is cleared. Otherwise the
                // separators at both ends are trimmed, leaving only the page numbers joined by
                // separators.
                if (errorPages.Length == 1)//If there is no Error
                {
                    errorPages = string.Empty;
                }
                else if (errorPages.Length > 1)
                {
                    errorPages = errorPages.TrimStart('|').TrimEnd('|');
                }

                // Each check's result must be true to reach the success branch. Only then does the
                // proper-data legend show the table's total row count. Every other combination
                // falls through and returns false.
                if (blnValid)
                {
                    if (blnDuplcation_Checked)
                    {
                        if (blnDataType)
                        {
                            if (blnCompulsory)
                            {
                                if (blnDuplication_Checked)
                                {
                                    if (blnOtherError)
                                    {
                                        if (blnSalaryStructure)
                                        {
                                            ShowLegendMessage(LegendName.PROPERDATA, DtRawImportData.Rows.Count, hash);
                                            return true;
                                        }
                                    }
                                }
                            }


                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                // Any exception returns false, and errorPages keeps whatever had been built,
                // including the untrimmed seed.
                ex.ToString();
                return false;
            }

        }


        #endregion
    }
}
