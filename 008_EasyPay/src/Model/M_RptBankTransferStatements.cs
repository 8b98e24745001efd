/*
 * Builds bank transfer statement report data from a HybridDictionary passed in as sender. Load
 * first checks one entry against a fixed value, then branches on a second entry that names the
 * operation. One operation runs two DAO queries in sequence, stores each result back into the
 * dictionary, builds DataSource from that dictionary and refreshes a session value. The other two
 * operations hand a single DAO result to DataSource. Save, Create and Update forward to
 * manipulateTable, which has an empty body like Delete, so those calls change nothing here.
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
using System.Xml.Linq;

using EasyPay.Core;
using EasyPay.Model.DAO;
using System.Collections.Generic;

namespace EasyPay.Model
{
    public class M_RptBankTransferStatements : ModelBase, IModel
    {
        public M_RptBankTransferStatements()
            : base()
        {
            ;
        }

        #region IModel Members

        /// <summary>
        /// The three write entry points differ only in the CRUD mode they pass on, and
        /// manipulateTable does not use that mode or the sender.
        /// </summary>
        void IModel.Save(object sender)
        {
            manipulateTable(sender, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object sender)
        {
            manipulateTable(sender, Enums.CRUDMode.Save);
        }

        void IModel.Update(object sender)
        {
            manipulateTable(sender, Enums.CRUDMode.Update);
        }

        #endregion

        #region Private Methods

        private object AutoPayToBankExcelTable(object sender, bool replace)
        {
            return sender;
        }

        private void manipulateTable(object sender, Enums.CRUDMode crudMode)
        {
        }

        /// <summary>
        /// Does nothing unless sender is a HybridDictionary. The cast keeps the same reference, so
        /// every write to Hash below is also seen in the caller's dictionary.
        /// </summary>
        void IModel.Load(object sender)
        {
            if (sender is HybridDictionary)
            {
                Hash = (HybridDictionary)sender;

                // Gate check: no query runs unless this entry's string form equals the fixed
                // value. If it does not, Load leaves DataSource, Message and ResultType as they
                // were.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146606600))
                    {
                        // The operation entry is overwritten before the first DAO call, so that
                        // DAO receives a different selector from the one that chose this branch.
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144915024);

                        EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145907414));
                        // Each DAO call overwrites ExcMessage, so every call's message is also
                        // collected in loadError.
                        Hash[StringTable.ResolveString(143325523)] = dao.SelectData(Hash, out ExcMessage);
                        string loadError = ExcMessage;

                        // Puts back the value that chose this branch, so the second DAO and
                        // FormatOutput read it instead of the temporary one.
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(146606600);
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143294529));
                        // The cast throws InvalidCastException if SelectObject returns something
                        // other than a DataTable. A null result passes the cast.
                        Hash[StringTable.ResolveString(143325494)] = (DataTable)dao.SelectObject(Hash, out ExcMessage);
                        loadError += ExcMessage;

                        // FormatOutput gets the whole dictionary, which now holds both query
                        // results under their own keys.
                        DataSource = BankStatementUtility.FormatOutput(Hash, out ExcMessage);
                        loadError += ExcMessage;

                        // The old session value is removed first, so an earlier backup does not
                        // survive when Count is zero or BCLManipulateData returns false.
                        System.Web.HttpContext.Current.Session.Remove(StringTable.ResolveString(143311435));

                        int Count = ValueConverter.Int(Hash[StringTable.ResolveString(143285479)]);
                        if (Count > 0)
                        {
                            string backup = string.Empty;
                            // backup starts empty and is filled through ref. It is stored in
                            // session only when the call returns true.
                            if (BankStatementUtility.BCLManipulateData(ref backup, Hash))
                            {
                                System.Web.HttpContext.Current.Session[StringTable.ResolveString(143311435)] = backup;
                            }
                        }

                        // ExcMessage collects the messages of all three calls here, so the error
                        // check below also applies to this branch.
                        Message = StringTable.ResolveString(146631094); ExcMessage = loadError; ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143377364))
                    {
                        // Uses the same factory key as the first query of the combined branch but
                        // calls SelectDataSet. The next branch calls SelectData instead.
                        EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145907414));
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144914727))
                    {
                        EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145907414));
                        DataSource = dao.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }


                    // Applies to every branch: a non-empty ExcMessage replaces the Success set
                    // above with Error and a fixed error message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489); ResultType = Enums.Result.Error;
                        return;
                    }
                }
            }
        }

        void IModel.Delete(Object sender)
        {
        }

        #endregion
    }
}
