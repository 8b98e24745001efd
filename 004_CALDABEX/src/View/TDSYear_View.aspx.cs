/*
 * Lists records in a grid and deletes the selected one from a toolbar command. The controller is
 * created with an M_TDSYearMaster model on every request. The grid's NeedDataSource event issues
 * an "L-XX" load, and RenderView binds the resulting table. The "A" toolbar command deletes the
 * first selected row by its key and then rebinds the grid, which triggers the load again.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

using EasyPay.View;
using EasyPay.Model;
using EasyPay.Controller;

using Conversion;

using CALDABEX.Model;

namespace CALDABEX.View
{
	/// <summary>
	/// Summary description for TDSYear_View.
	/// </summary>
	public class TDSYear_View : BasePage, IView
	{
    #region Private Members
    private IController iController;
    #endregion
    #region Web Controls

    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected msg.ActionMessage ActionMessage1;
    protected System.Web.UI.WebControls.Panel pnlGrid;
    protected Telerik.Web.UI.RadGrid dgData;
    protected RightsControl.RightsManager RightsManager1;

    #endregion
    #region Public Properties
    /// <summary>
    /// To get the page type.
    /// </summary>
    public string PageType
    { get {return QS("XX-YY");} }

    /// <summary>
    /// To get the selected item value.
    /// </summary>
    public string ItemID
    { get {return QS("ID");} }

    #endregion

    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
      // This runs on every request, because the grid and toolbar handlers both call iController.
      iController = new C_Default(this);
      iController.DataModel = new CALDABEX.Model.M_TDSYearMaster();
    }

    private void LoadMappedTDSLocations()
    {
      Hash = new HybridDictionary();
      Hash["MODELTYPE"] = "A";
      Hash["ACTION"] = "L-XX";
      iController.Load(Hash);
    }

    #endregion

    #region Public Methods
    void IView.Initialize()
    {

    }

    void IView.Notify(string message, string ex, Enums.Result type, string msg_code)
    {
      // Every result type, success included, is shown in ActionMessage1; this page never closes
      // its window.
      ShowMessage(ActionMessage1,type,message,ex,msg_code);
    }

    void IView.RenderView(object model)
    {
      Hash = (HybridDictionary)model;
      // Only the "L-XX" list is bound; delete results do not touch the grid's source.
      if(C.Str(Hash["ACTION"]) == "L-XX")
      {
        dgData.DataSource = (DataTable)iController.DataModel.DataSource;
      }
      return;
    }
    #endregion

    #region Event Handlers

    protected void RadToolBar1_ButtonClick(object sender, Telerik.Web.UI.RadToolBarEventArgs e)
    {
      if(((Telerik.Web.UI.RadToolBarButton)e.Item).CommandName == "A")
      {
        // With no row selected the command does nothing and the controller is not called.
        if(dgData.SelectedItems.Count == 0)
          return;
        Hash = new HybridDictionary();
        Hash["MODELTYPE"] = "D";
        // Only the first selected row is deleted, by its value under ClientDataKeyNames[0]. This
        // request sets MODELTYPE "D" and no ACTION key.
        Hash["ID"] = ((Hashtable)dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[0].ItemIndex])[dgData.MasterTableView.ClientDataKeyNames[0]];
        iController.Delete(Hash);
        // The rebind runs after Delete whatever its result, and it re-fires NeedDataSource so the
        // list is reloaded.
        dgData.Rebind();
      }
    }

    protected void dgData_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
      LoadMappedTDSLocations();
    }
    #endregion
	}
}
