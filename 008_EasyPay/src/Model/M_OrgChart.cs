/*
 * Reads and edits organisation chart data held as DataTables, with reads and writes handed to a
 * DAO created by ObjectFactory. For one request kind, Load assembles a chart. It starts from the
 * DAO's table and, when a positive node value is given in Hash, appends related rows and ancestors
 * taken from a full table that also comes in Hash. Ancestors are found by following the column
 * read into parentid through DataView row filters. Parent values of -1 are then rewritten to 0,
 * and a synthetic first row with value 0, parent -1 and the company name is inserted. Create and
 * Delete pass Hash to the DAO and turn ExcMessage into success or error.
 */
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Model;
using NHibernate;
using System.Data;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_OrgChart : ModelBase, IModel
    {

        public M_OrgChart()
        {
        }

        #region IModel Members

        /// <summary>
        /// Create is the only write entry point and goes through SaveUpdateDelete.
        /// </summary>
        void IModel.Create(object c)
        {
            SaveUpdateDelete(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Runs only when the control key holds the expected value. One request kind builds the
        /// expanded chart; three others return the DAO table unchanged.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDAO = null;
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143116073))
                    {
                        // The DAO result is the starting table, and rows from the full table are
                        // appended to it by ItemArray. Both tables must therefore have the same
                        // columns in the same order.
                        objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146664808));
                        DataTable orgchart = objDAO.SelectData(Hash, out ExcMessage);
                        int parentid = 0;
                        // Expansion runs only when the value under this key is greater than zero;
                        // otherwise the DAO table is used as it is.
                        if (ValueConverter.Int(Hash[StringTable.ResolveString(144087884)]) > 0)
                        {
                            // The full table is taken from Hash, not from the DAO. Setting
                            // RowFilter changes its shared DefaultView, and each ToTable call
                            // copies the rows that pass the filter in force at that moment.
                            DataTable dtFullTable = (DataTable)Hash[StringTable.ResolveString(144140894)];
                            dtFullTable.DefaultView.RowFilter = StringTable.ResolveString(146664825) + ValueConverter.Int(Hash[StringTable.ResolveString(144087884)]);
                            DataTable dtView = dtFullTable.DefaultView.ToTable();
                            parentid = 0;
                            // Each row matched by the first filter is appended. Then the rows
                            // matched by a filter built from that row's value are pulled in if
                            // orgchart does not already hold them.
                            for (int i = 0; i < dtView.Rows.Count; i++)
                            {
                                orgchart.Rows.Add(dtView.Rows[i].ItemArray);
                                dtFullTable.DefaultView.RowFilter = StringTable.ResolveString(146664825) + ValueConverter.Int(dtView.Rows[i][StringTable.ResolveString(143284824)]) + StringTable.ResolveString(143288242);
                                DataTable dt = dtFullTable.DefaultView.ToTable();
                                for (int j = 0; j < dt.Rows.Count; j++)
                                {
                                    DataRow[] rows = orgchart.Select(StringTable.ResolveString(143272758) + ValueConverter.Int(dt.Rows[j][StringTable.ResolveString(143284824)]));
                                    if (rows.Length <= 0)
                                    {
                                        orgchart.Rows.Add(dt.Rows[j].ItemArray);
                                    }
                                    parentid = ValueConverter.Int(dt.Rows[j][StringTable.ResolveString(143284824)]);
                                    // Looks one step up from each added row. Every branch inside
                                    // this loop sets parentid to 0, so the while body runs once
                                    // per row. A match whose parent value is 0 is added only when
                                    // it is the only match.
                                    while (parentid > 0)
                                    {
                                        dtFullTable.DefaultView.RowFilter = StringTable.ResolveString(143272758) + parentid;
                                        DataTable dtparent = dtFullTable.DefaultView.ToTable();
                                        if (dtparent.Rows.Count > 0)
                                        {
                                            for (int k = 0; k < dtparent.Rows.Count; k++)
                                            {
                                                if (ValueConverter.Int(dtparent.Rows[k][StringTable.ResolveString(145459000)]) == 0)
                                                {
                                                    if (dtparent.Rows.Count == 1)
                                                    {
                                                        orgchart.Rows.Add(dtparent.Rows[k].ItemArray);
                                                    }
                                                    parentid = 0;
                                                }
                                                else
                                                {
                                                    DataRow[] parentrow = orgchart.Select(StringTable.ResolveString(143272758) + ValueConverter.Int(dtparent.Rows[k][StringTable.ResolveString(143284824)]));
                                                    if (parentrow.Length <= 0)
                                                    {
                                                        orgchart.Rows.Add(dtparent.Rows[k].ItemArray);
                                                    }
                                                    parentid = 0;
                                                }
                                            }
                                        }
                                        else
                                        {                                            
                                            parentid = 0;
                                        }
                                    }
                                }
                            }

                            // Second pass: finds the requested node with an extra filter suffix
                            // and copies its parent value onto orgchart's first row. orgchart must
                            // therefore already contain at least one row here.
                            dtFullTable.DefaultView.RowFilter = StringTable.ResolveString(143272758) + ValueConverter.Int(Hash[StringTable.ResolveString(144087884)]) + StringTable.ResolveString(146664779);
                            if (dtFullTable.DefaultView.Count > 0)
                            {
                                parentid = ValueConverter.Int(dtFullTable.DefaultView[0][StringTable.ResolveString(145459000)]);
                                orgchart.Rows[0][StringTable.ResolveString(145459000)] = parentid;
                                // Unlike the earlier loop, the else branch carries the found
                                // parent value forward, so this loop climbs several levels.
                                // Example: parents 7, then 3, then 0 add the rows matched for 7
                                // and then for 3, and stop at the row whose parent value is 0.
                                while (parentid > 0)
                                {
                                    dtFullTable.DefaultView.RowFilter = StringTable.ResolveString(143272758) + parentid;
                                    DataTable dtparent = dtFullTable.DefaultView.ToTable();
                                    if (dtparent.Rows.Count > 0)
                                    {
                                        for (int k = 0; k < dtparent.Rows.Count; k++)
                                        {
                                            if (ValueConverter.Int(dtparent.Rows[k][StringTable.ResolveString(145459000)]) == 0)
                                            {
                                                if (dtparent.Rows.Count == 1)
                                                {
                                                    orgchart.Rows.Add(dtparent.Rows[k].ItemArray);
                                                }
                                                parentid = 0;
                                            }
                                            else
                                            {
                                                DataRow[] parentrow = orgchart.Select(StringTable.ResolveString(143272758) + ValueConverter.Int(dtparent.Rows[k][StringTable.ResolveString(143284824)]));
                                                if (parentrow.Length <= 0)
                                                {
                                                    orgchart.Rows.Add(dtparent.Rows[k].ItemArray);
                                                }
                                                parentid = ValueConverter.Int(dtparent.Rows[k][StringTable.ResolveString(145459000)]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        parentid = 0;
                                    }
                                }
                            }
                        }

                        // Every parent value of -1 becomes 0, so the only -1 left is the one in
                        // the synthetic row inserted next.
                        for (int i = 0; i < orgchart.Rows.Count; i++)
                        {
                            if (ValueConverter.Int(orgchart.Rows[i][StringTable.ResolveString(145459000)]) == -1)
                            {
                                orgchart.Rows[i][StringTable.ResolveString(145459000)] = 0;
                            }
                        }

                        // The synthetic row has value 0, parent -1 and the company name, and is
                        // inserted at index 0 so it is the first row returned.
                        DataRow dr = orgchart.NewRow();
                        dr[StringTable.ResolveString(143284824)] = 0;
                        dr[StringTable.ResolveString(145459000)] = -1;
                        dr[StringTable.ResolveString(143282357)] = Users.CompanyName;
                        orgchart.Rows.InsertAt(dr, 0);

                        this.DataSource = orgchart;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143012552) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144145803) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144145679))
                    {
                        objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146664808));
                        DataTable orgchart = objDAO.SelectData(Hash, out ExcMessage);
                        this.DataSource = orgchart;
                        ResultType = Enums.Result.Success;
                    }


                    // Runs after either branch; a non-empty ExcMessage replaces Success with Error
                    // and a generic message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Both request kinds call InsertData, so they differ only in how the DAO treats Hash.
        /// Success requires ExcMessage to equal string.Empty, so a null value takes the error
        /// branch.
        /// </summary>
        private void SaveUpdateDelete(object c, Enums.CRUDMode SaveMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146664808));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144134488))
                    {
                        this.DataSource = objDAO.InsertData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144131714))
                    {
                        this.DataSource = objDAO.InsertData(Hash, out ExcMessage);
                    }

                    // If neither request kind matched, ExcMessage keeps its earlier value and that
                    // value alone decides the result.
                    if (ExcMessage == string.Empty)
                    {
                        this.Message = StringTable.ResolveString(146574816);
                        this.ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes through the DAO for one request kind. On success it writes an audit entry under
        /// the Appraisal_Form audit type, taking the record id from a Hash key separate from the
        /// ones used by Load.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146664808));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144138122))
                    {
                        this.DataSource = objDAO.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            this.Message = StringTable.ResolveString(146575083);
                            this.ResultType = Enums.Result.Success;
                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143333753)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Appraisal_Form);
                        }
                        else
                        {
                            this.Message = StringTable.ResolveString(143364489);
                            this.ResultType = Enums.Result.Error;
                        }
                    }

                }
            }
        }        

        #endregion
    }
}
