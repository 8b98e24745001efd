/*
 * Routes requests, passed in as a HybridDictionary, to a DAO created from the
 * MODULE_TS_FILLER_MODEL factory key, and records the outcome in the shared Hash, DataSource,
 * Message, ResultType and ExcMessage members. Work happens only when the activity entry is
 * ACTIVITY_SQL. Insert and delete write an audit entry of type Manage_Fillers after the DAO
 * reports no error text. Update changes data without an audit. Load selects data for three modes.
 */
namespace EasyPay.Model
{
  public class M_TS_Filler : ModelBase, IModel
  {
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="M_TS_Filler"/> class.
    /// </summary>
    public M_TS_Filler()
    {
    }

    #endregion

    #region IModel Members

    /// <summary>
    /// Saves the specified value.
    /// </summary>
    /// <param name="c">The c.</param>
    void IModel.Save(object c)
    {
      // The CRUDMode passed by each entry point reaches the insert audit entry, recording which
      // entry point triggered it.
      executeSave(c, Enums.CRUDMode.OverWrite);
    }

    /// <summary>
    /// Creates the specified value.
    /// </summary>
    /// <param name="c">The c.</param>
    void IModel.Create(object c)
    {
      executeSave(c, Enums.CRUDMode.Save);
    }

    /// <summary>
    /// Updates the specified value.
    /// </summary>
    /// <param name="c">The c.</param>
    void IModel.Update(object c)
    {
      executeSave(c, Enums.CRUDMode.Update);
    }

    /// <summary>
    /// Executes the save.
    /// </summary>
    /// <param name="c">The c.</param>
    /// <param name="e">Unused flag.</param>
    private object executeSave(object c, bool e)
    {
      return c;
    }

    /// <summary>
    /// Executes the save.
    /// </summary>
    /// <param name="c">The c.</param>
    private void executeSave(object c, Enums.CRUDMode e)
    {
      if (c is System.Collections.Specialized.HybridDictionary)
      {
        Hash = ((System.Collections.Specialized.HybridDictionary)(c));
        if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_ACTIVITY]) == ConstantClass.ACTIVITY_SQL)
        {
          DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(ConstantClass.MODULE_TS_FILLER_MODEL);
          // The insert mode is matched against a resolved string rather than a ConstantClass mode.
          if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == StringTable.ResolveString(144999577))
          {
            DataSource = dao.InsertData(Hash, out ExcMessage);
            if (ExcMessage == string.Empty)
            {
              // The audit is written only after a successful insert. Its text is the new-log
              // prefix, then the filler code from the dictionary, then the details suffix.
              EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[ConstantClass.CONTROLLER_PAGE_USER])
                  , ValueConverter.Str(Hash[ConstantClass.FIRST_NAME]), EasyPay.LocalDB.Lang.LAN_AUDIT_TS_FILLER_NEW_LOG
                  + ValueConverter.Str(Hash[ConstantClass.LABEL_FILLERCODE]) + EasyPay.LocalDB.Lang.LAN_AUDIT_LOG_FILLER_DETAILS, null
                  , e, EasyPay.Core.AuditController.AuditTypes.Manage_Fillers);

              // Insert and update show the same resolved success message.
              Message = StringTable.ResolveString(146574816);
              ResultType = Enums.Result.Success;
            }
            else
            {
              Message = ConstantClass.MESSAGE_ERROR;
              ResultType = Enums.Result.Error;
            }
          }
          else if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == StringTable.ResolveString(145028832))
          {
            // An update writes no audit entry.
            DataSource = dao.UpdateData(Hash, out ExcMessage);
            if (ExcMessage == string.Empty)
            {
              Message = StringTable.ResolveString(146574816);
              ResultType = Enums.Result.Success;
            }
            else
            {
              Message = ConstantClass.MESSAGE_ERROR;
              ResultType = Enums.Result.Error;
            }
          }
        }
      }
    }

    /// <summary>
    /// Loads the specified value.
    /// </summary>
    /// <param name="c">The c.</param>
    void IModel.Load(object c)
    {
      if (c is System.Collections.Specialized.HybridDictionary)
      {
        Hash = ((System.Collections.Specialized.HybridDictionary)(c));
        if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_ACTIVITY]) == ConstantClass.ACTIVITY_SQL)
        {
          DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(ConstantClass.MODULE_TS_FILLER_MODEL);
          // Only these three modes select data; any other mode leaves DataSource and ResultType
          // unchanged.
          if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_POPULATE_WITH_IS_ACTIVE_DATA_ORDER_BY
            || ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_GET_FIRST_TIMESHEET_FILLER
            || ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == ConstantClass.MODE_GET_IS_EMP_IS_ACTIVE)
          {
            DataSource = dao.SelectData(Hash, out ExcMessage);
            ResultType = Enums.Result.Success;
          }
          // A load failure shows the generic MESSAGE_ERROR, not the DAO text.
          if (!ValueConverter.IsEmpty(ExcMessage))
          {
            Message = ConstantClass.MESSAGE_ERROR;
            ResultType = Enums.Result.Error;
          }
        }
      }
    }

    /// <summary>
    /// Deletes the specified value.
    /// </summary>
    /// <param name="c">The c.</param>
    void IModel.Delete(object c)
    {
      if (c is System.Collections.Specialized.HybridDictionary)
      {
        Hash = ((System.Collections.Specialized.HybridDictionary)(c));
        if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_ACTIVITY]) == ConstantClass.ACTIVITY_SQL)
        {
          DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(ConstantClass.MODULE_TS_FILLER_MODEL);
          // Unlike insert, the delete outcome check sits inside the mode test, so other modes
          // change no result state.
          if (ValueConverter.Str(Hash[ConstantClass.INTRA_MAPPER_MODE]) == StringTable.ResolveString(144998435))
          {
            DataSource = dao.DeleteData(Hash, out ExcMessage);
            if (ExcMessage == string.Empty)
            {
              // The delete audit uses the same text as the insert audit but records
              // Enums.CRUDMode.Delete.
              EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[ConstantClass.CONTROLLER_PAGE_USER])
                  , ValueConverter.Str(Hash[ConstantClass.FIRST_NAME]), EasyPay.LocalDB.Lang.LAN_AUDIT_TS_FILLER_NEW_LOG
                  + ValueConverter.Str(Hash[ConstantClass.LABEL_FILLERCODE]) + EasyPay.LocalDB.Lang.LAN_AUDIT_LOG_FILLER_DETAILS, null
                  , Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Manage_Fillers);

              Message = ConstantClass.MESSAGE_SUCCESSREMOVE;
              ResultType = Enums.Result.Success;
            }
            else
            {
              Message = ConstantClass.MESSAGE_ERROR;
              ResultType = Enums.Result.Error;
            }
          }
        }
      }
    }
    #endregion IModel Members
  }
}
