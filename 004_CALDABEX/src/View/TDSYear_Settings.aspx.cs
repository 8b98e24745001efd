/*
 * Edits the per-month settings of one year, shown as rows in a grid. The query string supplies the
 * lookup keys (TDS_YEAR, TDS_NUM), the month range, and the editable year and TAN text. On the
 * first request the page fills the text boxes, loads the month range ("LM") and the settings
 * ("L"), and gates the submit button on the "TDSS" permission. The grid reloads "L" whenever it
 * needs data, and each data row's cascade combo is set from that row's data key. Submit reads the
 * whole grid into a two-dimensional array and sends it with action "TDS-YR".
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
using CALDABEX.Utils;

namespace CALDABEX.View
{
  /// <summary>
	/// Page for editing the settings of a TDS year.
	/// </summary>
	public class TDSYear_Settings : BasePage, IView
  {
    #region Web Controls
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected msg.ActionMessage ActionMessage1;
    protected System.Web.UI.WebControls.Label lblYear;
    protected Telerik.Web.UI.RadTextBox txtYear;
    protected System.Web.UI.WebControls.Label Label1;
    protected Telerik.Web.UI.RadTextBox txtTanReg;
    protected System.Web.UI.WebControls.Panel pnlGrid;
    protected Telerik.Web.UI.RadGrid dgData;
    protected System.Web.UI.WebControls.Button btnSubmit;
    protected System.Web.UI.WebControls.Button btnCancel;
    #endregion
    
    #region Private Members
    private IController iController;
    #endregion

    #region Public Properties
    /// <summary>
    /// To get the page type.
    /// </summary>
    public string PageType
    { get {return QS("XX-YY");} }

    /// <summary>
    /// To get the Tds year.
    /// </summary>
    public string TdsYear
    { get {return QS("TDS_YEAR");} }

    /// <summary>
    /// To get the 'Tan reg'.
    /// </summary>
    public string TanReg
    { get {return QS("TDS_NUM");} }

    /// <summary>
    /// To get the 'tds yr start mnth'.
    /// </summary>
    public string TdsYearSMonth
    { get{return QS("TDS_YR_STR_MNTH");} }

    /// <summary>
    /// To get the 'tds yr end mnth'.
    /// </summary>
    public string TdsYearEMonth
    { get{return QS("TDS_YR_END_MNTH");} }

    /// <summary>
    /// To get the 'Tds year'.
    /// </summary>
    public string Year
    { get{return QS("YEAR");} }

    /// <summary>
    /// To get the 'Tan'.
    /// </summary>
    public string Tan
    { get{return QS("TAN");} }


    #endregion

    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
      // The controller is recreated on every request, because the grid and submit handlers on
      // postbacks use it.
      iController = new C_Default(this);
      iController.DataModel = new CALDABEX.Model.M_TDSYearMaster();
      btnCancel.Attributes.Add("onClick","javascript:window.close();");

      if(!Page.IsPostBack)
      {
        // The text boxes show the YEAR and TAN query values. The TDS_YEAR and TDS_NUM values stay
        // as lookup keys, and submit sends both sets.
        txtYear.Text = Year;
        txtTanReg.Text = Tan;
        // The returned table is discarded here, and RenderView ignores "LM", so nothing is bound
        // by this call.
        this.LoadDdl();
        LoadTDSYearSettings();
        // Visibility is set only on the first request; the button is hidden unless
        // SetPermissions("TDSS") returns true.
        btnSubmit.Visible = SetPermissions("TDSS");
      }
    }

    private void LoadTDSYearSettings()
    {
      Hash = new HybridDictionary();
      Hash["MODELTYPE"] = "A";
      Hash["ACTION"] = "L";
      Hash["TDS_YEAR"] = TdsYear;
      Hash["TDS_NUM"] = TanReg;
      iController.Load(Hash);

    }

    public DataTable LoadDdl()
    {
      Hash = new HybridDictionary();
      Hash["MODELTYPE"] = "A";
      Hash["ACTION"] = "LM";
      Hash["TDS_YR_STR_MNTH"] = this.TdsYearSMonth;
      Hash["TDS_YR_END_MNTH"] = this.TdsYearEMonth;
      iController.Load(Hash);
      // The method returns whatever Load left in the model's DataSource. A null source yields
      // null, and a source of any other type throws InvalidCastException.
      return (DataTable)iController.DataModel.DataSource;
    }

    protected void dgData_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
      // The grid raises this whenever it needs rows; the "L" load is what lets RenderView assign
      // dgData.DataSource.
      LoadTDSYearSettings();
    }

    protected void dgData_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
    {
      // Only data rows carry the cascade combo; header, footer and other item types are skipped.
      if(e.Item.ItemType == Telerik.Web.UI.GridItemType.AlternatingItem ||
        e.Item.ItemType ==Telerik.Web.UI.GridItemType.Item )
      {
        Telerik.Web.UI.RadComboBox ddlCascadeTax = (Telerik.Web.UI.RadComboBox)
            ((TableCell)e.Item.Cells[1]).FindControl("ddlCascadeTax");
        PreSeedList(ddlCascadeTax,false,"CASCADE_PERCENT","CASCADE_PERCENT");
        // The row's ItemIndex selects its entry in DataKeyValues, read under the second client key
        // name. For example, row 2 takes DataKeyValues[2][ClientDataKeyNames[1]] converted by
        // C.Str, so the grid needs at least two client data key names.
        ddlCascadeTax.SelectedValue = C.Str(((Hashtable)dgData.MasterTableView.DataKeyValues[e.Item.ItemIndex])[dgData.MasterTableView.ClientDataKeyNames[1]]);
      }      
    }


    #endregion

    #region Private Methods
    #region Public Methods
    void IView.Initialize()
    {
      
    }

    void IView.Notify(string message, string ex, Enums.Result type, string msg_code)
    {
      if(type == Enums.Result.Information)
      {
        // Success closes the window with no argument; any other result type falls through to the
        // message control.
        Window.Close(this);      
        return;
      }

      ShowMessage(ActionMessage1,type,message,ex,msg_code);
    }

    void IView.RenderView(object model)
    {
      Hash = (HybridDictionary)model;
      // "LM" results are deliberately not rendered, so the month-range load from LoadDdl never
      // rebinds the grid.
      if(C.Str(Hash["ACTION"]) == "LM")
        return;
      
      if(C.Str(Hash["ACTION"]) == "L")
      {
        dgData.DataSource = (DataTable)iController.DataModel.DataSource;
      }
    }
    #endregion

    #endregion

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
      Hash = new HybridDictionary();
      // Every grid row, including each row's cascade choice, is captured as strings before the
      // request is built.
      string[,] strGridItems = TDSSettingGrid.Read(dgData);
      Hash["ACTION"] = "TDS-YR";
      Hash["MODELTYPE"] = "A";
      Hash["DATABAG"] = strGridItems;
      Hash["TDS_YEAR"] = TdsYear;
      Hash["TDS_NUM"] = TanReg;
      // The edited year and TAN are sent alongside the original TDS_YEAR and TDS_NUM keys, so the
      // model can tell the old values from the new ones.
      Hash["YEAR"]=GetTextData(txtYear);
      Hash["TAN"]=GetTextData(txtTanReg);
      iController.Create(Hash);
      
    }
    }
}
