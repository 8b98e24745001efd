/*
 * Passes requests given as a HybridDictionary to a single DAO resolved by name. Save inserts or
 * updates depending on the action, and each succeeding write sets its own success message. When
 * the DAO reports an error, the raw ExcMessage is shown as Message. Load sends three actions to
 * the same SelectData call and, on error, shows a generic message instead. Results come back
 * through the inherited DataSource, Message, ExcMessage and ResultType.
 */
using System.Collections.Specialized;

using NHibernate;
using NHibernate.Criterion;

using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPayDomain;


namespace EasyPay.Model
{
    public class M_ThreadERP_Sync : ModelBase, IModel
    {
        #region [IModel interface implementation. Note that none of the methods other than CrudLoad return a useful data]

        public M_ThreadERP_Sync()
        {
        }

        void IModel.Save(object c)
        {
            // OverWrite, Save and Update all reach the same private Save; the mode itself does not
            // change what runs.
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

        #endregion


        #region "Save(CRUD+) Methods"

        /// <summary>
        /// Used to Save(CrElSv), Create(Cr only), Update(El only)
        /// </summary>
        private void Save(object c, Enums.CRUDMode pMode)
        {
            if ((c is HybridDictionary))
            {
                Hash = (HybridDictionary)c;

                // Only the DAO mode is handled; any other mode, or input that is not a
                // HybridDictionary, leaves the result state unchanged.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao Dao = null;
                    string action = ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]);
                    // The insert action returns its result into DataSource and sets a success
                    // message that is different from the one the update action sets.
                    if (action == StringTable.ResolveString(145166885))
                    {
                        Dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145887042));
                        DataSource = Dao.InsertData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(146574911);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(145224744))
                    {
                        Dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145887042));
                        DataSource = Dao.UpdateData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(145887065);
                        ResultType = Enums.Result.Success;
                    }

                    // On failure the DAO's own error text replaces Message, unlike Load, which
                    // uses a generic message. If no action matched, the check sees whatever
                    // ExcMessage already held.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion

        #region "Load Methods"

        /// <summary>
        /// Used to GetList, View (CrUmDe)
        /// </summary>
        void IModel.Load(object c)
        {
            if ((c is HybridDictionary))
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = null;
                    string action = ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]);
                    // Any of the three actions runs the same SelectData call; the DAO decides from
                    // Hash what to return.
                    if (action == StringTable.ResolveString(145167545)
                        || action == StringTable.ResolveString(145167180)
                        || action == StringTable.ResolveString(145167260))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145887042));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // A non-empty ExcMessage turns the Success above into Error with a generic
                    // message; the detail stays in ExcMessage.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion

    }
}
