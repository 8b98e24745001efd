/*
 * Routes ESIC sheet requests to DAOs from ObjectFactory; every path needs Action to be ActionList,
 * and no NHibernate session is used. Save, Create and Update all reach the private Save, which
 * ignores the mode and hands the rows to the view-salary DAO's UpdateData. Load lists sheet or
 * employee data, and Delete either clears ViewSalaryStore or deletes rows through the view-salary
 * DAO.
 */
using Messages = EasyPay.Messages;
using System;
using System.Collections.Specialized;
using NHibernate;
using NHibernate.Criterion;
using EasyPayDomain;
using Telerik.Web.UI;

using EasyPay.Core;
using EasyPay.Model;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_ESICSheet : ModelBase, IModel
    {

        public M_ESICSheet()
        {
        }

        void IModel.Save(Object c)
        {
            Save( c, Enums.CRUDMode.OverWrite );
        }

        void IModel.Create(Object c)
        {
            Save( c, Enums.CRUDMode.Save );
        }

        void IModel.Update(Object c)
        {
            Save( c, Enums.CRUDMode.Update );
        }

        private Object BindData(Object c, bool blnNew)
        {
            return c;
        }

        private void Save(Object c, Enums.CRUDMode mode)
        {

            if ( c is HybridDictionary ) {
                Hash = ( HybridDictionary )c;
                // Only ByRows requests are acted on, and whatever UpdateData returns becomes
                // DataSource. ResultType becomes Success even if UpdateData filled ExcMessage.
                if ( ValueConverter.Str( Hash[ Constants.Action ] ) == Constants.ActionList ) {
                    var esicDAO = ( DAO.IDao )ObjectFactory.CreateObject( Constants.ESICViewSalaryDao );
                    if ( ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.ByRows.ToString() ) {
                        this.DataSource = esicDAO.UpdateData( Hash, out this.ExcMessage );
                        this.ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        /// <summary>
        /// Load data
        /// </summary> 

        void IModel.Load(Object c)
        {
            if ( c is HybridDictionary ) {
                Hash = ( HybridDictionary )c;
                if ( ValueConverter.Str( Hash[ Constants.Action ] ) == Constants.ActionList ) {
                    DAO.IDao dao = ( DAO.IDao )ObjectFactory.CreateObject( Constants.ESICSheetDAO );
                    // ByHeader uses the ESIC sheet DAO, and ByName swaps in the employee DAO. Any
                    // other filter leaves DataSource untouched, and the check below then sees the
                    // earlier ExcMessage.
                    if ( ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.ByHeader.ToString() ) {
                        this.DataSource = dao.SelectData( Hash, out this.ExcMessage );
                        this.ResultType = Enums.Result.Success;
                    } else if ( ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.ByName.ToString() ) {
                        dao = ( DAO.IDao )ObjectFactory.CreateObject( Constants.EmployeeDAO );
                        this.DataSource = dao.SelectData( Hash, out this.ExcMessage );
                        this.ResultType = Enums.Result.Success;
                    }

                    if ( !ValueConverter.IsEmpty( this.ExcMessage ) ) {
                        this.Message = Messages.ListNotFound;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Delete Data 
        /// </summary>
        void IModel.Delete(Object c)
        {
            if ( c is HybridDictionary ) {
                Hash = ( HybridDictionary )c;
                if ( ValueConverter.Str( Hash[ Constants.Action ] ) == Constants.ActionList ) {
                    var esicDAO = ( DAO.IDao )ObjectFactory.CreateObject( Constants.ESICViewSalaryDao );
                    // When deleteCache is true, ViewSalaryStore is emptied and the method returns
                    // at once. Message, ResultType and DataSource keep their old values, and the
                    // DAO created above is not called.
                    if ( ValueConverter.Bool( Hash[ "deleteCache" ] ) ) {
                        ViewSalaryStore.Clear();
                        return;
                    }

                    if ( ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.ByRows.ToString() ) {
                        // Otherwise, ByRows deletes through the DAO, its return value becomes
                        // DataSource, and Success is set without checking ExcMessage.
                        this.DataSource = esicDAO.DeleteData( Hash, out this.ExcMessage );
                        this.ResultType = Enums.Result.Success;
                    }
                }
            }
        }

    }
}
