/*
 * Handles TDS projection work for personnel. Save, Create and Update dispatch on the dictionary's
 * "METHOD" entry alone, while Load also requires "DAO" to be "PERFORMANCE". Writes go through the
 * DAO registered under "TDSProjection", mostly via InsertData, and set a branch-specific Message
 * and ResultType depending on whether ExcMessage came back empty; the status update branch also
 * writes an audit entry. Load can run TDSFunctions.CertificateProcess, store its result in the
 * session under EasyPay.Users.ActiveOperation, and record the work as finished in the progress
 * store. A later "SELECTCURSORSET" call reads that session value as a DataSet, builds a MAINTABLE
 * linked to MEMOSETSQUERY by a relation, and returns it sorted.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay;
using EasyPay.Model.DAO;
using System.Web;
using EasyPay.Utils;
using System.Xml.XPath;
using EasyPay.Model;

namespace IXTARIX.Model
{
    /// <summary>
    /// M_TDSProjection
    /// </summary>
    public class M_TDSProjection : ModelBase, IModel
    {
        #region  M_TDSProjection
        public M_TDSProjection()
		{
		}

        #endregion

        #region IModel
        void IModel.Save(object dataEntry)
        {
            Performance((dataEntry), Enums.CRUDMode.Save);
        }
        void IModel.Create(object dataEntry)
        {
            Performance((dataEntry), Enums.CRUDMode.Create);
        }
        void IModel.Update(object dataEntry)
        {
            Performance((dataEntry), Enums.CRUDMode.Update);
        }
        private object Validation(object dataEntry, bool blValidate)
        {
            return dataEntry;
        }
        /// <summary>
        /// Unlike Load, no "DAO" check gates this method. eCrudMode is not read either, so METHOD
        /// alone picks the branch.
        /// </summary>
        private void Performance(object dataEntry, Enums.CRUDMode eCrudMode)
        {
            if (dataEntry is HybridDictionary)
            {
                Hash = (HybridDictionary)dataEntry;

                IDao db;
                // Sets Success without reading ExcMessage; DataSource receives whatever
                // GetStringData returns.
                if (Conversion.C.Str(Hash["METHOD"]) == "GETSTRINGDATA")
                {
                    db = (IDao)ObjectFactory.CreateObject("TDSProjection");
                    DataSource = db.GetStringData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                }
                else if (Conversion.C.Str(Hash["METHOD"]) == "UPDATE")
                {
                    // "UPDATE" writes through InsertData and reports success only when ExcMessage
                    // is empty; the audit entry depends on STATUSID.
                    db = (IDao)ObjectFactory.CreateObject("TDSProjection");
                    DataSource = db.InsertData(Hash, out ExcMessage);
                    // The audit is written before ExcMessage is examined, so it depends only on
                    // STATUSID and not on the insert's outcome. A missing key and a present but
                    // blank value are both skipped.
                    if (Hash.Contains("STATUSID") && !Conversion.C.IsBlank(Hash["STATUSID"]))
                    {
                        string str = "Status Updated to Id: " + Conversion.C.Str(Hash["STATUSID"]) + " In TDS Personnel";
                        // Each entry gets a new GUID string as its key and names the current
                        // user's TanRegistrationNo. With STATUSID 5, the text reads "Status
                        // Updated to Id: 5 In TDS Personnel".
                        Audit.WriteAudit(Conversion.C.Str(Guid.NewGuid()), "Personnel No: " + EasyPay.Users.TanRegistrationNo, str, null, Enums.CRUDMode.Update, EasyPay.Core.AuditController.AuditTypes.Report);
                    }

                    // This is an exact comparison, so a null ExcMessage also leads to the
                    // cancellation message.
                    if (ExcMessage == string.Empty)
                    {
                        Message = "Personnel Information Updated Successfully!";
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        Message = "Personnel Information Updation Cancelled!";
                        ResultType = Enums.Result.ExceptionCaught;
                    }

                }

                else if (Conversion.C.Str(Hash["METHOD"]) == "UPDATETDSPAN")
                {
                    db = (IDao)ObjectFactory.CreateObject("TDSProjection");
                    DataSource = db.InsertData(Hash, out ExcMessage);

                    // Same write and messages as "UPDATE", without the audit step. The else-if
                    // condition is the exact complement of this one, so one of the two outcomes is
                    // always set.
                    if (ExcMessage == string.Empty)
                    {
                        Message = "Personnel Information Updated Successfully!";
                        ResultType = Enums.Result.Success;
                    }
                    else if (ExcMessage != string.Empty)
                    {
                        Message = "Personnel Information Updation Cancelled!";
                        ResultType = Enums.Result.ExceptionCaught;
                    }
                }
                else if (Conversion.C.Str(Hash["METHOD"]) == "ARREARUPDATE")
                {
                    db = (IDao)ObjectFactory.CreateObject("TDSProjection");
                    DataSource = db.InsertData(Hash, out ExcMessage);
                    // Follows the same pattern as UPDATETDSPAN, with arrear-specific messages.
                    if (ExcMessage == string.Empty)
                    {
                        Message = "Arrear Information Updated Successfully!";
                        ResultType = Enums.Result.Success;
                    }
                    else if (ExcMessage != string.Empty)
                    {
                        Message = "Arrear Information Updation Cancelled!";
                        ResultType = Enums.Result.ExceptionCaught;
                    }
                }
                else if (Conversion.C.Str(Hash["METHOD"]) == "PERSONNELMEMO")
                {
                    db = (IDao)ObjectFactory.CreateObject("TDSProjection");
                    DataSource = db.InsertData(Hash, out ExcMessage);
                    if (ExcMessage == string.Empty)
                    {
                        Message = "Personnel Information Updated Successfully!";
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        // On failure, the DAO's own ExcMessage text becomes Message instead of a
                        // fixed string.
                        if (ExcMessage != string.Empty)
                        {
                            Message = ExcMessage;
                            ResultType = Enums.Result.ExceptionCaught;
                        }
                    }
                }
                else if (Conversion.C.Str(Hash["METHOD"]) == "UNITMEMO")
                {
                    db = (IDao)ObjectFactory.CreateObject("TDSProjection");
                    // Neither Message nor ResultType is set here, so both keep the values they
                    // held before this call.
                    DataSource = db.InsertData(Hash, out ExcMessage);

                }

            }
        }

        void IModel.Load(Object dataEntry)
        {
            if (dataEntry is HybridDictionary)
            {
                Hash = (HybridDictionary)dataEntry;

                if (Conversion.C.Str(Hash["DAO"]) == "PERFORMANCE")
                {
                    IDao db = null;
                    if (Conversion.C.Str(Hash["METHOD"]) == "SELECT")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSProjection");
                        // SELECT uses SelectObject, unlike the SelectData calls in the other read
                        // branches.
                        DataSource = db.SelectObject(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (Conversion.C.Str(Hash["METHOD"]) == "BEHEADCALCULATIONPROGRESS")
                    {
                        // The progress key is derived from the METHOD string itself, which here is
                        // "BEHEADCALCULATIONPROGRESS".
                        string processKey = IXTARIX.Model.DAO.TDSFunctions.GetProgressKey(Conversion.C.Str(Hash["METHOD"]));

                        // The record starts at zero. This branch publishes it only once, after the
                        // work below, with Status 100 and both Count and CurrentPosition set to 1.
                        EasyPay.EntityProgStatus progressInfo = new EasyPay.EntityProgStatus();
                        progressInfo.Count = 0;
                        progressInfo.CurrentPosition = 0;
                        progressInfo.Name = string.Empty;
                        progressInfo.Status = 0;
                        // Stores CertificateProcess's result for this dictionary in the session
                        // under the current user's ActiveOperation key, the same key
                        // "SELECTCURSORSET" reads back. ExcMessage is not assigned here.
                        EasyPay.Utils.SessionValue.SetSessionValue(EasyPay.Users.ActiveOperation, IXTARIX.Model.DAO.TDSFunctions.CertificateProcess(Hash));
                        ResultType = Enums.Result.Success;
                        progressInfo.Status = 100;
                        // The chained assignment sets Count to 1 and then CurrentPosition to the
                        // same value, marking one step of one as complete.
                        progressInfo.CurrentPosition = progressInfo.Count = 1;
                        EasyPay.ProgressInfo.SetEntityStatus(processKey, progressInfo);
                    }

                    else if (Conversion.C.Str(Hash["METHOD"]) == "SELECTCURSORSET")
                    {
                        DataSet SecondaryDS;
                        // The cast expects a DataSet under ActiveOperation. This branch does not
                        // produce that value itself, so the session must already hold a DataSet
                        // containing MEMOSETSQUERY.
                        SecondaryDS = (DataSet)EasyPay.Utils.SessionValue.GetSessionValue(EasyPay.Users.ActiveOperation);
                        // The presence of MAINTABLE marks setup as done. The first call on a
                        // session DataSet builds it, and later calls go straight to sorting.
                        if (!SecondaryDS.Tables.Contains("MAINTABLE"))
                        {
                            System.Data.DataTable Table;
                            // MAINTABLE starts as a full copy of MEMOSETSQUERY, schema and rows,
                            // taken before MEMOSETSQUERY is reordered.
                            Table = SecondaryDS.Tables["MEMOSETSQUERY"].Copy();
                            Table.TableName = "MAINTABLE";
                            SecondaryDS.Tables.Add(Table);
                            // Clearing the row filter makes the view, and so the ToTable copy
                            // below, include every row.
                            SecondaryDS.Tables["MEMOSETSQUERY"].DefaultView.RowFilter = "";

                            // This sort rule is applied again to MAINTABLE further down. Any sort
                            // text containing "desc", in any case, falls to Initials ascending.
                            // Otherwise, NAME_WITH_INITIALS or Name_With_Initial in the text
                            // selects a name-based order, and Name in the text picks the full-name
                            // column. For example, text containing NAME_WITH_INITIALS but not Name
                            // sorts by Initials ASC.
                            if (EasyPay.Users.QuerySortStatement.Contains(PersonnelColumns.NAME_WITH_INITIALS) && !EasyPay.Users.QuerySortStatement.ToLower().Contains("desc"))
                            {
                                if (EasyPay.Users.QuerySortStatement.Contains(OfficialFields.Name))
                                    SecondaryDS.Tables["MEMOSETSQUERY"].DefaultView.Sort = UnionColumns.PersonnelName + " ASC";
                                else
                                    SecondaryDS.Tables["MEMOSETSQUERY"].DefaultView.Sort = UnionColumns.Initials + " ASC";
                            }
                            else if (EasyPay.Users.QuerySortStatement.Contains(OfficialFields.Name_With_Initial) && !EasyPay.Users.QuerySortStatement.ToLower().Contains("desc"))
                            {
                                if (EasyPay.Users.QuerySortStatement.Contains(OfficialFields.Name))
                                    SecondaryDS.Tables["MEMOSETSQUERY"].DefaultView.Sort = OfficialFields.Name + " ASC";
                                else
                                    SecondaryDS.Tables["MEMOSETSQUERY"].DefaultView.Sort = OfficialFields.NameWithInitial + " ASC";
                            }
                            else
                                SecondaryDS.Tables["MEMOSETSQUERY"].DefaultView.Sort = UnionColumns.Initials + " ASC";

                            // ToTable materialises the sorted view. Clearing the table and merging
                            // the copy back stores the rows in that order in MEMOSETSQUERY itself,
                            // not just in its view.
                            System.Data.DataTable Temp = SecondaryDS.Tables["MEMOSETSQUERY"].DefaultView.ToTable();
                            SecondaryDS.Tables["MEMOSETSQUERY"].Clear();
                            SecondaryDS.Tables["MEMOSETSQUERY"].Merge(Temp);

                            System.Data.DataRelation relation;
                            // MEMOSETSQUERY's TANNum column is the parent and MAINTABLE's
                            // TAN_NUMBER is the child. This constructor also creates constraints,
                            // so duplicate TANNum values, or child TAN numbers missing from the
                            // parent, make the Add below throw.
                            relation = new System.Data.DataRelation(
                               "PERSONNELRELATION",
                               SecondaryDS.Tables["MEMOSETSQUERY"].Columns[UnionColumns.TANNum],
                               SecondaryDS.Tables["MAINTABLE"].Columns[PersonnelColumns.TAN_NUMBER]
                               );

                            SecondaryDS.Relations.Add(relation);
                            System.Data.DataColumn CLN, CLN1, CLN2;
                            // The three columns are looked up through the relation's parent table,
                            // MEMOSETSQUERY. Columns with the same names and types are then added
                            // to MAINTABLE.
                            CLN = SecondaryDS.Tables["MAINTABLE"].ParentRelations["PERSONNELRELATION"].ParentTable.Columns[OfficialFields.Name_With_Initial];
                            CLN1 = SecondaryDS.Tables["MAINTABLE"].ParentRelations["PERSONNELRELATION"].ParentTable.Columns[PersonnelColumns.NAME_WITH_INITIALS];
                            CLN2 = SecondaryDS.Tables["MAINTABLE"].ParentRelations["PERSONNELRELATION"].ParentTable.Columns[UnionColumns.PMNumber];
                            SecondaryDS.Tables["MAINTABLE"].Columns.Add(CLN.ColumnName, CLN.DataType, "");
                            SecondaryDS.Tables["MAINTABLE"].Columns.Add(CLN1.ColumnName, CLN1.DataType);
                            SecondaryDS.Tables["MAINTABLE"].Columns.Add(CLN2.ColumnName, CLN2.DataType);
                        }
                        // Runs on every call, so a changed QuerySortStatement re-sorts MAINTABLE's
                        // view without redoing the setup.
                        if (EasyPay.Users.QuerySortStatement.Contains(PersonnelColumns.NAME_WITH_INITIALS) && !EasyPay.Users.QuerySortStatement.ToLower().Contains("desc"))
                        {
                            if (EasyPay.Users.QuerySortStatement.Contains(OfficialFields.Name))
                                SecondaryDS.Tables["MAINTABLE"].DefaultView.Sort = UnionColumns.PersonnelName + " ASC";
                            else
                                SecondaryDS.Tables["MAINTABLE"].DefaultView.Sort = UnionColumns.Initials + " ASC";
                        }
                        else if (EasyPay.Users.QuerySortStatement.Contains(OfficialFields.Name_With_Initial) && !EasyPay.Users.QuerySortStatement.ToLower().Contains("desc"))
                        {
                            if (EasyPay.Users.QuerySortStatement.Contains(OfficialFields.Name))
                                SecondaryDS.Tables["MAINTABLE"].DefaultView.Sort = OfficialFields.Name + " ASC";
                            else
                                SecondaryDS.Tables["MAINTABLE"].DefaultView.Sort = OfficialFields.NameWithInitial + " ASC";
                        }
                        else
                            SecondaryDS.Tables["MAINTABLE"].DefaultView.Sort = UnionColumns.Initials + " ASC";

                        // Returns a new table in view order, while MAINTABLE stays in the session
                        // DataSet for the next call.
                        DataSource = SecondaryDS.Tables["MAINTABLE"].DefaultView.ToTable();

                        ResultType = Enums.Result.Success;
                    }

                    else if (Conversion.C.Str(Hash["METHOD"]) == "GETDIVISION")
                    {
                        // GETDIVISION, GETSUBDIVISION and SELECTDESIGNATION differ only in the
                        // METHOD string that SelectData receives inside the dictionary.
                        db = (IDao)ObjectFactory.CreateObject("TDSProjection");
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["METHOD"]) == "GETSUBDIVISION")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSProjection");
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["METHOD"]) == "SELECTDESIGNATION")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSProjection");
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // The progress and cursor branches do not assign ExcMessage, so after them
                    // this check reads an earlier value, and a non-empty one overrides their
                    // Success.
                    if (!Conversion.C.IsEmpty(ExcMessage))
                    {
                        Message = "Internal Server Error!";
                        ResultType = Enums.Result.ExceptionCaught;
                        return;
                    }
                }
            }
        }
        #endregion
    }
}
