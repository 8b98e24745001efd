// Parts of the typed DataSet DSReports that none of DSReports.Designer.cs, .2, .3 and .4 holds,
// written in the style of those pieces: the DataSet itself (constructor, table properties,
// InitClass/InitVars, Clone), the row-change handlers, and the members of each table, row and
// event class that the pieces use but do not define. Column lists come from the pieces
// (InitClass, InitVars, AddRow, the row accessors); dtResult and dtCompany, which only the
// callers name, carry no columns of their own and take them from the data merged into them.
#pragma warning disable 1591

namespace IXTARIX.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReports : global::System.Data.DataSet {
        
        /// <summary>
        /// Holds the dtResult table. Every table field here follows the same rules: InitClass sets
        /// it when the set is built, InitVars re-reads it from base.Tables by the table's name
        /// after a clone or a removal, and the matching property returns it as it stands. If the
        /// set no longer holds a table of that name, the field becomes null. A table of that name
        /// but of another class makes the cast in InitVars throw InvalidCastException.
        /// </summary>
        private dtResultDataTable tabledtResult;

        /// <summary>
        /// Holds dtChallan281. Its table class has column fields of its own, so InitVars(true) also
        /// calls that table's InitVars to re-read them.
        /// </summary>
        private dtChallan281DataTable tabledtChallan281;

        /// <summary>
        /// Holds dtCertificateInfo, whose table carries the Q1 to Q4 columns and company_fid.
        /// </summary>
        private dtCertificateInfoDataTable tabledtCertificateInfo;

        /// <summary>
        /// Holds dtCompany. Its table class is a plain DataTable subclass with only a name, so
        /// InitVars sets this field but makes no per-table call for it, unlike the typed tables.
        /// </summary>
        private dtCompanyDataTable tabledtCompany;

        /// <summary>
        /// Holds dtEmployee. InitVars(true) also calls the table's own InitVars when the table is
        /// present.
        /// </summary>
        private dtEmployeeDataTable tabledtEmployee;

        /// <summary>
        /// Holds dtForm16, the table with one column per computation-sheet figure.
        /// </summary>
        private dtForm16DataTable tabledtForm16;

        /// <summary>
        /// Holds dtInvestments.
        /// </summary>
        private dtInvestmentsDataTable tabledtInvestments;

        /// <summary>
        /// Holds dtMonthlyData. Its InitClass lays out the month amounts as twelve double columns
        /// running from APR to MAR.
        /// </summary>
        private dtMonthlyDataDataTable tabledtMonthlyData;

        /// <summary>
        /// Holds dtdeclaration. It is the last table InitClass adds, so it sits at index 8 of
        /// Tables.
        /// </summary>
        private dtdeclarationDataTable tabledtdeclaration;

