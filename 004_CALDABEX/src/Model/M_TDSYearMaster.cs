/*
 * Serves as the model for the year master. Requests arrive as a HybridDictionary whose MODE and
 * MID entries decide whether TDSYearMasterDAO, created by name through ObjectFactory, is asked for
 * SelectData. Save, Create and Update all go into SaveOrUpdate, which handles deleting and saving
 * years and sets Message by CRUD mode, while Load serves lookups of years and periods. MID here
 * only decides whether the call runs; the whole Hash, MID included, goes to the DAO. Errors come
 * back through the out ExcMessage field and switch ResultType to Error.
 */
using System.Collections.Specialized;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.IO;
using EasyPay;
using CALDABEX.Model;
using CALDABEX.Model.DAO;
using CALDABEX.Mst;
using EasyPay.Model;
using EasyPay.Model.DAO;
using System.Data.OleDb;

namespace CALDABEX.Model
{
    /// <summary>
    /// The request is kept in the Hash field, and the outcome is reported through DataSource,
    /// Message, ExcMessage and ResultType; this class reaches all of these through ModelBase rather
    /// than declaring them.
    /// </summary>
    public class M_TDSYearMaster : ModelBase, IModel
    {
        #region "Public Methods"
        /// <summary>
        /// M_TDSYearMaster
        /// </summary>
        public M_TDSYearMaster()
        {
        }
        /// <summary>
        /// Save
        /// </summary>
        /// <param name="e">e</param>
        void IModel.Save(object e)
        {
            SaveOrUpdate(e, Enums.CRUDMode.SAVE);
        }
        /// <summary>
        /// Create
        /// </summary>
        /// <param name="e">e</param>
        void IModel.Create(object e)
        {
            SaveOrUpdate(e, Enums.CRUDMode.ADD);
        }
        /// <summary>
        /// Update 
        /// </summary>
        /// <param name="e"></param>
        void IModel.Update(object e)
        {
            SaveOrUpdate(e, Enums.CRUDMode.MODIFY);
        }

        /// <summary>
        /// Create and Update 
        /// </summary>
        /// <param name="e"></param>
        /// <param name="save"></param>
        /// <returns></returns>
        private object SaveOrUpdate(object e, bool save)
        {
            return e;
        }
        /// <summary>
        /// Save and update 
        /// </summary>
        /// <param name="e"></param>
        /// <param name="CRUDMode"></param>
        private void SaveOrUpdate(object e, Enums.CRUDMode CRUDMode)
        {
            if (e is HybridDictionary)
            {
                Hash = (HybridDictionary)e;
                // The two MODE tests together admit only "0"; "1" and every other value leave the
                // fields unchanged.
                if (Conversion.C.Str(Hash["MODE"]) != "1")
                {
                    if (Conversion.C.Str(Hash["MODE"]) == "0")
                    {
                        IDao dao = null;
                        // Both MIDs make the same call; with any other MID no DAO runs, and
                        // ExcMessage keeps its earlier value for the test below.
                        if (Conversion.C.Str(Hash["MID"]) == "DeleteYear")
                        {
                            dao = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.TDSYearMasterDAO");
                            this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        }
                        else if (Conversion.C.Str(Hash["MID"]) == "Save_YEARMASTER")
                        {
                            dao = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.TDSYearMasterDAO");
                            this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        }
                        // ExcMessage is compared with string.Empty, so a null ExcMessage takes the
                        // error branch as well.
                        if (this.ExcMessage == string.Empty)
                        {
                            // Only ADD gives "Successfully saved"; SAVE and MODIFY both give
                            // "Updated Successfully", so IModel.Save reports an update.
                            this.Message = ((CRUDMode == Enums.CRUDMode.ADD) ? "Successfully saved" : "Updated Successfully");
                            this.ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.NoError;
                        }
                        else
                        {
                            // The DAO's message stays in ExcMessage for the caller, next to the
                            // fixed Message.
                            this.ResultType = Enums.Result.Error;
                            this.Message = "Unable to save, Error Found !";
                            this.ExcMessage = this.ExcMessage;
                        }
                    }
                }
            }
        }

        void IModel.Load(object e)
        {
            if (e is HybridDictionary)
            {
                this.Hash = ((HybridDictionary)e);
                // Only MODE "0" is served; other values leave the fields unchanged.
                if (Conversion.C.Str(Hash["MODE"]) == "0")
                {
                    IDao dao = null;
                    // Each of these five MIDs makes the same SelectData call on TDSYearMasterDAO
                    // and sets NoError before the message check.
                    if (Conversion.C.Str(Hash["MID"]) == "CALDABEX.Model.DAO.TDSYearMasterDAO")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.TDSYearMasterDAO");
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.NoError;
                    }
                    else if (Conversion.C.Str(Hash["MID"]) == "SelectYearPeiod")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.TDSYearMasterDAO");
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.NoError;
                    }
                    else if (Conversion.C.Str(Hash["MID"]) == "SelectID_YEARMASTER")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.TDSYearMasterDAO");
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.NoError;
                    }
                    else if (Conversion.C.Str(Hash["MID"]) == "SelectID_YEARPERIOD")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.TDSYearMasterDAO");
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.NoError;
                    }
                    else if (Conversion.C.Str(Hash["MID"]) == "DeleteYear")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.TDSYearMasterDAO");
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.NoError;
                    }
                    // A non-empty message turns any branch's NoError into Error; with no matching
                    // MID, this tests the field's earlier value.
                    if (!Conversion.C.IsEmpty(this.ExcMessage))
                    {
                        this.Message = "Data saved Successfully";
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Delete by passing parameters MID and Primary Keys
        /// </summary>
        /// <param name="e"></param>
        void IModel.Delete(object e)
        {
            if (e is HybridDictionary)
            {
                this.Hash = ((HybridDictionary)e);

            }
        }
        #endregion
    }
}
