/*
 * Saves and computes TDS projections and builds their summary views, taking each request as a
 * HybridDictionary held in Hash. The private save, reached from Save, Create and Update,
 * dispatches on G_INDEXPROCESS alone. It sends most values to InsertData on M_TDSSAVEPROJECTIONDAO
 * and writes an audit entry after a successful SAVEPROJECTION. Load, gated on the G_SYS module,
 * runs the projection through TDSFunctions.CertificateProcess and keeps the resulting DataSet in
 * session under G_PROJVIEW. A later SUMMARY_BINDING request reads that DataSet back, joins
 * employee details onto a copied transaction table and returns it sorted, so the two requests must
 * run in that order within one session.
 */
#region NameSpaces

using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay;
using CALDABEX.Model.DAO;

#endregion

namespace CALDABEX.Model
{
    public class M_TDSProjection : EasyPay.Model.ModelBase, EasyPay.Model.IModel
    {
        #region Constructor

        public M_TDSProjection()
        {
        }

        #endregion

        #region IModel Members

        void EasyPay.Model.IModel.Save(object e)
        {
            this.save(e, Enums.CRUDMode.SAVE);
        }

        void EasyPay.Model.IModel.Create(object e)
        {
            this.save(e, Enums.CRUDMode.CREATE);
        }

        void EasyPay.Model.IModel.Update(object e)
        {
            this.save(e, Enums.CRUDMode.UPDATE);
        }

        private object process(object e, bool o)
        {
            return e;
        }

