/*
 * Saves and loads the other-information part of an employee record from a HybridDictionary of
 * request values held in the inherited Hash field. Save, Create and Update all go to doSave, which
 * takes one of two paths. The workflow path rewrites Hash through WorkflowRecords, stops with an
 * alert when that sets a flag to 1, and otherwise updates through the DAO and can send an email.
 * The other path updates directly and writes an audit entry through AuditController. Load picks
 * one of several DAO selects by an action value in Hash, or loads a TblEmployee through the
 * current NHibernate session and detaches it. Results go to the inherited DataSource, Message,
 * ExcMessage and ResultType fields.
 */
using System;
using System.Linq;
using EasyPay.Core;
using NHibernate;
using EasyPay.Model.DAO;
using System.IO;
using System.Data;
using System.Linq.Expressions;
using System.Collections.Specialized;
using NHibernate.Criterion;
using EasyPayDomain;
using NHibernate.Transform;

namespace EasyPay.Model
{
  public class M_Employee_PL_OtherInformation : ModelBase, IModel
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
    /// Returns its argument unchanged.
    /// </summary>
    private Object addInformation(Object pObj, Boolean pIsForCreation) {
      return pObj;
    }
    private void doSave(Object pObj, Enums.CRUDMode pMode) {

      if (pObj is System.Collections.Specialized.HybridDictionary) {
        Hash = (System.Collections.Specialized.HybridDictionary)pObj;
        // The same mode gate as Load's DAO branch; any other value leaves the data unsaved and the
        // result fields untouched.
        if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
          IDao lDao;
          lDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146618001));
          // lReturnVal and lReturn carry the DAO's count and error text for the non-workflow
          // branch only.
          int lReturnVal = 0; string lReturn = string.Empty;
          // This value in Hash selects the workflow branch; any other value falls through to the
          // plain update with auditing.
          if (ValueConverter.Str(Hash[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143211630)) {
            // Two specific values of this key take the update-config route of WorkflowRecords and
            // every other value takes the employee-config route; either way the returned
            // dictionary replaces Hash from here on.
            if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(146617714) || ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(146617672)) {
              Hash = WorkflowRecords.UpdateWorkflowConfigRecords(Hash);
            }
            else {
              Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
            }
            // A flag of 1 set by WorkflowRecords stops the save with an Alert before any DAO
            // update; the message comes from Hash when that key is present, with a string-table
            // fallback otherwise.
            if (ValueConverter.Int(Hash[StringTable.ResolveString(143215201)]) == 1) {
              // For this one value of the key tested above, the message is read from Hash without
              // first checking that the key exists.
              if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(143196379)) {
                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143215172)]);
              }
              else if (Hash.Contains(StringTable.ResolveString(143215172))) {
                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143215172)]);
              }
              else {
                Message = StringTable.ResolveString(146626039);
              }
              ResultType = Enums.Result.Alert;
              return;
            }
            lDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146618001));
            // Two keys in Hash get fixed values before UpdateData reads the dictionary.
            Hash[StringTable.ResolveString(143226319)] = StringTable.ResolveString(143225880);
            Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144292905);
            // The returned count is discarded here; success or failure depends only on whether the
            // DAO wrote error text into ExcMessage.
            lDao.UpdateData(Hash, out this.ExcMessage);
            ResultType = Enums.Result.Success;
            if (!ValueConverter.IsBlank(this.ExcMessage)) {
              Message = this.ExcMessage;
              ResultType = Enums.Result.Error;
            }
            // Email goes out only when the update left no error text and two boolean flags in Hash
            // are both true; SendEmail then reuses ExcMessage for its own error text.
            if (ValueConverter.IsBlank(this.ExcMessage) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)]) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)])) {
              Hash[StringTable.ResolveString(143361645)] = StringTable.ResolveString(146617638);
              Hash[StringTable.ResolveString(143228885)] = StringTable.ResolveString(146617602);
              // This entry is converted to an integer in place before SendEmail reads it.
              Hash[StringTable.ResolveString(143228838)] = ValueConverter.Int(Hash[StringTable.ResolveString(143228838)]);
              Boolean lResult1 = WorkflowRecords.SendEmail(Hash,out this.ExcMessage);
              if (lResult1) {
                Message = StringTable.ResolveString(143292572);
                ResultType = Enums.Result.Success;
              }
              else {
                // Message is built before ExcMessage is reassigned, so both end up holding the
                // prefix once, followed by SendEmail's text.
                Message = StringTable.ResolveString(143143653) + this.ExcMessage;
                this.ExcMessage = StringTable.ResolveString(143143653) + this.ExcMessage;
                ResultType = Enums.Result.Error;
              }
            }
          }
          else {
            // Unlike the workflow branch, this path judges success by a positive count from
            // UpdateData; Save mode still calls UpdateData here and only changes which message is
            // shown.
            lReturnVal = lDao.UpdateData(Hash, out lReturn);
            if (lReturnVal > 0) {
              Message = (pMode == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
              ExcMessage = string.Empty;
              ResultType = Enums.Result.Success;
              // Before auditing, one Hash entry gets a fixed value and another gets a description
              // built from the employee id placed between two string-table pieces.
              Hash[StringTable.ResolveString(143325067)] = StringTable.ResolveString(143323251);
              Hash[StringTable.ResolveString(144734868)] = StringTable.ResolveString(146626763) + ValueConverter.Str(Hash[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(146626743);
              // The audit receives the employee id as raw text and as integer text, the resolved
              // mode, the Employee_Other_Info type, a DataTable taken from Hash, and the whole
              // dictionary; the cast throws if that entry holds some other type.
              AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash[StringTable.ResolveString(143311421)]), StringTable.ResolveString(146623795), ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), ValueConverter.Int(Hash[StringTable.ResolveString(143311421)]).ToString(), pMode, AuditController.AuditTypes.Employee_Other_Info, string.Empty, StringTable.ResolveString(143818047) + ValueConverter.Str(Hash[StringTable.ResolveString(143311421)]), (DataTable)Hash[StringTable.ResolveString(144577539)], Hash);
            }
            else {
              ResultType = Enums.Result.Error;
              Message = lReturn;
            }
          }


        }
      }
    }

    void IModel.Load(Object pObj) {
      if (pObj is System.Collections.Specialized.HybridDictionary) {
        Hash = (System.Collections.Specialized.HybridDictionary)pObj;
        if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
          // Each branch matches the action value in Hash to one query; the first uses a
          // differently named DAO, and three branches call SelectDataSet instead of SelectData.
          if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143682085)) {
            IDao lDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
            this.DataSource = lDao.SelectData(Hash, out this.ExcMessage);
            this.ResultType = Enums.Result.Success;
          }
          else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146617626)) {
            IDao lDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146618001));
            this.DataSource = lDao.SelectDataSet(Hash, out this.ExcMessage);
            this.ResultType = Enums.Result.Success;
          }
          else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144580402)) {
            IDao lDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146618001));
            this.DataSource = lDao.SelectDataSet(Hash, out this.ExcMessage);
            this.ResultType = Enums.Result.Success;
          }
          else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144632169)) {
            IDao lDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146618001));
            this.DataSource = lDao.SelectDataSet(Hash, out this.ExcMessage);
            this.ResultType = Enums.Result.Success;
          }
          else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144300584)) {
            IDao lDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146618001));
            // WorkflowRecords rewrites Hash before the select, so the query runs against the
            // returned dictionary.
            Hash = WorkflowRecords.RecordDetailsQuery(Hash);
            this.DataSource = lDao.SelectData(Hash, out this.ExcMessage);
            this.ResultType = Enums.Result.Success;
          }
          else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144577765)) {
            IDao lDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146618001));
            this.DataSource = lDao.SelectData(Hash, out this.ExcMessage);
            this.ResultType = Enums.Result.Success;
          }
          else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144576741)) {
            IDao lDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146618001));
            this.DataSource = lDao.SelectData(Hash, out this.ExcMessage);
            // The fetched result is also stored under a key in Hash alongside DataSource.
            Hash[StringTable.ResolveString(146617843)] = this.DataSource;
            this.ResultType = Enums.Result.Success;
          }
          // Any error text left by the selected DAO call turns the outcome into an error with a
          // generic string-table message.
          if (!ValueConverter.IsEmpty(this.ExcMessage)) {
            this.Message = StringTable.ResolveString(143364489);
            this.ResultType = Enums.Result.Error;
          }
        }
        else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479) && ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144301781)) {
          ISession lSession1 = NHibernateHttpModule.CurrentSession;
          TblEmployee lEmployees = new TblEmployee();
          try {
            // The employee key comes from Hash and is converted to int before loading; any
            // exception from the session is handled in the catch.
            lSession1.Load(lEmployees, ValueConverter.Int(Hash[StringTable.ResolveString(143311421)]));
            this.DataSource = lEmployees;
            
            // Detaching the loaded employee means later edits to DataSource are not tracked by
            // this session.
            lSession1.Evict(lEmployees);
            this.ResultType = Enums.Result.Success;
          }
          catch (Exception ex) {
            this.Message = StringTable.ResolveString(143364489);
            this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
            this.ResultType = Enums.Result.Error;
          }
        }
      }
    }

    void IModel.Delete(Object pObj) {

    }
    #endregion
  }
}
