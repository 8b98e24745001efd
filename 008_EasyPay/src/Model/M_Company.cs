/*
 * Manages company records passed in as a HybridDictionary, dispatching on an action value held
 * under one resolved key to a company DAO made by ObjectFactory. Save covers inserts, updates
 * guarded by existence checks, and exporting a query result to an XML file whose path comes from
 * the dictionary. Load covers queries and reading that XML file back into a DataTable. Some
 * successful saves write an entry through AuditController, and one action stores the new company's
 * id in Users.CompanyID. Each path leaves its outcome in the inherited DataSource, ResultType,
 * Message and ExcMessage members, often returning early once they are set.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using EasyPay;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    /// <summary>
    /// Pretend summary for M_Company
    /// </summary>
    public class M_Company : ModelBase, IModel
    {
        #region Default Constructor

        public M_Company()
        {

        }
        #endregion Default Constructor

        #region IModel Members

        /// <summary>
        /// The three entry points differ only in the CRUDMode handed to the private Save. Save
        /// branches on the dictionary's action value and uses the mode only as the mode recorded in
        /// audit entries.
        /// </summary>
        void IModel.Save(object c)
        {
            Save(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }
        #endregion IModel Members
        #region Private Methods
        private object Save(object c, bool NewRecord)
        {
            return c;
        }

        private void Save(object c, Enums.CRUDMode Mode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143362013));

                    // Used only by the export branch.
                    System.Data.DataTable dt;

                    // The first group holds two action values, which go through SelectObject or
                    // UpdateData and get a success message. Every other action falls to the else
                    // branch below.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144357488) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144347349))
                    {
                        // For the first of the two actions, an existing record stops the save with
                        // an Alert. ExcMessage is also filled, so callers that test it see a
                        // non-empty message. If the check returns false, the ExcMessage it wrote
                        // is replaced by the next DAO call.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144357488) && dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = StringTable.ResolveString(146624301);
                            ExcMessage = StringTable.ResolveString(146624301);
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        // UpdateData runs only for the second action, and only when the dictionary
                        // has no entry under this further key. The first action, and the second
                        // one with that entry present, go through SelectObject.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144347349) && Hash[StringTable.ResolveString(144350216)] == null)
                            this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                        else
                            this.DataSource = dao.SelectObject(this.Hash, out this.ExcMessage);
                        if (ValueConverter.IsEmpty(ExcMessage))
                        {
                            ResultType = Enums.Result.Success;
                            Message = StringTable.ResolveString(146574911);
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144357488))
                            {
                                // DataSource is read as text and split on '|', and the part before
                                // the first bar becomes Users.CompanyID; for example, "57|ABC"
                                // gives 57.
                                Users.CompanyID = ValueConverter.Int(DataSource.ToString().Split('|')[0]);
                            }
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144347349))
                            {
                                // The audit entry carries the current Users.CompanyID and
                                // CompanyCode together with the mode passed to Save. The return
                                // ends the method here.
                                EasyPay.Core.AuditController.WriteAudit(Users.CompanyID.ToString(), Users.CompanyCode.ToString(), StringTable.ResolveString(146624272), null, Mode, EasyPay.Core.AuditController.AuditTypes.Company_Information);
                                return;
                            }
                        }
                        else
                        {
                            ResultType = Enums.Result.Error;
                            Message = StringTable.ResolveString(146624501);
                            return;
                        }
                    }
                    else
                    {
                        // Insert action: InsertData runs; any DAO message gives Error with the
                        // generic message, otherwise the result is Success.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146624504))
                        {
                            this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
                            if (!ValueConverter.IsEmpty(ExcMessage))
                            {
                                ResultType = Enums.Result.Error;
                                Message = StringTable.ResolveString(143364489);
                                return;
                            }
                            this.ResultType = Enums.Result.Success;
                            Message = StringTable.ResolveString(146575280);
                        }
                        else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144343269) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144347651) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144344690) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144347211))
                        {
                            // Of the four update actions, only this one checks for an existing
                            // record first. A hit returns Alert, with Message and ExcMessage taken
                            // from two different string-table entries.
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144344690))
                                if (dao.CheckRecordExist(Hash, out ExcMessage))
                                {
                                    Message = StringTable.ResolveString(146624301);
                                    ExcMessage = StringTable.ResolveString(146624477);
                                    ResultType = Enums.Result.Alert;
                                    return;
                                }
                            this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                            // ResultType is Error when the DAO reports a message. The audit
                            // depends on ExcMessage equalling string.Empty, so a null value also
                            // skips it.
                            if (!ValueConverter.IsEmpty(ExcMessage))
                            {
                                ResultType = Enums.Result.Error;
                                Message = StringTable.ResolveString(143364489);
                                return;
                            }
                            this.ResultType = Enums.Result.Success;
                            Message = StringTable.ResolveString(146578743);
                            if (ExcMessage == string.Empty)
                            {
                                // The audit text is a string-table prefix, then the dictionary
                                // value under a further key, then a string-table suffix.
                                EasyPay.Core.AuditController.WriteAudit(Users.CompanyID.ToString(), Users.CompanyCode, StringTable.ResolveString(146624384) + ValueConverter.Str(Hash[StringTable.ResolveString(146624401)]) + StringTable.ResolveString(146624102), null, Mode, EasyPay.Core.AuditController.AuditTypes.Company_Information);
                                return;
                            }
                        }
                        else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144358721))
                        {
                            // Export: SelectData must return a table and no message, and a null
                            // table is treated as an error as well.
                            dt = dao.SelectData(Hash, out ExcMessage);
                            if (!ValueConverter.IsEmpty(ExcMessage) || dt == null)
                            {
                                ResultType = Enums.Result.Error;
                                Message = StringTable.ResolveString(143364489);
                                return;
                            }
                            // The table is named before it is written; the import branch in Load
                            // gives its table the same name.
                            dt.TableName = StringTable.ResolveString(146571289);
                            // WriteXml with XmlWriteMode.WriteSchema writes the table schema
                            // inline ahead of the rows, and the final true also writes any related
                            // child tables. The target path is the dictionary value under the
                            // resolved file key, which Load's import branch reads from.
                            dt.WriteXml(ValueConverter.Str(Hash[StringTable.ResolveString(143146822)]), XmlWriteMode.WriteSchema, true);
                            // ExcMessage is cleared after a successful write, so callers testing
                            // it see no error.
                            ExcMessage = String.Empty;
                            ResultType = Enums.Result.Success;
                            return;
                        }
                        else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144351073))
                        {
                            // ResultType and Message are first set to success values and then
                            // replaced by the ExcMessage test below, so only that test decides the
                            // outcome.
                            this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                            this.ResultType = Enums.Result.Success;
                            Message = StringTable.ResolveString(146575280);
                            if (ValueConverter.IsEmpty(ExcMessage))
                            {
                                ResultType = Enums.Result.Success;
                                Message = StringTable.ResolveString(146574870);                           }
                            else
                            {
                                ResultType = Enums.Result.Error;
                                Message = StringTable.ResolveString(143364489);
                                return;
                            }
                        }
                    }
                }
            }
        }
        #endregion Private Methods
        #region Query
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {

                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143362013));

                    // Seven action values share one SelectData call. These query branches set
                    // ResultType to Success whatever ExcMessage holds, so callers must inspect
                    // ExcMessage themselves.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144359351) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144358978) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144359182) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144359160) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144359149) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144358808) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144359101))
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146624119))
                    {
                        // Import branch: the table starts empty and takes its columns from the
                        // schema that the export branch writes into the file.
                        DataTable dt = new DataTable();
                        dt.TableName = StringTable.ResolveString(146571289);
                        try
                        {
                            XmlReaderSettings settings = new XmlReaderSettings();
                            // The reader rejects DTDs and has no resolver for external resources.
                            // A file containing a DTD makes the read throw, and the catch below
                            // turns that into an Alert.
                            settings.DtdProcessing = DtdProcessing.Prohibit;
                            settings.XmlResolver = null;
                            using (XmlReader reader = XmlReader.Create(ValueConverter.Str(Hash[StringTable.ResolveString(143146822)]), settings))
                            {
                                dt.ReadXml(reader);
                            }
                        }
                        catch (Exception e)
                        {
                            string MyErr = e.ToString();
                            // Any failure to open or parse the file, including a missing path,
                            // yields an Alert with the same string-table message in both Message
                            // and ExcMessage. DataSource keeps its previous value.
                            Message = StringTable.ResolveString(146624075);
                            ExcMessage = StringTable.ResolveString(146624075);
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        // DataSource gets the filled table only after the read has succeeded.
                        DataSource = dt;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143116073))
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144358014) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144358032) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144357888))
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                }
            }
        }
        #endregion Query

        #region Delete
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143362013));
                    // Delete has no action dispatch: any dictionary that passes the gate goes to
                    // DeleteData, and ExcMessage alone picks success or error.
                    this.DataSource = dao.DeleteData(this.Hash, out this.ExcMessage);
                    if (ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = StringTable.ResolveString(146574924);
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

        #endregion Delete
    }
}