        private void save(object e, Enums.CRUDMode o)
        {
            if (e is HybridDictionary)
            {
                this.Hash = (HybridDictionary)e;

                // Unlike Load, this method has no G_NAMEOFMODULE test; any HybridDictionary
                // request is dispatched on its index value alone.
                EasyPay.Model.DAO.IDao dao = null;

                // This is the only branch using M_TDSPROJECTIONDAO and GetStringData; it sets
                // Successfull directly and leaves Message unchanged.
                if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "SAVED STRING")//'Get Stored String
                {
                    dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSPROJECTIONDAO);
                    this.DataSource = dao.GetStringData(this.Hash, out this.ExcMessage);
                    this.ResultType = Enums.Result.Successfull;
                }
                else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "SAVEPROJECTION")//'Save Projection
                {
                    dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSSAVEPROJECTIONDAO);
                    this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);             
                        
                    // On a DAO message the method returns here, so the audit entry below is
                    // written only after an insert that reported no message.
                    if (Conversion.C.IsEmpty(this.ExcMessage) != true)
                    {
                        this.Message = Resource.G_SAVENOT;
                        this.ResultType = Enums.Result.Fail;
                        return;
                    }

                    //'Save History in Audit Log
                    if (this.Hash.Contains(Resource.G_OLDVIEW) == true && (Conversion.C.IsBlank(this.Hash[Resource.G_OLDVIEW]) != true))
                    {
                        // The audit entry needs G_OLDVIEW to be both present and non-blank; its
                        // value is wrapped in G_POINT on each side, and the entry key is G_EMPCODE
                        // followed by the user's TanRegistrationNo.
                        System.String str = Resource.G_POINT + Conversion.C.Str(this.Hash[Resource.G_OLDVIEW]) + Resource.G_POINT;                       
                       
                        // A new GUID string is passed first, and the entry is always recorded with
                        // CRUDMode.UPDATE and the SAVEVIEWPROJECTION type, whichever public method
                        // started the save.
                        Audit.WriteAudit(Conversion.C.Str(System.Guid.NewGuid()), Resource.G_EMPCODE + EasyPay.Users.TanRegistrationNo, str, null, Enums.CRUDMode.UPDATE, EasyPay.Core.AuditController.AuditTypes.SAVEVIEWPROJECTION);    
                    }

                    this.Message = Resource.G_SAVESUCCESSFULL;
                    this.ResultType = Enums.Result.Successfull;
                }
                else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "UPDATE_OLDVIEW")//'UPDATE THE OLD DETAILS
                {
                    dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSSAVEPROJECTIONDAO);
                    this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
                  
                    // The else-if test is the exact opposite of the if, so one of the two branches
                    // always runs; a null ExcMessage fails the equality test and lands in the
                    // failure branch.
                    if (this.ExcMessage == System.String.Empty)
                    {
                        this.Message = Resource.G_SAVESUCCESSFULL;
                        this.ResultType = Enums.Result.Successfull;
                    }
                    else if (this.ExcMessage != System.String.Empty)
                    {
                        this.Message = Resource.G_SAVENOT;
                        this.ResultType = Enums.Result.Fail;
                        return;
                    }
                }
                else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "UPDATE_PROJECTION_VIEW")
                {
                    // This is the same InsertData call as the branch above, but its messages are
                    // fixed English strings rather than Resource entries.
                    dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSSAVEPROJECTIONDAO);
                    this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);

                    if (this.ExcMessage == System.String.Empty)
                    {
                        this.Message = "Updated Successfully";
                        this.ResultType = Enums.Result.Successfull;
                    }
                    else if (this.ExcMessage != System.String.Empty)
                    {
                        this.Message = "Update Failed";
                        this.ResultType = Enums.Result.Fail;
                        return;
                    }
                }
                else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "IS_PROJECTION")
                {
                    dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSSAVEPROJECTIONDAO);
                    this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
                   
                    if (this.ExcMessage == System.String.Empty)
                    {
                        this.Message = Resource.G_SAVESUCCESSFULL;
                        this.ResultType = Enums.Result.Successfull;
                    }
                    else if (this.ExcMessage != System.String.Empty)
                    {
                        // Here a failure passes the DAO's own ExcMessage text to Message instead
                        // of a generic resource string.
                        this.Message = this.ExcMessage;
                        this.ResultType = Enums.Result.Fail;
                        return;
                    }
                }
                else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "IS_YTD_VALIDATION_LIMIT")
                {
                    // Only DataSource and ExcMessage are written here; Message and ResultType keep
                    // whatever values they held before the call.
                    dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSSAVEPROJECTIONDAO);
                    this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
                }
            }
        }
        
        void EasyPay.Model.IModel.Load(object e)
        {
            if (e is HybridDictionary)
            {
                this.Hash = (HybridDictionary)e;

                if (Conversion.C.Str(this.Hash[Resource.G_NAMEOFMODULE]) == Resource.G_SYS)
                {
                    EasyPay.Model.DAO.IDao dao = null;

                    // PROJECTION is the only request read through SelectObject.
                    if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "PROJECTION")//'Tax Projection Computation
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSSAVEPROJECTIONDAO);
                        this.DataSource = dao.SelectObject(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }
                    else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "PROJECTION_PROCESS")
                    {
                        // The progress key is derived from the index value PROJECTION_PROCESS, and
                        // the status starts at zero for count, position and percentage.
                        System.String strfunc = TDSFunctions.GetProgressKey(Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]));
                        EasyPay.EntityProgStatus status = new EasyPay.EntityProgStatus();
                        status.Count = 0;
                        status.CurrentPosition = 0;
                        status.Name = System.String.Empty;
                        status.Status = 0;                    

                        //'Get The Projected Data To a Dataset
                        EasyPay.Utils.SessionValue.SetSessionValue(Resource.G_PROJVIEW, TDSFunctions.CertificateProcess(this.Hash));                        

                        //'Set Results
                        this.ResultType = Enums.Result.Successfull;

                        //'Set 100% in Progress bar
                        status.Status = 100;
                        status.CurrentPosition = 1;
                        status.Count = 1;
                        // The status is published only once, after CertificateProcess has
                        // returned, so a reader of this key sees only the finished state of
                        // position 1 of 1.
                        ProgressInfo.SetEntityStatus(strfunc, status);
                    }
                    //'Total Details in Summary
                    else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "SUMMARY_BINDING")//'Get the Dataset Values
                    {                        
                        // The cast expects a DataSet in session under G_PROJVIEW; the shown code
                        // stores one only in the PROJECTION_PROCESS branch.
                        System.Data.DataSet dg = (System.Data.DataSet)EasyPay.Utils.SessionValue.GetSessionValue(Resource.G_PROJVIEW); //'Get Dataset
                        
                        //'Dynamically change Order and Filter Querystatement if it contains
                        if (dg.Tables.Contains(Resource.G_TDSGROUP)==false)
                        {
                            // A missing G_TDSGROUP table marks the first summary request on this
                            // session DataSet. The copy, sort, relation and computed columns are
                            // built once and kept, because adding the table or EmployeeRelation
                            // again would fail with a duplicate name. Copy takes both schema and
                            // rows, so the source transaction table stays unchanged.
                            System.Data.DataTable dt1 = dg.Tables[Resource.G_TABLE_IT_TRANSACTION_DETAILS].Copy();
                            dt1.TableName = Resource.G_TDSGROUP;
                            dg.Tables.Add(dt1);

                            //'remove filters
                            dg.Tables[Resource.G_EMPLOYEE].DefaultView.RowFilter = System.String.Empty;

                            // Sort choice, traced: a statement containing G_EMPCODE and
                            // G_PARENTSORT but not G_BOTH sorts by G_PARENTSORTFILTER, while one
                            // containing G_EMPCODE and G_BOTH fails both tests and falls to
                            // G_PSORT. G_EMPCODE is tested before G_EMPNAME, so it wins when both
                            // appear. Only the statement is lowercased before the G_BOTH test.
                            if ((EasyPay.Users.QuerySortStatement.Contains(Resource.G_EMPCODE)) && (EasyPay.Users.QuerySortStatement.ToLower().Contains(Resource.G_BOTH)!=true))
                            {
                                if (EasyPay.Users.QuerySortStatement.Contains(Resource.G_PARENTSORT))
                                {
                                    dg.Tables[Resource.G_EMPLOYEE].DefaultView.Sort = Resource.G_PARENTSORTFILTER;
                                }
                                else
                                {
                                    dg.Tables[Resource.G_EMPLOYEE].DefaultView.Sort = Resource.G_PSORT;
                                }
                            }
                            else if ((EasyPay.Users.QuerySortStatement.Contains(Resource.G_EMPNAME)) && (EasyPay.Users.QuerySortStatement.ToLower().Contains(Resource.G_BOTH)!=true))
                            {
                                if (EasyPay.Users.QuerySortStatement.Contains(Resource.G_PARENTSORT))
                                {
                                    dg.Tables[Resource.G_EMPLOYEE].DefaultView.Sort = Resource.G_PARENTSORT2;
                                }
                                else
                                {
                                    dg.Tables[Resource.G_EMPLOYEE].DefaultView.Sort = Resource.G_PSORT3;
                                }
                            }
                            else
                            {
                                dg.Tables[Resource.G_EMPLOYEE].DefaultView.Sort = Resource.G_PSORT;
                            }

                            // With the row filter cleared above, ToTable copies every employee row
                            // in view order; clearing the table and merging the rows back makes
                            // its stored row order follow the sort.
                            System.Data.DataTable sorted = dg.Tables[Resource.G_EMPLOYEE].DefaultView.ToTable();
                            dg.Tables[Resource.G_EMPLOYEE].Clear();
                            dg.Tables[Resource.G_EMPLOYEE].Merge(sorted);

                            // The relation joins EMPID in the employee table to EMPLOYEEID in the
                            // copy. Created with constraints by default, it requires unique EMPID
                            // values and a parent row for every EMPLOYEEID, or Add throws.
                            System.Data.DataRelation relation = new System.Data.DataRelation("EmployeeRelation", dg.Tables[Resource.G_EMPLOYEE].Columns["EMPID"], dg.Tables[Resource.G_TDSGROUP].Columns["EMPLOYEEID"]);
                            dg.Relations.Add(relation);

                            // The parent columns are fetched only for their names and types; the
                            // expression columns added below compute each value from the parent
                            // row.
                            System.Data.DataColumn nameColumn = dg.Tables[Resource.G_TDSGROUP].ParentRelations["EmployeeRelation"].ParentTable.Columns[Resource.G_EMPNAME];
                            System.Data.DataColumn codeColumn = dg.Tables[Resource.G_TDSGROUP].ParentRelations["EmployeeRelation"].ParentTable.Columns[Resource.G_EMPCODE];
                            System.Data.DataColumn deptColumn = dg.Tables[Resource.G_TDSGROUP].ParentRelations["EmployeeRelation"].ParentTable.Columns["EMPDEPT"];
                            // The expressions name EMPNAME, EMPCODE and EMPDEPT literally, so they
                            // resolve only while the employee table's columns carry those exact
                            // names.
                            dg.Tables[Resource.G_TDSGROUP].Columns.Add(nameColumn.ColumnName, nameColumn.DataType, "Parent(EmployeeRelation).EMPNAME");
                            dg.Tables[Resource.G_TDSGROUP].Columns.Add(codeColumn.ColumnName, codeColumn.DataType, "Parent(EmployeeRelation).EMPCODE");
                            dg.Tables[Resource.G_TDSGROUP].Columns.Add(deptColumn.ColumnName, deptColumn.DataType, "Parent(EmployeeRelation).EMPDEPT");
                        }

                        // This sort runs on every summary request, including those that skip the
                        // block above, so a changed QuerySortStatement takes effect on the cached
                        // DataSet; it uses the same rules as the employee sort.
                        if ((EasyPay.Users.QuerySortStatement.Contains(Resource.G_EMPCODE)) && (EasyPay.Users.QuerySortStatement.ToLower().Contains(Resource.G_BOTH)!=true))
                        {
                            if (EasyPay.Users.QuerySortStatement.Contains(Resource.G_PARENTSORT))
                            {
                                dg.Tables[Resource.G_TDSGROUP].DefaultView.Sort = Resource.G_PARENTSORTFILTER;
                            }
                            else
                            {
                                dg.Tables[Resource.G_TDSGROUP].DefaultView.Sort = Resource.G_PSORT;
                            }
                        }
                        else if ((EasyPay.Users.QuerySortStatement.Contains(Resource.G_EMPNAME)) && (EasyPay.Users.QuerySortStatement.ToLower().Contains(Resource.G_BOTH)!=true))
                        {
                            if (EasyPay.Users.QuerySortStatement.Contains(Resource.G_PARENTSORT))
                            {
                                dg.Tables[Resource.G_TDSGROUP].DefaultView.Sort = Resource.G_PARENTSORT2;
                            }
                            else
                            {
                                dg.Tables[Resource.G_TDSGROUP].DefaultView.Sort = Resource.G_PSORT3;
                            }
                        }
                        else
                        {
                            dg.Tables[Resource.G_TDSGROUP].DefaultView.Sort = Resource.G_PSORT;
                        }
                        
                        // ToTable returns a new table in view order, so the caller receives a
                        // sorted snapshot while the session DataSet keeps its own rows.
                        this.DataSource = dg.Tables[Resource.G_TDSGROUP].DefaultView.ToTable();
                        this.ResultType = Enums.Result.Successfull;                      
                    }
                    else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "MONTHWISE_BINDING")
                    {
                        // MONTHWISE_BINDING, GET_ADDITIONAL_INCOME and GET_OLDEMPLOYER_DETAILS
                        // make the same SelectData call on the same DAO key and differ only in the
                        // index value carried in Hash.
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSSAVEPROJECTIONDAO);
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }
                    else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "GET_ADDITIONAL_INCOME")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSSAVEPROJECTIONDAO);
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }
                    else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "GET_OLDEMPLOYER_DETAILS")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSSAVEPROJECTIONDAO);
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }

                    // Catches a DAO message from any branch that passes ExcMessage out, replacing
                    // Successfull with Fail and G_UPDATEFAILED.
                    if (Conversion.C.IsEmpty(this.ExcMessage) != true)
                    {
                        this.Message = Resource.G_UPDATEFAILED;
                        this.ResultType = Enums.Result.Fail;
                        return;
                    }
                }
            }
        }
        #endregion
    }
}
