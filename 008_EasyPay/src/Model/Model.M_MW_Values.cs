/*
 * Save, Create and Update share InsertUpdateSave, which calls InsertData for MODE INSERT or
 * UpdateData for MODE UPDATE. Load calls SelectData and Delete calls DeleteData. Each method
 * stores the incoming HybridDictionary in the inherited Hash and writes its outcome to DataSource,
 * Message and ResultType, with the DAO's error text arriving through ExcMessage. Input that is not
 * a HybridDictionary leaves all of these unchanged.
 */
namespace EasyPay.Model
{
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPay.Core;

    /// <summary>
    /// Routes value requests through the DAO created from DaoName.G_MW_Values. Only ACTION "0" is
    /// handled.
    /// </summary>
    public class M_MW_Values : ModelBase, IModel
{
        public M_MW_Values() { }

    #region IModel Members

    void IModel.Save(object c)
    {
        InsertUpdateSave(c, Enums.CRUDMode.OverWrite);
    }

    void IModel.Create(object c)
    {
        InsertUpdateSave(c, Enums.CRUDMode.Save);
    }


    void IModel.Update(object c)
    {
        InsertUpdateSave(c, Enums.CRUDMode.Update);
    }

    private void InsertUpdateSave(object c, Enums.CRUDMode mode)
    {
        if (c is HybridDictionary)
        {
            Hash = (HybridDictionary)c;

			if (ValueConverter.Str(Hash[DPKeys.ACTION]) == CoreKeys.STR_ZERO)
			{
				IDao Dao = (IDao)ObjectFactory.CreateObject(DaoName.G_MW_Values);
				if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.INSERT)
				{
					// The success text and result are set first and replaced by the check below
					// when the DAO returns a non-empty message. For example, a failed insert ends
					// with Message holding the DAO text and ResultType set to Error.
					DataSource = Dao.InsertData(Hash, out ExcMessage);
					Message = AppMessages.INSERT_DONE;
					ResultType = Enums.Result.Success;
				}
				else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.UPDATE)
				{
					DataSource = Dao.UpdateData(Hash, out ExcMessage);
					Message = AppMessages.UPDATE_DONE;
					ResultType = Enums.Result.Success;
				}

				if (!ValueConverter.IsEmpty(ExcMessage))
				{
					Message = ExcMessage;
					ResultType = Enums.Result.Error;
				}
			}
        }
    }


    void IModel.Load(object c)
    {
        if (c is HybridDictionary)
        {
            Hash = (HybridDictionary)c;

			if (ValueConverter.Str(Hash[DPKeys.ACTION]) == CoreKeys.STR_ZERO)
			{
				IDao Dao = (IDao)ObjectFactory.CreateObject(DaoName.G_MW_Values);
				// LOAD and LOAD_LIST call the same SelectData. The DAO tells them apart by the
				// Function value in the hash.
				if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD)
				{
					DataSource = Dao.SelectData(Hash, out ExcMessage);
					ResultType = Enums.Result.Success;
				}
				else if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD_LIST)
				{
					DataSource = Dao.SelectData(Hash, out ExcMessage);
					ResultType = Enums.Result.Success;
				}

				if (!ValueConverter.IsEmpty(ExcMessage))
				{
					// Errors from either load mode surface as the generic MODEL_EXCEPTION text.
					// Writes and deletes instead pass the DAO text into Message.
					Message = AppMessages.MODEL_EXCEPTION;
					ResultType = Enums.Result.Error;
				}
			}

			
			
        }

    }

    void IModel.Delete(object c)
    {

        if (c is HybridDictionary)
        {
            Hash = (HybridDictionary)c;

			if (ValueConverter.Str(Hash[DPKeys.ACTION]) == CoreKeys.STR_ZERO)
			{
				IDao Dao = (IDao)ObjectFactory.CreateObject(DaoName.G_MW_Values);
				// Any MODE other than DELETE makes no DAO call and leaves DataSource, Message and
				// ResultType as they were.
				if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.DELETE)
				{
					DataSource = Dao.DeleteData(Hash, out ExcMessage);

					// The test is an exact comparison with string.Empty, so a null ExcMessage is
					// treated as a failure and copied into Message.
					if (ExcMessage == string.Empty)
					{
						Message = AppMessages.DELETE_DONE;
						ResultType = Enums.Result.Success;
					}
					else
					{
						Message = ExcMessage;
						ResultType = Enums.Result.Error;
					}
				}
			}
        }

    }

        #endregion
    }
}
