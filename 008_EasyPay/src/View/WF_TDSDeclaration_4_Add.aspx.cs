/*
 * Runs a Web Forms page where an employee's tax declaration is entered, and where a reviewer can
 * view, approve or reject it. On every request Page_Load builds a controller around the page. On
 * the first request it loads the year list, the city lookup, the TAN list, the landlord grid and
 * the existing declaration. Each request puts a connection name, an "EVENT" key and field values
 * into the inherited Hash dictionary and passes it to V. Results come back through RenderView,
 * which fills controls according to the event, and through Notify, which closes the window, starts
 * a download or shows a message. Because every call replaces Hash, Notify and RenderView act on
 * whichever request or result last set it.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using Telerik.Web.UI;
using System.Data;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;
using EasyPay.Controller;

namespace EasyPay.View
{
    public class WF_TDSDeclaration_4_Add : BasePage, IView
    {
        #region Declaration

        /// <summary>
        /// Controller for this page, created again in Page_Load on every request with a fresh
        /// M_WF_TDSDeclaration model, whose DataSource RenderView reads after each load.
        /// </summary>
        IController V;
        string strLandlord = string.Empty;

        #endregion

        #region Controls

        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected msg.ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected RadComboBox ddlTDSYear;
        protected RadComboBox ddlTAN;
        protected System.Web.UI.WebControls.DropDownList ddlDeclarationBasis;
        protected System.Web.UI.WebControls.DropDownList ddlDeclarationType;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlinterestpaidonhousepropertyloanself;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlincomefromhouseproperty;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlotherincomes;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlincomefrompreviousemployer;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlincomefrompreviousemployertds;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlpreviousemployer80c;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlltaexemption;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlvoluntaryprovidentfund;
        protected System.Web.UI.HtmlControls.HtmlInputText ctl15yearpublicprovidentfund80c;
        protected System.Web.UI.HtmlControls.HtmlInputText ctllifeinsurancepremium80c;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlnationalsavingscertificateviii80c;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlinterestonnscviii;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlulipofunittrustofindia80c;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlnationalsavingsscheme;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlnotifiedunitsofmutualfundoruti80c;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlinvestmentininfrastructure80c;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlpurchaseconstructionofaresidentialproperty80c;
        protected System.Web.UI.HtmlControls.HtmlInputText ctleducationexpensestutionfees80c;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlfixeddeposits80c;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlequitysavingscheme80ccg;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlpensionfund80ccc;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlmediclaim80dpreventivepackage;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlmediclaim80down;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlmediclaim80dothers;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlmediclaim80dseniorcitizen;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlamountpaid80dd;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlrepaymentofinterestonloantakenforhighereducation80e;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlanycontributioneligiblefor100deduction80g;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlanycontributioneligiblefor50deduction80g;
        protected System.Web.UI.HtmlControls.HtmlInputText ctldeduction80gg;
        protected System.Web.UI.HtmlControls.HtmlInputCheckBox ctlphysicallyhandicapped_80u;
        protected System.Web.UI.HtmlControls.HtmlInputCheckBox ctlseveredisability_80u;
        protected System.Web.UI.HtmlControls.HtmlInputText ctlhrarentpaid;
        protected System.Web.UI.WebControls.DropDownList ctl04hrarentcity;
        protected System.Web.UI.HtmlControls.HtmlInputText ctl04hrarentpaid;
        protected System.Web.UI.WebControls.DropDownList ctl05hrarentcity;
        protected System.Web.UI.HtmlControls.HtmlInputText ctl05hrarentpaid;
        protected System.Web.UI.WebControls.DropDownList ctl06hrarentcity;
        protected System.Web.UI.HtmlControls.HtmlInputText ctl06hrarentpaid;
        protected System.Web.UI.WebControls.DropDownList ctl07hrarentcity;
        protected System.Web.UI.HtmlControls.HtmlInputText ctl07hrarentpaid;
        protected System.Web.UI.WebControls.DropDownList ctl08hrarentcity;
        protected System.Web.UI.HtmlControls.HtmlInputText ctl08hrarentpaid;
        protected System.Web.UI.WebControls.DropDownList ctl09hrarentcity;
        protected System.Web.UI.HtmlControls.HtmlInputText ctl09hrarentpaid;
        protected System.Web.UI.WebControls.DropDownList ctl10hrarentcity;
        protected System.Web.UI.HtmlControls.HtmlInputText ctl10hrarentpaid;
        protected System.Web.UI.WebControls.DropDownList ctl11hrarentcity;
        protected System.Web.UI.HtmlControls.HtmlInputText ctl11hrarentpaid;
        protected System.Web.UI.WebControls.DropDownList ctl12hrarentcity;
        protected System.Web.UI.HtmlControls.HtmlInputText ctl12hrarentpaid;
        protected System.Web.UI.WebControls.DropDownList ctl01hrarentcity;
        protected System.Web.UI.HtmlControls.HtmlInputText ctl01hrarentpaid;
        protected System.Web.UI.WebControls.DropDownList ctl02hrarentcity;
        protected System.Web.UI.HtmlControls.HtmlInputText ctl02hrarentpaid;
        protected System.Web.UI.WebControls.DropDownList ctl03hrarentcity;
        protected System.Web.UI.HtmlControls.HtmlInputText ctl03hrarentpaid;
        protected System.Web.UI.WebControls.Label lblNameofLandlord;
        protected RadTextBox txtNameofLandlord;
        protected System.Web.UI.WebControls.Label lblPanno;
        protected RadTextBox txtPanNumberofLandlord;
        protected System.Web.UI.WebControls.Panel pnlAttachement;
        protected System.Web.UI.WebControls.CheckBox chkRefresh;
        protected System.Web.UI.WebControls.Panel pnlGrid;
        protected RadGrid dgData;
        protected RightsControl.RightsManager RightsManager1;
        protected System.Web.UI.WebControls.Panel pn19;
        protected System.Web.UI.WebControls.Panel Pane20;
        protected System.Web.UI.WebControls.Panel Pane21;
        protected System.Web.UI.WebControls.Panel Pane22;
        protected System.Web.UI.WebControls.Panel pnlRemarks;
        protected System.Web.UI.WebControls.Panel pnlStatus;
        protected System.Web.UI.WebControls.Label Label27;
        protected System.Web.UI.WebControls.Label lblStatus;
        protected System.Web.UI.WebControls.Label Label28;
        protected System.Web.UI.WebControls.Label lblBy;
        protected System.Web.UI.WebControls.Label Label30;
        protected System.Web.UI.WebControls.Label lblDate;
        protected System.Web.UI.WebControls.TextBox txtRemarks;
        protected System.Web.UI.WebControls.Button btnAccept;
        protected System.Web.UI.WebControls.Button btnReject;
        protected System.Web.UI.WebControls.Button btnClose;
        protected System.Web.UI.WebControls.Panel pnlButton;
        protected System.Web.UI.WebControls.Button btnTemporarySubmit;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected System.Web.UI.WebControls.Button btnCancel;
        protected System.Web.UI.WebControls.HiddenField hdnTDS;
        protected System.Web.UI.WebControls.HiddenField hdnEmpIDs;
        protected System.Web.UI.WebControls.HiddenField hdnMode;
        protected System.Web.UI.WebControls.HiddenField hdnMstAction;

        #endregion

        #region Queryable Property

        /// <summary>
        /// Query-string values, re-read on each access. PageType is compared with "E", "R" and "S",
        /// and Action with "Add", "A", "Approve" and "Reject" to decide which panels, buttons and
        /// grid columns appear. ItemID is the declaration record sent for entity loads, approvals
        /// and rejections.
        /// </summary>
        public int ItemID
        {
            get { return ValueConverter.Int(QS("ItemID")); }
        }

        public string PageType
        {
            // The query key is spelled "Pagetype", so the link that opens this page must use that
            // spelling.
            get { return ValueConverter.Str(QS("Pagetype")); }
        }

        public string Action
        {
            get { return ValueConverter.Str(QS("Action")); }
        }

        public string TdsYearId
        {
            get { return ValueConverter.Str(QS("TdsYearId")); }
        }

        public string EmpID
        {
            get { return ValueConverter.Str(QS("EmpID")); }
        }

        #endregion


        #region Startup/Initialize

        /// <summary>
        /// The controller and model are rebuilt on postbacks too, because the button handlers below
        /// call V after Page_Load has run.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            V = new C_Default(this);
            V.DataModel = new M_WF_TDSDeclaration();
            // Cancel and Close both get the same client-side OnClick script, so clicking either
            // runs in the browser.
            btnCancel.Attributes.Add("OnClick", Window._doCancel);
            btnClose.Attributes.Add("OnClick", Window._doCancel);

            if (!IsPostBack)
            {
                // Order matters on first load. The year combo must be filled before SetTextData
                // can select TdsYearId in it. BindCombomaster also loads the TAN list, which
                // BindComboLandlord reads through ddlTAN.SelectedValue. LoadExistingDelcaration
                // reads the year just selected.
                BindCombomaster();
                SetTextData(ddlTDSYear, TdsYearId);
                RenderCtl(ddlTDSYear, false);
                BindComboLandlord();

                LoadExistingDelcaration();

                // Employees (PageType "E") and the Approve, Reject and Add actions never see the
                // grid's Delete column.
                if (PageType == "E" || Action == "Approve" || Action == "Reject" || Action == "Add")  // If Employee Cannot Delete
                {
                    dgData.MasterTableView.GetColumn("Delete").Visible = false;
                }
            }

            // Runs on every request, not only the first, so these panel settings are reapplied
            // after each postback.
            if (PageType == "R" || PageType == "S")
            {
                // On the first request ViewState["Status"] is still empty here, because it is only
                // set when the entity load below returns a rejected declaration. So the remarks
                // panel shows and the button panel hides, and RenderView may then re-show
                // pnlButton for a rejection. On later postbacks a stored "Reject" skips this
                // block.
                if (ValueConverter.Str(ViewState["Status"]) != "Reject")
                {
                    pnlRemarks.Visible = true;
                    pnlButton.Visible = false;
                   
                }

                // Only Action "A" keeps Accept and Reject usable. Any other action shows the
                // read-only status panel instead.
                if (Action != "A")
                {
                    pnlStatus.Visible = true;
                    btnAccept.Visible = false;
                    btnReject.Visible = false;
                }
                else
                {
                    pnlStatus.Visible = false;
                   

                }
                // Hash is rebuilt on every request, but the entity is loaded only on the first. On
                // postbacks the handlers that run after Page_Load replace this dictionary.
                Hash = new HybridDictionary();
                Hash["CONNECTION"] = "PaysysLabour";
                Hash["EVENT"] = ET.Load_Entity;
                Hash["ITEM_ID"] = ItemID;

                if (!IsPostBack)
                {
                    V.Load(Hash);
                }
            }
         
        }


        /// <summary>
        /// Issues three loads for the year list, the city lookup and the TAN list; RenderView fills
        /// the matching controls after each one. Only EVENT changes between the first two.
        /// TDSYEARID and EMPID are added just before the TAN load, which depends on both.
        /// </summary>
        private void BindCombomaster()
        {
            Hash = new HybridDictionary();
            Hash["CONNECTION"] = "PaysysLabour";
            Hash["EVENT"] = ET.Load_TDSYear;
            V.Load(Hash);

            Hash["EVENT"] = ET.Load_LookUp;
            V.Load(Hash);

            Hash["EVENT"] = ET.Load_TAN;
            Hash["TDSYEARID"] = TdsYearId;
            Hash["EMPID"] = EmpID;
            V.Load(Hash);
        }

        /// <summary>
        /// Loads the landlord rows for the grid, both on first load and whenever the grid asks for
        /// data. The TAN id comes from the currently selected TAN, so the TAN list has to be bound
        /// first.
        /// </summary>
        private void BindComboLandlord()
        {
            Hash = new HybridDictionary();
            Hash["CONNECTION"] = "PaysysLabour";
            Hash["EVENT"] = ET.Load_Landlord;
            Hash["EMPID"] = EmpID;
            Hash["ACTION"] = Action;

            // Actions "A", "Approve" and "Reject" switch to the admin landlord load. Every other
            // action, including "Add", keeps the employee load.
            if (ValueConverter.Str(Hash["ACTION"]) == "A" || ValueConverter.Str(Hash["ACTION"]) == "Approve" || ValueConverter.Str(Hash["ACTION"]) == "Reject")
            {
                Hash["EVENT"] = ET.Load_AdminLandlord;
            }

            Hash["TANID"] = ddlTAN.SelectedValue.ToString();

            // When adding, the landlord rows are keyed to the signed-in employee. Otherwise the
            // query-string ItemID is sent in LOGINEMPID.
            if (Action == "Add")
            {
                Hash["LOGINEMPID"] =  Users.LoginEmployeeId;
            }
            else
            {
                Hash["LOGINEMPID"] = ItemID;
            }

            Hash["TDSYEARVALUE"] = TdsYearId;
            V.Load(Hash);
        }

        #endregion



        #region Interface Implementation
        void IView.Initialize()
        {
        }

        /// <summary>
        /// Called with the outcome of a request. Delete requests (COLUMN "ITEM_ID") and update
        /// requests skip the close and download handling and only show the message. For example, a
        /// successful delete leaves the window open and displays the result in ActionMessage1.
        /// </summary>
        void IView.Notify(string title, string message, Enums.Result result, string detail)
        {
            if (ValueConverter.Str(Hash["COLUMN"]) != "ITEM_ID" && ValueConverter.Str(Hash["EVENT"]) != ET.Update_Entity)
            {
                // A successful FORM24 projection writes the DownloadFile script, refreshes the
                // grid and returns early. In that case no message is shown and the window stays
                // open.
                if (ValueConverter.Str(Hash["REPORTNAME"]) == "FORM24" && result == Enums.Result.Success)
                {
                  
                    Window.WriteCodeBlock(this, "DownloadFile();");
                  
                    Window.Execute(this, "RefreshGrid()");
                    return;
                }


                // Any other successful create closes the window, and then the message below is
                // still shown.
                if (result == Enums.Result.Success)
                {
                    Window.Close(this, "Close()");
                }
              

               
            }

            ShowMessage(ActionMessage1, result, title, message, detail);
        }

        /// <summary>
        /// Replaces Hash with the dictionary handed back by the controller and picks the controls
        /// to fill by comparing its EVENT value. Each block below covers one event. A result whose
        /// event matches none of them changes nothing.
        /// </summary>
        void IView.RenderView(object o)
        {
            Hash = (HybridDictionary)o;

            if (ValueConverter.Str(Hash["EVENT"]) == ET.Load_TDSYear)
            {
                // The year combo keeps each row's TDSYearStartDate as an attribute. The submit,
                // projection, accept and reject handlers read it back with GetAttributeData.
                DynamicCombo.SetComboAttribute(ddlTDSYear, (DataTable) V.DataModel.DataSource, "ITEM_ID", "YEAR", "TDSYearStartDate");
                PreSeedList(ddlTDSYear, false, "A", "Add");                 
             
            }

            if (ValueConverter.Str(Hash["EVENT"]) == ET.Load_TAN)
            {
                SetListData(ddlTAN, V.DataModel.DataSource, "TanNo", "CITY_NAME");
                DataTable d = (DataTable)V.DataModel.DataSource;
                if (d.Rows.Count > 0)
                {
                    strLandlord = ValueConverter.Str(d.Rows[0]["CITY_NAME"]);
                }
                // Exactly one TAN row locks the combo on that value. Zero or several rows leave it
                // selectable.
                if (d.Rows.Count == 1)
                {
                    ddlTAN.Enabled = false;
                }
                else
                {
                    ddlTAN.Enabled = true;
                }
            }

            if (ValueConverter.Str(Hash["EVENT"]) == ET.Load_Landlord || ValueConverter.Str(Hash["EVENT"]) == ET.Load_AdminLandlord)
            {
               
              
              
                // Only the grid's data source is assigned here. Binding is left to the grid's own
                // data cycle, which dgData_NeedDataSource drives.
                dgData.DataSource = (DataTable)V.DataModel.DataSource;
               
 

            }

            if (ValueConverter.Str(Hash["EVENT"]) == ET.Load_LookUp)
            {
               
                // The same city lookup table fills all twelve rent city lists, numbered 01 to 12,
                // and each is then pre-seeded the same way.
                SetListData(ctl04hrarentcity, V.DataModel.DataSource, "CITY_NAME", "CITY_ID");
                PreSeedList(ctl04hrarentcity, false, "A", "Add");
              
                SetListData(ctl05hrarentcity, V.DataModel.DataSource, "CITY_NAME", "CITY_ID");
                PreSeedList(ctl05hrarentcity, false, "A", "Add");
               
                SetListData(ctl06hrarentcity, V.DataModel.DataSource, "CITY_NAME", "CITY_ID");
                PreSeedList(ctl06hrarentcity, false, "A", "Add");
                
                SetListData(ctl07hrarentcity, V.DataModel.DataSource, "CITY_NAME", "CITY_ID");
                PreSeedList(ctl07hrarentcity, false, "A", "Add");
 
                SetListData(ctl08hrarentcity, V.DataModel.DataSource, "CITY_NAME", "CITY_ID");
                PreSeedList(ctl08hrarentcity, false, "A", "Add");
                
                SetListData(ctl09hrarentcity, V.DataModel.DataSource, "CITY_NAME", "CITY_ID");
                PreSeedList(ctl09hrarentcity, false, "A", "Add");
    
                SetListData(ctl10hrarentcity, V.DataModel.DataSource, "CITY_NAME", "CITY_ID");
                PreSeedList(ctl10hrarentcity, false, "A", "Add");
                
                SetListData(ctl11hrarentcity, V.DataModel.DataSource, "CITY_NAME", "CITY_ID");
                PreSeedList(ctl11hrarentcity, false, "A", "Add");
              
                SetListData(ctl12hrarentcity, V.DataModel.DataSource, "CITY_NAME", "CITY_ID");
                PreSeedList(ctl12hrarentcity, false, "A", "Add");
  
                SetListData(ctl01hrarentcity, V.DataModel.DataSource, "CITY_NAME", "CITY_ID");
                PreSeedList(ctl01hrarentcity, false, "A", "Add");

                SetListData(ctl02hrarentcity, V.DataModel.DataSource, "CITY_NAME", "CITY_ID");
                PreSeedList(ctl02hrarentcity, false, "A", "Add");
             
                SetListData(ctl03hrarentcity, V.DataModel.DataSource, "CITY_NAME", "CITY_ID");
                PreSeedList(ctl03hrarentcity, false, "A", "Add");

            }

            if (ValueConverter.Str(Hash["EVENT"]) == ET.Load_Entity|| ValueConverter.Str(Hash["EVENT"]) == ET.Load_Entity_Aproval)
            {
               
                // Entity results are handled only when the model returns a Hashtable of field
                // values. Any other data source type is ignored.
                if (V.DataModel.DataSource is Hashtable)
                {
                    Hashtable htResult = (Hashtable)V.DataModel.DataSource;

                    // Only the full entity load locks the year, type, basis and submit controls
                    // and copies the stored values into them. The approval-time load skips
                    // straight to the AlignControl script.
                    if (ValueConverter.Str(Hash["EVENT"]) == ET.Load_Entity)
                    {
                        RenderCtl(ddlTDSYear, false);
                        RenderCtl(ddlDeclarationType, false);
                        RenderCtl(ddlDeclarationBasis, false);
                        RenderCtl(btnSubmit, false);


                        SetTextData(ddlDeclarationBasis, ValueConverter.Str(htResult["DECLARATION_BASIS"]));
                        SetTextData(ddlDeclarationType, ValueConverter.Str(htResult["DECLARATION_TYPE"]));
                        SetTextData(ddlTDSYear, ValueConverter.Str(htResult["TAX_YEAR"]));
                        SetTextData(txtRemarks, ValueConverter.Str(htResult["REMARKS"]));
                        SetTextData(lblStatus, ValueConverter.Str(htResult["ACTION"]));
                        SetTextData(lblBy, ValueConverter.Str(htResult["ACTION_BY"]));
                        SetTextData(lblDate, ValueConverter.Str(htResult["ACTION_DATEDesc"]));
                        SetTextData(txtNameofLandlord, ValueConverter.Str(htResult["LANDLORD_NAME"]));
                        SetTextData(txtPanNumberofLandlord, ValueConverter.Str(htResult["LANDLORD_PAN"]));

                        //Rejected
                        if (ValueConverter.Str(htResult["ACTION"]) == "Reject")
                        {
                            // The "Reject" status is kept in ViewState so that Page_Load and
                            // CheckView can see it on later postbacks. The submit button is
                            // re-enabled and relabelled "Approve", and Close is hidden.
                            ViewState["Status"] = "Reject";
                            pnlButton.Visible = true;
                            btnSubmit.Text = "Approve";
                            RenderCtl(btnSubmit, true);
                            btnClose.Visible = false;
                          
                        }

                        // When the page is opened with Action "Reject", submit stays hidden even
                        // for a rejected declaration.
                        if (Action == "Reject")
                        {
                            btnSubmit.Visible = false;
                        }

                    }

                    // SAVESTATUS is placed inside single quotes in the generated script call. For
                    // example, a value of X produces AlignControl('X').
                    Window.WriteCodeBlock(this, "AlignControl('" +  ValueConverter.Str(htResult["SAVESTATUS"]) + "')");



                }
              
            }
        }

       

        #endregion
      

        #region Events
        /// <summary>
        /// Sends the declaration as a create request with ACTION "A". The field values come from
        /// the hdnTDS hidden field, which is filled on the client.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            //Save's the TDS Declaration

            Hash = new HybridDictionary();
            Hash["CONNECTION"] = "PaysysLabour";
            Hash["EVENT"] = ET.Create_Entity;
            Hash["COLUMNXML"] = GetTextData(hdnTDS).
                            Replace("&", "<=amp>");//For Virtual Select Box, EDAT values contains & Operator. So it replaced with <=AMP> For XML Data
            // Runs after the ampersand replacement on the same string. For example, a&b[c becomes
            // a<=amp>b<!c.
            Hash["COLUMNXML"] = ValueConverter.Str(Hash["COLUMNXML"]).Replace("[", "<!");
           
            Hash["TDSYEARVALUE"] = GetTextData(ddlTDSYear);
            Hash["TDSYEARTEXT"] = ddlTDSYear.Text;
            // The year's start date comes from the attribute that RenderView stored on the year
            // combo, not from its visible text.
            Hash["TDSYEARSTARTDATE"] = GetAttributeData(ddlTDSYear, "TDSYearStartDate");

            Hash["DECLARATION_BASIS"] = GetTextData(ddlDeclarationBasis);
            Hash["DECLARATION_TYPE"] = GetTextData(ddlDeclarationType);

            // The timestamp is wrapped in single quotes, so it arrives already quoted. Its format
            // is AppManager.DbDateFormat followed by 24-hour time.
            Hash["CREATED_DATE"] = "'" + DateTime.Now.ToString(AppManager.DbDateFormat + " HH:mm:ss") + "'";
            // When the loaded status label reads "Reject", ITEM_ID is sent as 0 instead of the
            // query-string ItemID.
            Hash["ITEM_ID"] = lblStatus.Text == "Reject" ? 0 : ItemID;
           

            Hash["TANID"] = ddlTAN.SelectedValue.ToString();

            Hash["NAME"] = GetTextData(txtNameofLandlord);
            Hash["PAN"] = GetTextData(txtPanNumberofLandlord);
            Hash["ACTION"] = "A";

            V.Create(Hash);
        }

        /// <summary>
        /// Builds the same payload as btnSubmit_Click, without the landlord name, PAN and ACTION.
        /// REPORTNAME "FORM24" makes Notify start a download and refresh the grid instead of
        /// closing the window.
        /// </summary>
        protected void btnShowTemporaryProjection_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["CONNECTION"] = "PaysysLabour";  

            Hash["EVENT"] = ET.Create_Entity;
            Hash["REPORTNAME"] = "FORM24";

            Hash["COLUMNXML"] = GetTextData(hdnTDS).
                            Replace("&", "<=amp>");//For Virtual Select Box, EDAT values contains & Operator. So it replaced with <=AMP> For XML Data
            Hash["COLUMNXML"] = ValueConverter.Str(Hash["COLUMNXML"]).Replace("[", "<!");

            Hash["TDSYEARVALUE"] = GetTextData(ddlTDSYear);
            Hash["TDSYEARTEXT"] = ddlTDSYear.Text;
            Hash["TDSYEARSTARTDATE"] = GetAttributeData(ddlTDSYear, "TDSYearStartDate");

            Hash["DECLARATION_BASIS"] = GetTextData(ddlDeclarationBasis);
            Hash["DECLARATION_TYPE"] = GetTextData(ddlDeclarationType);

            Hash["CREATED_DATE"] = "'" + DateTime.Now.ToString(AppManager.DbDateFormat + " HH:mm:ss") + "'";
            Hash["ITEM_ID"] = lblStatus.Text == "Reject" ? 0 : ItemID;


            Hash["TANID"] = ddlTAN.SelectedValue.ToString();
            V.Create(Hash);
        }

       

        /// <summary>
        /// Keeps the combo that raised Init, so RadToolBar1_ButtonClick can read its selection on
        /// the "Status" command.
        /// </summary>
        protected void CBO_Init(object sender, EventArgs e)
        {
            cb = (RadComboBox)sender;
        }

        /// <summary>
        /// Requests the approval-time entity load for the selected year. ISNEWREGIME is true only
        /// when the basis list's text value is exactly "New Regime".
        /// </summary>
        protected void LoadExistingDelcaration()
        {

            Hash = new HybridDictionary();
            Hash["CONNECTION"] = "PaysysLabour";
            Hash["EVENT"] = ET.Load_Entity_Aproval;
            Hash["TDSYEARVALUE"] = GetTextData(ddlTDSYear);
            // On first load this reads the basis list before RenderView has filled it from a
            // stored declaration, so it reflects the list's initial selection.
            Hash["ISNEWREGIME"] = GetTextData(ddlDeclarationBasis) == "New Regime";
            V.Load(Hash);

           
        }

        /// <summary>
        /// Sends an "ACTION" request with "Approve" for ItemID. It also sends the reviewer's
        /// remarks, the selected TAN, the landlord name and PAN, and the year text and start date.
        /// </summary>
        protected void btnAccept_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["CONNECTION"] = "PaysysLabour";
            Hash["EVENT"] = "ACTION";
            Hash["ACTION"] = "Approve";
            Hash["CONNECTION_USER_ID"] = ItemID;
            Hash["REMARKS"] = GetTextData(txtRemarks);
            Hash["TANID"] = ddlTAN.SelectedValue.ToString();

            Hash["NAME"] = GetTextData(txtNameofLandlord);
            Hash["PAN"] = GetTextData(txtPanNumberofLandlord);

            Hash["TDSYEARTEXT"] = ddlTDSYear.Text;
            Hash["TDSYEARSTARTDATE"] = GetAttributeData(ddlTDSYear, "TDSYearStartDate");
            
            V.Create(Hash);
        }

        /// <summary>
        /// Same request as btnAccept_Click but with "Reject". It sends no TAN or landlord fields,
        /// only the remarks and year details.
        /// </summary>
        protected void btnReject_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["CONNECTION"] = "PaysysLabour";
            Hash["EVENT"] = "ACTION";
            Hash["ACTION"] = "Reject";
            Hash["CONNECTION_USER_ID"] = ItemID;
            Hash["REMARKS"] = GetTextData(txtRemarks);

            Hash["TDSYEARTEXT"] = ddlTDSYear.Text;
            Hash["TDSYEARSTARTDATE"] = GetAttributeData(ddlTDSYear, "TDSYearStartDate");
            
            V.Create(Hash);
        }



         /// <summary>
         /// Fires whenever the grid needs rows, including after each Rebind in the toolbar handler.
         /// It reloads the landlord data, which RenderView then assigns to the grid.
         /// </summary>
         protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            BindComboLandlord();
          
        }

         /// <summary>
         /// Handles toolbar commands. The "PaysysLabour" command deletes a landlord row and
         /// "Status" updates employee status. Both rebind the grid afterwards.
         /// </summary>
         protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
         {
             Hash = new HybridDictionary();
            
             if (e.Item.CommandName == "PaysysLabour")
             {
                 Hash["CONNECTION"] = "PaysysLabour";
                 Hash["EVENT"] = ET.Delete_Entity;
                 Hash["COLUMN"] = "ITEM_ID";
                 // Reads only the first selected grid row, so a row must be selected. The id is
                 // that row's value for the first client data key name.
                 Hash["ID"] = dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[0].ItemIndex][dgData.MasterTableView.ClientDataKeyNames[0]];
                 V.Delete(Hash);
                 dgData.Rebind();
             }

             
                

             if (e.Item.CommandName == "Status")
             {
                 Hash = new HybridDictionary();
                 // The employee ids come from the hdnEmpIDs hidden field. A combo value of
                 // "Approve" sends "Active" and "Reject" sends "InActive". Any other value leaves
                 // COLUMN_VALUE unset.
                 Hash["EMPID"] = hdnEmpIDs.Value.ToString();
                 Hash["EVENT"] = ET.Update_Entity;
                 Hash["CONNECTION"] = "PaysysLabour";

                 if (cb.SelectedValue.ToString() == "Approve")
                 {
                     Hash["COLUMN_VALUE"] = "Active";
                 }
                 else if (cb.SelectedValue.ToString() == "Reject")
                 {
                     Hash["COLUMN_VALUE"] = "InActive";
                 }
              
                 V.Update(Hash);
                 dgData.Rebind();
             }
         }

         /// <summary>
         /// Keeps the toolbar for CheckView and applies its item visibility while the toolbar
         /// initialises.
         /// </summary>
         protected void RadToolBar1_InIt(object sender, EventArgs e)
         {
             //ToolBar
             tb = (RadToolBar)sender;
             CheckView();
         }

        #endregion


        #region Methods

         /// <summary>
         /// Applies three checks in order, and a later match overrides an earlier one. For example,
         /// Action "Approve" with a rejected status first shows items 0, 1 and 3 and then hides
         /// them again. Item 2 is never changed here.
         /// </summary>
         protected void CheckView()
         {
             if (Action == "Add" && PageType == "S")
             {
                 tb.Items[0].Visible = false;
                 tb.Items[1].Visible = false;
                 tb.Items[3].Visible = false;
             }

             if (ValueConverter.Str(ViewState["Status"]) == "Reject")
             {
                 tb.Items[0].Visible = true;
                 tb.Items[1].Visible = true;
                 tb.Items[3].Visible = true;
             }

             if (Action == "Approve" || Action == "Reject" || Action == "A")
             {
                 tb.Items[0].Visible = false;
                 tb.Items[1].Visible = false;
                 tb.Items[3].Visible = false;
             }
         }
        #endregion

        #region Members

        /// <summary>
        /// Both are set by their controls' Init handlers and are only valid after those have run on
        /// the current request.
        /// </summary>
        RadToolBar tb;
        RadComboBox cb;
      

        #endregion
    }
}
