/*
 * Handles combo-grid requests, passed as a HybridDictionary, through a DAO created by
 * ObjectFactory, behind the same gate on one resolved key used by the other models. Create maps to
 * insert, while Update and IModel.Save both map to update. Results go into the inherited
 * DataSource, ResultType and Message members, and a non-empty ExcMessage from the DAO marks an
 * error.
 */
using System.Collections.Specialized;
using System.Xml.Serialization;
using EasyPay;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    /// <summary>
    /// Pretend summary for M_ComboGrid
    /// </summary>
    public class M_ComboGrid : ModelBase, IModel
    {
        #region Default Constructor

        public M_ComboGrid()
        {

        }
        #endregion Default Constructor

        #region IModel Members

        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Save passes Update, so the private Save calls UpdateData for it, just as it does for
        /// IModel.Update.
        /// </summary>
        void IModel.Save(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }
        #endregion IModel Members
        #region Query
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {


                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146624332));
                    // Only one action value triggers SelectData; any other value leaves DataSource
                    // unchanged.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146624348))
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // On error only ResultType changes here. Message keeps its earlier value,
                    // unlike in Delete and Save.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.ResultType = Enums.Result.Error;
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
                if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146624332));
                    // Once the gate passes, Delete calls DeleteData without checking any action
                    // value.
                    this.DataSource = dao.DeleteData(this.Hash, out this.ExcMessage);
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        this.ResultType = Enums.Result.Success;
                    }
                }
            }
        }
        #endregion Delete

        #region Private Methods
        private void Save(object c, Enums.CRUDMode Mode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146624332));

                    // Mode alone decides the DAO call: Save inserts and Update updates. Any other
                    // mode skips both calls, and the ExcMessage check below then reads the message
                    // left by an earlier call.
                    if (Mode == Enums.CRUDMode.Save)
                    {
                        this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
                    }
                    else if (Mode == Enums.CRUDMode.Update)
                    {
                        this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                    }

                    // ResultType ends as Error, with the generic string-table message, when the
                    // DAO filled ExcMessage, and as Success otherwise.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        this.ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        this.ResultType = Enums.Result.Success;

                    }
                }
            }
        }
        #endregion Private Methods
    }
}
