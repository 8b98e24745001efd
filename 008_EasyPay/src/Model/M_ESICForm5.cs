/*
 * Handles the ESIC form 5 screen. Each request is a HybridDictionary whose Action and filterType
 * entries choose what happens. Save, Create and Update all go to the private Save with a different
 * CRUD mode, and it persists a TblCourse inside an NHibernate transaction. Load either asks a DAO
 * from ObjectFactory for list data or loads one TblCourse by txtClassPid, and Delete removes that
 * course through an HQL query. Results go back through the inherited Message, ExcMessage,
 * ResultType and DataSource members.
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
    public class M_ESICForm5 : ModelBase, IModel
    {

        public M_ESICForm5()
        {
        }

        /// <summary>
        /// The three IModel write entry points differ only in the mode they pass. Save overwrites
        /// through SaveOrUpdate, Create inserts, and Update updates by key.
        /// </summary>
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

        /// <summary>
        /// Returns its argument untouched and copies no request values, so Save persists the
        /// TblCourse exactly as its constructor left it.
        /// </summary>
        private Object BindData(Object c, bool blnNew)
        {
            return c;
        }

        private void Save(Object c, Enums.CRUDMode mode)
        {

            if ( c is HybridDictionary ) {
                // The dictionary is kept in the inherited Hash field. A request whose Action is
                // not ActionAdd, or that is not a HybridDictionary, does nothing and leaves the
                // result members unchanged.
                Hash = ( HybridDictionary )c;
                if ( ValueConverter.Str( Hash[ Constants.Action ] ) == Constants.ActionAdd ) {
                    TblCourse Course = ( TblCourse )BindData( new TblCourse(), true );
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;

                    try {
                        tx = session.BeginTransaction();
                        // One NHibernate call runs for each of the three modes. Any other mode
                        // commits an empty transaction and still reports success.
                        if ( mode == Enums.CRUDMode.Save )
                            session.Save( Course );
                        else if ( mode == Enums.CRUDMode.Update )
                            session.Update( Course, Course.CoursePid );

                        if ( mode == Enums.CRUDMode.OverWrite )
                            session.SaveOrUpdate( Course );

                        tx.Commit();
                        // Compares the enum with 0. The mode whose value is 0 gets the saved
                        // message, and every other mode gets the updated message.
                        this.Message = ( mode == 0 ? Messages.SavedSuceessfully : Messages.UpdatedSuceessfully );
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    } catch ( Exception Ex ) {
                        this.ResultType = Enums.Result.Error;
                        this.Message = Messages.OperationFailed;
                        // An exception with message A and inner message B gives A, then
                        // AppManager.NewLine, then B. With no inner exception the text ends after
                        // the newline.
                        this.ExcMessage = Ex.Message + AppManager.NewLine + ( ( Ex.InnerException != null ) ? Ex.InnerException.Message : string.Empty );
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
                    // ByHeader and All both use the ESIC form 5 DAO with the whole Hash, while
                    // ByName swaps in the employee DAO.
                    DAO.IDao dao = ( DAO.IDao )ObjectFactory.CreateObject( Constants.ESICForm5DAO );
                    if ( ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.ByHeader.ToString() ) {
                        this.DataSource = dao.SelectData( Hash, out this.ExcMessage );
                        this.ResultType = Enums.Result.Success;
                    } else if ( ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.All.ToString() ) {
                        this.DataSource = dao.SelectData( Hash, out this.ExcMessage );
                        this.ResultType = Enums.Result.Success;
                    } else if ( ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.ByName.ToString() ) {
                        dao = ( DAO.IDao )ObjectFactory.CreateObject( Constants.EmployeeDAO );
                        this.DataSource = dao.SelectData( Hash, out this.ExcMessage );
                        this.ResultType = Enums.Result.Success;
                    }

                    // Runs after whichever branch matched, and a non-empty ExcMessage from
                    // SelectData turns the result into an error. If no filterType matched, no DAO
                    // call ran, and this test sees whatever ExcMessage already held.
                    if ( !ValueConverter.IsEmpty( this.ExcMessage ) ) {
                        this.Message = Messages.ListNotFound;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }


                } else if ( ValueConverter.Str( Hash[ Constants.Action ] ) == Constants.ActionAdd && ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.ByID.ToString() ) {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    TblCourse shift = new TblCourse();
                    try {
                        // Reads the row keyed by txtClassPid into the new instance, and any
                        // failure lands in the catch. Evict then detaches it, so later edits by
                        // the caller are not flushed by this session.
                        session.Load( shift, ValueConverter.Int( Hash[ "txtClassPid" ] ) );
                        this.DataSource = shift;
                        session.Evict( shift );
                        this.ResultType = Enums.Result.Success;

                    } catch ( Exception Ex ) {
                        this.Message = Messages.ListNotFound;
                        this.ExcMessage = Ex.Message + AppManager.NewLine + ( ( Ex.InnerException != null ) ? Ex.InnerException.Message : string.Empty );
                        this.ResultType = Enums.Result.Error;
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
                if ( ValueConverter.Str( Hash[ Constants.Action ] ) == Constants.ActionAdd ) {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try {
                        tx = session.BeginTransaction();
                        // Builds the HQL delete query from the integer key. If ValueConverter.Int
                        // gives 12, the query is: from TblCourse where CoursePid = 12.
                        session.Delete( "from TblCourse where CoursePid = " + ValueConverter.Int( Hash[ "txtClassPid" ] ) );
                        tx.Commit();
                        this.Message = Messages.DeletedSuceessfully;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;

                    } catch ( Exception Ex ) {
                        this.Message = Messages.ListNotFound;
                        this.ExcMessage = Ex.Message + AppManager.NewLine + ( ( Ex.InnerException != null ) ? Ex.InnerException.Message : string.Empty );
                        this.ResultType = Enums.Result.Error;
                    }

                }
            }
        }

    }
}
