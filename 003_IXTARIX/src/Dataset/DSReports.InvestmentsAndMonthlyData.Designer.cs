namespace IXTARIX.Dataset {
    using System;
    
    
    public partial class DSReports : global::System.Data.DataSet {

        public partial class dtInvestmentsDataTable : global::System.Data.TypedTableBase<dtInvestmentsRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn tanregistration_fidColumn {
                
                get {
                    return this.columntanregistration_fid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn ActualValueColumn {
                
                get {
                    return this.columnActualValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn ProjectedValueColumn {
                
                get {
                    return this.columnProjectedValue;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public dtInvestmentsRow this[int index] {
                get {
                    return ((dtInvestmentsRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event dtInvestmentsRowChangeEventHandler dtInvestmentsRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.rowChanging += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.rowChanging -= value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event dtInvestmentsRowChangeEventHandler dtInvestmentsRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.rowChanged += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.rowChanged -= value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event dtInvestmentsRowChangeEventHandler dtInvestmentsRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.rowDeleting += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.rowDeleting -= value;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event dtInvestmentsRowChangeEventHandler dtInvestmentsRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.rowDeleted += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.rowDeleted -= value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public void AdddtInvestmentsRow(dtInvestmentsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public dtInvestmentsRow AdddtInvestmentsRow(string tdsheadname, double GrossAmount, double DeductibleAmount, int employee_fid, int tdsyear_fid, int tanregistration_fid, double ActualValue, double ProjectedValue) {
                dtInvestmentsRow rowdtInvestmentsRow = ((dtInvestmentsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        tdsheadname,
                        GrossAmount,
                        DeductibleAmount,
                        employee_fid,
                        tdsyear_fid,
                        tanregistration_fid,
                        ActualValue,
                        ProjectedValue};
                rowdtInvestmentsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowdtInvestmentsRow);
                return rowdtInvestmentsRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public override global::System.Data.DataTable Clone() {
                dtInvestmentsDataTable cln = ((dtInvestmentsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]protected override global::System.Data.DataTable CreateInstance() {
                return new dtInvestmentsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]internal void InitVars() {
                this.columntdsheadname = base.Columns["tdsheadname"];
                this.columnGrossAmount = base.Columns["GrossAmount"];
                this.columnDeductibleAmount = base.Columns["DeductibleAmount"];
                this.columnemployee_fid = base.Columns["employee_fid"];
                this.columntdsyear_fid = base.Columns["tdsyear_fid"];
                this.columntanregistration_fid = base.Columns["tanregistration_fid"];
                this.columnActualValue = base.Columns["ActualValue"];
                this.columnProjectedValue = base.Columns["ProjectedValue"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]private void InitClass() {
                this.columntdsheadname = new global::System.Data.DataColumn("tdsheadname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntdsheadname);
                this.columnGrossAmount = new global::System.Data.DataColumn("GrossAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGrossAmount);
                this.columnDeductibleAmount = new global::System.Data.DataColumn("DeductibleAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeductibleAmount);
                this.columnemployee_fid = new global::System.Data.DataColumn("employee_fid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployee_fid);
                this.columntdsyear_fid = new global::System.Data.DataColumn("tdsyear_fid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntdsyear_fid);
                this.columntanregistration_fid = new global::System.Data.DataColumn("tanregistration_fid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntanregistration_fid);
                this.columnActualValue = new global::System.Data.DataColumn("ActualValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActualValue);
                this.columnProjectedValue = new global::System.Data.DataColumn("ProjectedValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectedValue);
                this.columnDeductibleAmount.Caption = "O  L";
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public dtInvestmentsRow NewdtInvestmentsRow() {
                return ((dtInvestmentsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtInvestmentsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]protected override global::System.Type GetRowType() {
                return typeof(dtInvestmentsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.rowChanged != null)) {
                    this.rowChanged(this, new dtInvestmentsRowChangeEvent(((dtInvestmentsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.rowChanging != null)) {
                    this.rowChanging(this, new dtInvestmentsRowChangeEvent(((dtInvestmentsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.rowDeleted != null)) {
                    this.rowDeleted(this, new dtInvestmentsRowChangeEvent(((dtInvestmentsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.rowDeleting != null)) {
                    this.rowDeleting(this, new dtInvestmentsRowChangeEvent(((dtInvestmentsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public void RemovedtInvestmentsRow(dtInvestmentsRow row) {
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
                attribute2.FixedValue = "dtInvestmentsDataTable";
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
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dtInvestmentsRow : global::System.Data.DataRow {
            
            private dtInvestmentsDataTable tabledtInvestments;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]internal dtInvestmentsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtInvestments = ((dtInvestmentsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public string tdsheadname {
                get {
                    try {
                        return ((string)(this[this.tabledtInvestments.tdsheadnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("\'tdsheadname\' in \'dtInvestments\' table has DBNull value for it\'s \'tdsheadname\'" +
                                " column.", e);
                    }
                }
                set {
                    this[this.tabledtInvestments.tdsheadnameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public double GrossAmount {
                get {
                    try {
                        return ((double)(this[this.tabledtInvestments.GrossAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("\'GrossAmount\' in \'dtInvestments\' table has DBNull value for it\'s \'GrossAmount\'" +
                                " column.", e);
                    }
                }
                set {
                    this[this.tabledtInvestments.GrossAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public double DeductibleAmount {
                get {
                    try {
                        return ((double)(this[this.tabledtInvestments.DeductibleAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("\'DeductibleAmount\' in \'dtInvestments\' table has DBNull value for it\'s \'Deductib" +
                                "leAmount\' column.", e);
                    }
                }
                set {
                    this[this.tabledtInvestments.DeductibleAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public int employee_fid {
                get {
                    try {
                        return ((int)(this[this.tabledtInvestments.employee_fidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("\'employee_fid\' in \'dtInvestments\' table has DBNull value for it\'s \'employee_f" +
                                "id\' column.", e);
                    }
                }
                set {
                    this[this.tabledtInvestments.employee_fidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public int tdsyear_fid {
                get {
                    try {
                        return ((int)(this[this.tabledtInvestments.tdsyear_fidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("\'tdsyear_fid\' in \'dtInvestments\' table has DBNull value for it\'s \'tdsyear_fi" +
                                "d\' column.", e);
                    }
                }
                set {
                    this[this.tabledtInvestments.tdsyear_fidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public int tanregistration_fid {
                get {
                    try {
                        return ((int)(this[this.tabledtInvestments.tanregistration_fidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("\'tanregistration_fid\' in \'dtInvestments\' table has DBNull value for it\'s \'tan" +
                                "registration_fid\' column.", e);
                    }
                }
                set {
                    this[this.tabledtInvestments.tanregistration_fidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public double ActualValue {
                get {
                    try {
                        return ((double)(this[this.tabledtInvestments.ActualValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("\'ActualValue\' in \'dtInvestments\' table has DBNull value for it\'s \'ActualValue" +
                                "\' column.", e);
                    }
                }
                set {
                    this[this.tabledtInvestments.ActualValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public double ProjectedValue {
                get {
                    try {
                        return ((double)(this[this.tabledtInvestments.ProjectedValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("\'ProjectedValue\' in \'dtInvestments\' table has DBNull value for it\'s \'Projecte" +
                                "dValue\' column.", e);
                    }
                }
                set {
                    this[this.tabledtInvestments.ProjectedValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public bool IstdsheadnameNull() {
                return this.IsNull(this.tabledtInvestments.tdsheadnameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public void SettdsheadnameNull() {
                this[this.tabledtInvestments.tdsheadnameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public bool IsGrossAmountNull() {
                return this.IsNull(this.tabledtInvestments.GrossAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public void SetGrossAmountNull() {
                this[this.tabledtInvestments.GrossAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public bool IsDeductibleAmountNull() {
                return this.IsNull(this.tabledtInvestments.DeductibleAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public void SetDeductibleAmountNull() {
                this[this.tabledtInvestments.DeductibleAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public bool Isemployee_fidNull() {
                return this.IsNull(this.tabledtInvestments.employee_fidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public void Setemployee_fidNull() {
                this[this.tabledtInvestments.employee_fidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public bool Istdsyear_fidNull() {
                return this.IsNull(this.tabledtInvestments.tdsyear_fidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public void Settdsyear_fidNull() {
                this[this.tabledtInvestments.tdsyear_fidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public bool Istanregistration_fidNull() {
                return this.IsNull(this.tabledtInvestments.tanregistration_fidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public void Settanregistration_fidNull() {
                this[this.tabledtInvestments.tanregistration_fidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public bool IsActualValueNull() {
                return this.IsNull(this.tabledtInvestments.ActualValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public void SetActualValueNull() {
                this[this.tabledtInvestments.ActualValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public bool IsProjectedValueNull() {
                return this.IsNull(this.tabledtInvestments.ProjectedValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public void SetProjectedValueNull() {
                this[this.tabledtInvestments.ProjectedValueColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dtInvestmentsRowChangeEvent : global::System.EventArgs {
            
            private dtInvestmentsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public dtInvestmentsRowChangeEvent(dtInvestmentsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public dtInvestmentsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class dtMonthlyDataDataTable : global::System.Data.TypedTableBase<dtMonthlyDataRow> {
            
            private global::System.Data.DataColumn columntype;
            
            private global::System.Data.DataColumn columntdsheadlistname;
            
            private global::System.Data.DataColumn columntdsheadlist_pid;
            
            private global::System.Data.DataColumn columntdsheadlistgroup;
            
            private global::System.Data.DataColumn columnemployee_pid;
            
            private global::System.Data.DataColumn columntdsheadlisttype;
            
            private global::System.Data.DataColumn columntdsheadlistinformationname;
            
            private global::System.Data.DataColumn columnAPR;
            
            private global::System.Data.DataColumn columnMAY;
            
            private global::System.Data.DataColumn columnJUN;
            
            private global::System.Data.DataColumn columnJUL;
            
            private global::System.Data.DataColumn columnAUG;
            
            private global::System.Data.DataColumn columnSEP;
            
            private global::System.Data.DataColumn columnOCT;
            
            private global::System.Data.DataColumn columnNOV;
            
            private global::System.Data.DataColumn columnDEC;
            
            private global::System.Data.DataColumn columnJAN;
            
            private global::System.Data.DataColumn columnFEB;
            
            private global::System.Data.DataColumn columnMAR;
            
            private global::System.Data.DataColumn columnActualValue;
            
            private global::System.Data.DataColumn columnProjectedValue;
            
            private global::System.Data.DataColumn columnTotalValue;
            
            private global::System.Data.DataColumn columnLastActualMonth;
            
            private global::System.Data.DataColumn columntdsyear_fid;
            
            private global::System.Data.DataColumn columntanregistration_fid;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public dtMonthlyDataDataTable() {
                this.TableName = "dtMonthlyData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]internal dtMonthlyDataDataTable(global::System.Data.DataTable table) {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]protected dtMonthlyDataDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn typenameColumn {
                get {
                    return this.columntype;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn tdsheadlistnameColumn {
                get {
                    return this.columntdsheadlistname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn tdsheadlist_pidColumn {
                get {
                    return this.columntdsheadlist_pid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn tdsheadlistgroupColumn {
                get {
                    return this.columntdsheadlistgroup;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn employee_pidColumn {
                get {
                    return this.columnemployee_pid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn tdsheadlisttypeColumn {
                get {
                    return this.columntdsheadlisttype;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn tdsheadlistinformationnameColumn {
                get {
                    return this.columntdsheadlistinformationname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn APRColumn {
                get {
                    return this.columnAPR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn MAYColumn {
                get {
                    return this.columnMAY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn JUNColumn {
                get {
                    return this.columnJUN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn JULColumn {
                get {
                    return this.columnJUL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn AUGColumn {
                get {
                    return this.columnAUG;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn SEPColumn {
                get {
                    return this.columnSEP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn OCTColumn {
                get {
                    return this.columnOCT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn NOVColumn {
                get {
                    return this.columnNOV;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn DECColumn {
                get {
                    return this.columnDEC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn JANColumn {
                get {
                    return this.columnJAN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn FEBColumn {
                get {
                    return this.columnFEB;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn MARColumn {
                get {
                    return this.columnMAR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn ActualValueColumn {
                get {
                    return this.columnActualValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn ProjectedValueColumn {
                get {
                    return this.columnProjectedValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn TotalValueColumn {
                get {
                    return this.columnTotalValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn LastActualMonthColumn {
                get {
                    return this.columnLastActualMonth;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn tdsyear_fidColumn {
                get {
                    return this.columntdsyear_fid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public global::System.Data.DataColumn tanregistration_fidColumn {
                get {
                    return this.columntanregistration_fid;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public dtMonthlyDataRow this[int index] {
                get {
                    return ((dtMonthlyDataRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event dtMonthlyDataRowChangeEventHandler dtMonthlyDataRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event dtMonthlyDataRowChangeEventHandler dtMonthlyDataRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event dtMonthlyDataRowChangeEventHandler dtMonthlyDataRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event dtMonthlyDataRowChangeEventHandler dtMonthlyDataRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public void AdddtMonthlyDataRow(dtMonthlyDataRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public dtMonthlyDataRow AdddtMonthlyDataRow(string type, string tdsheadlistname, string tdsheadlist_pid, string tdsheadlistgroup, int employee_pid, string tdsheadlisttype, string tdsheadlistinformationname, double APR, double MAY, double JUN, double JUL, double AUG, double SEP, double OCT, double NOV, double DEC, double JAN, double FEB, double MAR, double ActualValue, double ProjectedValue, double TotalValue, string LastActualMonth, int tdsyear_fid, int tanregistration_fid) {
                dtMonthlyDataRow rowdtMonthlyDataRow = ((dtMonthlyDataRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        type,
                        tdsheadlistname,
                        tdsheadlist_pid,
                        tdsheadlistgroup,
                        employee_pid,
                        tdsheadlisttype,
                        tdsheadlistinformationname,
                        APR,
                        MAY,
                        JUN,
                        JUL,
                        AUG,
                        SEP,
                        OCT,
                        NOV,
                        DEC,
                        JAN,
                        FEB,
                        MAR,
                        ActualValue,
                        ProjectedValue,
                        TotalValue,
                        LastActualMonth,
                        tdsyear_fid,
                        tanregistration_fid};
                rowdtMonthlyDataRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowdtMonthlyDataRow);
                return rowdtMonthlyDataRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]public override global::System.Data.DataTable Clone() {
                dtMonthlyDataDataTable cln = ((dtMonthlyDataDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]protected override global::System.Data.DataTable CreateInstance() {
                return new dtMonthlyDataDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]internal void InitVars() {
                this.columntype = base.Columns["type"];
                this.columntdsheadlistname = base.Columns["tdsheadlistname"];
                this.columntdsheadlist_pid = base.Columns["tdsheadlist_pid"];
                this.columntdsheadlistgroup = base.Columns["tdsheadlistgroup"];
                this.columnemployee_pid = base.Columns["employee_pid"];
                this.columntdsheadlisttype = base.Columns["tdsheadlisttype"];
                this.columntdsheadlistinformationname = base.Columns["tdsheadlistinformationname"];
                this.columnAPR = base.Columns["APR"];
                this.columnMAY = base.Columns["MAY"];
                this.columnJUN = base.Columns["JUN"];
                this.columnJUL = base.Columns["JUL"];
                this.columnAUG = base.Columns["AUG"];
                this.columnSEP = base.Columns["SEP"];
                this.columnOCT = base.Columns["OCT"];
                this.columnNOV = base.Columns["NOV"];
                this.columnDEC = base.Columns["DEC"];
                this.columnJAN = base.Columns["JAN"];
                this.columnFEB = base.Columns["FEB"];
                this.columnMAR = base.Columns["MAR"];
                this.columnActualValue = base.Columns["ActualValue"];
                this.columnProjectedValue = base.Columns["ProjectedValue"];
                this.columnTotalValue = base.Columns["TotalValue"];
                this.columnLastActualMonth = base.Columns["LastActualMonth"];
                this.columntdsyear_fid = base.Columns["tdsyear_fid"];
                this.columntanregistration_fid = base.Columns["tanregistration_fid"];
            }
        }
    }
}
