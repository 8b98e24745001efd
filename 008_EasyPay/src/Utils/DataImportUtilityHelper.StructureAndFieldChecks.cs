/*
 * Checks an imported DataTable, shown through a RadGrid, against its field definitions and against
 * lookup data. Three of the checks flag a failing cell by writing a LegendColor value into a
 * companion column named after the field or header plus a fixed suffix. They also append the row
 * index to the caller's ref string through AddErrorRowIndex, pass a count of flagged cells to
 * SetTheValidationCountMessage, and return false on a failure or an exception.
 * ValidateReferenceData instead writes text messages into a message column it adds when needed,
 * and returns a string. Lookups go through controller.Load with a HybridDictionary of request
 * entries, and column progress is published to ProgressInfo under the key from GetProgressKey.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EasyPay.Controller;
using EasyPay.Core;
using EasyPay.View;
using Telerik.Web.UI;
using EasyPay.Model.DAO;
using System.Collections.Generic;
using EasyPay.Model;

using System.Timers;
using System.Net.Mail;
using evo = EasyPay.Core; 


namespace EasyPay.Utils
{
    public partial class DataImportUtilityHelper : BasePage, IView
    {
        /// <summary>
        /// Flags cells whose value is already present in data returned by the controller. The
        /// request carries every kept value of the table's primary column. The lookup and the
        /// marking run only for one table code; for any other code nothing is flagged, a zero count
        /// is reported and true is returned. A match in the returned table counts as a failure and
        /// is marked SALARYSTRUCTURE.
        /// </summary>
        private bool ValidateSalaryStructure(ref DataTable dimportedData, RadGrid radGrid, HybridDictionary fields, ref String ValidationResults)
        {
            // Each validator here reads the same three entries from fields: the field-definition
            // map (keyed by grid column UniqueName), the company code and the table code.
            OrderedDictionary imoprtFields = (OrderedDictionary)fields[StringTable.jj(143009286)];
            String companyCode = ValueConverter.Str(fields[StringTable.jj(144243285)]);
            String tableCode = ValueConverter.Str(fields[StringTable.jj(143009664)]); 

            try
            {
                GetProgressKey();

                // dataValid only moves from true to false, so a single flagged cell makes the
                // whole call return false.
                bool dataValid = true;

                string strValidationMessage = string.Empty;
                int numberOfRows = 0;

                // The table definition store names the primary column, and its
                // ImportFieldDefinition supplies FieldName, which is the column name in
                // dimportedData. If that key is missing from the map, fieldDefine is null, so
                // reading FieldName throws and the catch returns false.
                string tablePrimaryCoulumn = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(tableCode).coloumnName);
                ImportFieldDefinition fieldDefine = ((ImportFieldDefinition)imoprtFields[tablePrimaryCoulumn]);
                string fieldName = fieldDefine.FieldName;

                // columnName holds a column index, not a name. It is reassigned inside the marking
                // loop before each filter is built.
                int columnName = this.GetColIndex(dimportedData, fieldName);

                for (int i = 0; i < dimportedData.Rows.Count; i++)
                {
                    // Cells that are empty or equal to the placeholder string are left out, so a
                    // primary column that is entirely blank yields an empty list. Each kept value
                    // is wrapped in a delimiter string, with any copies of that delimiter inside
                    // the value replaced, and is followed by a separator string.
                    string cellValue = ValueConverter.Str(dimportedData.Rows[i][fieldName]);
                    if (cellValue != string.Empty && cellValue != StringTable.jj(143272946))
                    {
                        strValidationMessage = strValidationMessage + StringTable.jj(143288107) + cellValue.Replace(StringTable.jj(143288107), StringTable.jj(143288115)) + StringTable.jj(143288107);

                        strValidationMessage += StringTable.jj(143288297);
                    }
                }

                // Only trailing ',' characters are removed, so the final separator loses whatever
                // commas it ends with. An empty list stays empty.
                strValidationMessage = strValidationMessage.TrimEnd(',');

                // Only this table code sends the list to the controller. The request holds the
                // list, the table code, the company code, three fixed entries and one entry copied
                // unchanged from fields.
                if (tableCode == StringTable.jj(143340549))
                {
                    HybridDictionary dictionary = new HybridDictionary();

                    dictionary[StringTable.jj(144242997)] = strValidationMessage;

                    dictionary[StringTable.jj(143009664)] = tableCode;
                    dictionary[StringTable.jj(144243285)] = companyCode;

                    dictionary[StringTable.jj(143273004)] = StringTable.jj(143281673);
                    dictionary[StringTable.jj(143289925)] = StringTable.jj(144243326);
                    dictionary[StringTable.jj(144231217)] = StringTable.jj(143307725);
                    dictionary[StringTable.jj(144243172)] = fields[StringTable.jj(144243172)];

                    // controller.Load fills controller.DataModel. DataSource is read as a
                    // DataTable only when ResultType is SUCCESS; any other result leaves every row
                    // unflagged.
                    controller.Load(dictionary);

                    if (controller.DataModel.ResultType == ActionResult.SUCCESS)
                    {
                        DataTable data = (DataTable)controller.DataModel.DataSource;

                        // Rows are walked from last to first. No rows are removed, so the
                        // direction only changes the order in which indexes reach
                        // AddErrorRowIndex.
                        for (int i = dimportedData.Rows.Count - 1; i >= 0; i--)
                        {
                            for (int j = 0; j < radGrid.Columns.Count; j++)
                            {
                                // Grid columns whose UniqueName is empty or equals either of two
                                // fixed keys are skipped. Every other UniqueName must be in the
                                // definition map, or the null definition throws and the method
                                // returns false.
                                string columarData = radGrid.Columns[j].UniqueName;
                                if (columarData != StringTable.jj(143380346)
                                    && columarData != StringTable.jj(143282086) && columarData != string.Empty)
                                {
                                    fieldDefine = ((ImportFieldDefinition)imoprtFields[columarData]);
                                    if (fieldDefine.FieldCode == StringTable.jj(143282392))
                                    {
                                        // The emptiness test indexes the row by grid position j,
                                        // while the value used in the filter is read by the index
                                        // found from FieldName. The check therefore relies on grid
                                        // column positions lining up with table column positions.
                                        if (ValueConverter.Str(dimportedData.Rows[i][j]) != string.Empty)
                                        {
                                            // The marker column is FieldName plus a fixed suffix
                                            // and must already exist in dimportedData. Writing to
                                            // an absent column throws, and the catch returns
                                            // false.
                                            string salaraystructure = fieldDefine.FieldName + StringTable.jj(145962677);
                                            columnName = this.GetColIndex(dimportedData, fieldDefine.FieldName);

                                            // Setting RowFilter on the lookup's DefaultView
                                            // restricts it to rows whose column named by FieldCode
                                            // compares with this cell's value. The filter stays
                                            // until the next assignment, and ToTable copies only
                                            // the rows it leaves visible.
                                            data.DefaultView.RowFilter = fieldDefine.FieldCode + StringTable.jj(145491531)
                                                    + ValueConverter.Str(dimportedData.Rows[i][columnName]) + StringTable.jj(143288107);

                                            // One or more visible rows means the value exists in
                                            // the returned data, which is treated as the failure.
                                            if (data.DefaultView.ToTable().Rows.Count > 0)
                                            {
                                                // Each match flags one cell and adds one to the
                                                // count. A row with two matching columns therefore
                                                // adds two and is passed to AddErrorRowIndex twice.
                                                dimportedData.Rows[i][salaraystructure] = LegendColor.SALARYSTRUCTURE;
                                                dataValid = false;
                                                numberOfRows = numberOfRows + 1;
                                                AddErrorRowIndex(ref ValidationResults, i);
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
                // The count is reported even when it is zero, under the SALARYSTRUCTURE legend.
                this.SetTheValidationCountMessage(LegendName.SALARYSTRUCTURE, numberOfRows, fields);
                return dataValid;

            }
            catch (Exception ex)
            {
                // The exception is discarded, so a false return covers both flagged rows and any
                // error raised while checking.
                ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Runs reference checks that depend on the table code and writes messages into a text
        /// column added on demand. Returns the last message set, not every message, and an empty
        /// string when nothing failed; a thrown exception returns whatever message had been set by
        /// then, or the exception's message when none had been set.
        /// </summary>
        private String ValidateReferenceData(ref DataTable dimportedData, RadGrid radGrid, HybridDictionary fields)
        {
            // Each new message overwrites validationResults, and the final value is returned.
            String validationResults = string.Empty;

            OrderedDictionary imoprtFields = (OrderedDictionary)fields[StringTable.jj(143009286)];
            String companyCode = ValueConverter.Str(fields[StringTable.jj(144243285)]);
            String tableCode = ValueConverter.Str(fields[StringTable.jj(143009664)]);

            // Starts as an empty table so each lookup below can replace it with the controller's
            // result.
            DataTable data = new DataTable();
            try
            {
                HybridDictionary dictionary = new HybridDictionary();

                // For this table code two lookups run. A date lookup runs only when the flag entry
                // in fields equals a fixed value, and a value lookup runs in every case.
                // fieldDefine is the primary column's definition, so its FieldCode test inside the
                // loops gives the same answer for every column and row.
                if (tableCode == StringTable.jj(143175240))
                {
                    string tablePrimaryCoulumn = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(tableCode).coloumnName);
                    ImportFieldDefinition fieldDefine = ((ImportFieldDefinition)imoprtFields[tablePrimaryCoulumn]);

                    if (ValueConverter.Str(fields[StringTable.jj(144222138)]) == StringTable.jj(143282086))
                    {
                        // The request holds a fixed entry, an entry naming this lookup, the table
                        // code and the company code. The second lookup reassigns the same four
                        // keys on this dictionary, so nothing from this request carries over.
                        dictionary[StringTable.jj(143273004)] = StringTable.jj(143281673);
                        dictionary[StringTable.jj(143289925)] = StringTable.jj(144233078);
                        dictionary[StringTable.jj(143009664)] = tableCode;
                        dictionary[StringTable.jj(144243285)] = companyCode;

                        controller.Load(dictionary);

                        if (controller.DataModel.ResultType == ActionResult.SUCCESS)
                        {
                            data = (DataTable)controller.DataModel.DataSource;

                            for (int i = dimportedData.Rows.Count - 1; i >= 0; i--)
                            {
                                for (int j = 0; j < radGrid.Columns.Count; j++)
                                {
                                    string columarData = radGrid.Columns[j].UniqueName;
                                    string actualColumnName = radGrid.Columns[j].HeaderText;
                                    // Only columns whose lowercased UniqueName contains a fixed
                                    // substring are checked, and only for non-empty cells. Cells
                                    // are read by HeaderText, so dimportedData column names must
                                    // match the grid headers.
                                    if (columarData.ToLower().Contains(StringTable.jj(143444873))
                                        && fieldDefine.FieldCode == StringTable.jj(143282392)
                                        && ValueConverter.Str(dimportedData.Rows[i][actualColumnName]) != string.Empty)
                                    {
                                        System.Data.DataView dv = data.DefaultView;
                                        // The filter inserts this row's converted date twice,
                                        // around a fixed middle expression and between delimiter
                                        // strings. A visible row means the lookup matches the
                                        // date, and the row fails.
                                        dv.RowFilter = StringTable.jj(143288107) +
                                                                        ValueConverter.Date(dimportedData.Rows[i][actualColumnName])
                                                                        + StringTable.jj(145964198)
                                                                        + ValueConverter.Date(dimportedData.Rows[i][actualColumnName])
                                                                        + StringTable.jj(143288107);

                                        if (data.DefaultView.ToTable().Rows.Count > 0)
                                        {
                                            // The message is taken from a column of the first
                                            // matching lookup row, followed by a fixed suffix.
                                            validationResults = data.DefaultView[0][StringTable.jj(143262986)] + StringTable.jj(145964177);
                                            // The message column is added as String the first time
                                            // it is needed. Rows that never fail keep DBNull in
                                            // it.
                                            if (!dimportedData.Columns.Contains(StringTable.jj(145963875)))
                                            {
                                                dimportedData.Columns.Add(StringTable.jj(145963875), typeof(String));
                                            }
                                            // Plain assignment replaces any message the row
                                            // already held.
                                            dimportedData.Rows[i][StringTable.jj(145963875)] = validationResults;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The value lookup runs whether or not the date lookup ran or succeeded.
                    dictionary[StringTable.jj(143273004)] = StringTable.jj(143281673);
                    dictionary[StringTable.jj(143289925)] = StringTable.jj(144232566);
                    dictionary[StringTable.jj(143009664)] = tableCode;
                    dictionary[StringTable.jj(144243285)] = companyCode;

                    controller.Load(dictionary);

                    if (controller.DataModel.ResultType == ActionResult.SUCCESS)
                    {
                        data = (DataTable)controller.DataModel.DataSource;

                        for (int i = dimportedData.Rows.Count - 1; i >= 0; i--)
                        {
                            for (int j = 0; j < radGrid.Columns.Count; j++)
                            {
                                string columarData = radGrid.Columns[j].UniqueName;
                                string actualColumnName = radGrid.Columns[j].HeaderText;
                                // Here the checked columns are those whose lowercased UniqueName
                                // contains a second fixed substring, with the same FieldCode and
                                // non-empty-cell conditions as above.
                                if (columarData.ToLower().Contains(StringTable.jj(143329126))
                                    && fieldDefine.FieldCode == StringTable.jj(143282392)
                                    && ValueConverter.Str(dimportedData.Rows[i][actualColumnName]) != string.Empty)
                                {
                                    // With the flag set, the filter also matches another column of
                                    // the row, read by a fixed name that must exist in
                                    // dimportedData. Without the flag, the filter uses the cell
                                    // value alone.
                                    if (ValueConverter.Str(fields[StringTable.jj(144222138)]) == StringTable.jj(143282086))
                                    {
                                        System.Data.DataView dv = data.DefaultView;
                                        dv.RowFilter = StringTable.jj(145963891)
                                                 + ValueConverter.Str(dimportedData.Rows[i][actualColumnName]) + StringTable.jj(145964113)
                                                 + ValueConverter.Str(dimportedData.Rows[i][StringTable.jj(143295965)]) + StringTable.jj(143274813);
                                    }
                                    else
                                    {
                                        data.DefaultView.RowFilter = StringTable.jj(145963891)
                                            + ValueConverter.Str(dimportedData.Rows[i][actualColumnName]) + StringTable.jj(143274813);
                                    }

                                    // A matching lookup row fails the cell. The message wraps the
                                    // cell value in two fixed texts and overwrites any message the
                                    // date lookup wrote to the same row.
                                    if (data.DefaultView.ToTable().Rows.Count > 0)
                                    {
                                        validationResults = StringTable.jj(145963862) + ValueConverter.Str(dimportedData.Rows[i][actualColumnName]) + StringTable.jj(145963828);
                                        if (!dimportedData.Columns.Contains(StringTable.jj(145963875)))
                                        {
                                            dimportedData.Columns.Add(StringTable.jj(145963875), typeof(String));
                                        }
                                        dimportedData.Rows[i][StringTable.jj(145963875)] = validationResults;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (tableCode == StringTable.jj(143340358))
                {
                    // This request also forwards one more entry taken from fields, alongside the
                    // four entries used by the other lookups.
                    dictionary[StringTable.jj(143273004)] = StringTable.jj(143281673);
                    dictionary[StringTable.jj(143289925)] = StringTable.jj(144239386);
                    dictionary[StringTable.jj(143009664)] = tableCode;
                    dictionary[StringTable.jj(144243285)] = companyCode;
                    dictionary[StringTable.jj(144239129)] = fields[StringTable.jj(144239129)];

                    controller.Load(dictionary);

                    if (controller.DataModel.ResultType == ActionResult.SUCCESS)
                    {
                        // DataSource is read as a DataSet, where Tables[0] holds reference rows
                        // and Tables[1] lists the columns under reference control. A null DataSet
                        // returns the still-empty validationResults. A DataSource of another type
                        // fails the cast, and the catch returns the exception message.
                        DataSet referenceSet = (DataSet)controller.DataModel.DataSource;
                        if (referenceSet == null)
                        {
                            return validationResults;
                        }

                        DataTable referenceData = referenceSet.Tables[0];
                        DataTable referenceColumns = referenceSet.Tables[1];

                        for (int i = dimportedData.Rows.Count - 1; i >= 0; i--)
                        {
                            // primaryValue is reset for each row and set only when the column
                            // whose lowercased UniqueName equals a fixed key is reached. Columns
                            // that come before it in grid order are therefore filtered with an
                            // empty primaryValue.
                            string primaryValue = string.Empty;
                            for (int j = 0; j < radGrid.Columns.Count; j++)
                            {
                                string columarData = radGrid.Columns[j].UniqueName;
                                string actualColumnName = radGrid.Columns[j].HeaderText;
                                // A column whose lowercased header equals a fixed key is skipped
                                // entirely.
                                if (actualColumnName.ToLower() != StringTable.jj(144225723))
                                {
                                    if (columarData.ToLower() == StringTable.jj(143282392))
                                    {
                                        primaryValue = ValueConverter.Str(dimportedData.Rows[i][actualColumnName]);
                                    }
                                    else if (ValueConverter.Str(dimportedData.Rows[i][actualColumnName]) != string.Empty)
                                    {
                                        // The header is first looked up in the column list. When
                                        // it is listed, the reference rows are filtered on that
                                        // header together with primaryValue, and no visible row
                                        // means the cell value has no reference entry for this
                                        // row.
                                        referenceColumns.DefaultView.RowFilter = StringTable.jj(145963791) + actualColumnName + StringTable.jj(143288107);
                                        if (referenceColumns.DefaultView.Count > 0)
                                        {
                                            System.Data.DataView dv = referenceData.DefaultView;
                                            dv.RowFilter = StringTable.jj(145963791) + actualColumnName + StringTable.jj(145964006)
                                                + primaryValue + StringTable.jj(143274813);

                                            if (referenceData.DefaultView.Count == 0)
                                            {
                                                // The message wraps the header between two fixed
                                                // texts, naming the column rather than the value.
                                                validationResults = StringTable.jj(145963973) + actualColumnName + StringTable.jj(145963984);
                                                if (!dimportedData.Columns.Contains(StringTable.jj(145963875)))
                                                {
                                                    dimportedData.Columns.Add(StringTable.jj(145963875), typeof(String));
                                                }
                                                // Failures from this check accumulate. When the row
                                                // already holds a message, the new one is joined
                                                // after a separator; otherwise it is set.
                                                if (!ValueConverter.IsBlank(dimportedData.Rows[i][StringTable.jj(145963875)]))
                                                {
                                                    dimportedData.Rows[i][StringTable.jj(145963875)] += StringTable.jj(143288297) + validationResults;
                                                }
                                                else
                                                {
                                                    dimportedData.Rows[i][StringTable.jj(145963875)] = validationResults;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A non-empty cell in a column missing from the column
                                            // list also fails, and its message replaces, rather
                                            // than joins, whatever the row held.
                                            validationResults = StringTable.jj(145963951) + actualColumnName + StringTable.jj(145963963);
                                            if (!dimportedData.Columns.Contains(StringTable.jj(145963875)))
                                            {
                                                dimportedData.Columns.Add(StringTable.jj(145963875), typeof(String));
                                            }
                                            dimportedData.Rows[i][StringTable.jj(145963875)] = validationResults;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (tableCode == TableName.TDSRENTINFORMATION)
                {
                    // Rows are walked forward here. Columns whose lowercased UniqueName contains a
                    // fixed substring must hold one of two accepted values, compared after
                    // lowercasing.
                    for (int i = 0; i < dimportedData.Rows.Count; i++)
                    {
                        for (int j = 0; j < radGrid.Columns.Count; j++)
                        {
                            string columarData = radGrid.Columns[j].UniqueName;
                            string actualColumnName = radGrid.Columns[j].HeaderText;
                            if (columarData.ToLower().Contains(StringTable.jj(144220514)) && (ValueConverter.Str(dimportedData.Rows[i][actualColumnName]) != string.Empty))
                            {
                                string rentProof = ValueConverter.Str(dimportedData.Rows[i][actualColumnName]).ToLower();

                                if (rentProof != StringTable.jj(145963927) && rentProof != StringTable.jj(145963931))
                                {
                                    validationResults = StringTable.jj(145963624);
                                    if (!dimportedData.Columns.Contains(StringTable.jj(145963875)))
                                    {
                                        dimportedData.Columns.Add(StringTable.jj(145963875), typeof(String));
                                    }
                                    // Using += on a DBNull cell yields just the message, because
                                    // DBNull converts to an empty string in concatenation. The
                                    // break stops the column scan, so each row gets at most one
                                    // message from this check.
                                    dimportedData.Rows[i][StringTable.jj(145963875)] += validationResults;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (tableCode == TableName.TDSPROJECTIONSETTING)
                {
                    // Three named columns are checked in each row. Each failing cell appends its
                    // own message with no separator, so a row failing all three holds the three
                    // messages run together.
                    for (int i = 0; i < dimportedData.Rows.Count; i++)
                    {
                        for (int j = 0; j < radGrid.Columns.Count; j++)
                        {
                            string columarData = radGrid.Columns[j].UniqueName;
                            string actualColumnName = radGrid.Columns[j].HeaderText;
                            if ((columarData == StringTable.jj(143021303) || columarData == StringTable.jj(143021236)
                                || columarData == StringTable.jj(143020793)) && ValueConverter.Str(dimportedData.Rows[i][actualColumnName]) != string.Empty)
                            {
                                string rentProof = ValueConverter.Str(dimportedData.Rows[i][actualColumnName]).ToLower();
                                string cellValidation = string.Empty;
                                // rentProof holds the lowercased cell of whichever of the three
                                // columns matched. The first column accepts only two fixed values.
                                if (columarData == StringTable.jj(143021303))
                                {
                                    if (rentProof != StringTable.jj(143266433) && rentProof != StringTable.jj(143167622))
                                    {
                                        cellValidation = StringTable.jj(145963612);
                                    }
                                }
                                else if (columarData == StringTable.jj(143021236))
                                {
                                    // The second column accepts the same pair of values as the
                                    // rent check above.
                                    if (rentProof != StringTable.jj(145963927) && rentProof != StringTable.jj(145963931))
                                    {
                                        cellValidation = StringTable.jj(145963545);
                                    }
                                }
                                else if (columarData == StringTable.jj(143020793) && rentProof != StringTable.jj(143288186))
                                {
                                    // For the third column, a cell equal to a fixed key is exempt.
                                    // Any other cell fails when ValueConverter.Int gives 0 or the
                                    // text contains a fixed substring.
                                    if (ValueConverter.Int(rentProof) == 0 || rentProof.Contains(StringTable.jj(143290084)))
                                    {
                                        cellValidation = StringTable.jj(145963722);
                                    }
                                }

                                // Only a non-blank cellValidation is recorded, and
                                // validationResults keeps the last one found.
                                if (!ValueConverter.IsBlank(cellValidation))
                                {
                                    validationResults = cellValidation;
                                    if (!dimportedData.Columns.Contains(StringTable.jj(145963875)))
                                    {
                                        dimportedData.Columns.Add(StringTable.jj(145963875), typeof(String));
                                    }
                                    dimportedData.Rows[i][StringTable.jj(145963875)] += cellValidation;
                                }
                            }
                        }
                    }
                }
                // Returns an empty string when no check set a message, which includes every table
                // code without a branch here.
                return validationResults;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return ValueConverter.IsBlank(validationResults) ? ex.Message : validationResults;
            }
        }

        private Boolean ValidateDataTypes(ref DataTable dimportedData, RadGrid radGrid, HybridDictionary fields,
            ref string ValidationResults)
        {
            OrderedDictionary imoprtFields = (OrderedDictionary)fields[StringTable.jj(143009286)];
            try
            {
                String progressKey = GetProgressKey();
                // One progStatus object is reused for every column. Each pass overwrites its
                // fields and hands it to ProgressInfo.SetEntityStatus under progressKey.
                EntityProgStatus progStatus = new EntityProgStatus();
                progStatus.Count = 0;
                progStatus.CurrentPosition = 0;
                progStatus.Name = StringTable.jj(143288242);
                progStatus.Status = 0;

                DateTime vDateTime = new DateTime();
                double vDouble = new Double();
                string strValidationMessage = string.Empty;
                bool blnValid;

                bool dataValid = true;

                int numberOfRows = 0;

                for (int i = 0; i < radGrid.Columns.Count; i++)
                {
                    progStatus.Count = radGrid.Columns.Count;
                    progStatus.CurrentPosition = i + 1;
                    progStatus.Description = StringTable.jj(145963697);
                    progStatus.CodeTitle = StringTable.jj(146577965);
                    progStatus.Code = StringTable.jj(145963697);
                    progStatus.NameTitle = StringTable.jj(145964694);
                    progStatus.Name = radGrid.Columns[i].HeaderText;
                    // CurrentPosition is held one below Count on the last column. With 5 columns
                    // the positions sent are 1, 2, 3, 4, 4, so this pass never reports itself
                    // complete.
                    if (progStatus.CurrentPosition == progStatus.Count)
                    {
                        progStatus.CurrentPosition = progStatus.Count - 1;
                    }
                    // Status is published before the column is checked, so the name shown is the
                    // column in progress.
                    ProgressInfo.SetEntityStatus(progressKey, progStatus);


                    // A column whose header equals a fixed key is skipped. Every other UniqueName
                    // must be in the map, or the null definition throws and the method returns
                    // false.
                    if (radGrid.Columns[i].HeaderText != StringTable.jj(145962314))
                    {
                        ImportFieldDefinition fieldDefine = ((ImportFieldDefinition)imoprtFields[ValueConverter.Str(radGrid.Columns[i].UniqueName)]);
                        {
                            string actualColumnName = radGrid.Columns[i].HeaderText;
                            // Marks go to a column named from the header plus a fixed suffix,
                            // which must already exist in dimportedData. The four type tests below
                            // are separate ifs, so a column of any other type goes unchecked.
                            string columarValidation = radGrid.Columns[i].HeaderText + StringTable.jj(145962677);

                            if (fieldDefine.FieldType == typeof(DateTime))
                            {
                                for (int x = 0; x < dimportedData.Rows.Count; x++)
                                {
                                    strValidationMessage = ValueConverter.Str(dimportedData.Rows[x][actualColumnName]);
                                    // Empty cells and cells equal to the placeholder string pass.
                                    // DateTime.TryParse uses the current culture, so the accepted
                                    // formats depend on the server's settings.
                                    if (strValidationMessage != string.Empty
                                        && strValidationMessage != StringTable.jj(143272946))
                                    {
                                        blnValid = DateTime.TryParse(strValidationMessage, out vDateTime);

                                        if (blnValid)
                                        {
                                            // A value that parses but whose year, reconverted
                                            // through ValueConverter.Date, is before 1900 fails
                                            // just like an unparseable one.
                                            if (ValueConverter.Date(strValidationMessage).Year < 1900)
                                            {
                                                numberOfRows = numberOfRows + 1;
                                                dataValid = false;
                                                AddErrorRowIndex(ref ValidationResults, x);

                                                dimportedData.Rows[x][columarValidation] = LegendColor.DATATYPEMISMATCH;
                                            }
                                        }
                                        else
                                        {
                                            numberOfRows = numberOfRows + 1;
                                            dataValid = false;
                                            AddErrorRowIndex(ref ValidationResults, x);
                                            dimportedData.Rows[x][columarValidation] = LegendColor.DATATYPEMISMATCH;
                                        }
                                    }
                                }
                            }


                            if (fieldDefine.FieldType == typeof(Double))
                            {

                                for (int x = 0; x < dimportedData.Rows.Count; x++)
                                {
                                    strValidationMessage = ValueConverter.Str(dimportedData.Rows[x][actualColumnName]);
                                    // Only empty cells are exempt here. Unlike the date rule, the
                                    // placeholder string is tried as a number and fails unless
                                    // double.TryParse accepts it.
                                    if (strValidationMessage != string.Empty)
                                    {
                                        blnValid = double.TryParse(strValidationMessage, out vDouble);
                                        if (!blnValid)
                                        {
                                            numberOfRows = numberOfRows + 1;
                                            dataValid = false;
                                            AddErrorRowIndex(ref ValidationResults, x);
                                            dimportedData.Rows[x][columarValidation] = LegendColor.DATATYPEMISMATCH;
                                        }
                                    }
                                }
                            }
                            // Accepted spellings fall into two groups, each compared
                            // case-insensitively after lowercasing. A matching cell is rewritten
                            // in place to its group's canonical value, and anything else is
                            // flagged and left unchanged.
                            if (fieldDefine.FieldType == typeof(Boolean))
                            {
                                for (int x = 0; x < dimportedData.Rows.Count; x++)
                                {
                                    strValidationMessage = ValueConverter.Str(dimportedData.Rows[x][actualColumnName]);

                                    // Blank and placeholder cells are rewritten to the second
                                    // group's canonical value, so they never fail.
                                    if (strValidationMessage == string.Empty || strValidationMessage == StringTable.jj(143272946))
                                    {
                                        dimportedData.Rows[x][actualColumnName] = StringTable.jj(143288186);
                                    }
                                    else if (strValidationMessage == StringTable.jj(143289167) ||
                                        string.Compare(strValidationMessage.ToLower(), StringTable.jj(143288169), true) == 0
                                        || string.Compare(strValidationMessage.ToLower(), StringTable.jj(144264343), true) == 0
                                        || string.Compare(strValidationMessage.ToLower(), StringTable.jj(143288161), true) == 0)
                                    {
                                        dimportedData.Rows[x][actualColumnName] = StringTable.jj(143289167);
                                    }
                                    else if (strValidationMessage == StringTable.jj(143288186) ||
                                string.Compare(strValidationMessage.ToLower(), StringTable.jj(143279746), true) == 0 ||
                                string.Compare(strValidationMessage.ToLower(), StringTable.jj(144264344), true) == 0 ||
                                string.Compare(strValidationMessage.ToLower(), StringTable.jj(143163599), true) == 0)
                                    {
                                        dimportedData.Rows[x][actualColumnName] = StringTable.jj(143288186);
                                    }
                                    else

                                    {
                                        numberOfRows = numberOfRows + 1;
                                        dataValid = false;
                                        AddErrorRowIndex(ref ValidationResults, x);
                                        dimportedData.Rows[x][columarValidation] = LegendColor.DATATYPEMISMATCH;

                                    }
                                }
                            }

                            // Values are uppercased before comparison. Any of four rejected values
                            // fails in every String column.
                            if (fieldDefine.FieldType == typeof(String))
                            {
                                for (int x = 0; x < dimportedData.Rows.Count; x++)
                                {
                                    strValidationMessage = ValueConverter.Str(dimportedData.Rows[x][actualColumnName]).ToUpper();
                                    if (strValidationMessage == StringTable.jj(145963669)
                                        || strValidationMessage == StringTable.jj(145963365)
                                         || strValidationMessage == StringTable.jj(145963371)
                                         || strValidationMessage == StringTable.jj(145963388))
                                    {
                                        numberOfRows = numberOfRows + 1;
                                        dataValid = false;
                                        AddErrorRowIndex(ref ValidationResults, x);
                                        dimportedData.Rows[x][columarValidation] = LegendColor.DATATYPEMISMATCH;

                                    }
                                    else if (actualColumnName == StringTable.jj(143383277) || actualColumnName == StringTable.jj(143380788))
                                    {
                                        // In the two columns named by fixed headers, a value
                                        // outside a five-value set fails and the break leaves the
                                        // row loop, so only the first such row is flagged and
                                        // counted. A value caught by the rejected-value test above
                                        // is flagged without stopping the loop.
                                        if (!(strValidationMessage == StringTable.jj(144920975) ||
                                            strValidationMessage == StringTable.jj(143281825) ||
                                            strValidationMessage == StringTable.jj(143269351) ||
                                            strValidationMessage == StringTable.jj(143211630) ||
                                            strValidationMessage == StringTable.jj(143281673)))
                                        {
                                            numberOfRows = numberOfRows + 1;
                                            dataValid = false;
                                            AddErrorRowIndex(ref ValidationResults, x);
                                            dimportedData.Rows[x][columarValidation] = LegendColor.DATATYPEMISMATCH;
                                            break;//enough to print once
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                // numberOfRows counts flagged cells, not distinct rows, so a row failing in three
                // columns adds three.
                this.SetTheValidationCountMessage(LegendName.DATATYPEMISMATCH, numberOfRows, fields);
                return dataValid;

            }
            catch (Exception ex)
            {
                // The exception is discarded, and false is returned as for invalid data.
                ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Flags missing or disallowed values column by column, choosing a rule from
        /// IsFieldCompulsory, with overrides for the EMPLOYEE and EMPLOYEEKYC table codes.
        /// blnMendatory true means the cell passes; false marks it COMPULSORYDATA, counts it and
        /// records its row index.
        /// </summary>
        private bool ValidateCompulsoryFields(ref DataTable dimportedData, RadGrid radGrid, HybridDictionary fields,
            ref string ValidationResults)
        {
            OrderedDictionary imoprtFields = (OrderedDictionary)fields[StringTable.jj(143009286)];
            String tableCode = ValueConverter.Str(fields[StringTable.jj(143009664)]);

            try
            {
                // Progress is reported per column in the same way as in ValidateDataTypes, with
                // the position held one below Count on the last column.
                String progressKey = GetProgressKey();
                EntityProgStatus progStatus = new EntityProgStatus();
                progStatus.Count = 0;
                progStatus.CurrentPosition = 0;
                progStatus.Name = StringTable.jj(143288242);
                progStatus.Status = 0;

                int numberOfRows = 0;

                // blnMendatory is set in every branch before it is read, so no value carries over
                // from one cell to the next.
                bool blnMendatory = false;

                bool dataValid = true;

                for (int i = 0; i < radGrid.Columns.Count; i++)
                {
                    progStatus.Count = radGrid.Columns.Count;
                    progStatus.CurrentPosition = i + 1;
                    progStatus.Description = StringTable.jj(145963331);
                    progStatus.CodeTitle = StringTable.jj(145963309);
                    progStatus.Code = StringTable.jj(145963331);
                    progStatus.NameTitle = StringTable.jj(145964694);
                    progStatus.Name = radGrid.Columns[i].HeaderText;
                    if (progStatus.CurrentPosition == progStatus.Count)
                    {
                        progStatus.CurrentPosition = progStatus.Count - 1;
                    }
                    ProgressInfo.SetEntityStatus(progressKey, progStatus);

                    if (radGrid.Columns[i].HeaderText != StringTable.jj(145962314))
                    {
                        // The definition is looked up by UniqueName. A missing entry gives null,
                        // the next member access throws, and the method returns false.
                        ImportFieldDefinition fieldDefine = ((ImportFieldDefinition)imoprtFields[ValueConverter.Str(radGrid.Columns[i].UniqueName)]); 
                        
                        // For EMPLOYEE, columns whose UniqueName contains a fixed substring get
                        // their compulsory setting decided here. When the fields entry equals a
                        // fixed value, the field becomes optional; otherwise it is compulsory only
                        // if dimportedData has the column derived below.
                        if (tableCode == TableName.EMPLOYEE && ValueConverter.Str(radGrid.Columns[i].UniqueName).Contains(StringTable.jj(145963312)) &&
                            ValueConverter.Str(fields[StringTable.jj(143009334)]) == StringTable.jj(143337862))
                        {
                            fieldDefine.IsFieldCompulsory = false;
                        }
                        else if (tableCode == TableName.EMPLOYEE && ValueConverter.Str(radGrid.Columns[i].UniqueName).Contains(StringTable.jj(145963312)) &&
                            ValueConverter.Str(fields[StringTable.jj(143009334)]) != StringTable.jj(143337862))
                        {
                            // The derived name is FieldName lowercased, with a fixed substring
                            // removed and trimmed, followed by a fixed suffix. The setting is
                            // written onto the definition taken from the map.
                            string validationColumn = fieldDefine.FieldName.ToLower().Replace(StringTable.jj(145963276), string.Empty).Trim() +
                                                StringTable.jj(143026245);
                            if (dimportedData.Columns.Contains(validationColumn))
                            {
                                fieldDefine.IsFieldCompulsory = true;
                            }
                            else
                            {
                                fieldDefine.IsFieldCompulsory = false;
                            }
                        }

                        string actualColumnName = radGrid.Columns[i].HeaderText;
                        string columarValidation = radGrid.Columns[i].HeaderText + StringTable.jj(145962677);

                        // DependantColumnName and DependantCheckValue make a compulsory field
                        // conditional on another column of the same row.
                        string strField = fieldDefine.DependantColumnName;
                        string strValue = fieldDefine.DependantCheckValue;

                        // Optional fields are checked only for three EMPLOYEE headers. Every other
                        // optional column sets blnMendatory true for each row and never fails.
                        if (fieldDefine.IsFieldCompulsory == false)
                        {
                            for (int j = 0; j < dimportedData.Rows.Count; j++)
                            {
                                string dataFromDatabse = ValueConverter.Str(dimportedData.Rows[j][actualColumnName]);
                                if (tableCode == TableName.EMPLOYEE && (actualColumnName.ToLower() == StringTable.jj(144226614) ||
                                    actualColumnName.ToLower() == StringTable.jj(144226387) || actualColumnName.ToLower() == StringTable.jj(144226319)))
                                {
                                    
                                    // Each header has its own list of allowed lowercased values:
                                    // ten for the first, two for the second and three for the
                                    // third. An empty cell passes in all three.
                                    if (actualColumnName.ToLower() == StringTable.jj(144226614))
                                    {
                                        if (dataFromDatabse.ToLower() != StringTable.jj(145963494) && dataFromDatabse.ToLower() != StringTable.jj(145963505)
                                            && dataFromDatabse.ToLower() != StringTable.jj(145963456) && dataFromDatabse.ToLower() != StringTable.jj(145963479)
                                            && dataFromDatabse.ToLower() != StringTable.jj(145963436) && dataFromDatabse.ToLower() != StringTable.jj(145963453)
                                            && dataFromDatabse.ToLower() != StringTable.jj(145963401) && dataFromDatabse.ToLower() != StringTable.jj(145963417)
                                            && dataFromDatabse.ToLower() != StringTable.jj(145963135)
                                            && dataFromDatabse.ToLower() != StringTable.jj(145963087)
                                            && dataFromDatabse.ToLower() != string.Empty)
                                        {
                                            blnMendatory = false;
                                        }
                                        else
                                        {
                                            blnMendatory = true;
                                        }
                                    }
                                    else if (actualColumnName.ToLower() == StringTable.jj(144226387))
                                    {
                                        if (dataFromDatabse.ToLower() != StringTable.jj(143288169) && dataFromDatabse.ToLower() != StringTable.jj(143279746)
                                            && dataFromDatabse.ToLower() != string.Empty)
                                        {
                                            blnMendatory = false;
                                        }
                                        else
                                        {
                                            blnMendatory = true;
                                        }
                                    }
                                    else 
                                    {
                                        if (dataFromDatabse.ToLower() != StringTable.jj(145963100) && dataFromDatabse.ToLower() != StringTable.jj(145963056)
                                            && dataFromDatabse.ToLower() != StringTable.jj(145963015)
                                            && dataFromDatabse.ToLower() != string.Empty)
                                        {
                                            blnMendatory = false;
                                        }
                                        else
                                        {
                                            blnMendatory = true;
                                        }
                                    }

                                }
                                else
                                {
                                    blnMendatory = true;
                                }
                                // Each failing cell is marked in the header-plus-suffix column,
                                // which must already exist in dimportedData.
                                if (blnMendatory == false)
                                {
                                    dataValid = false;
                                    dimportedData.Rows[j][columarValidation] = LegendColor.COMPULSORYDATA;
                                    numberOfRows = numberOfRows + 1;
                                    AddErrorRowIndex(ref ValidationResults, j);
                                }
                            }
                        }
                        else if (fieldDefine.IsFieldCompulsory == true)
                        {
                            for (int j = 0; j < dimportedData.Rows.Count; j++)
                            {
                                bool checkCondition = false;
                                String checkString;

                                // The dependency applies only when DependantColumnName is
                                // non-empty and present in dimportedData, and it is a substring
                                // test on DependantCheckValue. With a check value "A,B", a
                                // dependent cell "A" or "B" applies the rule and "C" exempts the
                                // row. An empty dependent cell always applies it, because every
                                // string contains the empty string.
                                if (strField.Length > 0 && dimportedData.Columns.Contains(strField))
                                {
                                    checkString = ValueConverter.Str(dimportedData.Rows[j][strField]);
                                    checkCondition = strValue.Contains(checkString);
                                }
                                else
                                {
                                    // Without a usable dependency, the field is required in every
                                    // row.
                                    checkCondition = true;
                                }

                                string data = ValueConverter.Str(dimportedData.Rows[j][actualColumnName]);                               

                                // For EMPLOYEEKYC, one header ignores the dependency and must hold
                                // one of seven listed values, compared after lowercasing.
                                if (tableCode == TableName.EMPLOYEEKYC && actualColumnName.ToLower() == StringTable.jj(145963029))
                                {
                                    if (data.ToLower() != StringTable.jj(145963245) && data.ToLower() != StringTable.jj(145963262)
                                        && data.ToLower() != StringTable.jj(145963215) && data.ToLower() != StringTable.jj(145963173)
                                        && data.ToLower() != StringTable.jj(145963185) && data.ToLower() != StringTable.jj(142770667)
                                        && data.ToLower() != StringTable.jj(145963139))
                                    {
                                        blnMendatory = false;
                                    }
                                    else
                                    {
                                        blnMendatory = true;
                                    }
                                }
                                else
                                {
                                    // For every other compulsory cell, failure needs both the
                                    // dependency to apply and the cell to be empty or equal to the
                                    // placeholder string.
                                    if (checkCondition && (data == string.Empty || data == StringTable.jj(143272946)))
                                    {
                                        blnMendatory = false;
                                    }
                                    else
                                    {
                                        blnMendatory = true;
                                    }
                                }
                                // Each failing cell adds one to the count, so rows failing several
                                // columns are counted once per column.
                                if (blnMendatory == false)
                                {
                                    dataValid = false;
                                    dimportedData.Rows[j][columarValidation] = LegendColor.COMPULSORYDATA;
                                    numberOfRows = numberOfRows + 1;
                                    AddErrorRowIndex(ref ValidationResults, j);

                                }
                            }
                            
                        }
                        
                    }
                }
                // The count is reported even when it is zero, under the COMPULSORYDATA legend.
                this.SetTheValidationCountMessage(LegendName.COMPULSORYDATA, numberOfRows , fields);
                return dataValid;

            }
            catch (Exception ex)
            {
                // The exception is discarded, so false covers both missing data and an error
                // raised while checking.
                ex.ToString();
                return false;
            }
        }
    }
}
