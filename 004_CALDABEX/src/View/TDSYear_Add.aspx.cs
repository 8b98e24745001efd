/*
 * Lets the user pick a year from a combo box and submit it as a new record through a controller.
 * Page_Load builds a C_Default controller over an M_TDSYearMaster model on every request. On the
 * first request it asks for the "L-ALA" list, and RenderView binds that list to ddlYear. Submit
 * sends the chosen text with action "C", and Notify either closes the window or shows the result
 * message.
 */
using System;
using System.Collections.Specialized;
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
	/// Page for adding a TDS year.
	/// </summary>
	public class TDSYear_Add : BasePage, IView
  {
    #region Web Controls

    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected msg.ActionMessage ActionMessage1;
    protected System.Web.UI.WebControls.Panel Panel1;
    protected System.Web.UI.WebControls.Label lblTDSYear;
    protected Telerik.Web.UI.RadComboBox ddlYear;
    protected System.Web.UI.WebControls.Panel pnlButton;
    protected System.Web.UI.WebControls.Button btnSubmit;
    protected System.Web.UI.WebControls.Button btnCancel;
    protected RightsControl.RightsManager RightsManager1;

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
    /// To get the selected item value.
    /// </summary>
    public string ItemID
    { get {return QS("ID");} }

    #endregion

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
      // The controller is rebuilt on every request, postbacks included, because the field does not
      // survive between requests; btnSubmit_Click depends on it being set here first.
      iController = new C_Default(this);
      iController.DataModel = new CALDABEX.Model.M_TDSYearMaster();
      btnCancel.Attributes.Add("onClick","javascript:window.close();");
      
      // The year list is fetched only on the first request; postbacks do not reload it.
      if(!Page.IsPostBack)
          LoadTDSYearRIVAla();

    }

    private void LoadTDSYearRIVAla()
    {
      // Hash is replaced with a fresh dictionary, so keys from an earlier call are not sent along.
      Hash = new HybridDictionary();
      Hash["MODELTYPE"] = "A";
      Hash["ACTION"] = "L-ALA";
      iController.Load(Hash);
        
      }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
       Hash = new HybridDictionary();
       // The combo's text is sent under the key "XX" as the year to create.
       Hash["XX"] = GetTextData(ddlYear);
       Hash["ACTION"] = "C";
       Hash["MODELTYPE"] = "A";
       iController.Create(Hash);

    }
    #endregion


    #region Public Methods
    void IView.Initialize()
    {

    }

    void IView.Notify(string message, string ex, Enums.Result type, string msg_code)
    {
      // An Information result counts as success and closes the window with the "WOA|Ok|Y"
      // argument; any other result type is shown in ActionMessage1 instead.
      if(type == Enums.Result.Information)
      {
        Window.Close(this,"WOA|Ok|Y");      
        return;
      }
      
      ShowMessage(ActionMessage1,type,message,ex,msg_code);
    }

    void IView.RenderView(object model)
    {
      Hash = (HybridDictionary)model;

      // Only an "L-ALA" model is rendered; a model with any other action, such as the one from
      // Create, leaves the page unchanged.
      if(C.Str(Hash["ACTION"]) == "L-ALA")
      {
        SetListData(ddlYear,iController.DataModel.DataSource,"TDS_YEAR","TDS_YEAR");
        PreSeedList(ddlYear,false,"TDS_YEAR","TDS_YEAR");
      }

      
    }
    #endregion


  }
}
