// Parts of the typed DataSet DSReports that none of DSReports.Designer.cs, DSReports.Rows.Designer.cs and DSReports.RowEvents.Designer.cs holds,
// written in the style of those pieces: the DataSet itself (constructor, table properties,
// InitClass/InitVars, Clone), the members of dtResult that the pieces use but do not define,
// dtCompany with the columns Print.cs fills, a table, row and event class for each
// row-change handler of DSReports.RowEvents.Designer.cs whose table no piece holds, and the tables
// that TDSFunctions.Process fills by name (Result, EmployeeDetails, SalaryDetails,
// CompanyDetails, AdditionalInformation, CertificateInformation) with the columns its steps write. No piece and no
// caller of this module names the columns of those tables: they take them from the data
// merged or filled into them.
#pragma warning disable 1591

namespace CALDABEX.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReports : global::System.Data.DataSet {
        
        /// <summary>
        /// Declares the typed DataSet DSReports and builds its whole schema in code: the
        /// constructor's InitClass creates twenty-three tables, adds them to Tables, and keeps a
        /// typed field for each, which the table properties return instead of looking tables up by
        /// name. The fields stay tied to Tables through InitVars, which Clone runs on the copy and
        /// SchemaChanged runs whenever a table or relation is removed. InitVars(true) also asks the
        /// nine tables that keep column fields to rebind them. Fourteen table classes only set a
        /// TableName and CertificateInformation's InitClass is empty, so those start with no
        /// columns.
        /// </summary>
        private dtResultDataTable tabledtResult;

        /// <summary>
        /// Each field from here to tabledtdeclaration holds a table whose class defines no columns.
        /// Like every table field, it is reassigned only by InitClass and InitVars, so a table put
        /// into Tables under the same name by other means is not seen through the property until
        /// InitVars runs again.
        /// </summary>
        private dtChallan281DataTable tabledtChallan281;

        private dtChallanDataTable tabledtChallan;

        private dtCertificateInfoDataTable tabledtCertificateInfo;

        private dtChapterVIDataTable tabledtChapterVI;

        private dtCompanyDataTable tabledtCompany;

        private dtEmployeeDataTable tabledtEmployee;

        private dtExemptionsDataTable tabledtExemptions;

        private dtExtraDataTable tabledtExtra;

        private dtForm12BADataTable tabledtForm12BA;

        private dtForm16ADataTable tabledtForm16A;

        private dtForm16DataTable tabledtForm16;

        private dtInvestmentsDataTable tabledtInvestments;

        private dtMonthlyDataDataTable tabledtMonthlyData;

        private dtPerksExemptionsDataTable tabledtPerksExemptions;

        private dtResultDetailsDataTable tabledtResultDetails;

        private dtdeclarationDataTable tabledtdeclaration;

        /// <summary>
        /// tableResult and the five fields after it hold the tables whose classes declare their own
        /// InitClass and InitVars, so InitVars(true) reaches each of them to rebind its column
        /// fields after a clone or a removal.
        /// </summary>
        private ResultDataTable tableResult;

        private EmployeeDetailsDataTable tableEmployeeDetails;

        private SalaryDetailsDataTable tableSalaryDetails;

        private CompanyDetailsDataTable tableCompanyDetails;

        private AdditionalInformationDataTable tableAdditionalInformation;

        private CertificateInformationDataTable tableCertificateInformation;

