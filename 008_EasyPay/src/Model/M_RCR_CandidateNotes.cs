/*
 * Passes note create, update, load and delete requests from a HybridDictionary to a DAO created by
 * name, and records the outcome in DataSource, ResultType and Message. Each method acts only when
 * Hash has a fixed entry equal to a fixed string. A second entry then picks which DAO call runs.
 * Save, Create and Update all lead to the same Execute logic.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using EasyPay.Model.DAO;


namespace EasyPay.Model
{
    /// <summary>
    /// IModel is implemented explicitly, so its members are reachable only through an IModel
    /// reference.
    /// </summary>
    public class M_RCR_CandidateNotes : ModelBase, IModel
    {

        public M_RCR_CandidateNotes()
        {
        }


        #region IModel Members

        /// <summary>
        /// Save, Create and Update pass different CRUDMode values, and all three run the same
        /// branch checks in Execute.
        /// </summary>
        void IModel.Save(object c)
        {
            this.Execute(c,Enums.CRUDMode.OverWrite);            
        }

        void IModel.Create(object c)
        {
            this.Execute(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            this.Execute(c, Enums.CRUDMode.Update);
        }


        /// <summary>
        /// Method to handle C.R.U.D Operation.
        /// </summary>
        /// <param name="c">Dict of parameters</param>
        private void Execute(object c,Enums.CRUDMode e)
        {
            // Anything other than a HybridDictionary is ignored and leaves the result fields
            // unchanged.
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // The same string-table DAO name is used in Execute, Load and Delete in this
                    // class.
                    IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146646024));

                    // The insert and update checks are two separate ifs on the same Hash entry.
                    // Each one runs when its fixed string matches.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145687400))
                    {
                        this.DataSource = objDao.InsertData(this.Hash, out  this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        // Only the insert branch sets a success message. The update branch sets
                        // only ResultType unless an error occurs.
                        this.Message = StringTable.ResolveString(146575280);
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = StringTable.ResolveString(143364489);
                            this.ResultType = Enums.Result.Error;

                        }
                    }
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145654342))
                    {
                        // UpdateData's out parameter replaces ExcMessage, so the error check right
                        // after it reflects this call only.
                        this.DataSource = objDao.UpdateData(this.Hash, out  this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = StringTable.ResolveString(143364489);
                            this.ResultType = Enums.Result.Error;

                        }
                    }
                }

            }

        }
        /// <summary>
        /// Method to Load.
        /// </summary>
        /// <param name="c">Dict of Parameters</param>
        void IModel.Load(object c)
        {
            // Load runs only after the same gate check as Execute passes.
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {

                    IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146646024));
                    // Any of five Hash values loads a full data set. Any other value leaves
                    // DataSource, ResultType and Message unchanged.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145688324)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145669825)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145535539)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145656460)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145669077)
                        )
                    {
                       this.DataSource=objDao.SelectDataSet(this.Hash, out  this.ExcMessage);
                       this.ResultType = Enums.Result.Success;
                       // A non-empty ExcMessage turns the success into an error with a fixed
                       // message.
                       if (!ValueConverter.IsEmpty(this.ExcMessage))
                       {
                           this.Message = StringTable.ResolveString(143364489);
                           this.ResultType = Enums.Result.Error;

                       }

                    }


                }

            }

        }
        /// <summary>
        /// Method to Delete
        /// </summary>
        /// <param name="c">Dictionary of values in associated with indexes.</param>
        void IModel.Delete(object c)
        {
            // Delete sets the mode entry in Hash before choosing the branch, so the mode is
            // written even when no branch matches.
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    Hash[StringTable.ResolveString(143011686)] = Enums.CRUDMode.Delete;
                    IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146646024));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145687430))
                    {

                        // DeleteData runs with no prior existence check, and the result is marked
                        // as an error only if ExcMessage comes back non-empty.
                        this.DataSource = objDao.DeleteData(this.Hash, out  this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = StringTable.ResolveString(143364489);
                            this.ResultType = Enums.Result.Error;

                        }
                    }

                }

            }

        }
        #endregion


    }
}
