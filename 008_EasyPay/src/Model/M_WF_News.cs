/*
 * Loads news data for a request passed as a HybridDictionary. Load checks a gate entry, then
 * branches on a selector entry to DAO calls made through ObjectFactory. It leaves the outcome in
 * the inherited Hash, DataSource, ResultType, Message and ExcMessage members. Rows are narrowed by
 * passing each result table and one rights row to UtilityRights.CheckApplicability, then setting a
 * row filter on the table's default view. Save, Create and Update pass a CRUD mode to a private
 * overload.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO;
using EasyPay.Core;
using Conversion;



namespace EasyPay.Model
{
    public class M_WF_News : ModelBase, IModel
    {

        #region Constructor


        public M_WF_News()
        {

        }

        #endregion




        #region IModel Interface Members

        void IModel.Save(Object c)
        {
            InsertUpdateData(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(Object c)
        {

            InsertUpdateData(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(Object c)
        {
            InsertUpdateData(c, Enums.CRUDMode.Update);
        }

        private object InsertUpdateData(Object c, bool isIns)
        {
            return c;
        }


        private void InsertUpdateData(Object c, Enums.CRUDMode mode)
        {

        }



        /// <summary>
        /// Only a HybridDictionary argument is handled, and only when the gate entry equals its
        /// expected value. Any other input returns with ResultType, DataSource and Message
        /// unchanged.
        /// </summary>
        void IModel.Load(Object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (this.Hash[StringTable.ResolveString(143273004)].Str() == StringTable.ResolveString(143281673))
                {
                    IDao dao;
                    // Six selector values share one DAO. Two read a DataSet and rights-filter it,
                    // one adds a flag column and calls RecuseDelete, and the other three return
                    // SelectData unchanged.
                    if (this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146677194) ||
                        this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146731616) ||
                        this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146731566) ||
                        this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146732182) ||
                        this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146676927) ||
                        this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146676872)
                        )
                    {

                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145944436));
                        if (this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146677194) || this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146676872))
                        {

                            // Table 0 of the DataSet holds the rows to return and table 1 holds
                            // rights rows. If the DataSet is null, DataSource keeps its earlier
                            // value, yet ResultType still becomes Success below.
                            DataSet dataSet = dao.SelectDataSet(this.Hash, out ExcMessage);
                            if (dataSet != null)
                            {
                                DataTable dtGetAllNews = dataSet.Tables[0];
                                DataTable dtRights = dataSet.Tables[1];
                                // The integer column is added to the table before
                                // CheckApplicability and the row filter run over it.
                                DataColumn colId = new DataColumn(StringTable.ResolveString(143283842), typeof(int));
                                dtGetAllNews.Columns.Add(colId);


                                // Only the first rights row is used. With no rights rows the row
                                // filter at the next step is still applied.
                                if (dtRights.Rows.Count > 0)
                                {
                                    UtilityRights.CheckApplicability(dtGetAllNews, dtRights.Rows[0]);
                                }
                                dtGetAllNews.DefaultView.RowFilter = StringTable.ResolveString(143367190);
                                // ToTable copies only the rows visible through the filtered view
                                // into a new table, so the caller gets just the rows that passed.
                                // Other branches hand over the original table with a filter set on
                                // its view.
                                this.DataSource = dtGetAllNews.DefaultView.ToTable();

                            }
                        }
                        else if (this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146731616))
                        {

                            DataTable dtNews = dao.SelectData(this.Hash, out ExcMessage);
                            this.ResultType = Enums.Result.Success;
                            DataColumn column;
                            // A Boolean column with default value true is added before
                            // RecuseDelete runs. The view filter set afterwards does not remove
                            // rows from dtNews, so consumers must read through DefaultView to see
                            // the narrowed set.
                            column = new DataColumn(StringTable.ResolveString(145891158), typeof(System.Boolean));
                            column.DefaultValue = true;

                            dtNews.Columns.Add(column);
                            Utils.WorkFlow_Support.RecuseDelete(dtNews);
                            dtNews.DefaultView.RowFilter = StringTable.ResolveString(145891105);
                            this.DataSource = dtNews;
                        }
                        else
                        {
                            this.DataSource = dao.SelectData(this.Hash, out ExcMessage);

                        }

                        this.ResultType = Enums.Result.Success;

                    }

                    else if (this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146675753))
                    {

                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145944436));

                        // The layout depends on the boolean entry read next. When it is true,
                        // rights come from table 2 of three tables; otherwise four tables arrive
                        // and rights come from Users.DtEmployee.
                        DataSet dsAll = dao.SelectDataSet(this.Hash, out ExcMessage);
                        if (dsAll != null)
                        {
                            if (this.Hash[StringTable.ResolveString(143661204)].Bool())
                            {
                                DataTable dtAll = dsAll.Tables[0];
                                DataTable dtComments = dsAll.Tables[1];
                                DataTable tbRights = dsAll.Tables[2];
                                // Filters are set only when the rights table has a row; otherwise
                                // both tables go out unfiltered. This differs from the first
                                // branch, which applies its filter either way.
                                if (tbRights != null && tbRights.Rows.Count > 0)
                                {
                                    UtilityRights.CheckApplicability(dtAll, tbRights.Rows[0]);
                                    dtAll.DefaultView.RowFilter = StringTable.ResolveString(143367190);
                                    UtilityRights.CheckApplicability(dtComments, tbRights.Rows[0]);
                                    dtComments.DefaultView.RowFilter = StringTable.ResolveString(143367190);

                                }

                                this.DataSource = dsAll;
                                this.ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                DataTable dtAll = dsAll.Tables[0];
                                DataTable tbGetWFComments = dsAll.Tables[1];
                                DataTable tbAttachAll = dsAll.Tables[2];
                                DataTable tbManagerName = dsAll.Tables[3];

                                // All four tables are filtered the same way, and only when
                                // Users.DtEmployee has rows. Its first row serves as the rights
                                // row.
                                if (Users.DtEmployee != null && Users.DtEmployee.Rows.Count > 0)
                                {

                                    UtilityRights.CheckApplicability(dtAll, Users.DtEmployee.Rows[0]);
                                    dtAll.DefaultView.RowFilter = StringTable.ResolveString(143367190);

                                    UtilityRights.CheckApplicability(tbGetWFComments, Users.DtEmployee.Rows[0]);
                                    tbGetWFComments.DefaultView.RowFilter = StringTable.ResolveString(143367190);

                                    UtilityRights.CheckApplicability(tbAttachAll, Users.DtEmployee.Rows[0]);
                                    tbAttachAll.DefaultView.RowFilter = StringTable.ResolveString(143367190);

                                    UtilityRights.CheckApplicability(tbManagerName, Users.DtEmployee.Rows[0]);
                                    tbManagerName.DefaultView.RowFilter = StringTable.ResolveString(143367190);

                                }
                                // The whole DataSet is returned. Each filter lives only on its
                                // table's DefaultView, and every row stays in the tables.
                                this.DataSource = dsAll;
                                this.ResultType = Enums.Result.Success;
                            }

                        }
                    }
                    else if (this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146731548))
                    {

                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145944436));
                        // This selector uses Users.DtEmployee for rights like the four-table case,
                        // and returns the table with its view filter set.
                        DataTable dtGetRecentNews = dao.SelectData(this.Hash, out ExcMessage);

                        if (Users.DtEmployee != null && Users.DtEmployee.Rows.Count > 0)
                        {

                            UtilityRights.CheckApplicability(dtGetRecentNews, Users.DtEmployee.Rows[0]);
                            dtGetRecentNews.DefaultView.RowFilter = StringTable.ResolveString(143367190);
                        }

                        this.DataSource = dtGetRecentNews;
                        this.ResultType = Enums.Result.Success;
                    }
                    // ExcMessage is checked after whichever branch ran. Any DAO error text turns
                    // the result into Error with a fixed message, while DataSource keeps what was
                    // assigned. When no selector matched, no DAO call set ExcMessage during this
                    // call.
                    if (!ExcMessage.IsEmpty())
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(Object c)
        {

        }


        #endregion

    }
}