        /// <summary>
        /// The steps run in this order so that the twenty-three tables exist before the schema
        /// handler is attached, and the Add calls made inside InitClass reach no handler at all.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DSReports() {
            // BeginInit and EndInit bracket the build as one ISupportInitialize session, so the
            // tables added in between are taken as the DataSet's initial schema.
            this.BeginInit();
            this.InitClass();
            // One handler serves both the table and the relation collections; it is created only
            // after InitClass has run, and it acts on removals alone.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            // Relation removals also rerun InitVars. InitClass adds no relations, so this path
            // only comes into play for relations added to the DataSet later.
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        /// <summary>
        /// Returns the cached field rather than looking up Tables["dtResult"]. Browsable(false)
        /// keeps it out of property grids, Content tells the designer to serialize the table's
        /// contents rather than the reference, and DebuggerNonUserCode lets the debugger step over
        /// it. The value turns null once the table is removed, because SchemaChanged reruns
        /// InitVars and the name lookup then finds nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtResultDataTable dtResult {
            get {
                return this.tabledtResult;
            }
        }

        /// <summary>
        /// Same cached-field pattern as dtResult. Replacing the table through Tables.Remove and
        /// then Tables.Add leaves this property null: the removal reruns InitVars and clears the
        /// field, while the later Add triggers nothing. It stays null until a Clone or another
        /// removal runs InitVars again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtChallan281DataTable dtChallan281 {
            get {
                return this.tabledtChallan281;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtChallanDataTable dtChallan {
            get {
                return this.tabledtChallan;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtCertificateInfoDataTable dtCertificateInfo {
            get {
                return this.tabledtCertificateInfo;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtChapterVIDataTable dtChapterVI {
            get {
                return this.tabledtChapterVI;
            }
        }

        /// <summary>
        /// dtCompany is the only one of the first seventeen tables whose class declares its columns
        /// here. A row taken from it therefore has CompanyName through CitPincode even before any
        /// data is loaded.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtCompanyDataTable dtCompany {
            get {
                return this.tabledtCompany;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeDataTable dtEmployee {
            get {
                return this.tabledtEmployee;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtExemptionsDataTable dtExemptions {
            get {
                return this.tabledtExemptions;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtExtraDataTable dtExtra {
            get {
                return this.tabledtExtra;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtForm12BADataTable dtForm12BA {
            get {
                return this.tabledtForm12BA;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtForm16ADataTable dtForm16A {
            get {
                return this.tabledtForm16A;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtForm16DataTable dtForm16 {
            get {
                return this.tabledtForm16;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtInvestmentsDataTable dtInvestments {
            get {
                return this.tabledtInvestments;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtMonthlyDataDataTable dtMonthlyData {
            get {
                return this.tabledtMonthlyData;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPerksExemptionsDataTable dtPerksExemptions {
            get {
                return this.tabledtPerksExemptions;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtResultDetailsDataTable dtResultDetails {
            get {
                return this.tabledtResultDetails;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtdeclarationDataTable dtdeclaration {
            get {
                return this.tabledtdeclaration;
            }
        }

        /// <summary>
        /// Result names both this property and the table. InitVars finds the table again by that
        /// exact name, so the name set in ResultDataTable's constructor and the lookup string in
        /// InitVars must stay equal, or this property comes back null after any InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ResultDataTable Result {
            get {
                return this.tableResult;
            }
        }

        /// <summary>
        /// EmployeeDetails arrives with its twenty-five typed columns already in place, including
        /// the twelve month columns from Apr to Mar.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EmployeeDetailsDataTable EmployeeDetails {
            get {
                return this.tableEmployeeDetails;
            }
        }

        /// <summary>
        /// SalaryDetails arrives with five typed columns, four of which share their names and types
        /// with columns of Result.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SalaryDetailsDataTable SalaryDetails {
            get {
                return this.tableSalaryDetails;
            }
        }

        /// <summary>
        /// CompanyDetails arrives with nineteen columns built by its InitClass; most are strings,
        /// with PeriodFrom as DateTime and CompanyID as int.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CompanyDetailsDataTable CompanyDetails {
            get {
                return this.tableCompanyDetails;
            }
        }

        /// <summary>
        /// AdditionalInformation arrives with nine columns, mostly double amounts.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AdditionalInformationDataTable AdditionalInformation {
            get {
                return this.tableAdditionalInformation;
            }
        }

        /// <summary>
        /// CertificateInformation has an empty InitClass, so it starts with no columns even though
        /// it runs the full initialization sequence.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CertificateInformationDataTable CertificateInformation {
            get {
                return this.tableCertificateInformation;
            }
        }

        /// <summary>
        /// Copies the DataSet's structure but not its rows, and then points the copy's typed fields
        /// at the copy's own tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            // The cast relies on the base clone producing an instance of DSReports; if it produced
            // any other type, the cast would throw InvalidCastException.
            DSReports cln = ((DSReports)(base.Clone()));
            // InitVars reads every table field again from the copy's Tables by name and, through
            // its default argument true, has each typed table rebind its column fields. The copy's
            // properties then return the copy's tables and columns.
            cln.InitVars();
            // Carries the serialization mode over to the copy; for a DSReports built by the
            // constructor that mode is IncludeSchema.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        /// <summary>
        /// Hands the base class the schema as an XmlSchema object by writing this DataSet's XSD
        /// into memory and parsing it back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            // With a null encoding, XmlTextWriter writes UTF-8 and omits the encoding attribute.
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // Rewinds to the start so the reader parses the schema from its first byte rather than
            // from the end of what was just written.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        /// <summary>
        /// The parameterless form used by Clone and SchemaChanged. It always passes true, so the
        /// typed tables also rebind their column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }

        /// <summary>
        /// Reassigns each table field from Tables by its table name and, when initTable is true,
        /// asks every table class that keeps column fields to rebind them. Tables[name] yields null
        /// for a missing name, so a removed table leaves its field null. A table with that name
        /// that is not of the expected class makes the cast throw InvalidCastException.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tabledtResult = ((dtResultDataTable)(base.Tables["dtResult"]));
            // The null check skips the column rebind for a table that is no longer in Tables;
            // calling InitVars on a null field would throw NullReferenceException.
            if ((initTable == true)) {
                if ((this.tabledtResult != null)) {
                    this.tabledtResult.InitVars();
                }
            }
            // The tables read from here to tabledtCompany keep no column fields, so only the table
            // reference is refreshed.
            this.tabledtChallan281 = ((dtChallan281DataTable)(base.Tables["dtChallan281"]));
            this.tabledtChallan = ((dtChallanDataTable)(base.Tables["dtChallan"]));
            this.tabledtCertificateInfo = ((dtCertificateInfoDataTable)(base.Tables["dtCertificateInfo"]));
            this.tabledtChapterVI = ((dtChapterVIDataTable)(base.Tables["dtChapterVI"]));
            // dtCompany is the first table after dtResult that gets a column rebind.
            this.tabledtCompany = ((dtCompanyDataTable)(base.Tables["dtCompany"]));
            if ((initTable == true)) {
                // dtCompanyDataTable.InitVars looks its nineteen columns up by name, so a column
                // missing from the table leaves its field null.
                if ((this.tabledtCompany != null)) {
                    this.tabledtCompany.InitVars();
                }
            }
            // The tables from dtEmployee to dtPerksExemptions again get only a fresh table
            // reference.
            this.tabledtEmployee = ((dtEmployeeDataTable)(base.Tables["dtEmployee"]));
            this.tabledtExemptions = ((dtExemptionsDataTable)(base.Tables["dtExemptions"]));
            this.tabledtExtra = ((dtExtraDataTable)(base.Tables["dtExtra"]));
            this.tabledtForm12BA = ((dtForm12BADataTable)(base.Tables["dtForm12BA"]));
            this.tabledtForm16A = ((dtForm16ADataTable)(base.Tables["dtForm16A"]));
            this.tabledtForm16 = ((dtForm16DataTable)(base.Tables["dtForm16"]));
            this.tabledtInvestments = ((dtInvestmentsDataTable)(base.Tables["dtInvestments"]));
            this.tabledtMonthlyData = ((dtMonthlyDataDataTable)(base.Tables["dtMonthlyData"]));
            this.tabledtPerksExemptions = ((dtPerksExemptionsDataTable)(base.Tables["dtPerksExemptions"]));
            // dtResultDetails is the third table, after dtResult and dtCompany, that is rebound
            // when initTable is true.
            this.tabledtResultDetails = ((dtResultDetailsDataTable)(base.Tables["dtResultDetails"]));
            if ((initTable == true)) {
                if ((this.tabledtResultDetails != null)) {
                    this.tabledtResultDetails.InitVars();
                }
            }
            // dtdeclaration is looked up under its exact lower-case name, the same one its
            // constructor sets.
            this.tabledtdeclaration = ((dtdeclarationDataTable)(base.Tables["dtdeclaration"]));
            // From Result to the end, every table read here is also rebound, each behind the same
            // null check.
            this.tableResult = ((ResultDataTable)(base.Tables["Result"]));
            if ((initTable == true)) {
                if ((this.tableResult != null)) {
                    this.tableResult.InitVars();
                }
            }
            this.tableEmployeeDetails = ((EmployeeDetailsDataTable)(base.Tables["EmployeeDetails"]));
            if ((initTable == true)) {
                if ((this.tableEmployeeDetails != null)) {
                    this.tableEmployeeDetails.InitVars();
                }
            }
            this.tableSalaryDetails = ((SalaryDetailsDataTable)(base.Tables["SalaryDetails"]));
            if ((initTable == true)) {
                if ((this.tableSalaryDetails != null)) {
                    this.tableSalaryDetails.InitVars();
                }
            }
            this.tableCompanyDetails = ((CompanyDetailsDataTable)(base.Tables["CompanyDetails"]));
            if ((initTable == true)) {
                if ((this.tableCompanyDetails != null)) {
                    this.tableCompanyDetails.InitVars();
                }
            }
            this.tableAdditionalInformation = ((AdditionalInformationDataTable)(base.Tables["AdditionalInformation"]));
            if ((initTable == true)) {
                if ((this.tableAdditionalInformation != null)) {
                    this.tableAdditionalInformation.InitVars();
                }
            }
            // CertificateInformationDataTable.InitVars has an empty body, so with the class as it
            // stands this call has no effect.
            this.tableCertificateInformation = ((CertificateInformationDataTable)(base.Tables["CertificateInformation"]));
            if ((initTable == true)) {
                if ((this.tableCertificateInformation != null)) {
                    this.tableCertificateInformation.InitVars();
                }
            }
        }

        /// <summary>
        /// Sets the DataSet's properties and creates the twenty-three tables, adding each one to
        /// Tables right after it is created. The order of the Add calls is the order of the tables
        /// in Tables, so dtResult is Tables[0] and CertificateInformation is Tables[22].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName becomes the root element name when the DataSet is written as XML, and
            // the empty Prefix writes that element without a namespace prefix.
            this.DataSetName = "DSReports";
            this.Prefix = "";
            // With EnforceConstraints true, a change that breaks a constraint in any table throws
            // ConstraintException at once instead of waiting until constraints are switched back
            // on.
            this.EnforceConstraints = true;
            // IncludeSchema makes serialization of this typed DataSet carry the full schema along
            // with the data.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Each table is stored in its field before Add, so the field and Tables hold the same
            // object. Add throws DuplicateNameException if a name repeats, so every table class
            // must keep a distinct TableName.
            this.tabledtResult = new dtResultDataTable();
            base.Tables.Add(this.tabledtResult);
            this.tabledtChallan281 = new dtChallan281DataTable();
            base.Tables.Add(this.tabledtChallan281);
            this.tabledtChallan = new dtChallanDataTable();
            base.Tables.Add(this.tabledtChallan);
            this.tabledtCertificateInfo = new dtCertificateInfoDataTable();
            base.Tables.Add(this.tabledtCertificateInfo);
            this.tabledtChapterVI = new dtChapterVIDataTable();
            base.Tables.Add(this.tabledtChapterVI);
            // dtCompany is the sixth table added, so it sits at Tables[5].
            this.tabledtCompany = new dtCompanyDataTable();
            base.Tables.Add(this.tabledtCompany);
            this.tabledtEmployee = new dtEmployeeDataTable();
            base.Tables.Add(this.tabledtEmployee);
            this.tabledtExemptions = new dtExemptionsDataTable();
            base.Tables.Add(this.tabledtExemptions);
            this.tabledtExtra = new dtExtraDataTable();
            base.Tables.Add(this.tabledtExtra);
            this.tabledtForm12BA = new dtForm12BADataTable();
            base.Tables.Add(this.tabledtForm12BA);
            this.tabledtForm16A = new dtForm16ADataTable();
            base.Tables.Add(this.tabledtForm16A);
            this.tabledtForm16 = new dtForm16DataTable();
            base.Tables.Add(this.tabledtForm16);
            this.tabledtInvestments = new dtInvestmentsDataTable();
            base.Tables.Add(this.tabledtInvestments);
            this.tabledtMonthlyData = new dtMonthlyDataDataTable();
            base.Tables.Add(this.tabledtMonthlyData);
            this.tabledtPerksExemptions = new dtPerksExemptionsDataTable();
            base.Tables.Add(this.tabledtPerksExemptions);
            this.tabledtResultDetails = new dtResultDetailsDataTable();
            base.Tables.Add(this.tabledtResultDetails);
            this.tabledtdeclaration = new dtdeclarationDataTable();
            base.Tables.Add(this.tabledtdeclaration);
            // Result is the eighteenth table added, at Tables[17]. It and the five tables added
            // after it are the classes that declare their own InitVars.
            this.tableResult = new ResultDataTable();
            base.Tables.Add(this.tableResult);
            this.tableEmployeeDetails = new EmployeeDetailsDataTable();
            base.Tables.Add(this.tableEmployeeDetails);
            this.tableSalaryDetails = new SalaryDetailsDataTable();
            base.Tables.Add(this.tableSalaryDetails);
            this.tableCompanyDetails = new CompanyDetailsDataTable();
            base.Tables.Add(this.tableCompanyDetails);
            this.tableAdditionalInformation = new AdditionalInformationDataTable();
            base.Tables.Add(this.tableAdditionalInformation);
            // CertificateInformation is added last, at Tables[22], and carries no columns after
            // construction.
            this.tableCertificateInformation = new CertificateInformationDataTable();
            base.Tables.Add(this.tableCertificateInformation);
        }

        /// <summary>
        /// Keeps the table fields in step with Tables after a table or relation is removed. Add and
        /// Refresh notifications pass through without any action.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            // Only Remove triggers InitVars, which turns the removed table's field null. A table
            // added afterwards is not bound into its field by this handler.
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtResultDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// The eighteen column fields of dtResult, from employee_fid to
            /// TotalValue_ExtraTaxDueToOTC; the Column properties below return them as they stand.
            /// Unlike the other table classes here, dtResultDataTable derives from DataTable
            /// directly rather than from TypedTableBase, and it implements IEnumerable itself.
            /// </summary>
            private global::System.Data.DataColumn columnemployee_fid;

            private global::System.Data.DataColumn columntdsheadname;

            private global::System.Data.DataColumn columnserialno;

            private global::System.Data.DataColumn columnActualValue;

            private global::System.Data.DataColumn columnProjectedValue;

            private global::System.Data.DataColumn columnExemptionValue;

            private global::System.Data.DataColumn columnTaxableValue;

            private global::System.Data.DataColumn columnTotalValue;

            /// <summary>
            /// isbold, isoverline and serialno share their names with columns of the Result table.
            /// </summary>
            private global::System.Data.DataColumn columnisbold;

            private global::System.Data.DataColumn columnisoverline;

            private global::System.Data.DataColumn columnReceivedFromEmp;

            private global::System.Data.DataColumn columntdsyear_fid;

            private global::System.Data.DataColumn columntanregistration_fid;

            private global::System.Data.DataColumn columntdsheadlistgroup;

            private global::System.Data.DataColumn columntdsheadlisttype;

            private global::System.Data.DataColumn columncompany_fid;

            private global::System.Data.DataColumn columndefaultprint;

            private global::System.Data.DataColumn columnTotalValue_ExtraTaxDueToOTC;

            /// <summary>
            /// Backing delegates for the four row events. Each stays null until a handler is added
            /// through the matching event.
            /// </summary>
            private dtResultRowChangeEventHandler dtResultRowChangingEvent;

            private dtResultRowChangeEventHandler dtResultRowChangedEvent;

            private dtResultRowChangeEventHandler dtResultRowDeletingEvent;

            private dtResultRowChangeEventHandler dtResultRowDeletedEvent;

            /// <summary>
            /// Sets TableName before InitClass so the table already has its name while its columns
            /// are built. BeginInit and EndInit bracket InitClass so the table finishes its
            /// initialization in one step.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtResultDataTable() {
                this.TableName = "dtResult";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns whatever the field holds, which is null when nothing has set it; every
            /// Column property of this table follows the same rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employee_fidColumn {
                get {
                    return this.columnemployee_fid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tdsheadnameColumn {
                get {
                    return this.columntdsheadname;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn serialnoColumn {
                get {
                    return this.columnserialno;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActualValueColumn {
                get {
                    return this.columnActualValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectedValueColumn {
                get {
                    return this.columnProjectedValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExemptionValueColumn {
                get {
                    return this.columnExemptionValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxableValueColumn {
                get {
                    return this.columnTaxableValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalValueColumn {
                get {
                    return this.columnTotalValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isboldColumn {
                get {
                    return this.columnisbold;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isoverlineColumn {
                get {
                    return this.columnisoverline;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReceivedFromEmpColumn {
                get {
                    return this.columnReceivedFromEmp;
                }
            }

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
            public global::System.Data.DataColumn tdsheadlistgroupColumn {
                get {
                    return this.columntdsheadlistgroup;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tdsheadlisttypeColumn {
                get {
                    return this.columntdsheadlisttype;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn company_fidColumn {
                get {
                    return this.columncompany_fid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn defaultprintColumn {
                get {
                    return this.columndefaultprint;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalValue_ExtraTaxDueToOTCColumn {
                get {
                    return this.columnTotalValue_ExtraTaxDueToOTC;
                }
            }

            /// <summary>
            /// Counts every row in Rows, including rows marked deleted but not yet accepted. For
            /// example, with five rows loaded and accepted, deleting one leaves Count at 5 until
            /// AcceptChanges, after which it is 4. Browsable(false) hides it from property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts the row at the given position to dtResultRow. A position outside 0 to Count
            /// minus 1 makes Rows throw IndexOutOfRangeException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtResultRow this[int index] {
                get {
                    return ((dtResultRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Exposes the backing delegate as an event. Subscribers combine into and remove from
            /// the same field, and removing a handler that was never added leaves the field
            /// unchanged.
            /// </summary>
            public event dtResultRowChangeEventHandler dtResultRowChanging {
                // Synchronized locks on this table instance for the accessor, so concurrent adds
                // and removes do not lose handlers.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.dtResultRowChangingEvent += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.dtResultRowChangingEvent -= value;
                }
            }

            /// <summary>
            /// The changed-event counterpart to dtResultRowChanging, with the same locking on add
            /// and remove.
            /// </summary>
            public event dtResultRowChangeEventHandler dtResultRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.dtResultRowChangedEvent += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.dtResultRowChangedEvent -= value;
                }
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtCompanyDataTable : global::System.Data.TypedTableBase<dtCompanyRow> {
            
            /// <summary>
            /// Nineteen column fields, bound twice: InitClass creates the columns and stores them,
            /// and InitVars finds them again by name after a clone.
            /// </summary>
            private global::System.Data.DataColumn columnCompanyName;

            private global::System.Data.DataColumn columnCompanyPAN;

            private global::System.Data.DataColumn columnTanRegistrationNo;

            private global::System.Data.DataColumn columnTanTdsCircle;

            private global::System.Data.DataColumn columnAccountingYear;

            private global::System.Data.DataColumn columnAssessmentYear;

            private global::System.Data.DataColumn columnAddress;

            private global::System.Data.DataColumn columnAddress1;

            private global::System.Data.DataColumn columnAddress2;

            private global::System.Data.DataColumn columnAddress3;

            private global::System.Data.DataColumn columnAddress4;

            private global::System.Data.DataColumn columnCity;

            private global::System.Data.DataColumn columnPincode;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnPrintDate;

            private global::System.Data.DataColumn columnCompanyID;

            private global::System.Data.DataColumn columnCitAddress;

            private global::System.Data.DataColumn columnCitCity;

            private global::System.Data.DataColumn columnCitPincode;

            /// <summary>
            /// Names the table "dtCompany", the name DSReports.InitVars looks up, and then builds
            /// the nineteen columns inside one BeginInit/EndInit session.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCompanyDataTable() {
                this.TableName = "dtCompany";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Clones the structure without the rows, then sets each column field from the copy's
            /// Columns by name so the copy's fields refer to the copy's own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                dtCompanyDataTable cln = ((dtCompanyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// The base class calls this when it needs a fresh table of the same kind, as when
            /// cloning. Returning dtCompanyDataTable keeps the copy typed and its rows
            /// dtCompanyRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new dtCompanyDataTable();
            }

            /// <summary>
            /// Each lookup returns null when no column has that name. Name lookups in
            /// DataColumnCollection ignore case when exactly one column matches, so a column
            /// renamed only in case is still found.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCompanyName = base.Columns["CompanyName"];
                this.columnCompanyPAN = base.Columns["CompanyPAN"];
                this.columnTanRegistrationNo = base.Columns["TanRegistrationNo"];
                this.columnTanTdsCircle = base.Columns["TanTdsCircle"];
                this.columnAccountingYear = base.Columns["AccountingYear"];
                this.columnAssessmentYear = base.Columns["AssessmentYear"];
                this.columnAddress = base.Columns["Address"];
                this.columnAddress1 = base.Columns["Address1"];
                this.columnAddress2 = base.Columns["Address2"];
                this.columnAddress3 = base.Columns["Address3"];
                this.columnAddress4 = base.Columns["Address4"];
                this.columnCity = base.Columns["City"];
                this.columnPincode = base.Columns["Pincode"];
                this.columnState = base.Columns["State"];
                this.columnPrintDate = base.Columns["PrintDate"];
                this.columnCompanyID = base.Columns["CompanyID"];
                this.columnCitAddress = base.Columns["CitAddress"];
                this.columnCitCity = base.Columns["CitCity"];
                this.columnCitPincode = base.Columns["CitPincode"];
            }

            /// <summary>
            /// Adds seventeen string columns, PrintDate as DateTime and CompanyID as int, nineteen
            /// in all. The Add order sets the ordinals, so CompanyName is column 0 and CitPincode
            /// is column 18.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // A null expression makes a plain stored column, and MappingType.Element writes it
                // as a child element in XML. Every column here allows DBNull by default, so a row
                // may leave any of them unset.
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyName);
                this.columnCompanyPAN = new global::System.Data.DataColumn("CompanyPAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyPAN);
                this.columnTanRegistrationNo = new global::System.Data.DataColumn("TanRegistrationNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTanRegistrationNo);
                this.columnTanTdsCircle = new global::System.Data.DataColumn("TanTdsCircle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTanTdsCircle);
                this.columnAccountingYear = new global::System.Data.DataColumn("AccountingYear", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccountingYear);
                this.columnAssessmentYear = new global::System.Data.DataColumn("AssessmentYear", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssessmentYear);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnAddress1 = new global::System.Data.DataColumn("Address1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress1);
                this.columnAddress2 = new global::System.Data.DataColumn("Address2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress2);
                this.columnAddress3 = new global::System.Data.DataColumn("Address3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress3);
                this.columnAddress4 = new global::System.Data.DataColumn("Address4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress4);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                // Pincode is a string column, so a value given with leading zeros keeps them.
                this.columnPincode = new global::System.Data.DataColumn("Pincode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPincode);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                // A value stored in PrintDate must convert to DateTime; one that cannot be stored
                // makes the row's setter throw ArgumentException.
                this.columnPrintDate = new global::System.Data.DataColumn("PrintDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintDate);
                // CompanyID is an int column. Storing text such as "ABC" cannot be converted and
                // throws ArgumentException.
                this.columnCompanyID = new global::System.Data.DataColumn("CompanyID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyID);
                this.columnCitAddress = new global::System.Data.DataColumn("CitAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCitAddress);
                this.columnCitCity = new global::System.Data.DataColumn("CitCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCitCity);
                this.columnCitPincode = new global::System.Data.DataColumn("CitPincode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCitPincode);
            }

            /// <summary>
            /// Returns a detached row with this table's schema. It joins the table only when passed
            /// to Rows.Add, and until then it is not counted in Rows.Count.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCompanyRow NewdtCompanyRow() {
                return ((dtCompanyRow)(this.NewRow()));
            }

            /// <summary>
            /// NewRow and every row the base class creates pass through here, which is why the cast
            /// in NewdtCompanyRow holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtCompanyRow(builder);
            }

            /// <summary>
            /// Tells the base class which row class this table holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtCompanyRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtCompanyRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to the row's table, cached once when the row is built.
            /// </summary>
            private dtCompanyDataTable tabledtCompany;

            /// <summary>
            /// Internal, so code outside the assembly makes rows only through the table. The cast
            /// holds because only dtCompanyDataTable.NewRowFromBuilder builds these rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtCompanyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtCompany = ((dtCompanyDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtCompanyRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// A row and the DataRowAction applied to it, both fixed when the argument is created.
            /// </summary>
            private dtCompanyRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores the row and the action as given; no check is made, so a null row is kept as
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCompanyRowChangeEvent(dtCompanyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// The row the event reports, exactly as passed to the constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCompanyRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// One of the DataRowAction values, such as Add, Change, Delete, Commit or Rollback.
            /// </summary>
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
        public class dtChallan281DataTable : global::System.Data.TypedTableBase<dtChallan281Row> {
            
            /// <summary>
            /// Only names the table. With no BeginInit/InitClass pair it starts with no columns,
            /// and the name must stay "dtChallan281" because DSReports.InitVars finds the table by
            /// it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtChallan281DataTable() {
                this.TableName = "dtChallan281";
            }

            /// <summary>
            /// Every row of dtChallan281, whether added or loaded, is built here as a
            /// dtChallan281Row, so TypedTableBase's enumeration can cast each row to that class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtChallan281Row(builder);
            }

            /// <summary>
            /// Reports dtChallan281Row as the row class to the base class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtChallan281Row);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtChallan281Row : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached typed reference to the owning table, set once in the constructor.
            /// </summary>
            private dtChallan281DataTable tabledtChallan281;

            /// <summary>
            /// The cast is sound because dtChallan281DataTable.NewRowFromBuilder is the caller of
            /// this constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtChallan281Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtChallan281 = ((dtChallan281DataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtChallan281RowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Argument for a dtChallan281 row event: the row and its DataRowAction, both set at
            /// construction.
            /// </summary>
            private dtChallan281Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtChallan281RowChangeEvent(dtChallan281Row row, global::System.Data.DataRowAction action) {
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
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtChallanDataTable : global::System.Data.TypedTableBase<dtChallanRow> {
            
            /// <summary>
            /// Same shape as dtChallan281 under another name. The two names differ, so both fit in
            /// Tables without a DuplicateNameException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtChallanDataTable() {
                this.TableName = "dtChallan";
            }

            /// <summary>
            /// Rows built here are dtChallanRow, a class separate from dtChallan281Row, so the rows
            /// of the two tables differ by type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtChallanRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtChallanRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtChallanRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Set once from the row's Table, so it keeps the reference even if other code later
            /// only needs the untyped Table.
            /// </summary>
            private dtChallanDataTable tabledtChallan;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtChallanRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtChallan = ((dtChallanDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtChallanRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Argument for a dtChallan row event; Row and Action return exactly what the
            /// constructor received.
            /// </summary>
            private dtChallanRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtChallanRowChangeEvent(dtChallanRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtChallanRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// DataRowAction tells which operation the event reports, for example Add for a newly
            /// added row or Delete for a deleted one.
            /// </summary>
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
        public class dtCertificateInfoDataTable : global::System.Data.TypedTableBase<dtCertificateInfoRow> {
            
            /// <summary>
            /// dtCertificateInfo is a different table from CertificateInformation. InitVars looks
            /// each up by its own name, and only CertificateInformation gets a column rebind.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCertificateInfoDataTable() {
                this.TableName = "dtCertificateInfo";
            }

            /// <summary>
            /// Builds every dtCertificateInfo row as a dtCertificateInfoRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtCertificateInfoRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtCertificateInfoRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtCertificateInfoRow : global::System.Data.DataRow {
            
            private dtCertificateInfoDataTable tabledtCertificateInfo;

            /// <summary>
            /// Caches the table as dtCertificateInfoDataTable; the cast holds because only that
            /// table builds these rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtCertificateInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtCertificateInfo = ((dtCertificateInfoDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtCertificateInfoRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Argument for a dtCertificateInfo row event, pairing the row with its action.
            /// </summary>
            private dtCertificateInfoRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCertificateInfoRowChangeEvent(dtCertificateInfoRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCertificateInfoRow Row {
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
        public class dtChapterVIDataTable : global::System.Data.TypedTableBase<dtChapterVIRow> {
            
            /// <summary>
            /// Starts with zero columns, so a row created by NewRow before any column is added has
            /// an empty ItemArray.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtChapterVIDataTable() {
                this.TableName = "dtChapterVI";
            }

            /// <summary>
            /// Builds rows of class dtChapterVIRow for this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtChapterVIRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtChapterVIRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtChapterVIRow : global::System.Data.DataRow {
            
            private dtChapterVIDataTable tabledtChapterVI;

            /// <summary>
            /// The row receives its table through the builder and caches it as the typed
            /// dtChapterVIDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtChapterVIRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtChapterVI = ((dtChapterVIDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtChapterVIRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Argument for a dtChapterVI row event; the row and action cannot change after
            /// construction, since there are no setters.
            /// </summary>
            private dtChapterVIRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtChapterVIRowChangeEvent(dtChapterVIRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtChapterVIRow Row {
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
        public class dtEmployeeDataTable : global::System.Data.TypedTableBase<dtEmployeeRow> {
            
            /// <summary>
            /// dtEmployee is a separate table from EmployeeDetails, and only EmployeeDetails
            /// declares columns. A lookup such as dtEmployee.Columns["empid"] returns null unless a
            /// column of that name has been added to dtEmployee.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeDataTable() {
                this.TableName = "dtEmployee";
            }

            /// <summary>
            /// Builds every dtEmployee row as a dtEmployeeRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtEmployeeRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtEmployeeRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtEmployeeRow : global::System.Data.DataRow {
            
            private dtEmployeeDataTable tabledtEmployee;

            /// <summary>
            /// Caches the typed table; the cast holds because only
            /// dtEmployeeDataTable.NewRowFromBuilder calls this constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtEmployeeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtEmployee = ((dtEmployeeDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtEmployeeRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Argument for a dtEmployee row event: the row and its DataRowAction.
            /// </summary>
            private dtEmployeeRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeRowChangeEvent(dtEmployeeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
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
        public class dtExemptionsDataTable : global::System.Data.TypedTableBase<dtExemptionsRow> {
            
            /// <summary>
            /// Named "dtExemptions"; dtPerksExemptions is a separate table with its own name and
            /// its own row class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtExemptionsDataTable() {
                this.TableName = "dtExemptions";
            }

            /// <summary>
            /// Builds every dtExemptions row as a dtExemptionsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtExemptionsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtExemptionsRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtExemptionsRow : global::System.Data.DataRow {
            
            private dtExemptionsDataTable tabledtExemptions;

            /// <summary>
            /// Caches the table as dtExemptionsDataTable when the row is built.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtExemptionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtExemptions = ((dtExemptionsDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtExemptionsRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Argument for a dtExemptions row event, holding the row and the action.
            /// </summary>
            private dtExemptionsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtExemptionsRowChangeEvent(dtExemptionsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtExemptionsRow Row {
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
        public class dtExtraDataTable : global::System.Data.TypedTableBase<dtExtraRow> {
            
            /// <summary>
            /// Names the table "dtExtra", the name DSReports.InitVars uses to find it; the table
            /// has no columns until some are added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtExtraDataTable() {
                this.TableName = "dtExtra";
            }

            /// <summary>
            /// Builds every dtExtra row as a dtExtraRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtExtraRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtExtraRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtExtraRow : global::System.Data.DataRow {
            
            private dtExtraDataTable tabledtExtra;

            /// <summary>
            /// Caches the typed table for the row; the cast holds because dtExtraDataTable is the
            /// only builder of these rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtExtraRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtExtra = ((dtExtraDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtExtraRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Argument for a dtExtra row event: the row and its action.
            /// </summary>
            private dtExtraRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtExtraRowChangeEvent(dtExtraRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtExtraRow Row {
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
        public class dtForm12BADataTable : global::System.Data.TypedTableBase<dtForm12BARow> {
            
            /// <summary>
            /// Names the table "dtForm12BA" and defines no columns; the name is also its key in
            /// Tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtForm12BADataTable() {
                this.TableName = "dtForm12BA";
            }

            /// <summary>
            /// Builds every dtForm12BA row as a dtForm12BARow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtForm12BARow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtForm12BARow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtForm12BARow : global::System.Data.DataRow {
            
            private dtForm12BADataTable tabledtForm12BA;

            /// <summary>
            /// Caches the table as dtForm12BADataTable when the row is built.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtForm12BARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtForm12BA = ((dtForm12BADataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtForm12BARowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Argument for a dtForm12BA row event.
            /// </summary>
            private dtForm12BARow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtForm12BARowChangeEvent(dtForm12BARow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtForm12BARow Row {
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
        public class dtForm16ADataTable : global::System.Data.TypedTableBase<dtForm16ARow> {
            
            /// <summary>
            /// "dtForm16A" and "dtForm16" differ by more than case, so Tables["dtForm16"] never
            /// returns this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtForm16ADataTable() {
                this.TableName = "dtForm16A";
            }

            /// <summary>
            /// Builds every dtForm16A row as a dtForm16ARow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtForm16ARow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtForm16ARow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtForm16ARow : global::System.Data.DataRow {
            
            private dtForm16ADataTable tabledtForm16A;

            /// <summary>
            /// Caches the typed table; only dtForm16ADataTable.NewRowFromBuilder builds these rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtForm16ARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtForm16A = ((dtForm16ADataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtForm16ARowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Argument for a dtForm16A row event: the row and its action.
            /// </summary>
            private dtForm16ARow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtForm16ARowChangeEvent(dtForm16ARow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtForm16ARow Row {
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
        public class dtForm16DataTable : global::System.Data.TypedTableBase<dtForm16Row> {
            
            /// <summary>
            /// Names the table "dtForm16"; it starts with no columns, just like dtForm16A.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtForm16DataTable() {
                this.TableName = "dtForm16";
            }

            /// <summary>
            /// Builds every dtForm16 row as a dtForm16Row, a different class from dtForm16ARow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtForm16Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtForm16Row);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtForm16Row : global::System.Data.DataRow {
            
            private dtForm16DataTable tabledtForm16;

            /// <summary>
            /// Caches the table as dtForm16DataTable when the row is built.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtForm16Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtForm16 = ((dtForm16DataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtForm16RowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Argument for a dtForm16 row event.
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
        public class dtInvestmentsDataTable : global::System.Data.TypedTableBase<dtInvestmentsRow> {
            
            /// <summary>
            /// Names the table "dtInvestments" and defines no columns of its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtInvestmentsDataTable() {
                this.TableName = "dtInvestments";
            }

            /// <summary>
            /// Builds every dtInvestments row as a dtInvestmentsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtInvestmentsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtInvestmentsRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtInvestmentsRow : global::System.Data.DataRow {
            
            private dtInvestmentsDataTable tabledtInvestments;

            /// <summary>
            /// Caches the typed table; the cast holds because only this table builds the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtInvestmentsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtInvestments = ((dtInvestmentsDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtInvestmentsRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Argument for a dtInvestments row event: the row and its action.
            /// </summary>
            private dtInvestmentsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtInvestmentsRowChangeEvent(dtInvestmentsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtInvestmentsRow Row {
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
        public class dtMonthlyDataDataTable : global::System.Data.TypedTableBase<dtMonthlyDataRow> {
            
            /// <summary>
            /// Names the table "dtMonthlyData"; unlike EmployeeDetails, which has Apr to Mar
            /// columns, this table starts with none.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtMonthlyDataDataTable() {
                this.TableName = "dtMonthlyData";
            }

            /// <summary>
            /// Builds every dtMonthlyData row as a dtMonthlyDataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtMonthlyDataRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtMonthlyDataRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtMonthlyDataRow : global::System.Data.DataRow {
            
            private dtMonthlyDataDataTable tabledtMonthlyData;

            /// <summary>
            /// Caches the table as dtMonthlyDataDataTable when the row is built.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtMonthlyDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtMonthlyData = ((dtMonthlyDataDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtMonthlyDataRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Argument for a dtMonthlyData row event.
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
        public class dtPerksExemptionsDataTable : global::System.Data.TypedTableBase<dtPerksExemptionsRow> {
            
            /// <summary>
            /// Names the table "dtPerksExemptions", which is distinct from "dtExemptions", and
            /// defines no columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPerksExemptionsDataTable() {
                this.TableName = "dtPerksExemptions";
            }

            /// <summary>
            /// Builds every dtPerksExemptions row as a dtPerksExemptionsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtPerksExemptionsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtPerksExemptionsRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtPerksExemptionsRow : global::System.Data.DataRow {
            
            private dtPerksExemptionsDataTable tabledtPerksExemptions;

            /// <summary>
            /// Caches the typed table; only dtPerksExemptionsDataTable builds these rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtPerksExemptionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtPerksExemptions = ((dtPerksExemptionsDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtPerksExemptionsRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Argument for a dtPerksExemptions row event: the row and its action.
            /// </summary>
            private dtPerksExemptionsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPerksExemptionsRowChangeEvent(dtPerksExemptionsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPerksExemptionsRow Row {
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
        public class dtdeclarationDataTable : global::System.Data.TypedTableBase<dtdeclarationRow> {
            
            /// <summary>
            /// The name is lower case after the dt prefix. Table name lookups ignore case when only
            /// one table matches, so Tables["dtDeclaration"] would still find this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtdeclarationDataTable() {
                this.TableName = "dtdeclaration";
            }

            /// <summary>
            /// Builds every dtdeclaration row as a dtdeclarationRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtdeclarationRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtdeclarationRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtdeclarationRow : global::System.Data.DataRow {
            
            private dtdeclarationDataTable tabledtdeclaration;

            /// <summary>
            /// Caches the table as dtdeclarationDataTable when the row is built.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtdeclarationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtdeclaration = ((dtdeclarationDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class dtdeclarationRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Argument for a dtdeclaration row event, holding the row and its action.
            /// </summary>
            private dtdeclarationRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtdeclarationRowChangeEvent(dtdeclarationRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtdeclarationRow Row {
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
        public class ResultDataTable : global::System.Data.TypedTableBase<ResultRow> {
            
            /// <summary>
            /// Twenty-three column fields, bound by InitClass and bound again by InitVars after a
            /// clone or a removal.
            /// </summary>
            private global::System.Data.DataColumn columnFields;
            
            private global::System.Data.DataColumn columnSrNo;
            
            private global::System.Data.DataColumn columnAmount;
            
            private global::System.Data.DataColumn columnAmount1;
            
            private global::System.Data.DataColumn columnEmployeeTransactionID;
            
            private global::System.Data.DataColumn columnIsParent;
            
            private global::System.Data.DataColumn columnCompanyID;
            
            private global::System.Data.DataColumn columnUserCompanyID;
            
            private global::System.Data.DataColumn columnIsAmount;
            
            private global::System.Data.DataColumn columnisbold;
            
            private global::System.Data.DataColumn columnisoverline;
            
            private global::System.Data.DataColumn columnserialno;
            
            private global::System.Data.DataColumn columnpay_amount;
            
            private global::System.Data.DataColumn columncon2;
            
            private global::System.Data.DataColumn columnCC1;
            
            private global::System.Data.DataColumn columnIDSOURCE;
            
            private global::System.Data.DataColumn columnIDCOLUMN;
            
            private global::System.Data.DataColumn columncol4;
            
            private global::System.Data.DataColumn columnCOMPANY_ID;
            
            private global::System.Data.DataColumn columnvalues;
            
            private global::System.Data.DataColumn columnrep;
            
            private global::System.Data.DataColumn columnfont;
            
            private global::System.Data.DataColumn columnfcolor;

            /// <summary>
            /// Names the table "Result" and builds its twenty-three columns inside one
            /// BeginInit/EndInit session.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResultDataTable() {
                this.TableName = "Result";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Clones the structure without rows and then rebinds the column fields to the copy's
            /// columns by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ResultDataTable cln = ((ResultDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps a base-class copy typed as ResultDataTable, with ResultRow rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ResultDataTable();
            }

            /// <summary>
            /// Each lookup returns null when the column is absent. Both "CompanyID" and
            /// "COMPANY_ID" are looked up, and they are distinct names even when case is ignored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnFields = base.Columns["Fields"];
                this.columnSrNo = base.Columns["SrNo"];
                this.columnAmount = base.Columns["Amount"];
                this.columnAmount1 = base.Columns["Amount1"];
                this.columnEmployeeTransactionID = base.Columns["EmployeeTransactionID"];
                this.columnIsParent = base.Columns["IsParent"];
                this.columnCompanyID = base.Columns["CompanyID"];
                this.columnUserCompanyID = base.Columns["UserCompanyID"];
                this.columnIsAmount = base.Columns["IsAmount"];
                this.columnisbold = base.Columns["isbold"];
                this.columnisoverline = base.Columns["isoverline"];
                this.columnserialno = base.Columns["serialno"];
                this.columnpay_amount = base.Columns["pay_amount"];
                this.columncon2 = base.Columns["con2"];
                this.columnCC1 = base.Columns["CC1"];
                this.columnIDSOURCE = base.Columns["IDSOURCE"];
                this.columnIDCOLUMN = base.Columns["IDCOLUMN"];
                this.columncol4 = base.Columns["col4"];
                this.columnCOMPANY_ID = base.Columns["COMPANY_ID"];
                this.columnvalues = base.Columns["values"];
                this.columnrep = base.Columns["rep"];
                this.columnfont = base.Columns["font"];
                this.columnfcolor = base.Columns["fcolor"];
            }

            /// <summary>
            /// Columns are added in the order listed, so Fields is column 0 and fcolor is column
            /// 22. The columns mix string, double, int and bool types.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnFields = new global::System.Data.DataColumn("Fields", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFields);
                this.columnSrNo = new global::System.Data.DataColumn("SrNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrNo);
                // Amount, Amount1, serialno, pay_amount, values and rep are double columns.
                // Storing 1500 reads back as a boxed double 1500.0, so reading it with
                // (int)row["Amount"] throws InvalidCastException; unbox it as double instead.
                this.columnAmount = new global::System.Data.DataColumn("Amount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
                this.columnAmount1 = new global::System.Data.DataColumn("Amount1", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount1);
                this.columnEmployeeTransactionID = new global::System.Data.DataColumn("EmployeeTransactionID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeTransactionID);
                this.columnIsParent = new global::System.Data.DataColumn("IsParent", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsParent);
                this.columnCompanyID = new global::System.Data.DataColumn("CompanyID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyID);
                this.columnUserCompanyID = new global::System.Data.DataColumn("UserCompanyID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserCompanyID);
                // IsAmount, isbold and isoverline are bool columns, so each holds true, false or
                // DBNull.
                this.columnIsAmount = new global::System.Data.DataColumn("IsAmount", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsAmount);
                this.columnisbold = new global::System.Data.DataColumn("isbold", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisbold);
                this.columnisoverline = new global::System.Data.DataColumn("isoverline", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisoverline);
                // serialno is double while SrNo is string. Sorting on serialno is numeric, so 2
                // comes before 10, while sorting on SrNo is textual and puts "10" before "2".
                this.columnserialno = new global::System.Data.DataColumn("serialno", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnserialno);
                this.columnpay_amount = new global::System.Data.DataColumn("pay_amount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpay_amount);
                this.columncon2 = new global::System.Data.DataColumn("con2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncon2);
                this.columnCC1 = new global::System.Data.DataColumn("CC1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCC1);
                this.columnIDSOURCE = new global::System.Data.DataColumn("IDSOURCE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDSOURCE);
                this.columnIDCOLUMN = new global::System.Data.DataColumn("IDCOLUMN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDCOLUMN);
                this.columncol4 = new global::System.Data.DataColumn("col4", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncol4);
                // COMPANY_ID is an int column kept apart from CompanyID; a value written to one
                // column does not appear in the other.
                this.columnCOMPANY_ID = new global::System.Data.DataColumn("COMPANY_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMPANY_ID);
                this.columnvalues = new global::System.Data.DataColumn("values", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvalues);
                this.columnrep = new global::System.Data.DataColumn("rep", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrep);
                this.columnfont = new global::System.Data.DataColumn("font", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfont);
                this.columnfcolor = new global::System.Data.DataColumn("fcolor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfcolor);
            }

            /// <summary>
            /// Returns a detached ResultRow that has all twenty-three columns; it joins the table
            /// through Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResultRow NewResultRow() {
                return ((ResultRow)(this.NewRow()));
            }

            /// <summary>
            /// Builds every Result row as a ResultRow, which is what makes the cast in NewResultRow
            /// hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ResultRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ResultRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ResultRow : global::System.Data.DataRow {
            
            private ResultDataTable tableResult;

            /// <summary>
            /// Caches the table as ResultDataTable; only ResultDataTable.NewRowFromBuilder calls
            /// this constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ResultRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableResult = ((ResultDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class EmployeeDetailsDataTable : global::System.Data.TypedTableBase<EmployeeDetailsRow> {
            
            /// <summary>
            /// Twenty-five column fields: ten key and label columns, then twelve month columns from
            /// Apr to Mar, then three totals.
            /// </summary>
            private global::System.Data.DataColumn columnFinancialID;
            
            private global::System.Data.DataColumn columnfield1;
            
            private global::System.Data.DataColumn columnCompanyCode;
            
            private global::System.Data.DataColumn columnpay_head;
            
            private global::System.Data.DataColumn columnSerialNoFull;
            
            private global::System.Data.DataColumn columnempid;
            
            private global::System.Data.DataColumn columnquarter;
            
            private global::System.Data.DataColumn columnmonth;
            
            private global::System.Data.DataColumn columnreport_type;
            
            private global::System.Data.DataColumn columncorrespondingserialkey;
            
            private global::System.Data.DataColumn columnApr;
            
            private global::System.Data.DataColumn columnMay;
            
            private global::System.Data.DataColumn columnJun;
            
            private global::System.Data.DataColumn columnJul;
            
            private global::System.Data.DataColumn columnAug;
            
            private global::System.Data.DataColumn columnSep;
            
            private global::System.Data.DataColumn columnOct;
            
            private global::System.Data.DataColumn columnNov;
            
            private global::System.Data.DataColumn columnDec;
            
            private global::System.Data.DataColumn columnJan;
            
            private global::System.Data.DataColumn columnFeb;
            
            private global::System.Data.DataColumn columnMar;
            
            private global::System.Data.DataColumn columnmon_tot;
            
            private global::System.Data.DataColumn columntax_total;
            
            private global::System.Data.DataColumn columntotal;

            /// <summary>
            /// Names the table "EmployeeDetails" and builds its twenty-five columns in one
            /// initialization session.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EmployeeDetailsDataTable() {
                this.TableName = "EmployeeDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Clones the structure without rows and rebinds the twenty-five column fields to the
            /// copy's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EmployeeDetailsDataTable cln = ((EmployeeDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps a base-class copy typed as EmployeeDetailsDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EmployeeDetailsDataTable();
            }

            /// <summary>
            /// Each field is set from Columns by name and is null for a missing column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnFinancialID = base.Columns["FinancialID"];
                this.columnfield1 = base.Columns["field1"];
                this.columnCompanyCode = base.Columns["CompanyCode"];
                this.columnpay_head = base.Columns["pay_head"];
                this.columnSerialNoFull = base.Columns["SerialNoFull"];
                this.columnempid = base.Columns["empid"];
                this.columnquarter = base.Columns["quarter"];
                this.columnmonth = base.Columns["month"];
                this.columnreport_type = base.Columns["report_type"];
                this.columncorrespondingserialkey = base.Columns["correspondingserialkey"];
                this.columnApr = base.Columns["Apr"];
                this.columnMay = base.Columns["May"];
                this.columnJun = base.Columns["Jun"];
                this.columnJul = base.Columns["Jul"];
                this.columnAug = base.Columns["Aug"];
                this.columnSep = base.Columns["Sep"];
                this.columnOct = base.Columns["Oct"];
                this.columnNov = base.Columns["Nov"];
                this.columnDec = base.Columns["Dec"];
                this.columnJan = base.Columns["Jan"];
                this.columnFeb = base.Columns["Feb"];
                this.columnMar = base.Columns["Mar"];
                this.columnmon_tot = base.Columns["mon_tot"];
                this.columntax_total = base.Columns["tax_total"];
                this.columntotal = base.Columns["total"];
            }

            /// <summary>
            /// The ten key and label columns come first at ordinals 0 to 9; FinancialID, empid,
            /// quarter and month are int and the rest are string. The month columns follow, then
            /// mon_tot at 22, tax_total at 23 and total at 24, all double.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnFinancialID = new global::System.Data.DataColumn("FinancialID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFinancialID);
                this.columnfield1 = new global::System.Data.DataColumn("field1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfield1);
                this.columnCompanyCode = new global::System.Data.DataColumn("CompanyCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyCode);
                this.columnpay_head = new global::System.Data.DataColumn("pay_head", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpay_head);
                this.columnSerialNoFull = new global::System.Data.DataColumn("SerialNoFull", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSerialNoFull);
                this.columnempid = new global::System.Data.DataColumn("empid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnempid);
                this.columnquarter = new global::System.Data.DataColumn("quarter", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnquarter);
                this.columnmonth = new global::System.Data.DataColumn("month", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmonth);
                this.columnreport_type = new global::System.Data.DataColumn("report_type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnreport_type);
                this.columncorrespondingserialkey = new global::System.Data.DataColumn("correspondingserialkey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncorrespondingserialkey);
                // The month columns follow the April-to-March order of the Add calls, so the month
                // i places after April sits at ordinal 10 plus i: Dec is at 18, Jan at 19 and Mar
                // at 21.
                this.columnApr = new global::System.Data.DataColumn("Apr", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApr);
                this.columnMay = new global::System.Data.DataColumn("May", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMay);
                this.columnJun = new global::System.Data.DataColumn("Jun", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJun);
                this.columnJul = new global::System.Data.DataColumn("Jul", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJul);
                this.columnAug = new global::System.Data.DataColumn("Aug", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAug);
                this.columnSep = new global::System.Data.DataColumn("Sep", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSep);
                this.columnOct = new global::System.Data.DataColumn("Oct", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOct);
                this.columnNov = new global::System.Data.DataColumn("Nov", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNov);
                this.columnDec = new global::System.Data.DataColumn("Dec", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDec);
                this.columnJan = new global::System.Data.DataColumn("Jan", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJan);
                this.columnFeb = new global::System.Data.DataColumn("Feb", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeb);
                this.columnMar = new global::System.Data.DataColumn("Mar", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMar);
                // mon_tot, tax_total and total are double columns that are stored, not computed,
                // since their expression is null.
                this.columnmon_tot = new global::System.Data.DataColumn("mon_tot", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmon_tot);
                this.columntax_total = new global::System.Data.DataColumn("tax_total", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntax_total);
                this.columntotal = new global::System.Data.DataColumn("total", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntotal);
            }

            /// <summary>
            /// Returns a detached EmployeeDetailsRow with all twenty-five columns unset (DBNull)
            /// until values are assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EmployeeDetailsRow NewEmployeeDetailsRow() {
                return ((EmployeeDetailsRow)(this.NewRow()));
            }

            /// <summary>
            /// Builds every EmployeeDetails row as an EmployeeDetailsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EmployeeDetailsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EmployeeDetailsRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class EmployeeDetailsRow : global::System.Data.DataRow {
            
            private EmployeeDetailsDataTable tableEmployeeDetails;

            /// <summary>
            /// Caches the table as EmployeeDetailsDataTable when the row is built.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EmployeeDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEmployeeDetails = ((EmployeeDetailsDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class SalaryDetailsDataTable : global::System.Data.TypedTableBase<SalaryDetailsRow> {
            
            /// <summary>
            /// Five column fields. con2, rep, font and IDSOURCE carry the same names and types as
            /// their namesakes in Result, so values copied by column name between the two tables
            /// need no conversion.
            /// </summary>
            private global::System.Data.DataColumn columncon2;
            
            private global::System.Data.DataColumn columnCTF_E_M;
            
            private global::System.Data.DataColumn columnrep;
            
            private global::System.Data.DataColumn columnfont;
            
            private global::System.Data.DataColumn columnIDSOURCE;

            /// <summary>
            /// Names the table "SalaryDetails" and builds its five columns in one initialization
            /// session.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SalaryDetailsDataTable() {
                this.TableName = "SalaryDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Clones the structure without rows and rebinds the five column fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SalaryDetailsDataTable cln = ((SalaryDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps a base-class copy typed as SalaryDetailsDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SalaryDetailsDataTable();
            }

            /// <summary>
            /// Each field is set from Columns by name and is null for a missing column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columncon2 = base.Columns["con2"];
                this.columnCTF_E_M = base.Columns["CTF_E_M"];
                this.columnrep = base.Columns["rep"];
                this.columnfont = base.Columns["font"];
                this.columnIDSOURCE = base.Columns["IDSOURCE"];
            }

            /// <summary>
            /// Ordinals run con2 at 0, CTF_E_M at 1, rep at 2, font at 3 and IDSOURCE at 4. CTF_E_M
            /// and rep are double, and IDSOURCE is int.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columncon2 = new global::System.Data.DataColumn("con2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncon2);
                this.columnCTF_E_M = new global::System.Data.DataColumn("CTF_E_M", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCTF_E_M);
                this.columnrep = new global::System.Data.DataColumn("rep", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrep);
                this.columnfont = new global::System.Data.DataColumn("font", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfont);
                this.columnIDSOURCE = new global::System.Data.DataColumn("IDSOURCE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDSOURCE);
            }

            /// <summary>
            /// Returns a detached SalaryDetailsRow; it joins the table only through Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SalaryDetailsRow NewSalaryDetailsRow() {
                return ((SalaryDetailsRow)(this.NewRow()));
            }

            /// <summary>
            /// Builds every SalaryDetails row as a SalaryDetailsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SalaryDetailsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SalaryDetailsRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class SalaryDetailsRow : global::System.Data.DataRow {
            
            private SalaryDetailsDataTable tableSalaryDetails;

            /// <summary>
            /// Caches the table as SalaryDetailsDataTable; only this table builds these rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SalaryDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSalaryDetails = ((SalaryDetailsDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class CompanyDetailsDataTable : global::System.Data.TypedTableBase<CompanyDetailsRow> {
            
            /// <summary>
            /// Nineteen column fields. Several share names with dtCompany (CompanyName,
            /// TanTdsCircle, Address to Address4, Pincode, State, CompanyID), but the two tables
            /// keep separate columns.
            /// </summary>
            private global::System.Data.DataColumn columnCompanyName;
            
            private global::System.Data.DataColumn columnCompanyPan;
            
            private global::System.Data.DataColumn columnTanNo;
            
            private global::System.Data.DataColumn columnTanTdsCircle;
            
            private global::System.Data.DataColumn columnFinancialYear;
            
            private global::System.Data.DataColumn columnYear;
            
            private global::System.Data.DataColumn columnResidentialAddress;
            
            private global::System.Data.DataColumn columnAddress;
            
            private global::System.Data.DataColumn columnAddress1;
            
            private global::System.Data.DataColumn columnAddress2;
            
            private global::System.Data.DataColumn columnAddress3;
            
            private global::System.Data.DataColumn columnAddress4;
            
            private global::System.Data.DataColumn columnPincode;
            
            private global::System.Data.DataColumn columnState;
            
            private global::System.Data.DataColumn columnPeriodFrom;
            
            private global::System.Data.DataColumn columnCompanyID;
            
            private global::System.Data.DataColumn columnResidentialAddress2;
            
            private global::System.Data.DataColumn columnTANCityAddress;
            
            private global::System.Data.DataColumn columnTANPincode;

            /// <summary>
            /// Names the table "CompanyDetails" and builds its nineteen columns in one
            /// initialization session.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CompanyDetailsDataTable() {
                this.TableName = "CompanyDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Clones the structure without rows and rebinds the column fields to the copy's
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CompanyDetailsDataTable cln = ((CompanyDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps a base-class copy typed as CompanyDetailsDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CompanyDetailsDataTable();
            }

            /// <summary>
            /// CompanyPan here and CompanyPAN in dtCompany differ only in case. Column lookups by
            /// name ignore case when a single column matches, so either spelling finds this table's
            /// column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCompanyName = base.Columns["CompanyName"];
                this.columnCompanyPan = base.Columns["CompanyPan"];
                this.columnTanNo = base.Columns["TanNo"];
                this.columnTanTdsCircle = base.Columns["TanTdsCircle"];
                this.columnFinancialYear = base.Columns["FinancialYear"];
                this.columnYear = base.Columns["Year"];
                this.columnResidentialAddress = base.Columns["ResidentialAddress"];
                this.columnAddress = base.Columns["Address"];
                this.columnAddress1 = base.Columns["Address1"];
                this.columnAddress2 = base.Columns["Address2"];
                this.columnAddress3 = base.Columns["Address3"];
                this.columnAddress4 = base.Columns["Address4"];
                this.columnPincode = base.Columns["Pincode"];
                this.columnState = base.Columns["State"];
                this.columnPeriodFrom = base.Columns["PeriodFrom"];
                this.columnCompanyID = base.Columns["CompanyID"];
                this.columnResidentialAddress2 = base.Columns["ResidentialAddress2"];
                this.columnTANCityAddress = base.Columns["TANCityAddress"];
                this.columnTANPincode = base.Columns["TANPincode"];
            }

            /// <summary>
            /// Adds seventeen string columns, PeriodFrom as DateTime and CompanyID as int, nineteen
            /// in all. Ordinals run from CompanyName at 0 to TANPincode at 18.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyName);
                this.columnCompanyPan = new global::System.Data.DataColumn("CompanyPan", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyPan);
                this.columnTanNo = new global::System.Data.DataColumn("TanNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTanNo);
                this.columnTanTdsCircle = new global::System.Data.DataColumn("TanTdsCircle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTanTdsCircle);
                this.columnFinancialYear = new global::System.Data.DataColumn("FinancialYear", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFinancialYear);
                this.columnYear = new global::System.Data.DataColumn("Year", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYear);
                this.columnResidentialAddress = new global::System.Data.DataColumn("ResidentialAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResidentialAddress);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnAddress1 = new global::System.Data.DataColumn("Address1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress1);
                this.columnAddress2 = new global::System.Data.DataColumn("Address2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress2);
                this.columnAddress3 = new global::System.Data.DataColumn("Address3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress3);
                this.columnAddress4 = new global::System.Data.DataColumn("Address4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress4);
                this.columnPincode = new global::System.Data.DataColumn("Pincode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPincode);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                // PeriodFrom accepts only values that convert to DateTime; anything else makes the
                // row's setter throw ArgumentException.
                this.columnPeriodFrom = new global::System.Data.DataColumn("PeriodFrom", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPeriodFrom);
                this.columnCompanyID = new global::System.Data.DataColumn("CompanyID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyID);
                this.columnResidentialAddress2 = new global::System.Data.DataColumn("ResidentialAddress2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResidentialAddress2);
                this.columnTANCityAddress = new global::System.Data.DataColumn("TANCityAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTANCityAddress);
                this.columnTANPincode = new global::System.Data.DataColumn("TANPincode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTANPincode);
            }

            /// <summary>
            /// Returns a detached CompanyDetailsRow with all nineteen columns unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CompanyDetailsRow NewCompanyDetailsRow() {
                return ((CompanyDetailsRow)(this.NewRow()));
            }

            /// <summary>
            /// Builds every CompanyDetails row as a CompanyDetailsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CompanyDetailsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CompanyDetailsRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class CompanyDetailsRow : global::System.Data.DataRow {
            
            private CompanyDetailsDataTable tableCompanyDetails;

            /// <summary>
            /// Caches the table as CompanyDetailsDataTable when the row is built.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CompanyDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCompanyDetails = ((CompanyDetailsDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class AdditionalInformationDataTable : global::System.Data.TypedTableBase<AdditionalInformationRow> {
            
            /// <summary>
            /// Nine column fields: seven double amounts, an int company id and one string.
            /// </summary>
            private global::System.Data.DataColumn columnPreviousTotal;
            
            private global::System.Data.DataColumn columnPreviousTotalTax;
            
            private global::System.Data.DataColumn columnPreviousTDSDeducted;
            
            private global::System.Data.DataColumn columnPreviousTDSDeposited;
            
            private global::System.Data.DataColumn columnUserCompanyID;
            
            private global::System.Data.DataColumn columnLeaveEncashed;
            
            private global::System.Data.DataColumn columnLeaveEncashedAmount;
            
            private global::System.Data.DataColumn columnGratuityReceived;
            
            private global::System.Data.DataColumn columnGratuityExemption;

            /// <summary>
            /// Names the table "AdditionalInformation" and builds its nine columns in one
            /// initialization session.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AdditionalInformationDataTable() {
                this.TableName = "AdditionalInformation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Clones the structure without rows and rebinds the nine column fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                AdditionalInformationDataTable cln = ((AdditionalInformationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps a base-class copy typed as AdditionalInformationDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new AdditionalInformationDataTable();
            }

            /// <summary>
            /// Each field is set from Columns by name and is null for a missing column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPreviousTotal = base.Columns["PreviousTotal"];
                this.columnPreviousTotalTax = base.Columns["PreviousTotalTax"];
                this.columnPreviousTDSDeducted = base.Columns["PreviousTDSDeducted"];
                this.columnPreviousTDSDeposited = base.Columns["PreviousTDSDeposited"];
                this.columnUserCompanyID = base.Columns["UserCompanyID"];
                this.columnLeaveEncashed = base.Columns["LeaveEncashed"];
                this.columnLeaveEncashedAmount = base.Columns["LeaveEncashedAmount"];
                this.columnGratuityReceived = base.Columns["GratuityReceived"];
                this.columnGratuityExemption = base.Columns["GratuityExemption"];
            }

            /// <summary>
            /// Ordinals run from PreviousTotal at 0 to GratuityExemption at 8. UserCompanyID at 4
            /// is int and LeaveEncashed at 5 is string; the other seven columns are double.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPreviousTotal = new global::System.Data.DataColumn("PreviousTotal", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPreviousTotal);
                this.columnPreviousTotalTax = new global::System.Data.DataColumn("PreviousTotalTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPreviousTotalTax);
                this.columnPreviousTDSDeducted = new global::System.Data.DataColumn("PreviousTDSDeducted", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPreviousTDSDeducted);
                this.columnPreviousTDSDeposited = new global::System.Data.DataColumn("PreviousTDSDeposited", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPreviousTDSDeposited);
                this.columnUserCompanyID = new global::System.Data.DataColumn("UserCompanyID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserCompanyID);
                // LeaveEncashed holds text while LeaveEncashedAmount next to it holds a number, so
                // whatever is stored in LeaveEncashed is kept as a string.
                this.columnLeaveEncashed = new global::System.Data.DataColumn("LeaveEncashed", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLeaveEncashed);
                this.columnLeaveEncashedAmount = new global::System.Data.DataColumn("LeaveEncashedAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLeaveEncashedAmount);
                this.columnGratuityReceived = new global::System.Data.DataColumn("GratuityReceived", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGratuityReceived);
                this.columnGratuityExemption = new global::System.Data.DataColumn("GratuityExemption", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGratuityExemption);
            }

            /// <summary>
            /// Returns a detached AdditionalInformationRow with all nine columns unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AdditionalInformationRow NewAdditionalInformationRow() {
                return ((AdditionalInformationRow)(this.NewRow()));
            }

            /// <summary>
            /// Builds every AdditionalInformation row as an AdditionalInformationRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AdditionalInformationRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(AdditionalInformationRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class AdditionalInformationRow : global::System.Data.DataRow {
            
            private AdditionalInformationDataTable tableAdditionalInformation;

            /// <summary>
            /// Caches the table as AdditionalInformationDataTable; only this table builds these
            /// rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AdditionalInformationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAdditionalInformation = ((AdditionalInformationDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class CertificateInformationDataTable : global::System.Data.TypedTableBase<CertificateInformationRow> {

            /// <summary>
            /// Runs the same BeginInit, InitClass and EndInit sequence as the other tables that
            /// declare columns, but InitClass adds nothing, so the table is built with zero
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CertificateInformationDataTable() {
                this.TableName = "CertificateInformation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// InitVars is empty, so the clone is exactly the base copy of whatever columns the
            /// source held at that moment.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CertificateInformationDataTable cln = ((CertificateInformationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps a base-class copy typed as CertificateInformationDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CertificateInformationDataTable();
            }

            /// <summary>
            /// Empty because the class keeps no column fields to rebind.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }

            /// <summary>
            /// Adds no columns; every column this table ends up with is added after construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
            }

            /// <summary>
            /// Returns a detached CertificateInformationRow whose ItemArray is as long as the
            /// table's column count at that moment, which is zero right after construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CertificateInformationRow NewCertificateInformationRow() {
                return ((CertificateInformationRow)(this.NewRow()));
            }

            /// <summary>
            /// Builds every CertificateInformation row as a CertificateInformationRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CertificateInformationRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CertificateInformationRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class CertificateInformationRow : global::System.Data.DataRow {
            
            private CertificateInformationDataTable tableCertificateInformation;

            /// <summary>
            /// Caches the table as CertificateInformationDataTable; the cast holds because only
            /// this table's NewRowFromBuilder calls this constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CertificateInformationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCertificateInformation = ((CertificateInformationDataTable)(this.Table));
            }
        }
    }
}
