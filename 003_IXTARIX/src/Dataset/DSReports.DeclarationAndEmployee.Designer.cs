namespace IXTARIX.Dataset {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReports : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class dtdeclarationRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string departmentname {
                get {
                    try {
                        return ((string)(this[this.tabledtdeclaration.departmentnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtdeclaration.departmentnameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string gradename {
                get {
                    try {
                        return ((string)(this[this.tabledtdeclaration.gradenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtdeclaration.gradenameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string designationname {
                get {
                    try {
                        return ((string)(this[this.tabledtdeclaration.designationnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtdeclaration.designationnameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string branchname {
                get {
                    try {
                        return ((string)(this[this.tabledtdeclaration.branchnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtdeclaration.branchnameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string tdsdeclarationremarks {
                get {
                    try {
                        return ((string)(this[this.tabledtdeclaration.tdsdeclarationremarksColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtdeclaration.tdsdeclarationremarksColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string declaredvalue {
                get {
                    try {
                        return ((string)(this[this.tabledtdeclaration.declaredvalueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtdeclaration.declaredvalueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string madevalue {
                get {
                    try {
                        return ((string)(this[this.tabledtdeclaration.madevalueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtdeclaration.madevalueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string tdsdeclarationlist_fid {
                get {
                    try {
                        return ((string)(this[this.tabledtdeclaration.tdsdeclarationlist_fidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtdeclaration.tdsdeclarationlist_fidColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string tdsdeclarationlistdescription {
                get {
                    try {
                        return ((string)(this[this.tabledtdeclaration.tdsdeclarationlistdescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtdeclaration.tdsdeclarationlistdescriptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dateofdeclared {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabledtdeclaration.dateofdeclaredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtdeclaration.dateofdeclaredColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscompany_fidNull() {
                return this.IsNull(this.tabledtdeclaration.company_fidColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcompany_fidNull() {
                this[this.tabledtdeclaration.company_fidColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isemployee_fidNull() {
                return this.IsNull(this.tabledtdeclaration.employee_fidColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setemployee_fidNull() {
                this[this.tabledtdeclaration.employee_fidColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeecodeNull() {
                return this.IsNull(this.tabledtdeclaration.employeecodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeecodeNull() {
                this[this.tabledtdeclaration.employeecodeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeenameNull() {
                return this.IsNull(this.tabledtdeclaration.employeenameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeenameNull() {
                this[this.tabledtdeclaration.employeenameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdepartmentnameNull() {
                return this.IsNull(this.tabledtdeclaration.departmentnameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdepartmentnameNull() {
                this[this.tabledtdeclaration.departmentnameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgradenameNull() {
                return this.IsNull(this.tabledtdeclaration.gradenameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgradenameNull() {
                this[this.tabledtdeclaration.gradenameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdesignationnameNull() {
                return this.IsNull(this.tabledtdeclaration.designationnameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdesignationnameNull() {
                this[this.tabledtdeclaration.designationnameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbranchnameNull() {
                return this.IsNull(this.tabledtdeclaration.branchnameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbranchnameNull() {
                this[this.tabledtdeclaration.branchnameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstdsdeclarationremarksNull() {
                return this.IsNull(this.tabledtdeclaration.tdsdeclarationremarksColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettdsdeclarationremarksNull() {
                this[this.tabledtdeclaration.tdsdeclarationremarksColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdeclaredvalueNull() {
                return this.IsNull(this.tabledtdeclaration.declaredvalueColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdeclaredvalueNull() {
                this[this.tabledtdeclaration.declaredvalueColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsmadevalueNull() {
                return this.IsNull(this.tabledtdeclaration.madevalueColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetmadevalueNull() {
                this[this.tabledtdeclaration.madevalueColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Istdsdeclarationlist_fidNull() {
                return this.IsNull(this.tabledtdeclaration.tdsdeclarationlist_fidColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Settdsdeclarationlist_fidNull() {
                this[this.tabledtdeclaration.tdsdeclarationlist_fidColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstdsdeclarationlistdescriptionNull() {
                return this.IsNull(this.tabledtdeclaration.tdsdeclarationlistdescriptionColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettdsdeclarationlistdescriptionNull() {
                this[this.tabledtdeclaration.tdsdeclarationlistdescriptionColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdateofdeclaredNull() {
                return this.IsNull(this.tabledtdeclaration.dateofdeclaredColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdateofdeclaredNull() {
                this[this.tabledtdeclaration.dateofdeclaredColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class dtEmployeeRow : global::System.Data.DataRow {

            private dtEmployeeDataTable tabledtEmployee;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtEmployeeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtEmployee = ((dtEmployeeDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeecode {
                get {
                    try {
                        return ((string)(this[this.tabledtEmployee.employeecodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtEmployee.employeecodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeename {
                get {
                    try {
                        return ((string)(this[this.tabledtEmployee.employeenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtEmployee.employeenameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string designationname {
                get {
                    try {
                        return ((string)(this[this.tabledtEmployee.designationnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtEmployee.designationnameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string pan {
                get {
                    try {
                        return ((string)(this[this.tabledtEmployee.panColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtEmployee.panColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int employee_pid {
                get {
                    try {
                        return ((int)(this[this.tabledtEmployee.employee_pidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtEmployee.employee_pidColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int company_fid {
                get {
                    try {
                        return ((int)(this[this.tabledtEmployee.company_fidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtEmployee.company_fidColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ActualMonthCount {
                get {
                    try {
                        return ((int)(this[this.tabledtEmployee.ActualMonthCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtEmployee.ActualMonthCountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProjectedMonthCount {
                get {
                    try {
                        return ((int)(this[this.tabledtEmployee.ProjectedMonthCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtEmployee.ProjectedMonthCountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dateofbirth {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabledtEmployee.dateofbirthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtEmployee.dateofbirthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string gender {
                get {
                    try {
                        return ((string)(this[this.tabledtEmployee.genderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtEmployee.genderColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dateofjoining {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabledtEmployee.dateofjoiningColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::Tools.ExceptionMsg.StrongTyping, e);
                    }
                }
                set {
                    this[this.tabledtEmployee.dateofjoiningColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeecodeNull() {
                return this.IsNull(this.tabledtEmployee.employeecodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeecodeNull() {
                this[this.tabledtEmployee.employeecodeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeenameNull() {
                return this.IsNull(this.tabledtEmployee.employeenameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeenameNull() {
                this[this.tabledtEmployee.employeenameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdesignationnameNull() {
                return this.IsNull(this.tabledtEmployee.designationnameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdesignationnameNull() {
                this[this.tabledtEmployee.designationnameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IspanNull() {
                return this.IsNull(this.tabledtEmployee.panColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetpanNull() {
                this[this.tabledtEmployee.panColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isemployee_pidNull() {
                return this.IsNull(this.tabledtEmployee.employee_pidColumn);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class dtEmployeeDataTable : global::System.Data.TypedTableBase<dtEmployeeRow> {

            private global::System.Data.DataColumn columnemployeecode;

            private global::System.Data.DataColumn columnemployeename;

            private global::System.Data.DataColumn columndesignationname;

            private global::System.Data.DataColumn columnpan;

            private global::System.Data.DataColumn columnemployee_pid;

            private global::System.Data.DataColumn columncompany_fid;

            private global::System.Data.DataColumn columnActualMonthCount;

            private global::System.Data.DataColumn columnProjectedMonthCount;

            private global::System.Data.DataColumn columndateofbirth;

            private global::System.Data.DataColumn columngender;

            private global::System.Data.DataColumn columndateofjoining;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeDataTable() {
                this.TableName = "dtEmployee";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtEmployeeDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected dtEmployeeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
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
            public global::System.Data.DataColumn designationnameColumn {
                get {
                    return this.columndesignationname;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn panColumn {
                get {
                    return this.columnpan;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employee_pidColumn {
                get {
                    return this.columnemployee_pid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn company_fidColumn {
                get {
                    return this.columncompany_fid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActualMonthCountColumn {
                get {
                    return this.columnActualMonthCount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectedMonthCountColumn {
                get {
                    return this.columnProjectedMonthCount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dateofbirthColumn {
                get {
                    return this.columndateofbirth;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn genderColumn {
                get {
                    return this.columngender;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dateofjoiningColumn {
                get {
                    return this.columndateofjoining;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeRow this[int index] {
                get {
                    return ((dtEmployeeRow)(this.Rows[index]));
                }
            }

            public event dtEmployeeRowChangeEventHandler dtEmployeeRowChanging;

            public event dtEmployeeRowChangeEventHandler dtEmployeeRowChanged;

            public event dtEmployeeRowChangeEventHandler dtEmployeeRowDeleting;

            public event dtEmployeeRowChangeEventHandler dtEmployeeRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AdddtEmployeeRow(dtEmployeeRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeRow AdddtEmployeeRow(string employeecode, string employeename, string designationname, string pan, int employee_pid, int company_fid, int ActualMonthCount, int ProjectedMonthCount, System.DateTime dateofbirth, string gender, System.DateTime dateofjoining) {
                dtEmployeeRow rowdtEmployeeRow = ((dtEmployeeRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        employeecode,
                        employeename,
                        designationname,
                        pan,
                        employee_pid,
                        company_fid,
                        ActualMonthCount,
                        ProjectedMonthCount,
                        dateofbirth,
                        gender,
                        dateofjoining};
                rowdtEmployeeRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowdtEmployeeRow);
                return rowdtEmployeeRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                dtEmployeeDataTable cln = ((dtEmployeeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new dtEmployeeDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnemployeecode = base.Columns["employeecode"];
                this.columnemployeename = base.Columns["employeename"];
                this.columndesignationname = base.Columns["designationname"];
                this.columnpan = base.Columns["pan"];
                this.columnemployee_pid = base.Columns["employee_pid"];
                this.columncompany_fid = base.Columns["company_fid"];
                this.columnActualMonthCount = base.Columns["ActualMonthCount"];
                this.columnProjectedMonthCount = base.Columns["ProjectedMonthCount"];
                this.columndateofbirth = base.Columns["dateofbirth"];
                this.columngender = base.Columns["gender"];
                this.columndateofjoining = base.Columns["dateofjoining"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnemployeecode = new global::System.Data.DataColumn("employeecode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeecode);
                this.columnemployeename = new global::System.Data.DataColumn("employeename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployeename);
                this.columndesignationname = new global::System.Data.DataColumn("designationname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndesignationname);
                this.columnpan = new global::System.Data.DataColumn("pan", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpan);
                this.columnemployee_pid = new global::System.Data.DataColumn("employee_pid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployee_pid);
                this.columncompany_fid = new global::System.Data.DataColumn("company_fid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncompany_fid);
                this.columnActualMonthCount = new global::System.Data.DataColumn("ActualMonthCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActualMonthCount);
                this.columnProjectedMonthCount = new global::System.Data.DataColumn("ProjectedMonthCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectedMonthCount);
                this.columndateofbirth = new global::System.Data.DataColumn("dateofbirth", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndateofbirth);
                this.columngender = new global::System.Data.DataColumn("gender", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngender);
                this.columndateofjoining = new global::System.Data.DataColumn("dateofjoining", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndateofjoining);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeRow NewdtEmployeeRow() {
                return ((dtEmployeeRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtEmployeeRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtEmployeeRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.dtEmployeeRowChanged != null)) {
                    this.dtEmployeeRowChanged(this, new dtEmployeeRowChangeEvent(((dtEmployeeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.dtEmployeeRowChanging != null)) {
                    this.dtEmployeeRowChanging(this, new dtEmployeeRowChangeEvent(((dtEmployeeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.dtEmployeeRowDeleted != null)) {
                    this.dtEmployeeRowDeleted(this, new dtEmployeeRowChangeEvent(((dtEmployeeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.dtEmployeeRowDeleting != null)) {
                    this.dtEmployeeRowDeleting(this, new dtEmployeeRowChangeEvent(((dtEmployeeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovedtEmployeeRow(dtEmployeeRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DSReports ds = new DSReports();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "dtEmployeeDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dtdeclarationRowChangeEvent : global::System.EventArgs {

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
    }
}
#pragma warning restore 1591
