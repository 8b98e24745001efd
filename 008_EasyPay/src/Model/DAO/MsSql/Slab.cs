/*
 * Reads and writes pay master, category and employee pay data for the current company. Each method
 * checks that the argument is a HybridDictionary, picks a branch from the SelectCommandType entry,
 * builds SQL text and runs it through its own MSDataTier. SelectDataSet renames the returned
 * tables so they can be read by name. InsertData and DeleteData gather several statements in a
 * StringBuilder and send the whole batch in one UpdateDB call. InsertData first deletes existing
 * pay rows, then adds one tblCat insert and a set of tblempcat updates for each array row.
 * CheckRecordExist picks its condition from the CRUD mode instead of the command type.
 */
using System.Data;
using System.Collections.Specialized;
using DAL;
using System.Text;

namespace EasyPay.Model.DAO.MsSql
{
    public class Slab : BaseDao, IDao
    {
        private MSDataTier objDB = new MSDataTier();
        public Slab()
        {
        }
        DataTable IDao.SelectData(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;
            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash;
                objHash = (HybridDictionary)DataTransferObject;
                string strSelectCommand = string.Empty;
                if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.Fetch))
                {
                    // DataLayerConstants.Select supplies the opening keyword here, while the other
                    // branches write it inline.
                    strSelectCommand = DataLayerConstants.Select + " * from tblPayMaster where Cmpid=" + Users.CompanyID;
                }
                else if (ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.FeachSingle)
                {
                    // A StringTable fragment follows the company filter directly.
                    strSelectCommand = "Select * from tblPayMaster where Cmpid=" + Users.CompanyID + StringTable.ResolveString(142985128);
                }
                else if (ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.SelectData)
                {
                    // The PayID value is converted with ValueConverter.Int but compared with Empno
                    // as quoted text, and rows are ordered by Phid: PayID 12 gives Empno='12'.
                    strSelectCommand = "Select * from tblEmpPayHead where Cmpid=" + Users.CompanyID +
                    " And Empno='" + ValueConverter.Int(objHash[DataLayerConstants.PayID]) + "' order by Phid";
                }
                // With no matching command type, the empty command is still passed to
                // ExecuteDataTable.
                return objDB.ExecuteDataTable(strSelectCommand, out ErrorText);

            }
            return null;
        }


        DataSet IDao.SelectDataSet(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;
            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash = (HybridDictionary)DataTransferObject;
                if (ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.SelectCommon)
                {
                    // A StringTable fragment is appended directly after the company id.
                    string strSelectCommand = "Select * from tblEmpPayDtl t1 where Cmpid=" + Users.CompanyID + StringTable.ResolveString(145128917);
                    DataSet ds = objDB.ExecuteDataSet(strSelectCommand, out ErrorText);
                    // The first table is renamed to DataLayerConstants.Results, and a second one,
                    // when returned, to tblEmpPay, so both can be found by name.
                    if (ds.Tables[0] != null)
                    {
                        ds.Tables[0].TableName = DataLayerConstants.Results;
                    }
                    if (ds.Tables.Count > 1)
                    {
                        if (ds.Tables[1] != null)
                        {
                            ds.Tables[1].TableName = "tblEmpPay";
                        }
                    }
                    return ds;
                }
                else if (ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.SelectCommonGrade)
                {

                    string strSelectCommand = string.Empty;
                    // The first statement is a StringTable query for the company ending in " ;",
                    // and the grade statements follow it in the same batch.
                    strSelectCommand = StringTable.ResolveString(144703617) + Users.CompanyID + " ;";
                    // EmpType 0 uses one form of the grade query, which adds the company id twice.
                    // Any other EmpType uses a form that adds the PayGrade twice. Both forms end
                    // with YearPmn.
                    if (ValueConverter.Int(objHash[DataLayerConstants.EmpType]) == 0)
                    {
                        strSelectCommand = strSelectCommand + StringTable.ResolveString(145128888) + ValueConverter.StrDBSafe(objHash[DataLayerConstants.PayGrade]) +
                                           StringTable.ResolveString(144708148) + Users.CompanyID +
                                           StringTable.ResolveString(144708343) + Users.CompanyID +
                                           StringTable.ResolveString(144527709) + ValueConverter.StrDBSafe(objHash[DataLayerConstants.YearPmn]);

                    }
                    else
                    {

                        strSelectCommand = strSelectCommand + StringTable.ResolveString(144708283) + ValueConverter.StrDBSafe(objHash[DataLayerConstants.PayGrade]) +
                                           StringTable.ResolveString(144707643) + ValueConverter.StrDBSafe(objHash[DataLayerConstants.PayGrade]) +
                                           StringTable.ResolveString(145128382) + ValueConverter.StrDBSafe(objHash[DataLayerConstants.YearPmn]);
                    }
                    // The shared tail adds a query with PayGrade, a value read under a StringTable
                    // key, the company id and YearPmn, then five more fragments each followed by
                    // the company id, and ends with " ;".
                    strSelectCommand = strSelectCommand + StringTable.ResolveString(144711639) + ValueConverter.StrDBSafe(objHash[DataLayerConstants.PayGrade]) +
                                       StringTable.ResolveString(144711010) + ValueConverter.StrDBSafe(objHash[StringTable.ResolveString(145127980)]) +
                                       StringTable.ResolveString(144711074) + Users.CompanyID +
                                       StringTable.ResolveString(144527709) + ValueConverter.StrDBSafe(objHash[DataLayerConstants.YearPmn]) +
                                       StringTable.ResolveString(144711062) + Users.CompanyID +
                                       StringTable.ResolveString(144710771) + Users.CompanyID +
                                       StringTable.ResolveString(144710749) + Users.CompanyID +
                                       StringTable.ResolveString(144710660) + Users.CompanyID +
                                       StringTable.ResolveString(144710895) + Users.CompanyID + " ;";
                    DataSet ds = objDB.ExecuteDataSet(strSelectCommand, out ErrorText);
                    // Tables are named in the order they come back: the first becomes
                    // tblEmpPayDtlPrint, and the second and third take StringTable names when more
                    // than one table is returned.
                    if (ds.Tables[0] != null)
                    {
                        ds.Tables[0].TableName = "tblEmpPayDtlPrint";
                    }
                    if (ds.Tables.Count > 1)
                    {
                        if (ds.Tables[1] != null)
                        {
                            ds.Tables[1].TableName = StringTable.ResolveString(145127987);
                        }
                        if (ds.Tables[2] != null)
                        {
                            ds.Tables[2].TableName = StringTable.ResolveString(143367236);
                        }
                    }
                    return ds;
                }
            }
            return null;
        }


        int IDao.InsertData(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;
            // All statements for this call are collected here and then run together by one
            // UpdateDB call.
            StringBuilder strInsertCommand = new StringBuilder();
            int i = 0;
            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash;
                objHash = (HybridDictionary)DataTransferObject;

                if (ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.Insert)
                {
                    int intPayID = ValueConverter.Int(objHash[DataLayerConstants.PayID]);
                    // The batch starts by deleting the company's tblPayMaster and tblpays rows
                    // whose Payid equals the PayType value.
                    strInsertCommand.Append("Delete from tblPayMaster where Cmpid = " + Users.CompanyID + " And Payid=" + ValueConverter.Int(objHash[DataLayerConstants.PayType]) + "; ");
                    strInsertCommand.Append("DELETE from tblpays  where Cmpid=" + Users.CompanyID + " And Payid=" + ValueConverter.Int(objHash[DataLayerConstants.PayType]) + " ;");
                    strInsertCommand.Append(StringTable.ResolveString(145127742));

                    // Each row of this two-dimensional array holds HScale in column 0, PayMax in
                    // column 1, a string[] of categories in column 2 and a matching double[] of
                    // amounts in column 3. GetUpperBound(0) + 1 is the row count, so 3 rows give
                    // indexes 0 to 2.
                    object[,] araayCat = (object[,])objHash[DataLayerConstants.CatValueArraay];
                    for (int index = 0; index < araayCat.GetUpperBound(0) + 1; index++)
                    {
                        double HScale = ValueConverter.Dbl(araayCat[index, 0]);
                        double PayMax = ValueConverter.Dbl(araayCat[index, 1]);
                        string[] strEmpCat = (string[])araayCat[index, 2];
                        double[] dblPay = (double[])araayCat[index, 3];
                        // In the tblCat insert, Payid takes the PayID value and SalCat the PayType
                        // value, while the deletes above match Payid against PayType.
                        strInsertCommand.AppendFormat(" Insert into tblCat (Cmpid, Payid, HScale, PayMax, SalCat) " +
                        "  Values({0},{1},{2},{3},{4});", Users.CompanyID, ValueConverter.Int(objHash[DataLayerConstants.PayID]), HScale, PayMax,
                                            ValueConverter.Int(objHash[DataLayerConstants.PayType]));
                        // A StringTable fragment follows each tblCat insert.
                        strInsertCommand.Append(StringTable.ResolveString(145127488));

                        // strEmpCat and dblPay are read at the same index, so dblPay needs at
                        // least as many entries as strEmpCat. Categories A and B with amounts 100
                        // and 200 add two tblempcat updates.
                        for (int i1 = 0; i1 < strEmpCat.GetUpperBound(0) + 1; i1++)
                        {
                            string strCat = ValueConverter.StrDBSafe(strEmpCat[i1]);
                            double doCat = ValueConverter.Dbl(dblPay[i1]);
                            // Each update copies Pamax from tblCat into tblempcat.Payamt for rows
                            // of the same company and Placid, where the tblCat row has this
                            // category and this amount.
                            strInsertCommand.AppendFormat("Update tblempcat t1 " +
                                " SET t1.Payamt=t2.Pamax " +
                                " from tblCat t2 where t1.Cmpid={0} and t1.Cmpid=t2.Cmpid and t1.Placid=t2.Placid and t2.Cat='{1}' and t2.Payamt={2}; "
                                , Users.CompanyID, strCat, doCat);
                        }
                    }

                }

                // UpdateDB runs the whole batch, including an empty one when the command type is
                // not Insert, and its result is returned.
                i = objDB.UpdateDB(strInsertCommand.ToString(), out ErrorText);
                return i;
            }
            return 0;
        }

        int IDao.DeleteData(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;
            StringBuilder strDeleteCommand = new StringBuilder();
            int i = 0;
            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash = (HybridDictionary)DataTransferObject;
                if (ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.Delete)
                {
                    // Both deletes use the same filter: the company id, two values read under
                    // StringTable keys and converted with ValueConverter.Dbl, and the company id
                    // again.
                    strDeleteCommand.Append("Delete from tblPayMaster where Cmpid = " + Users.CompanyID +
                        StringTable.ResolveString(145114986) + ValueConverter.Dbl(objHash[StringTable.ResolveString(145114946)]) +
                        StringTable.ResolveString(145114973) + ValueConverter.Dbl(objHash[StringTable.ResolveString(145114933)]) +
                        StringTable.ResolveString(143254392) + Users.CompanyID + "; ");
                    strDeleteCommand.Append("DELETE from tblpays  where Cmpid=" + Users.CompanyID +
                        StringTable.ResolveString(145114986) + ValueConverter.Dbl(objHash[StringTable.ResolveString(145114946)]) +
                        StringTable.ResolveString(145114973) + ValueConverter.Dbl(objHash[StringTable.ResolveString(145114933)]) +
                        StringTable.ResolveString(143254392) + Users.CompanyID + " ;");
                }

                // As in InsertData, the batch is run even when the command type did not match and
                // the builder is empty.
                i = objDB.UpdateDB(strDeleteCommand.ToString(), out ErrorText);
                return i;
            }
            return 0;
        }

        bool IDao.CheckRecordExist(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;
            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash = (System.Collections.Specialized.HybridDictionary)DataTransferObject;
                string strCondition = string.Empty;
                // The CRUD entry is unboxed directly, so a missing entry, or one of another type,
                // throws instead of returning false.
                if ((int)objHash[DataLayerConstants.CRUD] == (int)Enums.CRUDMode.Insert)
                {
                    strCondition = StringTable.ResolveString(145114884) + Users.CompanyID + StringTable.ResolveString(145115090) +
                                   ValueConverter.StrDBSafe(objHash[DataLayerConstants.PayHeadDes]) + StringTable.ResolveString(143288107);
                }

                else if ((Enums.CRUDMode)objHash[DataLayerConstants.CRUD] == Enums.CRUDMode.Update)
                {
                    // For Update, the name condition gets one more StringTable fragment followed
                    // by the PayID as a number.
                    strCondition = StringTable.ResolveString(145114884) + Users.CompanyID + StringTable.ResolveString(145115090) +
                                   ValueConverter.StrDBSafe(objHash[DataLayerConstants.PayHeadDes]) + StringTable.ResolveString(145115067) +
                                   ValueConverter.Int(objHash[DataLayerConstants.PayID]);
                }
                // Any other CRUD mode leaves strCondition empty, and it is still passed to
                // checkloginexist.
                return objDB.checkloginexist(strCondition, out ErrorText);

            }
            return false;
        }

    }

}
