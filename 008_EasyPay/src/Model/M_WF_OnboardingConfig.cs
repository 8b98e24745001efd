/*
 * Inserts, reads and deletes records for requests passed as a HybridDictionary, after checking the
 * same gate entry as the other models. Writes insert only for the mode whose underlying value is
 * zero, and Load returns SelectData for three selector values. Delete removes through one DAO; for
 * one selector it first swaps to another DAO and message. Results go into the inherited
 * DataSource, ResultType, Message and ExcMessage, and the ExcMessage set by each DAO call decides
 * success or error.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using Conversion;


namespace EasyPay.Model
{
    public class M_WF_OnboardingConfig : ModelBase, IModel
    {
        #region Constructor


        public M_WF_OnboardingConfig()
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
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145944374));
                if (this.Hash[StringTable.ResolveString(143273004)].Str() == StringTable.ResolveString(143281673))
                {
                    // Only the mode with underlying value zero inserts. Update and the other modes
                    // call no DAO and go straight to the error check.
                    if (mode == 0)
                    {
                        dao.InsertData(this.Hash, out ExcMessage);
                        this.Message = StringTable.ResolveString(146574911);
                        this.ResultType = Enums.Result.Success;
                    }

                    // On failure Message and ExcMessage both get the same fixed text, which
                    // replaces the DAO's error text.
                    if (ExcMessage != string.Empty)
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = StringTable.ResolveString(143364489);
                        this.ExcMessage = StringTable.ResolveString(143364489);
                    }
                }
            }
        }

        void IModel.Load(Object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (this.Hash[StringTable.ResolveString(143273004)].Str() == StringTable.ResolveString(143281673))
                {
                    if (this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146720505) ||
                        this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(143793417) ||
                        this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146720407))
                    {
                        IDao onboarding = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145944374));

                        this.DataSource = onboarding.SelectData(this.Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }

                    // If none of the three selector values matches, this call did not set
                    // ExcMessage, so a value it already held decides the outcome.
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
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                // This default DAO is the same one Load uses. For the selector checked next it is
                // replaced by a second DAO and a specific message. For any other selector the
                // default DAO still performs the deletion.
                IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145944374));
                if (this.Hash[StringTable.ResolveString(143273004)].Str() == StringTable.ResolveString(143281673))
                {
                    if (this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(142992460))
                    {

                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143184264));
                        this.Message = StringTable.ResolveString(145944333);

                    }



                    dao.DeleteData(this.Hash, out ExcMessage);
                    // On success Message holds new text only if the swap above ran; otherwise it
                    // keeps its earlier value.
                    if (ExcMessage == string.Empty)
                    {
                        this.ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = StringTable.ResolveString(146627446);
                        this.ExcMessage = ExcMessage;

                    }
                }
            }

        }

        #endregion


    }
}
