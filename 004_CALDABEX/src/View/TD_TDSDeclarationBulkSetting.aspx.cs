/*
 * Shows an editable grid of employee declaration values for the TanReg and TdsYear taken from the
 * query string, and saves the edited rows in one bulk call. LoadGrid sends a GRID request through
 * the controller. RenderView, on a GRID hash, takes the model's table, merges into it the
 * per-employee values from a second GRIDATT request, and hands the result to dgData. On a SAVE
 * toolbar click each grid row is flattened into one caret-separated string, and the array goes to
 * controller.Create under SAVEBULKDATA. All requests reuse the inherited Hash field and read their
 * results from controller.DataModel.DataSource.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Web.UI.WebControls;
using EasyPay;
using EasyPay.View;
using EasyPay.Model;
using EasyPay.Controller;
using CALDABEX.Model;
using Telerik.Web.UI;

namespace CALDABEX.View
{
    public partial class TDSDeclarationBulkSetting_View : BasePage, IView
    {
        #region Initialization

        /// <summary>
        /// Rebuilt in every Page_Load and not kept between requests; the grid, toolbar and save
        /// handlers that run later in the same request all go through this instance.
        /// </summary>
        private IController controller;

        public string PageType
        {
            get { return QS("pagetype"); }
        }

        /// <summary>
        /// TdsYear and TanReg are read fresh from the query string on each access and go into every
        /// load and save hash, so together they select the declaration set the page works on.
        /// </summary>
        public string TdsYear
        {
            get { return QS("TdsYear"); }
        }

        public string TanReg
        {
            get { return QS("TanReg"); }
        }

        #endregion

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller gets this page as its view and the bulk-setting model; the model has
            // to be in place before any Load or Create call.
            this.controller = new C_Default(this);
            this.controller.DataModel = new M_TDSDeclarationBulkSetting();

            // Only the first request loads the grid here; on postbacks data is reloaded through
            // dgData_NeedDataSource or dgData_PageIndexChanged instead.
            if (!IsPostBack)
            {
                this.LoadGrid();
            }
        }

        /// <summary>
        /// Requests the main grid table; the command value GRID is what RenderView checks before
        /// merging and binding.
        /// </summary>
        private void LoadGrid()
        {
            // A new dictionary each time, so keys from an earlier request, such as ###records###,
            // are not carried over.
            this.Hash = new HybridDictionary();
            this.Hash["###table###"] = "V_TDSNEWDECLARATION";
            this.Hash["###command###"] = "GRID";
            this.Hash["###tanreg###"] = this.TanReg;
            this.Hash["###tds_year###"] = this.TdsYear;

            this.controller.Load(Hash);
        }

        /// <summary>
        /// Issues the GRIDATT request for the second table and returns the model's DataSource after
        /// the load. It overwrites the shared Hash, and because the command is GRIDATT, the GRID
        /// branch in RenderView is not entered again for this load.
        /// </summary>
        private DataTable GetGRIDData()
        {
            this.Hash = new HybridDictionary();
            this.Hash["###table###"] = "V_TDSNEWDECLARATION";
            this.Hash["###command###"] = "GRIDATT";
            this.Hash["###tanreg###"] = this.TanReg;
            this.Hash["###tds_year###"] = this.TdsYear;

            this.controller.Load(Hash);
            return (DataTable)this.controller.DataModel.DataSource;
        }

        /// <summary>
        /// Adds e_ columns to the GRID table and fills them row by row from the GRIDATT table,
        /// matched on i_employee_id, then returns the same table object. Adding a column whose name
        /// already exists throws, so the table passed in must not have been merged before.
        /// </summary>
        private DataTable GridDataMerge(DataTable att)
        {
            DataTable source = this.GetGRIDData();

            att.Columns.Add("e_section10b", typeof(Boolean));
            att.Columns.Add("e_section10c", typeof(Boolean));
            att.Columns.Add("e_s24_tax_sp", typeof(Boolean));
            att.Columns.Add("e_s24_tax_si", typeof(Boolean));
            att.Columns.Add("e_s24_tax_sw", typeof(Boolean));
            att.Columns.Add("e_is_regime", typeof(Boolean));

            att.Columns.Add("e_old_tax_regime", typeof(String));
            att.Columns.Add("e_house_property", typeof(String));
            att.Columns.Add("e_rate_hpp", typeof(String));
            att.Columns.Add("e_rate_hpp_pm", typeof(String));
            
            att.Columns.Add("e_nature_hpp", typeof(Int32));
            att.Columns.Add("e_hl_adl", typeof(String));
            att.Columns.Add("e_nature_hpp_m", typeof(String));
            att.Columns.Add("e_nature_hpp_pm", typeof(String));
            att.Columns.Add("e_INS_PREM_OTHER_MCA_SP", typeof(String));
            att.Columns.Add("e_INS_PREM_OTHER_MCA_SI", typeof(String));
            att.Columns.Add("e_INS_PREM_OTHER_MCA_T", typeof(String));
            att.Columns.Add("e_INS_PREM_OTHER_MCA_P", typeof(String));
            
            att.Columns.Add("e_REL_MEDI_SP", typeof(String));
            att.Columns.Add("e_REL_MEDI_SI", typeof(String));
            att.Columns.Add("e_REL_MEDI_T", typeof(String));
            att.Columns.Add("e_REL_MEDI_P", typeof(String));
            att.Columns.Add("e_OTHER_DED_1", typeof(String));
            att.Columns.Add("e_OTHER_DED_2", typeof(String));
            att.Columns.Add("e_OTHER_DED_3", typeof(String));
            att.Columns.Add("e_ST_CALC_FLAG", typeof(Boolean));
            att.Columns.Add("e_ANNUAL_SALARY_NC", typeof(int));

            // Rows with no match in the GRIDATT table keep DBNull in every added column.
            for (int i = 0; i < att.Rows.Count; i++)
            {
                // The id is converted to an integer before it goes into the filter text, so the
                // expression compares numbers; for an id of 17 the filter is i_employee_id=17.
                // When several rows match, only the first is used.
                DataRow[] Dr = source.Select("i_employee_id=" + Conversion.C.Int(att.Rows[i]["i_employee_id"]));

                if (Dr.Length > 0)
                {
                    att.Rows[i]["e_section10b"] = Dr[0]["tds_sec10b"];
                    att.Rows[i]["e_section10c"] = Dr[0]["tds_sec10c"];
                    att.Rows[i]["e_s24_tax_sp"] = Dr[0]["tds_s24_tax_sp"];
                    att.Rows[i]["e_s24_tax_si"] = Dr[0]["tds_s24_tax_si"];
                    att.Rows[i]["e_s24_tax_sw"] = Dr[0]["tds_s24_tax_sw"];
                    att.Rows[i]["e_is_regime"] = Dr[0]["e_is_regime"];
                    att.Rows[i]["e_ST_CALC_FLAG"] = Dr[0]["f_lock"];    

                    att.Rows[i]["e_old_tax_regime"] = Dr[0]["v_tax_regime"];

                    // A v_hpass of "00" becomes an empty string in e_house_property; any other
                    // value is copied as it is, so a DBNull stays DBNull.
                    string hpass = Dr[0]["v_hpass"].ToString();
                    if (hpass == "00")
                    {
                        att.Rows[i]["e_house_property"] = String.Empty;
                    }
                    else
                    {
                        att.Rows[i]["e_house_property"] = Dr[0]["v_hpass"];
                    }

                    att.Rows[i]["e_rate_hpp"] = Dr[0]["c_rate_hpp"];
                    att.Rows[i]["e_rate_hpp_pm"] = Dr[0]["d_rate_hpp_pm"];    
                    // tds_hpp goes into the Int32 column e_nature_hpp, so its value must convert
                    // to an integer or the assignment throws.
                    att.Rows[i]["e_nature_hpp"] = Dr[0]["tds_hpp"];
                    att.Rows[i]["e_hl_adl"] = Dr[0]["v_hl_adl"];    
                    att.Rows[i]["e_nature_hpp_m"] = Dr[0]["d_nature_hpp_m"];    
                    att.Rows[i]["e_nature_hpp_pm"] = Dr[0]["c_nature_hpp_pm"];    
                    att.Rows[i]["e_INS_PREM_OTHER_MCA_SP"] = Dr[0]["tds_oth_sp"];    
                    att.Rows[i]["e_INS_PREM_OTHER_MCA_SI"] = Dr[0]["tds_oth_si"];    
                    att.Rows[i]["e_INS_PREM_OTHER_MCA_T"] = Dr[0]["tds_oth_tf"];
                    att.Rows[i]["e_INS_PREM_OTHER_MCA_P"] = Dr[0]["tds_oth_pf"];    
                    att.Rows[i]["e_REL_MEDI_SP"] = Dr[0]["tds_mep_sp"];    
                    att.Rows[i]["e_REL_MEDI_SI"] = Dr[0]["tds_mep_si"];    
                    att.Rows[i]["e_REL_MEDI_T"] = Dr[0]["tds_mep_tf"];    
                    att.Rows[i]["e_REL_MEDI_P"] = Dr[0]["tds_mep_pf"];    
                    att.Rows[i]["e_OTHER_DED_1"] = Dr[0]["tds_oth_ded_1"];
                    att.Rows[i]["e_OTHER_DED_2"] = Dr[0]["tds_oth_ded_2"];
                    att.Rows[i]["e_OTHER_DED_3"] = Dr[0]["tds_oth_ded_3"];
                    // e_ANNUAL_SALARY_NC is an int column as well, so the same conversion rule
                    // applies here.
                    att.Rows[i]["e_ANNUAL_SALARY_NC"] = Dr[0]["n_annual_salary_nc"];
                }
            }

            return att;
        }

        #endregion

        #region Implements User-State-Required IView Methods

        void IView.Initialize()
        {
        }

        /// <summary>
        /// Forwards controller messages to ActionMessage1 unchanged.
        /// </summary>
        void IView.Notify(string qwords, string message, Enums.Result result, string data)
        {
            this.ShowMessage(ActionMessage1, result, qwords, message, data);
        }

        void IView.RenderView(object data)
        {
            // The hash passed in replaces the page's Hash field, so the code after this line sees
            // the request that produced this render.
            Hash = (HybridDictionary)data;

            // Only the GRID request leads to merging and binding; renders for other commands, such
            // as GRIDATT or SAVEBULKDATA, leave the grid untouched.
            if (Conversion.C.Str(Hash["###command###"]) == "GRID")
            {
                // The GRID table has to be taken from DataSource before GridDataMerge runs,
                // because its GRIDATT load reads the second table through the same property.
                DataTable att = (DataTable)this.controller.DataModel.DataSource;
                DataTable dt = this.GridDataMerge(att);

                this.dgData.DataSource = dt;

                // On the first request only the data source is assigned; an explicit DataBind
                // happens only on postbacks such as paging or NeedDataSource reloads.
                if (IsPostBack)
                {
                    this.dgData.DataBind();
                }
            }
        }

        #endregion

        /// <summary>
        /// Builds one record per grid item from its controls and sends the whole array in a single
        /// Create call, together with the SAVEBULKDATA command, TdsYear and TanReg. Records carry
        /// no field names, so their meaning rests on position alone: adding, removing or reordering
        /// any step below shifts every later field.
        /// </summary>
        private void Save_BulkData()
        {
            this.Hash = new HybridDictionary();
            this.Hash["###table###"] = "v_tdsnewdeclaration";
            this.Hash["###command###"] = "SAVEBULKDATA";

            string records = string.Empty;
            // Sized from the items of the current grid page, so only the rows shown on that page
            // are collected and saved.
            string[] Rows = new string[this.dgData.MasterTableView.Items.Count];

            for (int i = 0; i < this.dgData.MasterTableView.Items.Count; i++)
            {
                // Each record starts with the item's first client data key value, looked up
                // through its ItemIndex.
                records = Conversion.C.Str(this.dgData.MasterTableView.DataKeyValues[this.dgData.Items[i].ItemIndex][this.dgData.MasterTableView.ClientDataKeyNames[0]]);

                CheckBox e_section_10b = this.dgData.Items[i].FindControl("e_section10b") as CheckBox;
                // Checkbox states are turned into text through GetBoolData and appended after a
                // caret.
                records += "^" + this.GetBoolData(e_section_10b);
                
                CheckBox e_section_10c = this.dgData.Items[i].FindControl("e_section10c") as CheckBox;
                records += "^" + this.GetBoolData(e_section_10c);

                CheckBox e_tax_regime = (CheckBox)((TableRow)this.dgData.Items[i]).Cells[4].FindControl("e_s24_tax_sp");
                records += "^" + this.GetBoolData(e_tax_regime);
                
                CheckBox e_ft_taxation = (CheckBox)((TableRow)this.dgData.Items[i]).Cells[5].FindControl("e_s24_tax_si");
                records += "^" + this.GetBoolData(e_ft_taxation);
                
                CheckBox e_ft_taxation_new = (CheckBox)((TableRow)this.dgData.Items[i]).Cells[6].FindControl("e_s24_tax_sw");
                records += "^" + this.GetBoolData(e_ft_taxation_new);

                DropDownList e_tax_regime_saving_details = (DropDownList)((TableRow)this.dgData.Items[i]).Cells[8].FindControl("e_old_tax_regime");
                // Dropdown selections pass through Conversion.C.DBStr before they are appended.
                records += "^" + Conversion.C.DBStr(e_tax_regime_saving_details.SelectedValue);

                DropDownList e_tax_regime2 = (DropDownList)((TableRow)this.dgData.Items[i]).Cells[9].FindControl("e_house_property");
                records += "^" + Conversion.C.DBStr(e_tax_regime2.SelectedValue);

                TextBox e_hpp_rendered_rs = (TextBox)((TableRow)this.dgData.Items[i]).Cells[11].FindControl("e_nature_hpp");
                // Text boxes follow one rule: blank text gives an unquoted 0, and anything else is
                // wrapped in single quotes with inner quotes doubled. For example, 1500 becomes
                // '1500', O'Hara becomes 'O''Hara', and an empty box becomes 0.
                records += "^" + (Conversion.C.IsBlank(e_hpp_rendered_rs.Text) ? "0" : "'" + e_hpp_rendered_rs.Text.Replace("'", "''") + "'");

                TextBox e_tax_regime_saving_details1 = (TextBox)((TableRow)this.dgData.Items[i]).Cells[10].FindControl("e_rate_hpp");
                records += "^" + (Conversion.C.IsBlank(e_tax_regime_saving_details1.Text) ? "0" : "'" + e_tax_regime_saving_details1.Text.Replace("'", "''") + "'");

                TextBox nature_of_hpp_occupied_rs = (TextBox)((TableRow)this.dgData.Items[i]).Cells[11].FindControl("e_rate_hpp_pm");
                records += "^" + (Conversion.C.IsBlank(nature_of_hpp_occupied_rs.Text) ? "0" : "'" + nature_of_hpp_occupied_rs.Text.Replace("'", "''") + "'");

                CheckBox e_home_loan = (CheckBox)((TableRow)this.dgData.Items[i]).Cells[7].FindControl("e_home_loan");
                records += "^" + this.GetBoolData(e_home_loan);

                CheckBox hl_adl = this.dgData.Items[i].FindControl("chk_hl_adl") as CheckBox;
                records += "^" + this.GetBoolData(hl_adl);

                TextBox self_occupied_str = (TextBox)((TableRow)this.dgData.Items[i]).Cells[10].FindControl("e_hl_adl");
                records += "^" + (Conversion.C.IsBlank(self_occupied_str.Text) ? "0" : "'" + self_occupied_str.Text.Replace("'", "''") + "'");

                TextBox hpp_rendered_str = (TextBox)((TableRow)this.dgData.Items[i]).Cells[11].FindControl("e_nature_hpp_m");
                records += "^" + (Conversion.C.IsBlank(hpp_rendered_str.Text) ? "0" : "'" + hpp_rendered_str.Text.Replace("'", "''") + "'");

                TextBox nature_of_hpp_left = (TextBox)((TableRow)this.dgData.Items[i]).Cells[10].FindControl("e_nature_hpp_pm");
                records += "^" + (Conversion.C.IsBlank(nature_of_hpp_left.Text) ? "0" : "'" + nature_of_hpp_left.Text.Replace("'", "''") + "'");

                TextBox tax_regime_saving_details2 = (TextBox)((TableRow)this.dgData.Items[i]).Cells[11].FindControl("e_INS_PREM_OTHER_MCA_SP");
                records += "^" + (Conversion.C.IsBlank(tax_regime_saving_details2.Text) ? "0" : "'" + tax_regime_saving_details2.Text.Replace("'", "''") + "'");

                TextBox e_am_interest = (TextBox)((TableRow)this.dgData.Items[i]).Cells[10].FindControl("e_INS_PREM_OTHER_MCA_SI");
                records += "^" + (Conversion.C.IsBlank(e_am_interest.Text) ? "0" : "'" + e_am_interest.Text.Replace("'", "''") + "'");

                TextBox e_am_pf = (TextBox)((TableRow)this.dgData.Items[i]).Cells[11].FindControl("e_INS_PREM_OTHER_MCA_T");
                records += "^" + (Conversion.C.IsBlank(e_am_pf.Text) ? "0" : "'" + e_am_pf.Text.Replace("'", "''") + "'");

                TextBox e_saving_den_mediclaim = (TextBox)((TableRow)this.dgData.Items[i]).Cells[20].FindControl("e_INS_PREM_OTHER_MCA_P");
                records += "^" + (Conversion.C.IsBlank(e_saving_den_mediclaim.Text) ? "0" : "'" + e_saving_den_mediclaim.Text.Replace("'", "''") + "'");

                TextBox e_tax_regime_saving_disability = (TextBox)((TableRow)this.dgData.Items[i]).Cells[21].FindControl("e_REL_MEDI_SP");
                records += "^" + (Conversion.C.IsBlank(e_tax_regime_saving_disability.Text) ? "0" : "'" + e_tax_regime_saving_disability.Text.Replace("'", "''") + "'");

                TextBox e_particular_disability_s80u = (TextBox)((TableRow)this.dgData.Items[i]).Cells[22].FindControl("e_REL_MEDI_SI");
                records += "^" + (Conversion.C.IsBlank(e_particular_disability_s80u.Text) ? "0" : "'" + e_particular_disability_s80u.Text.Replace("'", "''") + "'");

                TextBox e_donation_s80qq = (TextBox)((TableRow)this.dgData.Items[i]).Cells[23].FindControl("e_REL_MEDI_T");
                records += "^" + (Conversion.C.IsBlank(e_donation_s80qq.Text) ? "0" : "'" + e_donation_s80qq.Text.Replace("'", "''") + "'");

                TextBox e_tax_regime_saving_donation = (TextBox)((TableRow)this.dgData.Items[i]).Cells[24].FindControl("e_REL_MEDI_P");
                records += "^" + (Conversion.C.IsBlank(e_tax_regime_saving_donation.Text) ? "0" : "'" + e_tax_regime_saving_donation.Text.Replace("'", "''") + "'");

                TextBox e_donation_s80qq_2 = (TextBox)((TableRow)this.dgData.Items[i]).Cells[25].FindControl("e_OTHER_DED_1");
                records += "^" + (Conversion.C.IsBlank(e_donation_s80qq_2.Text) ? "0" : "'" + e_donation_s80qq_2.Text.Replace("'", "''") + "'");

                TextBox e_tax_regime_saving_donation_2 = (TextBox)((TableRow)this.dgData.Items[i]).Cells[26].FindControl("e_OTHER_DED_2");
                records += "^" + (Conversion.C.IsBlank(e_tax_regime_saving_donation_2.Text) ? "0" : "'" + e_tax_regime_saving_donation_2.Text.Replace("'", "''") + "'");

                TextBox total_other = (TextBox)((TableRow)this.dgData.Items[i]).Cells[27].FindControl("e_OTHER_DED_3");
                records += "^" + (Conversion.C.IsBlank(total_other.Text) ? "0" : "'" + total_other.Text.Replace("'", "''") + "'");

                CheckBox e_ft_taxation_2 = (CheckBox)((TableRow)this.dgData.Items[i]).Cells[28].FindControl("e_saving_den_mediclaim");
                records += "^" + this.GetBoolData(e_ft_taxation_2);

                TextBox e_total_other = (TextBox)((TableRow)this.dgData.Items[i]).Cells[29].FindControl("e_ANNUAL_SALARY_NC");
                records += "^" + (Conversion.C.IsBlank(e_total_other.Text) ? "0" : "'" + e_total_other.Text.Replace("'", "''") + "'");

                // A value above 50000 only shows a message; the row is still added to the array
                // and saved. Text that converts to 60000 shows the message, while 50000 does not.
                if (Conversion.C.Int(e_total_other.Text) > 50000)
                {
                    this.ShowMessage(ActionMessage1, Enums.Result.SUCCESS, "MCA 80DD 50000 error", string.Empty, string.Empty);
                }
                
                Rows[i] = records;
            }

            // The array, year and registration are attached only after every row is built, so
            // Create receives all rows at once.
            this.Hash["###records###"] = Rows;
            this.Hash["###tds_year###"] = this.TdsYear;
            this.Hash["###tanreg###"] = this.TanReg;

            this.controller.Create(Hash);

            // The result type is read from the model after Create; no message is shown here for
            // any other result.
            if (this.controller.DataModel.ResultType == Enums.Result.SUCCESS)
            this.ShowMessage(ActionMessage1, Enums.Result.SUCCESS, "MCA 80DD 50000 error", string.Empty, string.Empty);
        }

        /// <summary>
        /// Only a button with CommandName SAVE is acted on; other toolbar buttons do nothing here.
        /// </summary>
        protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            if (((RadToolBarButton)e.Item).CommandName == "SAVE")
            {
                this.Save_BulkData();
            }
        }

        /// <summary>
        /// The new page index is set before the reload so the rebind shows that page; LoadGrid
        /// fetches and merges both tables again because nothing is kept from the previous request.
        /// </summary>
        protected void dgData_PageIndexChanged(object sender, Telerik.Web.UI.GridPageChangedEventArgs e)
        {
            dgData.CurrentPageIndex = e.NewPageIndex;
            this.LoadGrid();
        }

        /// <summary>
        /// Raised when the grid asks for data; LoadGrid supplies it through the GRID render path.
        /// </summary>
        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            this.LoadGrid();
        }
    }
}
