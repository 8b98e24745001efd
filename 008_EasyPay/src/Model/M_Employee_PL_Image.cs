/*
 * Persists and retrieves employee image records for a caller that passes a HybridDictionary of
 * request values, which the class keeps in the inherited Hash field. Save, Create and Update all
 * route through doSave and differ only in the CRUD mode they pass. doSave obtains a DAO by name
 * through ObjectFactory and records the outcome on the inherited DataSource, Message, ExcMessage
 * and ResultType fields. Load either runs a DAO select or loads one TblEmployeeImage through the
 * current NHibernate session, chosen by two keys in the dictionary. Delete passes a built command
 * string to doDelete and picks its message from the ResultType left afterwards.
 */
using System;
using EasyPay.Core;
using NHibernate;
using EasyPay.Model.DAO;
using System.IO;
using System.Linq.Expressions;
using System.Collections.Specialized;
using NHibernate.Criterion;
using EasyPayDomain;
using NHibernate.Transform;

namespace EasyPay.Model
{
  public class M_Employee_PL_Image:ModelBase, IModel
  {
    #region Constructor
    #endregion


    #region IModel Members

    void IModel.Save(Object pObj) {
      doSave(pObj, Enums.CRUDMode.OverWrite);
    }

    void IModel.Create(Object pObj) {
      doSave(pObj, Enums.CRUDMode.Save);
    }

    void IModel.Update(Object pObj) {
      doSave(pObj, Enums.CRUDMode.Update);
    }

    /// <summary>
    /// When given a TblEmployeeImage, stamps it with the current user's company id and, only for
    /// creation, copies the image id from Hash; any other object comes back unchanged.
    /// </summary>
    private Object addInformation(Object pObj, Boolean pIsForCreation) {
      if (pObj is TblEmployeeImage) {
        TblEmployeeImage lEmployeeImage = (TblEmployeeImage)pObj;
        if (pIsForCreation) {

          lEmployeeImage.EmployeeimagePid = ValueConverter.Int(this.Hash[StringTable.ResolveString(146617930)]);
        }
        lEmployeeImage.CompanyFid = Users.CompanyID;
      }
      return pObj;
    }

    private void doSave(Object pObj, Enums.CRUDMode pMode) {

      // Input that is not a HybridDictionary is ignored and leaves the result fields as they were.
      if (pObj is System.Collections.Specialized.HybridDictionary) {
        Hash = (System.Collections.Specialized.HybridDictionary)pObj;
        // Only a specific value of the mode key lets the save run; any other value saves nothing
        // and sets no result.
        if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
          IDao dao;
          dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146617891));
          // b receives the count returned by the DAO and c its error text.
          int b = 0; string c = string.Empty;
          // OverWrite updates the image when the request carries its id and inserts it otherwise.
          if (pMode == Enums.CRUDMode.OverWrite) {
            // For example, an id of 12 picks Update, while an id of 0 or below picks Save.
            pMode = ValueConverter.Int(Hash[StringTable.ResolveString(146617930)]) > 0 ? Enums.CRUDMode.Update : Enums.CRUDMode.Save;
          }
          if (pMode == Enums.CRUDMode.Save) {
            b = dao.InsertData(Hash, out c);
          }
          else if (pMode == Enums.CRUDMode.Update) {
            b = dao.UpdateData(Hash, out c);

          }
          // A positive count counts as success and becomes the DataSource; zero or less reports
          // the DAO's text in c as the message.
          if (b > 0) {
            this.DataSource = b;
            this.ResultType = Enums.Result.Success;
            // The message follows the resolved mode, so an OverWrite call reports insert or update
            // according to the branch that actually ran.
            this.Message = (pMode == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
            this.ExcMessage = string.Empty;
            this.ResultType = Enums.Result.Success;
          }
          else {
            this.ResultType = Enums.Result.Error;
            this.Message = c;
          }
        }
      }
    }

    void IModel.Load(Object pObj) {
      if (pObj is System.Collections.Specialized.HybridDictionary) {
        Hash = (System.Collections.Specialized.HybridDictionary)pObj;
        if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
          IDao dao;
          dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146617891));
          if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144573683)) {
            // The DAO fills ExcMessage through the out parameter, and the check below turns any
            // non-empty text into an error after Success was set.
            this.DataSource = dao.SelectData(Hash, out this.ExcMessage);
            this.ResultType = Enums.Result.Success;
          }
          if (!ValueConverter.IsEmpty(this.ExcMessage)) {
            this.Message = StringTable.ResolveString(143364489);
            this.ResultType = Enums.Result.Error;
          }
        }
        else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479) && ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144452438)) {
          ISession lSession1 = NHibernateHttpModule.CurrentSession;
          TblEmployeeImage lEmployeeImage = new TblEmployeeImage();
          try {
            // The session fills the new instance with the row whose key comes from Hash; any
            // exception it raises is handled in the catch.
            lSession1.Load(lEmployeeImage, ValueConverter.Int(Hash[StringTable.ResolveString(146617915)]));
            this.DataSource = lEmployeeImage;
            // Evicting detaches the entity so later changes to the returned object are not tracked
            // by this session.
            lSession1.Evict(lEmployeeImage);
            this.ResultType = Enums.Result.Success;
          }
          catch (Exception ex) {
            this.Message = StringTable.ResolveString(143364489);
            // Joins the exception text and, when present, the inner exception's text with
            // AppManager.NewLine.
            this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
            this.ResultType = Enums.Result.Error;
          }
        }
      }
    }

    void IModel.Delete(Object pObj) {

      if (pObj is System.Collections.Specialized.HybridDictionary) {
        Hash = (System.Collections.Specialized.HybridDictionary)pObj;
        if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479) && ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146617865)) {
          // The command is a string-table prefix followed by the id from Hash as an integer, so an
          // id of 5 yields the prefix with 5 appended.
          doDelete(StringTable.ResolveString(146617883) + ValueConverter.Int(Hash[StringTable.ResolveString(144573284)]));
          // The message depends only on the ResultType that doDelete leaves behind.
          if (this.ResultType == Enums.Result.Success) {
            this.Message = StringTable.ResolveString(146618076);
          }
          else {
            this.Message = StringTable.ResolveString(146618032);
          }
        }
      }
    }


    private void doDelete(Object pObj) {
    }
    #endregion
  }
}
