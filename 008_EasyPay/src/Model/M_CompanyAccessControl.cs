/*
 * Saves and loads company access-control settings, passed as a HybridDictionary, through a DAO
 * from ObjectFactory, branching on the action value in the dictionary. Save runs UpdateData for
 * each of its three actions and writes an audit entry after two of them. Load runs SelectData for
 * four action values, and Delete does nothing. Outcomes land in the inherited DataSource,
 * ResultType and Message members.
 */
using System.Collections.Specialized;
using System.Xml.Serialization;
using EasyPay;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    /// <summary>
    /// Pretend summary for M_access control
    /// </summary>
    public class M_CompanyAccessControl : ModelBase, IModel
    {
        #region Default Constructor

        public M_CompanyAccessControl()
        {

        }
        #endregion Default Constructor

        #region IModel Members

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
        /// <summary>
        /// Unlike Load and the other models here, Save applies no gate on the first resolved key,
        /// so any HybridDictionary with a matching action is acted on. The Mode argument is not
        /// read, and both audit calls record Update.
        /// </summary>
        private void Save(object c, Enums.CRUDMode Mode)
        {
            if (c is HybridDictionary)
            {
                // The DAO is created before Hash is assigned, because creating it does not depend
                // on the dictionary.
                IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146624057));
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144400984))
                {
                    this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                    // Success requires ExcMessage to equal string.Empty exactly, so a null message
                    // takes the error branch.
                    if (ExcMessage == string.Empty)
                    {
                        this.ResultType = Enums.Result.Success;
                        this.Message = StringTable.ResolveString(146574911);
                        // The audit id is DataSource converted to int and back to text, so a
                        // returned 12 becomes "12". The second argument comes from the dictionary.
                        EasyPay.Core.AuditController.WriteAudit(ValueConverter.Int(DataSource).ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(146624018)]),StringTable.ResolveString(146624239), null, Enums.CRUDMode.Update, EasyPay.Core.AuditController.AuditTypes.Access_Control);
                    }
                    else
                    {
                        this.ResultType = Enums.Result.Error;
                        // On error, Message carries the DAO's own message rather than the generic
                        // string-table text that Load uses.
                        this.Message = ExcMessage;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144404339))
                {
                    this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                    if (ExcMessage == string.Empty)
                    {
                        this.ResultType = Enums.Result.Success;
                        this.Message = StringTable.ResolveString(146574911);
                        // This action works like the first one, except that the audit text appends
                        // a dictionary value to a string-table prefix.
                        EasyPay.Core.AuditController.WriteAudit(ValueConverter.Int(DataSource).ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(146624018)]), StringTable.ResolveString(146624250) + ValueConverter.Str(Hash[StringTable.ResolveString(146624202)]), null, Enums.CRUDMode.Update, EasyPay.Core.AuditController.AuditTypes.Access_Control);
                    }
                    else
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = ExcMessage;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144403742))
                {
                    // The third action updates without writing any audit entry.
                    this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                    if (ExcMessage == string.Empty)
                    {
                        this.ResultType = Enums.Result.Success;
                        this.Message = StringTable.ResolveString(146574911);
                    }
                    else
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = ExcMessage;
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
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146624057));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144350155))
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144349728))
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144349369) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144349561))
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // Any DAO message turns the Success set above into Error. When no action
                    // matched, this still tests the ExcMessage left from before.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion Query

        #region Delete
        /// <summary>
        /// Delete is empty: it reads nothing and leaves every result member as it was, so callers
        /// see the state from the previous call.
        /// </summary>
        void IModel.Delete(object c)
        {
        }
        #endregion Delete
    }
}
