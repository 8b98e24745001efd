/*
 * Adds client-side SuperGrid behaviour to the DataGrid controls on a page and uses a hidden field
 * to carry data in both directions. At Load it includes an embedded script and hooks form submit.
 * It turns paging, save and sort postbacks into events whose sender is the grid's GridProps, then
 * parses the posted grid state into the GridProps held in gridColl. At PreRender it builds one
 * "new SuperGrid(...)" call per enabled grid into init, which Render writes as the field's Code
 * attribute and a startup script evaluates. The field value holds edited records before a
 * "|PostData|" marker and per-grid state after it, and the records part is removed before
 * rendering.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.UI;
using SuperGrid;
using System.Collections.Generic;


namespace SuperGrid
{
    /// <summary>
    /// ProvideProperty makes the designer show an AdvancedProperties entry on each DataGrid, served
    /// by GetAdvancedProperties; ParseChildren maps the control's inner markup to Grids.
    /// </summary>
    [ProvideProperty("AdvancedProperties", typeof(DataGrid))]
    [ParseChildren(true, "Grids")]
    public class GridExtender : HiddenField, IExtenderProvider, IPostBackEventHandler
    {

        /// <summary>
        /// Per-grid settings and posted state, matched to grids by GridId; created in the
        /// constructor and filled from markup or by initGrid.
        /// </summary>
        private GridCollection gridColl;

        void GridExtender_Load(object sender, EventArgs e)
        {
            Page.RequiresControlState(this);

            // The script comes from the assembly's embedded resources, and SG_Submit runs whenever
            // the form submits.
            String url = Page.ClientScript.GetWebResourceUrl(GetType(), "SuperGridExtender.SuperGrid.js");
            Page.ClientScript.RegisterClientScriptInclude("SuperGridExtender.SuperGrid.js", url);
            Page.ClientScript.RegisterOnSubmitStatement(GetType(), "sg_sub", "SG_Submit();");

            


            // Postbacks are recognised from the standard __EVENTTARGET and __EVENTARGUMENT fields,
            // with '$'-separated arguments such as "SGPaging$Next$G1" or "SGSort$G1$Name"; the
            // checks are independent, so one argument can match more than one.
            if (Page.Request.Form["__EVENTARGUMENT"] != null)
            {
                // Paging needs a target containing "SG_", while sorting needs the exact target
                // "SG_SortLink".
                if (Page.Request.Form["__EVENTARGUMENT"].Contains("SGPaging$") && Page.Request.Form["__EVENTTARGET"].Contains("SG_"))
                {
                    PageIndexChangedEventArgs pa;
                    pa = new PageIndexChangedEventArgs(Page.Request.Form["__EVENTTARGET"], Page.Request.Form["__EVENTARGUMENT"],Page);
                    OnPageIndexChanged(pa);

                }
                if (Page.Request.Form["__EVENTARGUMENT"].Contains("SGSave$"))
                {
                    SaveGridDataEventArgs sd;
                    sd = new SaveGridDataEventArgs(Page.Request.Form["__EVENTTARGET"], Page.Request.Form["__EVENTARGUMENT"], this);
                    OnSaveGridData(sd);
                }
                if (Page.Request.Form["__EVENTARGUMENT"].Contains("SGSort$") && Page.Request.Form["__EVENTTARGET"] == "SG_SortLink")
                {
                    SortColumnEventArgs sa;
                    sa = new SortColumnEventArgs(Page.Request.Form["__EVENTTARGET"], Page.Request.Form["__EVENTARGUMENT"]);
                    OnSort(sa);
                }

                
            }
            // Runs after the events above, so handlers see GridProps without the keys, sort and
            // selection posted in this request.
            LoadGridData();
        }

        /// <summary>
        /// Reads the part of Value after "|PostData|": one segment per grid, separated by
        /// "&amp;&amp;" and shaped "gridId{activeKey##sortedCols##,k1,k2,}". Example: "G1{7##Name
        /// ASC##,3,5,}" sets ActiveDataKey "7", SortedCols "Name ASC" and SelectedKeys ["3","5"].
        /// Segments without "{", or whose id matches no GridProps, are ignored.
        /// </summary>
        public void LoadGridData()
        {


            String post = this.Value;

            if (post.Contains("|PostData|")) {
                // 10 is the length of "|PostData|", so only the text after the marker is kept.
                post = post.Substring(post.IndexOf("|PostData|") + 10);
                String[] grids = post.Split(new string[] {"&&"},StringSplitOptions.None);

                for (int i = 0; i < grids.Length; i++)
                {
                    if (grids[i].Contains("{"))
                    {
                        String grid = grids[i].Substring(0, grids[i].IndexOf("{"));

                        foreach (GridProps gr  in gridColl) {
                            if (gr.GridId == grid)
                            {
                                // Takes the text between the first "{" and the first "}" of the
                                // segment.
                                String tempData = grids[i].Substring(grids[i].IndexOf("{")+1, grids[i].IndexOf("}") - grids[i].IndexOf("{")-1);
                                String[] data = tempData.Split(new string[] { "##" },StringSplitOptions.None );
                                if(data.Length>1){

                                gr.ActiveDataKey = data[0];
                                gr.SortedCols = data[1];
                                String map = "";
                                String[] selected = data[2].Split(',');

                                // Starts at 1 because the key list begins with a comma, which
                                // leaves element 0 empty; empty entries are dropped.
                                for (int k = 1; k < selected.Length; k++)
                                {
                                    if (selected[k] != "")
                                        map = map + selected[k] + ",";
                                }
                                // Trims the trailing comma; with no keys, map stays "" and
                                // SelectedKeys becomes a single empty string.
                                if (map.Length > 1)
                                    map = map.Substring(0, map.Length - 1);
                                gr.SelectedKeys = map.Split(',');

                                }
                                // Only the first GridProps with a matching id is updated.
                                break;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// For each enabled GridProps whose DataGrid is found, writes SelectedKeys and SortedCols
        /// as attributes on the grid and appends one positional constructor call to init.
        /// </summary>
        public void IterateGrids() {
            foreach (GridProps dd in gridColl)
            {
                if (!dd.EnableExtender)
                {
                    continue;
                }

                DataGrid mydg = new DataGrid();
                // Page.FindControl searches only the page's own naming container, so the fallback
                // walks the whole form tree.
                mydg = (DataGrid)(Page.FindControl(dd.GridId));

                if (mydg == null)
                    mydg = (DataGrid)FindControlRecursive(Page.Form, dd.GridId);
                if (mydg == null) continue;

                // Keys are wrapped in commas, e.g. ",3,5,", which is the same shape LoadGridData
                // reads back.
                String tag = ",";

                if (dd.SelectedKeys != null)
                {
                    for (int i = 0; i < dd.SelectedKeys.Length; i++)
                        tag = tag + dd.SelectedKeys[i] + ",";

                    mydg.Attributes.Add("SelectedKeys", tag);
                }
                if (dd.SortedCols != null)
                    mydg.Attributes.Add("SortedCols", dd.SortedCols);

                String specs = "";
                // Arguments are positional JavaScript literals. Strings are single-quoted and
                // passed through JsEsc, booleans are lowercased from "True"/"False", and numbers
                // are bare. Reordering them changes which value each parameter receives.
                specs = specs + "'" + this.ClientID + "'," + "'" + dd.GridId + "'," + "'" + mydg.ClientID + "'," +
                                mydg.ShowFooter.ToString().ToLower() + "," + mydg.AllowPaging.ToString().ToLower() + "," +
                                dd.ShowRowHeader.ToString().ToLower() + "," + dd.RowHeaderSelectable.ToString().ToLower() +
                                ",'" + JsEsc(dd.RowHeaderCheckEvent) + "',";
                specs = specs + "'" + JsEsc(dd.RowHeaderCss) + "'," + dd.GridHeight.ToString() + "," + dd.GridWidth.ToString() + "," +
                              dd.AutoWidth.ToString().ToLower().ToLower() + "," + dd.RowHeight + ",";
                specs = specs + mydg.PageSize + ",";
                    specs = specs + mydg.CurrentPageIndex + "," +
                    mydg.PageCount + ",";
                specs = specs + dd.Resizable.ToString().ToLower() + ",";
                specs = specs + "'" + JsEsc(dd.NoRecordsMessage) + "',";
                specs = specs + "'" + JsEsc(dd.NoRecordsMessageCss) + "',";
                specs = specs + "'" + JsEsc(dd.SelectType) + "',";
                specs = specs + "'" + JsEsc(dd.RowHoverCss) + "',";
                specs = specs + "'" + JsEsc(dd.CellHoverCss) + "',";
                specs = specs + "'" + JsEsc(dd.RowSelectCss) + "',";
                specs = specs + "'" + JsEsc(dd.CellSelectCss) + "',";
                specs = specs + "'" + JsEsc(dd.CellClickEvent) + "',";
                specs = specs + "'" + JsEsc(dd.CellDoubleClickEvent) + "',";
                specs = specs + "'" + JsEsc(dd.CellMouseOver) + "',";
                specs = specs + "'" + JsEsc(dd.CellMouseOut) + "',";
                // Enum values are written by name inside quotes without escaping.
                specs = specs + "'" + dd.EditMode.ToString() + "',";
                specs = specs + "'" + JsEsc(dd.CellEndEditEvent) + "',";
                specs = specs + "'" + JsEsc(dd.BeforeCellEndEditEvent) + "',";
                specs = specs + "'" + JsEsc(dd.BeginCellEditEvent) + "',";
                specs = specs + "'" + JsEsc(dd.BeforeCellEditEvent) + "',";
                specs = specs + "'" + JsEsc(dd.OnSaveDataEvent) + "',";
                specs = specs + "'" + JsEsc(dd.OnAddDataEvent) + "',";
                specs = specs + "'" + JsEsc(dd.OnDeleteDataEvent) + "',";
                specs = specs + "'" + JsEsc(dd.OnError) + "',";
                specs = specs + "'" + dd.SaveMode.ToString() + "',";
                specs = specs + dd.FirstRecordIsTemplate.ToString().ToLower() + ",";
                specs = specs + dd.ToolBar_Enabled.ToString().ToLower() + ",";
                specs = specs + "'" + dd.ToolBar_Position.ToString() + "',";
                // The pager-buttons flag is forced to false when the DataGrid has paging turned
                // off.
                if (mydg.AllowPaging)
                    specs = specs + dd.ToolBar_PagerButtons.ToString().ToLower() + ",";
                else specs += "false,";

                specs = specs + dd.ToolBar_AddButton.ToString().ToLower() + ",";
                specs = specs + dd.ToolBar_InsertButton.ToString().ToLower() + ",";
                specs = specs + dd.ToolBar_DeleteButton.ToString().ToLower() + ",";
                specs = specs + dd.ToolBar_SaveButton.ToString().ToLower() + ",";
                specs = specs + "'" + JsEsc(dd.AddedRowCss) + "',";
                specs = specs + "'" + JsEsc(dd.DeleteRowCss) + "',";
                specs = specs + dd.EnableSorting.ToString().ToLower() + ",";
                specs = specs + "'" + JsEsc(dd.Title) + "',";
                specs = specs + "'" + JsEsc(dd.BeforeSaveData) + "',";
                specs = specs + "'" + JsEsc(dd.GridLoaded) + "'";
                // init collects the calls for all grids, and Render emits them together.
                init = init + " new SuperGrid(" + specs + ");";

            }

            // The startup script reads the Code attribute that Render writes on the hidden field
            // and evals it. Because the key is fixed, the script is registered only once per page.
            Page.ClientScript.RegisterStartupScript(GetType(), "key", " <script type=\"text/javascript\"  >function initSuperGrid(){ (eval(document.getElementById('" + this.ClientID + "').getAttribute('Code')));};initSuperGrid()</script>");

        }


        public delegate void SortColumnEventHandler(GridProps sender, SortColumnEventArgs e);


        [Category("GridEvents")]
        public event SortColumnEventHandler SortColumn;

        /// <summary>
        /// Fires only when a handler is attached and the parsed grid id is not empty; the sender is
        /// the collection's entry for that id.
        /// </summary>
        protected virtual void OnSort(SortColumnEventArgs e)
        {
            if ((SortColumn != null) && (e.GridId != ""))
                this.SortColumn(gridColl[e.GridId], e);
        }

        public class SortColumnEventArgs
        {
            private String sortExpression;
            private String gridId;

            public String GridId { get { return gridId; } set { gridId = value; } }
            public String SortExpression { get { return sortExpression; } set { sortExpression = value; } }

            /// <summary>
            /// "SGSort$G1$Name" gives GridId "G1" and SortExpression "Name"; the target is not
            /// used.
            /// </summary>
            public SortColumnEventArgs(String target, String data)
            {
                string[] a = data.Split('$');
                GridId = a[1];
                SortExpression = a[2];
            }


        }


        public delegate void PageIndexChangedEventHandler(GridProps sender, PageIndexChangedEventArgs e);
        [Category("GridEvents")]
        public event PageIndexChangedEventHandler PageIndexChanged;

        protected virtual void OnPageIndexChanged(PageIndexChangedEventArgs e)
        {
            if ((PageIndexChanged != null) && (e.GridId != ""))
                this.PageIndexChanged(gridColl[e.GridId], e);
        }

        public class PageIndexChangedEventArgs
        {
            private int newPageIndex;
            private String gridId;

            public String GridId { get { return gridId; } set { gridId = value; } }
            public int NewPageIndex { get { return newPageIndex; } set { newPageIndex = value; } }

            /// <summary>
            /// Parses "SGPaging$command$gridId[$page]" and computes the new index from the
            /// DataGrid's current CurrentPageIndex and PageCount.
            /// </summary>
            public PageIndexChangedEventArgs(String target, String data,Page pg)
            {
                int pgi = 0;

                string[] a = data.Split('$');

                // The id is at index 2 because index 1 holds the command.
                GridId = a[2];
                DataGrid mydg = new DataGrid();

                mydg = (DataGrid)(pg.FindControl(GridId));

                if (mydg == null) mydg = (DataGrid)FindControlRecursive(pg.Form, GridId);
                // With CurrentPageIndex 3 and PageCount 5, Prev gives 2, Next gives 4 and Last
                // gives 4. At page 0 Prev stays 0, at page 4 Next stays 4, and an unknown command
                // leaves 0.
                if (a[1] == "First") NewPageIndex = 0;
                else if (a[1] == "Prev") NewPageIndex = mydg.CurrentPageIndex > 0 ? mydg.CurrentPageIndex - 1 : 0;
                else if (a[1] == "List")
                {
                    // "SGPaging$List$G1$2" selects page 2. A missing or unparsable number, or one
                    // not below PageCount, leaves the index at 0.
                    if (a.Length > 3)
                    {
                        if (a[3] != null) Int32.TryParse(a[3], out pgi);
                    }
                    if (pgi < mydg.PageCount) NewPageIndex = pgi;
                }

                else if (a[1] == "Next") NewPageIndex = mydg.CurrentPageIndex < mydg.PageCount - 1 ? mydg.CurrentPageIndex + 1 : mydg.PageCount - 1;
                else if (a[1] == "Last") NewPageIndex = mydg.PageCount - 1;




            }


        }

        public delegate void SaveGridDataEventHandler(GridProps sender, SaveGridDataEventArgs e);
        [Category("GridEvents")]
        public event SaveGridDataEventHandler SaveGridData;

        /// <summary>
        /// Same rule as OnSort: requires an attached handler and a non-empty grid id.
        /// </summary>
        protected virtual void OnSaveGridData(SaveGridDataEventArgs e)
        {
            if ((SaveGridData != null) && (e.GridId != ""))
                this.SaveGridData(gridColl[e.GridId], e);
        }

        public class SaveGridDataEventArgs
        {
            private string[,] allRecords;
            private string[,] editedRecords;
            private string[,] insertedRecords;
            private string[,] deletedRecords;
            private String gridId;

            public String GridId { get { return gridId; } set { gridId = value; } }
            public string[,] AllRecords { get { return allRecords; } set { allRecords = value; } }
            public string[,] EditedRecords { get { return editedRecords; } set { editedRecords = value; } }
            public string[,] InsertedRecords { get { return insertedRecords; } set { insertedRecords = value; } }
            public string[,] DeletedRecords { get { return deletedRecords; } set { deletedRecords = value; } }

            /// <summary>
            /// Parses the records part of the extender's Value, the text before "|PostData|". Grid
            /// blocks are separated by "$$", and the block for GridId looks like
            /// "G1||E%%1%%Bob||A%%2%%Ann": rows split by "||", each row a change flag followed by
            /// its field values. That example gives a 2x2 AllRecords, EditedRecords [["1","Bob"]],
            /// InsertedRecords [["2","Ann"]] and an empty DeletedRecords.
            /// </summary>
            public SaveGridDataEventArgs(String target, String argument, GridExtender extender)
            {
                String post = extender.Value;
                string[] a, rows, recs;
                string rowStr, pr;
                int i, j;
                string[] parts = argument.Split('$');
                // The grid id is the second '$'-separated part of the event argument.
                GridId = parts[1];

                if (post.Contains("|PostData|"))
                {
                    post = post.Substring(0, post.IndexOf("|PostData|"));

                }

                pr = post;
                a = pr.Split(new string[] { "$$" },StringSplitOptions.None );
                rows = new String[0];
                recs = new String[0];
                // All four arrays start with zero rows, so handlers get empty arrays when no block
                // matches the grid.
                AllRecords = new string[0, 0];
                EditedRecords = new string[0, 0];
                InsertedRecords = new string[0, 0];
                DeletedRecords = new string[0, 0];

                for (i = 0; i < a.Length; i++)
                {
                    if (a[i].Contains(GridId + "||"))
                    {
                        // Skips past the first "||", which follows the grid id, leaving only the
                        // rows.
                        rowStr = a[i].Substring(a[i].IndexOf("||") + 2);
                        rows = rowStr.Split(new string[] { "||" },StringSplitOptions.None );
                        for (j = 0; j < rows.Length; j++)
                        {

                            recs = rows[j].Split(new string[] { "%%" },StringSplitOptions.None );
                            if (j == 0)
                            {
                                // The column count comes from the first row and excludes the flag
                                // field.
                                AllRecords = new string[0, recs.Length - 1];
                                EditedRecords = new string[0, recs.Length - 1];
                                InsertedRecords = new String[0, recs.Length - 1];
                                DeletedRecords = new String[0, recs.Length - 1];
                            }

                            // Every row goes into AllRecords at row j. Rows flagged E, A or D are
                            // also appended to their own array, and rows with other flags appear
                            // only in AllRecords.
                            AllRecords = GridExtender.Redim(AllRecords);
                            if (recs[0] == "E") EditedRecords = GridExtender.Redim(EditedRecords);
                            else if (recs[0] == "A") InsertedRecords = GridExtender.Redim(InsertedRecords);
                            else if (recs[0] == "D") DeletedRecords = GridExtender.Redim(DeletedRecords);
                            for (int k = 1; k < recs.Length; k++)
                            {
                                AllRecords[j, k - 1] = recs[k];
                                if (recs[0] == "E") EditedRecords[EditedRecords.GetLength(0) - 1, k - 1] = recs[k];
                                else if (recs[0] == "A") InsertedRecords[InsertedRecords.GetLength(0) - 1, k - 1] = recs[k];
                                else if (recs[0] == "D") DeletedRecords[DeletedRecords.GetLength(0) - 1, k - 1] = recs[k];
                            }

                        }


                    }

                }




            }





        }

        /// <summary>
        /// Backslashes are escaped first so the ones added for quotes and line breaks are not
        /// doubled. A null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static string JsEsc(object o)
        {
            return Convert.ToString(o).Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        /// <summary>
        /// Grows a 2-D array by one row and keeps the column count: a 2x3 array becomes 3x3, with
        /// the old rows copied and the new last row left null.
        /// </summary>
        public static string[,] Redim(string[,] array)
        {
            string[,] tmpArray = new string[array.GetLength(0) + 1, array.GetLength(1)];
            for (int i = 0; i < array.GetLength(0); i++)
            {
                for (int j = 0; j < array.GetLength(1); j++)
                {
                    tmpArray[i, j] = array[i, j];
                }
            }
            return tmpArray;
        }

        /// <summary>
        /// Builds init first, then removes the records part of Value so that only the
        /// "|PostData|..." state is rendered back into the field.
        /// </summary>
        void GridExtender_PreRender(object sender, EventArgs e)
        {

            IterateGrids();

            String cs = Value;
            if (cs.Contains("|PostData|")) {
                cs = cs.Substring(0, cs.IndexOf("|PostData|"));
                if (cs.Length > 0) Value = this.Value.Replace(cs, "");
            }

            

        }


        /// <summary>
        /// Depth-first search that checks the root's ID before its children and returns the first
        /// match in control order, or null if there is none.
        /// </summary>
        public static System.Web.UI.Control FindControlRecursive(System.Web.UI.Control Root, string Id)
        {
            if (Root.ID == Id)
                return Root;

            foreach (System.Web.UI.Control Ctl in Root.Controls)
            {
                System.Web.UI.Control FoundCtl = FindControlRecursive(Ctl, Id);
                if (FoundCtl != null)
                    return FoundCtl;
            }

            return null;
        }

        /// <summary>
        /// The Code attribute carries the SuperGrid constructor calls that the startup script
        /// evaluates.
        /// </summary>
        protected override void Render(HtmlTextWriter output)
        {
            output.AddAttribute("Code", init);
            base.Render(output);
        }

        
        /// <summary>
        /// Read-only: markup and the designer fill the existing collection, which is persisted as
        /// inner content.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridCollection Grids
        {
            get
            {
                return gridColl;
            }

        }
        /// <summary>
        /// Only in design mode, reports the grid collection as changed to this control's designer.
        /// </summary>
        internal void NotifyDesigner()
        {
            if (this.DesignMode)
            {
                IDesignerHost dh = this.Site.Container as IDesignerHost;
                ControlDesigner cd = dh.GetDesigner(this) as ControlDesigner;
                PropertyDescriptor pd = TypeDescriptor.GetProperties(this)["GridColl"];
                ComponentChangedEventArgs ccea = new ComponentChangedEventArgs(this, pd, null, this.Grids);
                cd.OnComponentChanged(this, ccea);
            }
        }





        /// <summary>
        /// Returns the GridProps already registered for the DataGrid's ID. Otherwise it creates one
        /// seeded from the grid's footer and paging settings, owned by this extender, adds it and
        /// notifies the designer.
        /// </summary>
        private GridProps initGrid(DataGrid dg)
        {
            foreach (GridProps dd in gridColl)
            {
                if (dd.GridId == dg.ID) { return dd; }

            }

            GridProps grid = new GridProps();
            grid.GridId = dg.ID;
            grid.HasFooter = dg.ShowFooter;
            grid.HasPager = dg.AllowPaging;
            grid.HostingControl = this;
            gridColl.Add(grid);
       

            NotifyDesigner();
            return grid;
        }


        /// <summary>
        /// Getter behind the AdvancedProperties extender property; the first call for a grid adds
        /// its entry to Grids.
        /// </summary>
        [Category("AdvancedProperties")]
        public GridProps GetAdvancedProperties(DataGrid dg)
        {
            return initGrid(dg);

        }



        /// <summary>
        /// Only DataGrid instances receive the extended property.
        /// </summary>
        public bool CanExtend(object extendee)
        {
            if (extendee is DataGrid)
                return true;
            else
                return false;
        }




        /// <summary>
        /// Holds the constructor calls appended by IterateGrids; it starts empty for each control
        /// instance.
        /// </summary>
        private String init = "";


        protected override void CreateChildControls()
        {
            base.CreateChildControls();
        }

        public void RaisePostBackEvent(string eventArgument)
        {
        }

        /// <summary>
        /// Wires Load and PreRender, which run the parse and render phases, and creates the grid
        /// collection with this extender as its owner.
        /// </summary>
        public GridExtender():base()
        {
            this.Load += new EventHandler(GridExtender_Load);
            this.PreRender += new EventHandler(GridExtender_PreRender);
            gridColl = new GridCollection(this);
        }
    }



}
