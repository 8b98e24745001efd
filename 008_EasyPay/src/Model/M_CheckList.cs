/*
 * Routes check-list requests, passed in as a HybridDictionary, to one DAO object built by
 * ObjectFactory. Results are recorded in the inherited DataSource, ResultType and Message members.
 * Each IModel entry point stores the dictionary in Hash and acts only when the value under one
 * resolved key equals one resolved constant; otherwise it leaves state as it was. A second
 * resolved key holds an action value that picks the DAO call: InsertData or UpdateData for saves,
 * SelectData or SelectDataSet for loads, and DeleteData for deletes. Callers read the outcome from
 * the model's members after the call, since nothing is returned.
 */
using System.Collections.Specialized;
using System.Xml.Serialization;
using EasyPay;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    /// <summary>
    /// Pretend summary for M_CheckList
    /// </summary>
    public class M_CheckList : ModelBase, IModel
    {
        #region Default Constructor

        public M_CheckList()
        {

        }
        #endregion Default Constructor
		#region IModel Members
		/// <summary>
		/// IModel.Save, Create and Update differ only in the CRUDMode they pass to the private
		/// Save. That Save picks its DAO call from the action value in the dictionary, not from the
		/// mode.
		/// </summary>
		void IModel.Save(object c)
		{
			Save(c,Enums.CRUDMode.OverWrite);
		}
		void IModel.Create(object c) 
		{
			Save(c,Enums.CRUDMode.Save);
		}
		void IModel.Update(object c) 
		{
			Save(c,Enums.CRUDMode.Update);
		}
		#endregion IModel Members
		#region Private Methods
        private object Save(object c, bool NewRecord)
		{
			return c;
        }

        /// <summary>
        /// Input that is not a HybridDictionary is ignored entirely, so Hash, DataSource and
        /// ResultType keep their prior values.
        /// </summary>
        private void Save(object c, Enums.CRUDMode Mode)
		{
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                IDao dao = null;
                // Gate: Save touches the DAO only when this entry matches. ValueConverter.Str
                // turns the entry into a string for the comparison.
                if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146624380));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144354776))
                    {
                        // Each matching action sets ResultType to Success right after its DAO
                        // call, and the ExcMessage test below can turn it back to Error. Two of
                        // the five actions insert and three update.
                        this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144353581))
                    {
                        this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144353847))
                    {
                        this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144357187))
                    {

                        this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144357276))
                    {
                        this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                }
                // A non-empty ExcMessage, filled through the DAO's out parameter, replaces Success
                // with Error and the generic string-table message. This test sits outside the
                // gate, so when the gate failed or no action matched it reads whatever ExcMessage
                // already held.
                if (!ValueConverter.IsEmpty(this.ExcMessage))
                {
                    this.Message = StringTable.ResolveString(143364489);
                    this.ResultType = Enums.Result.Error;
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
				if(ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)])==StringTable.ResolveString(143281673))
				{
                    IDao dao = dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146624380));
                    // Every action value here fetches through SelectData except one, which calls
                    // SelectDataSet. With no match, DataSource and ResultType are left untouched.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144365786))
                    {
						this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;
					}
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144352385))
                    {
						this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;
					}
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144354870))
                    {
						this.DataSource = dao.SelectDataSet(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;
					}
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144352314))
                    {

                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144352080))
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144352165))
                    {

                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144354925))
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
				    // Unlike the test in Save, this one sits inside the gate, so it runs only when
				    // the gate matched.
				    if(!ValueConverter.IsEmpty(this.ExcMessage))
				    {
                        this.Message = StringTable.ResolveString(143364489);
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
                    IDao dao = dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146624380));
                    // Both delete actions make the same DeleteData call.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144355693))
                    {
                        this.DataSource = dao.DeleteData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144355523))
                    {
                        this.DataSource = dao.DeleteData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // Delete judges success by the returned value rather than by ExcMessage:
                    // DataSource is converted with ValueConverter.Int, so 0 gives Error while 2
                    // keeps Success. If neither action matched, the value tested is the DataSource
                    // left by an earlier call.
                    if (ValueConverter.Int(DataSource) <= 0)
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
