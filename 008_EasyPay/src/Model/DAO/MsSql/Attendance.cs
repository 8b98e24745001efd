/*
 * Reads attendance lookups and writes a batch of attendance rows through the shared _objDAL.
 * SelectData runs one of five fixed queries, chosen by the "CallFrom" entry. InsertData walks a
 * two-dimensional array taken from the dictionary and turns each marked row into SQL text. The
 * shape of that text depends on the marker in column 0. Every row is collected into one
 * StringBuilder behind a header fragment, and the whole batch goes to UpdateDB in a single call.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;

namespace EasyPay.Model.DAO.MsSql 
{
public class Attendance : BaseDao, IDao
{
    /// <summary>
    /// A single data tier instance used by both methods of this object.
    /// </summary>
    DAL.MSDataTier _objDAL = new DAL.MSDataTier();
    
    #region IDao Members

    /// <summary>
    /// Returns null, with sSqlErrors left empty, when the argument is not a HybridDictionary or no
    /// "CallFrom" branch matches.
    /// </summary>
    DataTable IDao.SelectData(object objValue, out string sSqlErrors)
    {
        sSqlErrors = string.Empty;
        string sSqldetl = string.Empty;
        if (objValue is System.Collections.Specialized.HybridDictionary)
        {
            System.Collections.Specialized.HybridDictionary htblNameValeCol = (System.Collections.Specialized.HybridDictionary)objValue;
            if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143052115))
            {
                // This is the only branch with no parameters; the resolved query text is used as
                // it is.
                sSqldetl = StringTable.ResolveString(143052078);
                return _objDAL.ExecuteDataTable(sSqldetl, out sSqlErrors);
            }
            else if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143285460))
            {
                sSqldetl = StringTable.ResolveString(143051263) + Users.CompanyID;
                return _objDAL.ExecuteDataTable(sSqldetl, out sSqlErrors);
            }
            else if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(142712383))
            {
                sSqldetl = StringTable.ResolveString(143050759) + Users.CompanyID;
                return _objDAL.ExecuteDataTable(sSqldetl, out sSqlErrors);
            }
            else if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143050912))
            {
                sSqldetl = StringTable.ResolveString(143050938) + Users.CompanyID + StringTable.ResolveString(143005520);
                return _objDAL.ExecuteDataTable(sSqldetl, out sSqlErrors);
            }
            else if (ValueConverter.Str(htblNameValeCol["CallFrom"]) == StringTable.ResolveString(143054711))
            {
                // Appends the company ID and then one integer-converted key from the dictionary.
                sSqldetl = StringTable.ResolveString(143054667) + Users.CompanyID
                    + StringTable.ResolveString(143165550) + ValueConverter.Int(htblNameValeCol[StringTable.ResolveString(143282541)]);
                return _objDAL.ExecuteDataTable(sSqldetl, out sSqlErrors);
            }
        }
        return null;
    }
    #endregion


    /// <summary>
    /// Returns UpdateDB's result, or 0 when objValue is not a HybridDictionary. The dictionary
    /// entry read below must hold a two-dimensional array with at least 13 columns, because
    /// GetValue(i, 12) is read for every marked row.
    /// </summary>
    int IDao.InsertData(object objValue, out string sSqlErrors)
    {
        StringBuilder sbQuery = new StringBuilder();
        sSqlErrors = string.Empty;
        int iReturn = 0;
        int iCompanyID = 0, cardID = 0, scID = 0;
        double duration;
        int otm = 0;
        double otA1, otA2, otA3, otA4;
        int cID;
        string sStartTime = string.Empty;
        string sEndTime = string.Empty;
        if (objValue is System.Collections.Specialized.HybridDictionary)
        {
            System.Collections.Specialized.HybridDictionary htblNameValeCol = (System.Collections.Specialized.HybridDictionary)objValue;
            Array array = (Array)htblNameValeCol[StringTable.ResolveString(143054845)];
            // The header is appended once, before the loop, so UpdateDB still runs on the header
            // alone when no row is marked.
            sbQuery.Append(StringTable.ResolveString(143054795));

            // GetUpperBound(0) + 1 is the row count of dimension 0. For example, an array sized
            // [3,13] has upper bound 2, so rows 0, 1 and 2 are visited.
            for (int i = 0; i < array.GetUpperBound(0) + 1; i++)
            {
                // Rows whose column 0 is empty are skipped. For the other rows, column 0 also
                // decides below which statement shape the row produces.
                if (ValueConverter.Str(array.GetValue(i, 0)) != string.Empty)
                {
                    // Column map for each row: 2 is card, 3 start time, 4 end time, 5 sc, 6
                    // duration, 7 otm, 8 to 11 the four otA values, and 12 cID.
                    iCompanyID = Users.CompanyID;
                    cardID = ValueConverter.Int(array.GetValue(i, 2));
                    scID = ValueConverter.Int(array.GetValue(i, 5));
                    duration = ValueConverter.Dbl(array.GetValue(i, 6));
                    otm = ValueConverter.Int(array.GetValue(i, 7));
                    otA1 = ValueConverter.Dbl(array.GetValue(i, 8));
                    otA2 = ValueConverter.Dbl(array.GetValue(i, 9));
                    otA3 = ValueConverter.Dbl(array.GetValue(i, 10));
                    otA4 = ValueConverter.Dbl(array.GetValue(i, 11));
                    cID = ValueConverter.Int(array.GetValue(i, 12));
                    // Both times pass through StrDBSafe and are wrapped on each side by the same
                    // resolved fragment, so they enter the text delimited. The numeric columns are
                    // concatenated bare.
                    sStartTime = StringTable.ResolveString(143288107) + ValueConverter.StrDBSafe(array.GetValue(i, 3)) + StringTable.ResolveString(143288107);
                    sEndTime = StringTable.ResolveString(143288107) + ValueConverter.StrDBSafe(array.GetValue(i, 4)) + StringTable.ResolveString(143288107);

                    // Rows whose column 0 matches neither marker are read but add nothing to the
                    // batch.
                    if (ValueConverter.Str(array.GetValue(i, 0)) == StringTable.ResolveString(143054755))
                    {
                        // For this marker, three pieces are appended in order: a statement built
                        // from company, card, start time, end time and the other numeric fields,
                        // keyed again on company, card, start time and cID; then a value list;
                        // then a closing fragment.
                        sbQuery.Append(StringTable.ResolveString(143054762));
                        sbQuery.Append(StringTable.ResolveString(143054720) + iCompanyID
                            + StringTable.ResolveString(143054450) + cardID
                            + StringTable.ResolveString(143054410) + sStartTime
                            + StringTable.ResolveString(143054378) + sEndTime
                            + StringTable.ResolveString(143054344) + scID
                            + StringTable.ResolveString(143054574) + duration
                            + StringTable.ResolveString(143054531) + otm
                            + StringTable.ResolveString(143054558) + otA1
                            + StringTable.ResolveString(143054516) + otA2
                            + StringTable.ResolveString(143054467) + otA3
                            + StringTable.ResolveString(143054492) + otA4
                            + StringTable.ResolveString(143054190) + cID
                            + StringTable.ResolveString(143054146) + Users.CompanyID
                            + StringTable.ResolveString(143054118) + cardID
                            + StringTable.ResolveString(143054138) + sStartTime
                            + StringTable.ResolveString(143054310) + cID);
                        sbQuery.Append(StringTable.ResolveString(143054279));
                        // The value list holds all twelve row values, with one repeated separator
                        // fragment between each pair and a closing fragment at the end.
                        sbQuery.Append(StringTable.ResolveString(143054249) + iCompanyID
                            + StringTable.ResolveString(143288297) + cardID
                            + StringTable.ResolveString(143288297) + sStartTime
                            + StringTable.ResolveString(143288297) + sEndTime
                            + StringTable.ResolveString(143288297) + scID
                            + StringTable.ResolveString(143288297) + duration
                            + StringTable.ResolveString(143288297) + otm
                            + StringTable.ResolveString(143288297) + otA1
                            + StringTable.ResolveString(143288297) + otA2
                            + StringTable.ResolveString(143288297) + otA3
                            + StringTable.ResolveString(143288297) + otA4
                            + StringTable.ResolveString(143288297) + cID
                            + StringTable.ResolveString(143290360));
                        sbQuery.Append(StringTable.ResolveString(143054016));
                    }
                    else if (ValueConverter.Str(array.GetValue(i, 0)) == StringTable.ResolveString(143281673))
                    {
                        // The other marker emits a single statement from company, card, start time
                        // and cID, the same four values that key the first marker's leading
                        // statement.
                        sbQuery.Append(StringTable.ResolveString(143053998) + Users.CompanyID
                            + StringTable.ResolveString(143054118) + cardID
                            + StringTable.ResolveString(143054138) + sStartTime
                            + StringTable.ResolveString(143054310) + cID
                            + StringTable.ResolveString(143290841));
                    }
                }
            }

            // One UpdateDB call carries every row's text, and its return value becomes the
            // method's result.
            iReturn = _objDAL.UpdateDB(sbQuery.ToString(), out sSqlErrors);

        }
        return iReturn;
    }
}
}