        /// <summary>
        /// Builds the set in a fixed order: BeginInit marks it as initializing, InitClass creates
        /// and adds the nine tables, then one handler is hooked to the CollectionChanged events of
        /// both Tables and Relations, and EndInit closes initialization. Because the handler is
        /// attached only after InitClass has run, the table additions made while building never
        /// reach SchemaChanged. Dropping any table or relation later makes every table field be
        /// re-read by name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DSReports() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        /// <summary>
        /// Browsable(false) keeps the table out of designer property grids.
        /// DesignerSerializationVisibility.Content makes designers serialize the table's contents
        /// rather than a new reference. The getter reads the cached field and does no lookup in
        /// Tables, so it is only as current as the last InitClass or InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtResultDataTable dtResult {
            get {
                // This is null once dtResult has been removed from the set, because SchemaChanged
                // then reruns InitVars and the lookup by name finds nothing.
                return this.tabledtResult;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtChallan281DataTable dtChallan281 {
            get {
                // This returns the field set by InitClass or InitVars. A table added to Tables
                // under this name by other means is not picked up until a removal or a Clone
                // triggers InitVars.
                return this.tabledtChallan281;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtCertificateInfoDataTable dtCertificateInfo {
            get {
                // Like the other getters, this returns the cached dtCertificateInfo field without
                // checking that the table is still in Tables.
                return this.tabledtCertificateInfo;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtCompanyDataTable dtCompany {
            get {
                // This returns the plain dtCompany table. Its rows are ordinary DataRow objects,
                // so callers index them by column name.
                return this.tabledtCompany;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeDataTable dtEmployee {
            get {
                // This returns the cached dtEmployee field, which is null after the table has been
                // removed from the set.
                return this.tabledtEmployee;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtForm16DataTable dtForm16 {
            get {
                // This returns the cached dtForm16 field, which is null after the table has been
                // removed from the set.
                return this.tabledtForm16;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtInvestmentsDataTable dtInvestments {
            get {
                // This returns the cached dtInvestments field, which is null after the table has
                // been removed from the set.
                return this.tabledtInvestments;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtMonthlyDataDataTable dtMonthlyData {
            get {
                // This returns the cached dtMonthlyData field, which is null after the table has
                // been removed from the set.
                return this.tabledtMonthlyData;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtdeclarationDataTable dtdeclaration {
            get {
                // This returns the cached dtdeclaration field, which is null after the table has
                // been removed from the set.
                return this.tabledtdeclaration;
            }
        }

        /// <summary>
        /// Copies the schema of the set (tables, columns and relations) into a new DSReports.
        /// Afterwards the copy's table and column fields are re-pointed, so its properties return
        /// the copy's own tables rather than this set's tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            // The cast holds because the base Clone builds a new instance of the runtime class,
            // which is DSReports here or a subclass.
            DSReports cln = ((DSReports)(base.Clone()));
            // InitVars re-reads each table field, and each typed table's column fields, from the
            // copy's own Tables collection by name.
            cln.InitVars();
            // The copy takes this set's serialization mode, so both sets serialize the schema the
            // same way.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        /// <summary>
        /// Produces the set's schema as an XmlSchema object by writing it as XSD into memory and
        /// parsing it back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            // An XmlTextWriter given a null encoding writes UTF-8, which the reader below decodes.
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // This rewinds the stream after writing. Without it the reader would start at the end
            // of the written schema and find nothing to read.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        /// <summary>
        /// This is the short form used by Clone and SchemaChanged. It always passes true, so the
        /// typed tables' column fields are re-read too.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }

        /// <summary>
        /// Re-reads every table field from base.Tables by the same names InitClass gave them, in
        /// the same order. With initTable true, it also calls InitVars on each typed table that is
        /// present (every table except dtResult and dtCompany), so their column fields match the
        /// columns actually held. With false, only the table references are refreshed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // dtResult is only re-read here. Its class has no column fields, so no per-table call
            // follows.
            this.tabledtResult = ((dtResultDataTable)(base.Tables["dtResult"]));
            this.tabledtChallan281 = ((dtChallan281DataTable)(base.Tables["dtChallan281"]));
            // The null check skips a table that is no longer in the set. The cast above yields
            // null for a missing name, and calling InitVars on null would throw.
            if ((initTable == true)) {
                if ((this.tabledtChallan281 != null)) {
                    this.tabledtChallan281.InitVars();
                }
            }
            // dtCertificateInfo is re-read, and with initTable true its own InitVars runs when it
            // is present.
            this.tabledtCertificateInfo = ((dtCertificateInfoDataTable)(base.Tables["dtCertificateInfo"]));
            if ((initTable == true)) {
                if ((this.tabledtCertificateInfo != null)) {
                    this.tabledtCertificateInfo.InitVars();
                }
            }
            // dtCompany is re-read and, like dtResult, gets no per-table call.
            this.tabledtCompany = ((dtCompanyDataTable)(base.Tables["dtCompany"]));
            // dtEmployee is re-read, and with initTable true its own InitVars runs when it is
            // present.
            this.tabledtEmployee = ((dtEmployeeDataTable)(base.Tables["dtEmployee"]));
            if ((initTable == true)) {
                if ((this.tabledtEmployee != null)) {
                    this.tabledtEmployee.InitVars();
                }
            }
            // dtForm16 is re-read, and with initTable true its column fields are refreshed when it
            // is present.
            this.tabledtForm16 = ((dtForm16DataTable)(base.Tables["dtForm16"]));
            if ((initTable == true)) {
                if ((this.tabledtForm16 != null)) {
                    this.tabledtForm16.InitVars();
                }
            }
            // dtInvestments is re-read, and with initTable true its column fields are refreshed
            // when it is present.
            this.tabledtInvestments = ((dtInvestmentsDataTable)(base.Tables["dtInvestments"]));
            if ((initTable == true)) {
                if ((this.tabledtInvestments != null)) {
                    this.tabledtInvestments.InitVars();
                }
            }
            // dtMonthlyData is re-read, and with initTable true its column fields are refreshed
            // when it is present.
            this.tabledtMonthlyData = ((dtMonthlyDataDataTable)(base.Tables["dtMonthlyData"]));
            if ((initTable == true)) {
                if ((this.tabledtMonthlyData != null)) {
                    this.tabledtMonthlyData.InitVars();
                }
            }
            // dtdeclaration is re-read last, in the same position InitClass adds it.
            this.tabledtdeclaration = ((dtdeclarationDataTable)(base.Tables["dtdeclaration"]));
            if ((initTable == true)) {
                if ((this.tabledtdeclaration != null)) {
                    this.tabledtdeclaration.InitVars();
                }
            }
        }

        /// <summary>
        /// Sets up the set itself. It gets the name DSReports and an empty XML prefix.
        /// EnforceConstraints is true, so any constraints defined on the tables are checked as rows
        /// change. IncludeSchema makes serialization carry the full schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DSReports";
            this.Prefix = "";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Each table's constructor sets its TableName, and that name is the one InitVars looks
            // up later. The order of the Add calls fixes the indexes in Tables: dtResult 0,
            // dtChallan281 1, dtCertificateInfo 2, dtCompany 3, dtEmployee 4, dtForm16 5,
            // dtInvestments 6, dtMonthlyData 7 and dtdeclaration 8.
            this.tabledtResult = new dtResultDataTable();
            base.Tables.Add(this.tabledtResult);
            this.tabledtChallan281 = new dtChallan281DataTable();
            base.Tables.Add(this.tabledtChallan281);
            this.tabledtCertificateInfo = new dtCertificateInfoDataTable();
            base.Tables.Add(this.tabledtCertificateInfo);
            this.tabledtCompany = new dtCompanyDataTable();
            base.Tables.Add(this.tabledtCompany);
            this.tabledtEmployee = new dtEmployeeDataTable();
            base.Tables.Add(this.tabledtEmployee);
            this.tabledtForm16 = new dtForm16DataTable();
            base.Tables.Add(this.tabledtForm16);
            this.tabledtInvestments = new dtInvestmentsDataTable();
            base.Tables.Add(this.tabledtInvestments);
            this.tabledtMonthlyData = new dtMonthlyDataDataTable();
            base.Tables.Add(this.tabledtMonthlyData);
            this.tabledtdeclaration = new dtdeclarationDataTable();
            base.Tables.Add(this.tabledtdeclaration);
        }

        /// <summary>
        /// Handles changes to both the Tables and the Relations collections. Only a Remove reruns
        /// InitVars; Add and Refresh are ignored. For example, after Tables.Remove("dtForm16"),
        /// InitVars finds no table by that name and the dtForm16 property returns null from then
        /// on.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        /// <summary>
        /// The delegate types for the typed row events. Each handler receives the raising table as
        /// sender and an event object that carries the typed row and the DataRowAction.
        /// </summary>
        public delegate void dtChallan281RowChangeEventHandler(object sender, dtChallan281RowChangeEvent e);

        public delegate void dtCertificateInfoRowChangeEventHandler(object sender, dtCertificateInfoRowChangeEvent e);

        public delegate void dtEmployeeRowChangeEventHandler(object sender, dtEmployeeRowChangeEvent e);

        public delegate void dtForm16RowChangeEventHandler(object sender, dtForm16RowChangeEvent e);

        public delegate void dtInvestmentsRowChangeEventHandler(object sender, dtInvestmentsRowChangeEvent e);

        public delegate void dtMonthlyDataRowChangeEventHandler(object sender, dtMonthlyDataRowChangeEvent e);
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtCertificateInfoDataTable : global::System.Data.TypedTableBase<dtCertificateInfoRow> {
            
            /// <summary>
            /// Column fields of dtCertificateInfo. Each stays null until the table's column setup
            /// or InitVars assigns it, and the properties below hand it out unchanged.
            /// </summary>
            private global::System.Data.DataColumn columnQ1;

            private global::System.Data.DataColumn columnQ2;

            private global::System.Data.DataColumn columnQ3;

            private global::System.Data.DataColumn columnQ4;

            private global::System.Data.DataColumn columncompany_fid;

            /// <summary>
            /// TableName is set before InitClass, so the table already carries the name
            /// dtCertificateInfo that DSReports.InitVars looks up. BeginInit and EndInit bracket
            /// the column setup as one initialization.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCertificateInfoDataTable() {
                this.TableName = "dtCertificateInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns the Q1 column field, which is set during the table's own setup.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Q1Column {
                get {
                    return this.columnQ1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Q2Column {
                get {
                    return this.columnQ2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Q3Column {
                get {
                    return this.columnQ3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Q4Column {
                get {
                    return this.columnQ4;
                }
            }

            /// <summary>
            /// Returns the company_fid column field of this table. It is a separate column from the
            /// company_fid column of dtdeclaration, even though the two share a name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn company_fidColumn {
                get {
                    return this.columncompany_fid;
                }
            }

            /// <summary>
            /// Count equals Rows.Count, which includes rows marked Deleted until AcceptChanges
            /// removes them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// The indexer gives the row at that position in Rows. An index outside 0 to Count - 1
            /// throws IndexOutOfRangeException, and the cast throws InvalidCastException if the row
            /// is not a dtCertificateInfoRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCertificateInfoRow this[int index] {
                get {
                    return ((dtCertificateInfoRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The typed row events of dtCertificateInfo. Each one carries the row and the
            /// DataRowAction in a dtCertificateInfoRowChangeEvent.
            /// </summary>
            public event dtCertificateInfoRowChangeEventHandler dtCertificateInfoRowChanging;

            public event dtCertificateInfoRowChangeEventHandler dtCertificateInfoRowChanged;

            public event dtCertificateInfoRowChangeEventHandler dtCertificateInfoRowDeleting;

            public event dtCertificateInfoRowChangeEventHandler dtCertificateInfoRowDeleted;
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtChallan281DataTable : global::System.Data.TypedTableBase<dtChallan281Row> {
            
            /// <summary>
            /// Every row created through NewRow is a dtChallan281Row because of this override. The
            /// typed casts in the four row-change overrides below rely on it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtChallan281Row(builder);
            }

            /// <summary>
            /// This is the row class DataTable uses when it builds row arrays, so arrays that the
            /// table produces hold dtChallan281Row entries.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtChallan281Row);
            }

            /// <summary>
            /// The base call runs first, so the DataTable's own RowChanged event fires before the
            /// typed event. The typed event is raised only when it has subscribers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.dtChallan281RowChanged != null)) {
                    this.dtChallan281RowChanged(this, new dtChallan281RowChangeEvent(((dtChallan281Row)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// This follows the same pattern for the change still to come: base first, then the
            /// typed RowChanging event only when it has subscribers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.dtChallan281RowChanging != null)) {
                    this.dtChallan281RowChanging(this, new dtChallan281RowChangeEvent(((dtChallan281Row)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised after a row has been deleted. The base event comes first, then the typed
            /// RowDeleted event when it is subscribed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.dtChallan281RowDeleted != null)) {
                    this.dtChallan281RowDeleted(this, new dtChallan281RowChangeEvent(((dtChallan281Row)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before a row is deleted. The base event comes first, then the typed
            /// RowDeleting event when it is subscribed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.dtChallan281RowDeleting != null)) {
                    this.dtChallan281RowDeleting(this, new dtChallan281RowChangeEvent(((dtChallan281Row)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove takes the row out of the table altogether, leaving it detached rather
            /// than marking it Deleted. A later AcceptChanges or update therefore sees no trace of
            /// it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovedtChallan281Row(dtChallan281Row row) {
                this.Rows.Remove(row);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class dtChallan281Row : global::System.Data.DataRow {
            
            /// <summary>
            /// Caches the owning table as its typed class at construction, so typed members of the
            /// row can reach the table's column fields without a cast each time.
            /// </summary>
            private dtChallan281DataTable tabledtChallan281;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtChallan281Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The constructor is internal. In this code only
                // dtChallan281DataTable.NewRowFromBuilder creates the row, so Table is that class
                // and the cast holds.
                this.tabledtChallan281 = ((dtChallan281DataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtChallan281RowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row and the action are set once by the constructor, and only getters read them
            /// afterwards.
            /// </summary>
            private dtChallan281Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtChallan281RowChangeEvent(dtChallan281Row row, global::System.Data.DataRowAction action) {
                // The action records what happened to the row, such as Add, Change or Delete, as
                // passed in from the base DataRowChangeEventArgs.
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtChallan281Row Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtEmployeeRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The event data for dtEmployee row changes: the typed row and its DataRowAction,
            /// fixed at construction.
            /// </summary>
            private dtEmployeeRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeRowChangeEvent(dtEmployeeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// This returns the dtEmployeeRow the event refers to, exactly as it was given to the
            /// constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtdeclarationDataTable : global::System.Data.TypedTableBase<dtdeclarationRow> {
            
            /// <summary>
            /// Column fields of dtdeclaration. InitClass creates them and InitVars rebinds them by
            /// name after a Clone.
            /// </summary>
            private global::System.Data.DataColumn columncompany_fid;

            private global::System.Data.DataColumn columnemployee_fid;

            private global::System.Data.DataColumn columnemployeecode;

            private global::System.Data.DataColumn columnemployeename;

            private global::System.Data.DataColumn columndepartmentname;

            private global::System.Data.DataColumn columngradename;

            private global::System.Data.DataColumn columndesignationname;

            private global::System.Data.DataColumn columnbranchname;

            private global::System.Data.DataColumn columntdsdeclarationremarks;

            private global::System.Data.DataColumn columndeclaredvalue;

            private global::System.Data.DataColumn columnmadevalue;

            private global::System.Data.DataColumn columntdsdeclarationlist_fid;

            private global::System.Data.DataColumn columntdsdeclarationlistdescription;

            private global::System.Data.DataColumn columndateofdeclared;

            /// <summary>
            /// TableName is set to dtdeclaration before the columns are built, matching the name
            /// DSReports.InitVars looks up.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtdeclarationDataTable() {
                this.TableName = "dtdeclaration";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn company_fidColumn {
                get {
                    return this.columncompany_fid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employee_fidColumn {
                get {
                    return this.columnemployee_fid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeecodeColumn {
                get {
                    return this.columnemployeecode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employeenameColumn {
                get {
                    return this.columnemployeename;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn departmentnameColumn {
                get {
                    return this.columndepartmentname;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn gradenameColumn {
                get {
                    return this.columngradename;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn designationnameColumn {
                get {
                    return this.columndesignationname;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn branchnameColumn {
                get {
                    return this.columnbranchname;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tdsdeclarationremarksColumn {
                get {
                    return this.columntdsdeclarationremarks;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn declaredvalueColumn {
                get {
                    return this.columndeclaredvalue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn madevalueColumn {
                get {
                    return this.columnmadevalue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tdsdeclarationlist_fidColumn {
                get {
                    return this.columntdsdeclarationlist_fid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tdsdeclarationlistdescriptionColumn {
                get {
                    return this.columntdsdeclarationlistdescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dateofdeclaredColumn {
                get {
                    return this.columndateofdeclared;
                }
            }

            /// <summary>
            /// The base Clone obtains a new table from CreateInstance below and copies the columns
            /// without rows. InitVars then points the column fields at the clone's own columns, not
            /// at this table's.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                dtdeclarationDataTable cln = ((dtdeclarationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Clone relies on this override to make its copy a dtdeclarationDataTable, so the cast
            /// in Clone holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new dtdeclarationDataTable();
            }

            /// <summary>
            /// Looks up each column by name. The string indexer of the column collection returns
            /// null for a missing name, so a table lacking a column leaves that field null instead
            /// of throwing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columncompany_fid = base.Columns["company_fid"];
                this.columnemployee_fid = base.Columns["employee_fid"];
                this.columnemployeecode = base.Columns["employeecode"];
                this.columnemployeename = base.Columns["employeename"];
                this.columndepartmentname = base.Columns["departmentname"];
                this.columngradename = base.Columns["gradename"];
                this.columndesignationname = base.Columns["designationname"];
                this.columnbranchname = base.Columns["branchname"];
                this.columntdsdeclarationremarks = base.Columns["tdsdeclarationremarks"];
                this.columndeclaredvalue = base.Columns["declaredvalue"];
                this.columnmadevalue = base.Columns["madevalue"];
                this.columntdsdeclarationlist_fid = base.Columns["tdsdeclarationlist_fid"];
                this.columntdsdeclarationlistdescription = base.Columns["tdsdeclarationlistdescription"];
                this.columndateofdeclared = base.Columns["dateofdeclared"];
            }

            /// <summary>
            /// Creates the fourteen columns and adds them in order, which fixes their ordinals from
            /// company_fid at 0 to dateofdeclared at 13. MappingType.Element writes each column as
            /// a child element in XML. AllowDBNull keeps its default of true, so unset cells hold
            /// DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // company_fid and employee_fid are int columns. A value that cannot be converted
                // to int throws ArgumentException when it is assigned.
                this.columncompany_fid = new global::System.Data.DataColumn("company_fid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncompany_fid);
                this.columnemployee_fid = new global::System.Data.DataColumn("employee_fid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployee_fid);
                this.columnemployeecode = new global::System.Data.DataColumn("employeecode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeecode);
                this.columnemployeename = new global::System.Data.DataColumn("employeename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeename);
                this.columndepartmentname = new global::System.Data.DataColumn("departmentname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndepartmentname);
                this.columngradename = new global::System.Data.DataColumn("gradename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngradename);
                this.columndesignationname = new global::System.Data.DataColumn("designationname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndesignationname);
                this.columnbranchname = new global::System.Data.DataColumn("branchname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbranchname);
                this.columntdsdeclarationremarks = new global::System.Data.DataColumn("tdsdeclarationremarks", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntdsdeclarationremarks);
                // declaredvalue, madevalue and tdsdeclarationlist_fid are string columns, so their
                // values sort and compare as text. For example, "1000" sorts before "900", and a
                // sum needs each value converted first.
                this.columndeclaredvalue = new global::System.Data.DataColumn("declaredvalue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndeclaredvalue);
                this.columnmadevalue = new global::System.Data.DataColumn("madevalue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmadevalue);
                this.columntdsdeclarationlist_fid = new global::System.Data.DataColumn("tdsdeclarationlist_fid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntdsdeclarationlist_fid);
                this.columntdsdeclarationlistdescription = new global::System.Data.DataColumn("tdsdeclarationlistdescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntdsdeclarationlistdescription);
                // dateofdeclared is the only DateTime column. Assigning text that cannot be parsed
                // as a date throws.
                this.columndateofdeclared = new global::System.Data.DataColumn("dateofdeclared", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndateofdeclared);
            }

            /// <summary>
            /// The new row is detached and carries this table's schema. It joins the table only
            /// when it is added to Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtdeclarationRow NewdtdeclarationRow() {
                return ((dtdeclarationRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes every row this table creates a dtdeclarationRow, which is what the cast in
            /// NewdtdeclarationRow depends on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtdeclarationRow(builder);
            }

            /// <summary>
            /// This is the row class the table uses when it builds row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtdeclarationRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class dtdeclarationRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Caches the owning table as dtdeclarationDataTable at construction, in the same way
            /// the other typed rows do.
            /// </summary>
            private dtdeclarationDataTable tabledtdeclaration;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtdeclarationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Only dtdeclarationDataTable.NewRowFromBuilder constructs this row, so the cast
                // of Table holds.
                this.tabledtdeclaration = ((dtdeclarationDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtForm16DataTable : global::System.Data.TypedTableBase<dtForm16Row> {
            
            /// <summary>
            /// The column fields of dtForm16. The first three hold the keys tdsyear_fid,
            /// tanregistration_fid and employee_fid, and the rest hold the figures of the sheet.
            /// Each field is handed out unchanged by its Column property below.
            /// </summary>
            private global::System.Data.DataColumn columntdsyear_fid;

            private global::System.Data.DataColumn columntanregistration_fid;

            private global::System.Data.DataColumn columnemployee_fid;

            /// <summary>
            /// The salary figures come next: the three grosssalary17 parts, their total,
            /// exempt10total and balancesalary.
            /// </summary>
            private global::System.Data.DataColumn columngrosssalary17_1;

            private global::System.Data.DataColumn columngrosssalary17_2;

            private global::System.Data.DataColumn columngrosssalary17_3;

            private global::System.Data.DataColumn columntotalgrosssalary;

            private global::System.Data.DataColumn columnexempt10total;

            private global::System.Data.DataColumn columnbalancesalary;

            /// <summary>
            /// The deduction columns, ending with deduction_aggregate, precede
            /// totalincomefromsalaries.
            /// </summary>
            private global::System.Data.DataColumn columndeduction_standarddeduction;

            private global::System.Data.DataColumn columndeduction_entertainmentallowance;

            private global::System.Data.DataColumn columndeduction_professiontax;

            private global::System.Data.DataColumn columndeduction_aggregate;

            private global::System.Data.DataColumn columntotalincomefromsalaries;

            /// <summary>
            /// These hold the income from other sources and from house property, and
            /// grosstotalincome.
            /// </summary>
            private global::System.Data.DataColumn columntotalincomefromothersources;

            private global::System.Data.DataColumn columnhousepropertyincome;

            private global::System.Data.DataColumn columnothersourcesincome;

            private global::System.Data.DataColumn columngrosstotalincome;

            /// <summary>
            /// chapterVIAtotal and taxableincome come before the tax columns.
            /// </summary>
            private global::System.Data.DataColumn columnchapterVIAtotal;

            private global::System.Data.DataColumn columntaxableincome;

            /// <summary>
            /// The tax columns run tax, surcharge, educess and totaltax.
            /// </summary>
            private global::System.Data.DataColumn columntax;

            private global::System.Data.DataColumn columnsurcharge;

            private global::System.Data.DataColumn columneducess;

            private global::System.Data.DataColumn columntotaltax;

            /// <summary>
            /// relieftotal is followed by its parts relief89_1, relief90 and relief91.
            /// </summary>
            private global::System.Data.DataColumn columnrelieftotal;

            private global::System.Data.DataColumn columnrelief89_1;

            private global::System.Data.DataColumn columnrelief90;

            private global::System.Data.DataColumn columnrelief91;

            private global::System.Data.DataColumn columntaxpayable;

            /// <summary>
            /// The tax deducted and paid, their total, and balancetax.
            /// </summary>
            private global::System.Data.DataColumn columntaxdeducted192_1;

            private global::System.Data.DataColumn columntaxdeductedotherthanemployer;

            private global::System.Data.DataColumn columntaxpaid17_2;

            private global::System.Data.DataColumn columntotaltaxdeducted;

            private global::System.Data.DataColumn columnbalancetax;

            /// <summary>
            /// The period and projection columns: periodfrom, periodto, projectedmonths,
            /// monthlydeductible and extrataxdueto_OTC.
            /// </summary>
            private global::System.Data.DataColumn columnperiodfrom;

            private global::System.Data.DataColumn columnperiodto;

            private global::System.Data.DataColumn columnprojectedmonths;

            private global::System.Data.DataColumn columnmonthlydeductible;

            private global::System.Data.DataColumn columnextrataxdueto_OTC;

            /// <summary>
            /// One Ded column and one Dep column per quarter, Q1 to Q4.
            /// </summary>
            private global::System.Data.DataColumn columnQ1Ded;

            private global::System.Data.DataColumn columnQ2Ded;

            private global::System.Data.DataColumn columnQ3Ded;

            private global::System.Data.DataColumn columnQ4Ded;

            private global::System.Data.DataColumn columnQ1Dep;

            private global::System.Data.DataColumn columnQ2Dep;

            private global::System.Data.DataColumn columnQ3Dep;

            private global::System.Data.DataColumn columnQ4Dep;

            /// <summary>
            /// regularmonthlytax and incomefrompreviousemployer are the last two column fields of
            /// the table.
            /// </summary>
            private global::System.Data.DataColumn columnregularmonthlytax;

            private global::System.Data.DataColumn columnincomefrompreviousemployer;

            /// <summary>
            /// TableName dtForm16 is set before the columns are built, so DSReports.InitVars finds
            /// this table by that name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtForm16DataTable() {
                this.TableName = "dtForm16";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Each Column property of dtForm16 returns its field as last set by the table's setup
            /// or InitVars. A field stays null if its column was absent at the last rebinding.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tdsyear_fidColumn {
                get {
                    return this.columntdsyear_fid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tanregistration_fidColumn {
                get {
                    return this.columntanregistration_fid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employee_fidColumn {
                get {
                    return this.columnemployee_fid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn grosssalary17_1Column {
                get {
                    return this.columngrosssalary17_1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn grosssalary17_2Column {
                get {
                    return this.columngrosssalary17_2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn grosssalary17_3Column {
                get {
                    return this.columngrosssalary17_3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn totalgrosssalaryColumn {
                get {
                    return this.columntotalgrosssalary;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn exempt10totalColumn {
                get {
                    return this.columnexempt10total;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn balancesalaryColumn {
                get {
                    return this.columnbalancesalary;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn deduction_standarddeductionColumn {
                get {
                    return this.columndeduction_standarddeduction;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn deduction_entertainmentallowanceColumn {
                get {
                    return this.columndeduction_entertainmentallowance;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn deduction_professiontaxColumn {
                get {
                    return this.columndeduction_professiontax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn deduction_aggregateColumn {
                get {
                    return this.columndeduction_aggregate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn totalincomefromsalariesColumn {
                get {
                    return this.columntotalincomefromsalaries;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn totalincomefromothersourcesColumn {
                get {
                    return this.columntotalincomefromothersources;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn housepropertyincomeColumn {
                get {
                    return this.columnhousepropertyincome;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn othersourcesincomeColumn {
                get {
                    return this.columnothersourcesincome;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn grosstotalincomeColumn {
                get {
                    return this.columngrosstotalincome;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn chapterVIAtotalColumn {
                get {
                    return this.columnchapterVIAtotal;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn taxableincomeColumn {
                get {
                    return this.columntaxableincome;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn taxColumn {
                get {
                    return this.columntax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn surchargeColumn {
                get {
                    return this.columnsurcharge;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn educessColumn {
                get {
                    return this.columneducess;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn totaltaxColumn {
                get {
                    return this.columntotaltax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn relieftotalColumn {
                get {
                    return this.columnrelieftotal;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn relief89_1Column {
                get {
                    return this.columnrelief89_1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn relief90Column {
                get {
                    return this.columnrelief90;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn relief91Column {
                get {
                    return this.columnrelief91;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn taxpayableColumn {
                get {
                    return this.columntaxpayable;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn taxdeducted192_1Column {
                get {
                    return this.columntaxdeducted192_1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn taxdeductedotherthanemployerColumn {
                get {
                    return this.columntaxdeductedotherthanemployer;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn taxpaid17_2Column {
                get {
                    return this.columntaxpaid17_2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn totaltaxdeductedColumn {
                get {
                    return this.columntotaltaxdeducted;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn balancetaxColumn {
                get {
                    return this.columnbalancetax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn periodfromColumn {
                get {
                    return this.columnperiodfrom;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn periodtoColumn {
                get {
                    return this.columnperiodto;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn projectedmonthsColumn {
                get {
                    return this.columnprojectedmonths;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn monthlydeductibleColumn {
                get {
                    return this.columnmonthlydeductible;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn extrataxdueto_OTCColumn {
                get {
                    return this.columnextrataxdueto_OTC;
                }
            }

            /// <summary>
            /// The quarterly Ded columns run Q1 to Q4, in the same order as their Dep counterparts.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Q1DedColumn {
                get {
                    return this.columnQ1Ded;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Q2DedColumn {
                get {
                    return this.columnQ2Ded;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Q3DedColumn {
                get {
                    return this.columnQ3Ded;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Q4DedColumn {
                get {
                    return this.columnQ4Ded;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Q1DepColumn {
                get {
                    return this.columnQ1Dep;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Q2DepColumn {
                get {
                    return this.columnQ2Dep;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Q3DepColumn {
                get {
                    return this.columnQ3Dep;
                }
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtForm16RowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The event data for dtForm16 row changes. The row and the action are fixed at
            /// construction and only read afterwards.
            /// </summary>
            private dtForm16Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtForm16RowChangeEvent(dtForm16Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtForm16Row Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtInvestmentsDataTable : global::System.Data.TypedTableBase<dtInvestmentsRow> {
            
            /// <summary>
            /// The column fields of dtInvestments: tdsheadname, the gross and deductible amounts,
            /// the employee, year and registration keys, and the actual and projected values.
            /// </summary>
            private global::System.Data.DataColumn columntdsheadname;

            private global::System.Data.DataColumn columnGrossAmount;

            private global::System.Data.DataColumn columnDeductibleAmount;

            private global::System.Data.DataColumn columnemployee_fid;

            private global::System.Data.DataColumn columntdsyear_fid;

            private global::System.Data.DataColumn columntanregistration_fid;

            private global::System.Data.DataColumn columnActualValue;

            private global::System.Data.DataColumn columnProjectedValue;

            /// <summary>
            /// Private delegate fields of this table's own handler type. They are held apart from
            /// any public event.
            /// </summary>
            private dtInvestmentsRowChangeEventHandler rowChanging;

            private dtInvestmentsRowChangeEventHandler rowChanged;

            private dtInvestmentsRowChangeEventHandler rowDeleting;

            private dtInvestmentsRowChangeEventHandler rowDeleted;

            /// <summary>
            /// TableName dtInvestments is set before InitClass, and it is the name
            /// DSReports.InitVars uses to find this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtInvestmentsDataTable() {
                this.TableName = "dtInvestments";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns the tdsheadname column field. Like the properties that follow, it hands out
            /// whatever the last setup or InitVars stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tdsheadnameColumn {
                get {
                    return this.columntdsheadname;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GrossAmountColumn {
                get {
                    return this.columnGrossAmount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeductibleAmountColumn {
                get {
                    return this.columnDeductibleAmount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employee_fidColumn {
                get {
                    return this.columnemployee_fid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tdsyear_fidColumn {
                get {
                    return this.columntdsyear_fid;
                }
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtMonthlyDataDataTable : global::System.Data.TypedTableBase<dtMonthlyDataRow> {
            
            /// <summary>
            /// Builds the columns of dtMonthlyData in ordinal order. The head and employee
            /// descriptors come first (type at 0 to tdsheadlistinformationname at 6), then twelve
            /// double month columns from APR at 7 to MAR at 18. ActualValue, ProjectedValue and
            /// TotalValue follow at 19 to 21, LastActualMonth at 22, and the year and registration
            /// keys at 23 and 24.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columntype = new global::System.Data.DataColumn("type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntype);
                this.columntdsheadlistname = new global::System.Data.DataColumn("tdsheadlistname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntdsheadlistname);
                // tdsheadlist_pid is a string column, while employee_pid below is an int column,
                // so the two ids compare and sort differently.
                this.columntdsheadlist_pid = new global::System.Data.DataColumn("tdsheadlist_pid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntdsheadlist_pid);
                this.columntdsheadlistgroup = new global::System.Data.DataColumn("tdsheadlistgroup", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntdsheadlistgroup);
                this.columnemployee_pid = new global::System.Data.DataColumn("employee_pid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployee_pid);
                this.columntdsheadlisttype = new global::System.Data.DataColumn("tdsheadlisttype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntdsheadlisttype);
                this.columntdsheadlistinformationname = new global::System.Data.DataColumn("tdsheadlistinformationname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntdsheadlistinformationname);
                // The month columns run April to March. For a month numbered m from 1 for April,
                // its column sits at ordinal 6 + m: for January, m is 10, which gives ordinal 16,
                // JAN. Unset cells hold DBNull, not 0.
                this.columnAPR = new global::System.Data.DataColumn("APR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPR);
                this.columnMAY = new global::System.Data.DataColumn("MAY", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAY);
                this.columnJUN = new global::System.Data.DataColumn("JUN", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJUN);
                this.columnJUL = new global::System.Data.DataColumn("JUL", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJUL);
                this.columnAUG = new global::System.Data.DataColumn("AUG", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAUG);
                this.columnSEP = new global::System.Data.DataColumn("SEP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEP);
                this.columnOCT = new global::System.Data.DataColumn("OCT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOCT);
                this.columnNOV = new global::System.Data.DataColumn("NOV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOV);
                this.columnDEC = new global::System.Data.DataColumn("DEC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEC);
                this.columnJAN = new global::System.Data.DataColumn("JAN", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJAN);
                this.columnFEB = new global::System.Data.DataColumn("FEB", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFEB);
                this.columnMAR = new global::System.Data.DataColumn("MAR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAR);
                // ActualValue, ProjectedValue and TotalValue are double columns, and
                // LastActualMonth is a string column, so it holds whatever text the caller stores.
                this.columnActualValue = new global::System.Data.DataColumn("ActualValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActualValue);
                this.columnProjectedValue = new global::System.Data.DataColumn("ProjectedValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectedValue);
                this.columnTotalValue = new global::System.Data.DataColumn("TotalValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalValue);
                this.columnLastActualMonth = new global::System.Data.DataColumn("LastActualMonth", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastActualMonth);
                // tdsyear_fid and tanregistration_fid are int columns, placed last in the table.
                this.columntdsyear_fid = new global::System.Data.DataColumn("tdsyear_fid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntdsyear_fid);
                this.columntanregistration_fid = new global::System.Data.DataColumn("tanregistration_fid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntanregistration_fid);
            }

            /// <summary>
            /// Returns a detached typed row that carries all twenty-five columns. It becomes part
            /// of the table only when it is added to Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtMonthlyDataRow NewdtMonthlyDataRow() {
                return ((dtMonthlyDataRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes every row this table creates a dtMonthlyDataRow, so the casts in
            /// NewdtMonthlyDataRow and in the event overrides hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtMonthlyDataRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtMonthlyDataRow);
            }

            /// <summary>
            /// The base RowChanged event fires first. The typed event is raised only when it has
            /// subscribers, with the row cast to dtMonthlyDataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.dtMonthlyDataRowChanged != null)) {
                    this.dtMonthlyDataRowChanged(this, new dtMonthlyDataRowChangeEvent(((dtMonthlyDataRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// This follows the same pattern before a change: base first, then the typed
            /// RowChanging event if it is subscribed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.dtMonthlyDataRowChanging != null)) {
                    this.dtMonthlyDataRowChanging(this, new dtMonthlyDataRowChangeEvent(((dtMonthlyDataRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// After a deletion the base event fires first, then the typed RowDeleted event if it
            /// is subscribed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.dtMonthlyDataRowDeleted != null)) {
                    this.dtMonthlyDataRowDeleted(this, new dtMonthlyDataRowChangeEvent(((dtMonthlyDataRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Before a deletion the base event fires first, then the typed RowDeleting event if it
            /// is subscribed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.dtMonthlyDataRowDeleting != null)) {
                    this.dtMonthlyDataRowDeleting(this, new dtMonthlyDataRowChangeEvent(((dtMonthlyDataRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row outright, leaving it detached rather than marked Deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovedtMonthlyDataRow(dtMonthlyDataRow row) {
                this.Rows.Remove(row);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class dtMonthlyDataRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Caches the owning dtMonthlyDataDataTable at construction, so the row's typed members
            /// can reach the month column fields.
            /// </summary>
            private dtMonthlyDataDataTable tabledtMonthlyData;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtMonthlyDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Only dtMonthlyDataDataTable.NewRowFromBuilder constructs this row, so the cast
                // of Table holds.
                this.tabledtMonthlyData = ((dtMonthlyDataDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtMonthlyDataRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The event data for dtMonthlyData row changes. The row and the action are fixed at
            /// construction.
            /// </summary>
            private dtMonthlyDataRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtMonthlyDataRowChangeEvent(dtMonthlyDataRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtMonthlyDataRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtResultDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// This constructor only sets the name dtResult. The table starts with no columns and
            /// no typed row class, so its rows are plain DataRow objects and its cells are reached
            /// by column name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtResultDataTable() {
                this.TableName = "dtResult";
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtCompanyDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// This constructor only sets the name dtCompany, and the table starts with no columns.
            /// DSReports.InitVars finds it by that name and makes no per-table call for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCompanyDataTable() {
                this.TableName = "dtCompany";
            }
        }
    }
}
