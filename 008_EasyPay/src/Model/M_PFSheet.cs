/*
 * Serves PF processing screens: bulk PF updates and deletes, lookups behind several PF forms and
 * reports, and a per-employee PF wage table. Create, Update and Save all reach ReflectProcess,
 * which only runs the bulk PF update. Load dispatches on the request's process type to a DAO
 * created by key through ObjectFactory and puts its result in DataSource. The Form A branch
 * instead assembles a table in memory from three result sets and keeps it in session state. Delete
 * removes one generated-form row, runs the bulk delete, or clears ViewSalaryStore on a stop
 * request.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model;
using EasyPay.Utils;
using NHibernate;
using EasyPayDomain;
using EasyPay.Model.DAO;
using System.Data;

namespace EasyPay.Model
{
    public class M_PFSheet : ModelBase, IModel
    {
        #region "IModel Implementation Remaining"
        public M_PFSheet()
        {
        }

        #region "Comment"
        /// <summary>
        /// Returns its argument unchanged and never reads Hash.
        /// </summary>
        private Object GetPopulatedObject(Object TempObject, bool PKRequired)
        {
            return TempObject;
        }
        #endregion

        /// <summary>
        /// Save, Create and Update behave identically here, because no branch depends on the mode
        /// argument. Work happens only for a Lookup request with the bulk PF update process type.
        /// In that case UpdateData's result becomes DataSource, and a non-empty ExcMessage turns
        /// Success into Error.
        /// </summary>
        private void ReflectProcess(Object c, Enums.CRUDMode type)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsProcessType.ProcessName.ST()]) == EnumsProcessNames.Lookup.ST())
                {
                    IDao Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_PFBulk);

                    if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.Action_Bulk_PFUpdate.ST())
                    {
                        DataSource = Idao.UpdateData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = Notes.DatabaseGenericErrorMsg;
                            this.ResultType = Enums.Result.Error;
                        }
                    }

                }
            }
        }

        void IModel.Save(Object c)
        {
            ReflectProcess(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(Object c)
        {
            ReflectProcess(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(Object c)
        {
            ReflectProcess(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Branches on ProcessName. Lookup selects data for the requested process type, and Save
        /// with DataEntry_Edit loads a single TblAction for editing.
        /// </summary>
        void IModel.Load(Object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsProcessType.ProcessName.ST()]) == EnumsProcessNames.Lookup.ST())
                {
                    IDao Idao = null;
                    // Each branch below picks the DAO for its process type and stores that DAO's
                    // result in DataSource. The branches differ mainly in the ObjectFactory key
                    // they use and in whether they call SelectData or SelectDataSet. If no process
                    // type matches, Idao stays null and only the final ExcMessage check runs.
                    if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.Data_PFFormE.ST())
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_ESIPFLoad);
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.DataReader.ST())
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_PFBulk);
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.Data_Form_5.ST() || ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.Data_Form_5_Load.ST())
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_PFBulk);
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.Data_Form_2_Part_B.ST())
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_PFBulk);
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.Data_Form_2_Part_C.ST())
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_PFBulk);
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.Data_Form_10_C.ST())
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_PFBulk);
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.Data_Form_19.ST())
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_PFBulk);
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.Bulk_PF_Report.ST())
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_PFBulk);
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.Data_Form_2_PartA.ST())
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_PFBulk);
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == StringTable.ResolveString(143672527))
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_PFBulk);
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == StringTable.ResolveString(143672108))
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_PFBulk);
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.DataReader_New.ST())
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_ESIPFLoad);
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == StringTable.ResolveString(144149111))
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_ESIPFLoad);
                        // SelectDataSet returns several result tables at once, and the whole
                        // DataSet becomes DataSource.
                        DataSet dsResult = Idao.SelectDataSet(Hash, out ExcMessage);
                        DataSource = dsResult;
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == StringTable.ResolveString(144152958))
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_ESIPFLoad);
                        DataSource = Idao.SelectDataSet(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == StringTable.ResolveString(144154179))
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_ESIPFLoad);
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.Data_PFFormA_New.ST())
                    {
                        // Builds the PF wage table. The DataSet is expected to contain three
                        // tables, fetched by name: PF rules giving the header definitions, each
                        // employee's PF structure values, and the PF member list.
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.ObjPayProcess);
                        DataSet ds1 = Idao.SelectDataSet(Hash, out ExcMessage);
                        // The output table. Columns come first from the header rows, then from the
                        // member list, then from a fixed set. After that, one row is filled per
                        // member.
                        DataTable PFHeaders = new DataTable();
                        DataTable dtPFHeaders = ds1.Tables[PropertyConstants.ConsSP_Get_PFRules];
                        DataTable dtPfStructure = ds1.Tables[PropertyConstants.ConsSP_Get_PFStructure];
                        DataTable dtPFMember = ds1.Tables[PropertyConstants.ConsSP_Get_ProcessPFMember];

                        // Walks the header rows in order. A row with a nonzero group rule adds a
                        // string column named by its column header short name, captioned with the
                        // rule number. A float summary column, named by the short name plus
                        // ConsPFHEADER_SUFFIX, is added at the last row of each run of equal
                        // blueprint numbers. For blueprint numbers 1,1,2, summary columns come
                        // from rows 1 and 2 (0-based), two in all. Rows must be grouped by
                        // blueprint number, because repeating a column name makes Columns.Add
                        // throw.
                        for (int i = 0; i < dtPFHeaders.Rows.Count; i++)
                        {
                            DataColumn dc;
                            string HeaderName = ValueConverter.Str(dtPFHeaders.Rows[i][PropertyConstants.ConsPFColumnHeaderSName]);
                            string HeaderSName = ValueConverter.Str(dtPFHeaders.Rows[i][PropertyConstants.ConsPfHeaderSName]);

                            if (ValueConverter.Int(dtPFHeaders.Rows[i][PropertyConstants.ConsPFGroupRule]) != 0)
                            {
                                dc = new DataColumn(HeaderName, typeof(string));
                                dc.Caption = ValueConverter.Int(dtPFHeaders.Rows[i][PropertyConstants.ConsPFGroupRule]).ToString();
                                PFHeaders.Columns.Add(dc);
                            }
                            if (i == (dtPFHeaders.Rows.Count - 1))
                            {
                                // At the last header row there is no next row to compare, so its
                                // run is always closed here.
                                dc = new DataColumn(HeaderSName + PropertyConstants.ConsPFHEADER_SUFFIX, typeof(float));
                                PFHeaders.Columns.Add(dc);
                                dc.Caption = ValueConverter.Int(dtPFHeaders.Rows[i][PropertyConstants.ConsBluePrintNo]).ToString();
                            }
                            else if (ValueConverter.Int(dtPFHeaders.Rows[i][PropertyConstants.ConsBluePrintNo]) != ValueConverter.Int(dtPFHeaders.Rows[i + 1][PropertyConstants.ConsBluePrintNo]))
                            {
                                dc = new DataColumn(HeaderSName + PropertyConstants.ConsPFHEADER_SUFFIX, typeof(float));
                                PFHeaders.Columns.Add(dc);
                                dc.Caption = ValueConverter.Int(dtPFHeaders.Rows[i][PropertyConstants.ConsBluePrintNo]).ToString();
                            }
                        }

                        // Adds each member-list column not already present as a string column, so
                        // fields such as the employee number exist in the output under their own
                        // names.
                        foreach (DataColumn col in dtPFMember.Columns)
                        {
                            if (!(PFHeaders.Columns.Contains(col.ColumnName)))
                            {
                                DataColumn dc = new DataColumn(col.ColumnName, typeof(string));
                                PFHeaders.Columns.Add(dc);
                            }
                        }
                        // Fixed columns added last: final gross as float, the exemption flag,
                        // employee id, pay date (a string column by default) and company id.
                        DataColumn dcFinalGross = new DataColumn(PropertyConstants.ConsFinalGross, typeof(float));
                        PFHeaders.Columns.Add(dcFinalGross);
                        DataColumn dcIsExempted = new DataColumn(PropertyConstants.ConsIsExempted, typeof(bool));
                        PFHeaders.Columns.Add(dcIsExempted);
                        PFHeaders.Columns.Add(PropertyConstants.ConsEmployeeId, typeof(Int32));
                        PFHeaders.Columns.Add(PropertyConstants.ConsPayDate);
                        PFHeaders.Columns.Add(PropertyConstants.ConsCompanyFid, typeof(Int32));
                        DataTable dtEmployeeStructure = new DataTable();

                        #region "Process PFWages"
                        // One output row per member. A fixed set of member fields, named through
                        // StringTable and constants, is copied by name. The exemption flag starts
                        // false. The gross and per-header values then come from this employee's
                        // structure rows.
                        for (int i = 0; i < dtPFMember.Rows.Count; i++)
                        {
                            DataRow dr = PFHeaders.NewRow();
                            dr[StringTable.ResolveString(143310462)] = dtPFMember.Rows[i][StringTable.ResolveString(143310462)];
                            dr[StringTable.ResolveString(143316781)] = dtPFMember.Rows[i][StringTable.ResolveString(143316781)];
                            dr[StringTable.ResolveString(143316922)] = dtPFMember.Rows[i][StringTable.ResolveString(143316922)];
                            dr[PropertyConstants.ConsEmployeeNumber] = dtPFMember.Rows[i][PropertyConstants.ConsEmployeeNumber];
                            dr[StringTable.ResolveString(143282357)] = dtPFMember.Rows[i][StringTable.ResolveString(143282357)];
                            dr[StringTable.ResolveString(143307163)] = dtPFMember.Rows[i][StringTable.ResolveString(143307163)];
                            dr[StringTable.ResolveString(143306828)] = dtPFMember.Rows[i][StringTable.ResolveString(143306828)];
                            dr[StringTable.ResolveString(143307197)] = dtPFMember.Rows[i][StringTable.ResolveString(143307197)];
                            dr[StringTable.ResolveString(143307181)] = dtPFMember.Rows[i][StringTable.ResolveString(143307181)];
                            dr[StringTable.ResolveString(143266708)] = dtPFMember.Rows[i][StringTable.ResolveString(143266708)];
                            dr[StringTable.ResolveString(143266428)] = dtPFMember.Rows[i][StringTable.ResolveString(143266428)];
                            dr[StringTable.ResolveString(143282392)] = dtPFMember.Rows[i][StringTable.ResolveString(143282392)];
                            dr[StringTable.ResolveString(143284944)] = dtPFMember.Rows[i][StringTable.ResolveString(143284944)];
                            dr[StringTable.ResolveString(143269383)] = dtPFMember.Rows[i][StringTable.ResolveString(143269383)];
                            dr[PropertyConstants.ConsIsExempted] = false;

                            // Filters the structure table to this employee, using a StringTable
                            // prefix followed by the employee number. The matches are copied into
                            // dtEmployeeStructure, so the filters below search only that
                            // employee's rows.
                            dtPfStructure.DefaultView.RowFilter = StringTable.ResolveString(143313609) + ValueConverter.Str(dtPFMember.Rows[i][PropertyConstants.ConsEmployeeNumber]);
                            dtEmployeeStructure = dtPfStructure.DefaultView.ToTable();
                            // The sort decides which row DefaultView[0] returns when a filter
                            // below matches more than one. Any value other than ConsAscending,
                            // including a missing one, sorts descending.
                            if (ValueConverter.Str(Hash[PropertyConstants.ConsEmployeeOrder]) == PropertyConstants.ConsAscending)
                            {
                                dtEmployeeStructure.DefaultView.Sort = PropertyConstants.ConsConsPFColumnIndex + " Asc";
                            }
                            else
                            {
                                dtEmployeeStructure.DefaultView.Sort = PropertyConstants.ConsConsPFColumnIndex + " desc";
                            }
                            // For every header row, up to three values are written into the
                            // employee's row. Each is taken from the first matching structure row,
                            // or set to zero when nothing matches.
                            for (int j = 0; j < dtPFHeaders.Rows.Count; j++)
                            {
                                // For headers whose upper-cased component type equals ConsEarn,
                                // the final gross is read from the structure row for that header's
                                // group rule. This runs for every such header, so the last one in
                                // the list decides the value kept.
                                if (ValueConverter.Str(dtPFHeaders.Rows[j][PropertyConstants.ConsComponentType]).ToUpper() == PropertyConstants.ConsEarn)
                                {
                                    dtEmployeeStructure.DefaultView.RowFilter = PropertyConstants.ConsSP_Get_PFComponentIndex + ValueConverter.Str(dtPFHeaders.Rows[j][PropertyConstants.ConsPFGroupRule]);
                                    if (dtEmployeeStructure.DefaultView.Count > 0)
                                    {
                                        dr[PropertyConstants.ConsFinalGross] = ValueConverter.Dbl(dtEmployeeStructure.DefaultView[0][PropertyConstants.ConsFinalGross]);
                                    }
                                    else
                                    {
                                        dr[PropertyConstants.ConsFinalGross] = 0;
                                    }
                                }
                                // Writes the structure FinalValue for this header's blueprint
                                // number into the summary column named by this row's short name.
                                // That name must match the column created in the first loop from
                                // the last row of the same run, or the indexer throws. So rows
                                // sharing a blueprint number must share a short name.
                                dtEmployeeStructure.DefaultView.RowFilter = PropertyConstants.ConsSP_Get_PFHeaderIndex + ValueConverter.Int(dtPFHeaders.Rows[j][PropertyConstants.ConsBluePrintNo]);
                                if (dtEmployeeStructure.DefaultView.Count > 0)
                                {
                                    dr[ValueConverter.Str(dtPFHeaders.Rows[j][PropertyConstants.ConsPfHeaderSName]) + PropertyConstants.ConsPFHEADER_SUFFIX] = ValueConverter.Dbl(dtEmployeeStructure.DefaultView[0][PropertyConstants.ConsFinalValue]);
                                }
                                else
                                {
                                    dr[ValueConverter.Str(dtPFHeaders.Rows[j][PropertyConstants.ConsPfHeaderSName]) + PropertyConstants.ConsPFHEADER_SUFFIX] = 0;
                                }
                                // Only headers with a non-empty component type write a
                                // per-component value. It goes into the column named by the
                                // header's column short name, which must already exist, either
                                // from a nonzero group rule in the first loop or from the member
                                // list.
                                if (ValueConverter.Str(dtPFHeaders.Rows[j][PropertyConstants.ConsComponentType]) != string.Empty)
                                {
                                    dtEmployeeStructure.DefaultView.RowFilter = PropertyConstants.ConsSP_Get_PFComponentIndex + ValueConverter.Int(dtPFHeaders.Rows[j][PropertyConstants.ConsPFGroupRule]);
                                    if (dtEmployeeStructure.DefaultView.Count > 0)
                                    {
                                        dr[ValueConverter.Str(dtPFHeaders.Rows[j][PropertyConstants.ConsPFColumnHeaderSName])] = ValueConverter.Dbl(dtEmployeeStructure.DefaultView[0][PropertyConstants.ConsFinalValue]);
                                    }
                                    else
                                    {
                                        dr[ValueConverter.Str(dtPFHeaders.Rows[j][PropertyConstants.ConsPFColumnHeaderSName])] = 0;
                                    }
                                }
                            }

                            PFHeaders.Rows.Add(dr);
                        }
                        // Makes employee number the primary key. This requires the value to be
                        // unique and non-null across all rows, and a duplicate in the member list
                        // makes the assignment throw.
                        PFHeaders.PrimaryKey = new DataColumn[1] { PFHeaders.Columns[PropertyConstants.ConsEmployeeNumber] };
                        // The finished table is stored in session under ConsDataTablePFForm2 as
                        // well as returned, so it stays available after this call.
                        SessionValue.SetSessionValue(PropertyConstants.ConsDataTablePFForm2, PFHeaders);
                        DataSource = PFHeaders;
                        #endregion
                    }
                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == StringTable.ResolveString(143674507))
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_PFBulk);
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == StringTable.ResolveString(145227564))
                    {
                        Idao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146666325));
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }

                    // Shared by every Lookup branch: a non-empty ExcMessage from the DAO replaces
                    // Success with a generic database error.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Notes.DatabaseGenericErrorMsg;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }

                }

                else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessName.ST()]) == EnumsProcessNames.Save.ST() && ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.DataEntry_Edit.ST())
                {

                    // Loads a TblAction by ActionPid and evicts it, so the shared session stops
                    // tracking the instance handed to the caller.
                    ISession session = NHibernateHttpModule.CurrentSession;
                    TblAction objEmployeeAction = new TblAction();
                    try
                    {
                        session.Load(objEmployeeAction, ValueConverter.Int(Hash[PropertyConstants.ActionPid]));
                        this.DataSource = objEmployeeAction;
                        session.Evict(objEmployeeAction);
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        this.Message = Notes.DatabaseGenericErrorMsg;
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// A Save request deletes one generated PF form row by key through HQL inside a
        /// transaction. A Lookup request either stops and clears ViewSalaryStore, or runs the bulk
        /// PF delete for its process type.
        /// </summary>
        void IModel.Delete(Object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsProcessType.ProcessName.ST()]) == EnumsProcessNames.Save.ST())
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        tx = session.BeginTransaction();
                        session.Delete("From TblPfformGenerate where PfformGeneratePid = " + ValueConverter.Int(Hash[PropertyConstants.PFPid]));
                        tx.Commit();
                        this.Message = Notes.DataDeleted;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        this.Message = Notes.DatabaseGenericErrorMsg;
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;

                    }
                }
                else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessName.ST()]) == EnumsProcessNames.Lookup.ST())
                {

                    IDao Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_PFBulk);
                    // The stop flag is checked before the process type. A stop request therefore
                    // clears ViewSalaryStore whatever process type it carries, and leaves the
                    // result fields unchanged.
                    if (ValueConverter.Bool(Hash[PropertyConstants.ConsStopProcess]))
                    {
                        ViewSalaryStore.Clear();
                        return;
                    }


                    if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.Action_Bulk_PFProcess.ST())
                    {
                        // DeleteData's return value becomes DataSource, and the ExcMessage it sets
                        // through the out parameter decides between Success and Error.
                        DataSource = Idao.DeleteData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = Notes.DatabaseGenericErrorMsg;
                            this.ResultType = Enums.Result.Error;
                        }
                    }


                }
            }
        }

        #endregion
    }
}
