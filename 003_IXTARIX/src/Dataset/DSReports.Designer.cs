namespace IXTARIX.Dataset {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReports : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtCertificateInfoDataTable : global::System.Data.TypedTableBase<dtCertificateInfoRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCertificateInfoRow AdddtCertificateInfoRow(string Q1, string Q2, string Q3, string Q4, int company_fid) {
                dtCertificateInfoRow rowdtCertificateInfoRow = ((dtCertificateInfoRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Q1,
                        Q2,
                        Q3,
                        Q4,
                        company_fid};
                rowdtCertificateInfoRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowdtCertificateInfoRow);
                return rowdtCertificateInfoRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                dtCertificateInfoDataTable cln = ((dtCertificateInfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new dtCertificateInfoDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnQ1 = base.Columns["Q1"];
                this.columnQ2 = base.Columns["Q2"];
                this.columnQ3 = base.Columns["Q3"];
                this.columnQ4 = base.Columns["Q4"];
                this.columncompany_fid = base.Columns["company_fid"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnQ1 = new global::System.Data.DataColumn("Q1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQ1);
                this.columnQ2 = new global::System.Data.DataColumn("Q2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQ2);
                this.columnQ3 = new global::System.Data.DataColumn("Q3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQ3);
                this.columnQ4 = new global::System.Data.DataColumn("Q4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQ4);
                this.columncompany_fid = new global::System.Data.DataColumn("company_fid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncompany_fid);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCertificateInfoRow NewdtCertificateInfoRow() {
                return ((dtCertificateInfoRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtCertificateInfoRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtCertificateInfoRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.dtCertificateInfoRowChanged != null)) {
                    this.dtCertificateInfoRowChanged(this, new dtCertificateInfoRowChangeEvent(((dtCertificateInfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.dtCertificateInfoRowChanging != null)) {
                    this.dtCertificateInfoRowChanging(this, new dtCertificateInfoRowChangeEvent(((dtCertificateInfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.dtCertificateInfoRowDeleted != null)) {
                    this.dtCertificateInfoRowDeleted(this, new dtCertificateInfoRowChangeEvent(((dtCertificateInfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.dtCertificateInfoRowDeleting != null)) {
                    this.dtCertificateInfoRowDeleting(this, new dtCertificateInfoRowChangeEvent(((dtCertificateInfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovedtCertificateInfoRow(dtCertificateInfoRow row) {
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
                attribute2.FixedValue = "dtCertificateInfoDataTable";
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
        public class dtCertificateInfoRow : global::System.Data.DataRow {
            private dtCertificateInfoDataTable tabledtCertificateInfo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtCertificateInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtCertificateInfo = ((dtCertificateInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Q1 {
                get {
                    try {
                        return ((string)(this[this.tabledtCertificateInfo.Q1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Error in accessing a non NULL value. It is marked as non-NULL.", e);
                    }
                }
                set {
                    this[this.tabledtCertificateInfo.Q1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Q2 {
                get {
                    try {
                        return ((string)(this[this.tabledtCertificateInfo.Q2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Error in accessing a non NULL value. It is marked as non-NULL.", e);
                    }
                }
                set {
                    this[this.tabledtCertificateInfo.Q2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Q3 {
                get {
                    try {
                        return ((string)(this[this.tabledtCertificateInfo.Q3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Error in accessing a non NULL value. It is marked as non-NULL.", e);
                    }
                }
                set {
                    this[this.tabledtCertificateInfo.Q3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Q4 {
                get {
                    try {
                        return ((string)(this[this.tabledtCertificateInfo.Q4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Error in accessing a non NULL value. It is marked as non-NULL.", e);
                    }
                }
                set {
                    this[this.tabledtCertificateInfo.Q4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int company_fid {
                get {
                    try {
                        return ((int)(this[this.tabledtCertificateInfo.company_fidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Error in accessing a non NULL value. It is marked as non-NULL.", e);
                    }
                }
                set {
                    this[this.tabledtCertificateInfo.company_fidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQ1Null() {
                return this.IsNull(this.tabledtCertificateInfo.Q1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQ1Null() {
                this[this.tabledtCertificateInfo.Q1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQ2Null() {
                return this.IsNull(this.tabledtCertificateInfo.Q2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQ2Null() {
                this[this.tabledtCertificateInfo.Q2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQ3Null() {
                return this.IsNull(this.tabledtCertificateInfo.Q3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQ3Null() {
                this[this.tabledtCertificateInfo.Q3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQ4Null() {
                return this.IsNull(this.tabledtCertificateInfo.Q4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQ4Null() {
                this[this.tabledtCertificateInfo.Q4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscompany_fidNull() {
                return this.IsNull(this.tabledtCertificateInfo.company_fidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcompany_fidNull() {
                this[this.tabledtCertificateInfo.company_fidColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dtCertificateInfoRowChangeEvent : global::System.EventArgs {
            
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
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class dtChallan281DataTable : global::System.Data.TypedTableBase<dtChallan281Row> {
            
            private global::System.Data.DataColumn columntanregistration_fid;
            
            private global::System.Data.DataColumn columndepositsalary_pid;
            
            private global::System.Data.DataColumn columndateofinstrument;
            
            private global::System.Data.DataColumn columndateofdeposit;
            
            private global::System.Data.DataColumn columninstrumentno;
            
            private global::System.Data.DataColumn columnpaymentmode;
            
            private global::System.Data.DataColumn columnChallanNo;
            
            private global::System.Data.DataColumn columnEmployerTDSBank_Name;
            
            private global::System.Data.DataColumn columnEmployerTDSBankBSR_Code;
            
            private global::System.Data.DataColumn columnincometax;
            
            private global::System.Data.DataColumn columnsurcharge;
            
            private global::System.Data.DataColumn columneducess;
            
            private global::System.Data.DataColumn columngrossamount;
            
            private global::System.Data.DataColumn columninterest;
            
            private global::System.Data.DataColumn columnfees;
            
            private global::System.Data.DataColumn columnothertax;
            
            private global::System.Data.DataColumn columntanregistrationno;
            
            private global::System.Data.DataColumn columntanregistrationaddress4;
            
            private global::System.Data.DataColumn columntanregistrationstate;
            
            private global::System.Data.DataColumn columntanregistrationpincode;
            
            private global::System.Data.DataColumn columntanregistrationcity;
            
            private global::System.Data.DataColumn columntanregistrationaddress3;
            
            private global::System.Data.DataColumn columntanregistrationaddress2;
            
            private global::System.Data.DataColumn columntanregistrationaddress1;
            
            private global::System.Data.DataColumn columntdsyearmasterassessmentyear;
            
            private global::System.Data.DataColumn columnbankbranchname;
            
            private global::System.Data.DataColumn columnchallanminorhead;
            
            private global::System.Data.DataColumn columntanregistrationname;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtChallan281DataTable() {
                this.TableName = "dtChallan281";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtChallan281DataTable(global::System.Data.DataTable table) {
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
            protected dtChallan281DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tanregistration_fidColumn {
                get {
                    return this.columntanregistration_fid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn depositsalary_pidColumn {
                get {
                    return this.columndepositsalary_pid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dateofinstrumentColumn {
                get {
                    return this.columndateofinstrument;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dateofdepositColumn {
                get {
                    return this.columndateofdeposit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn instrumentnoColumn {
                get {
                    return this.columninstrumentno;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn paymentmodeColumn {
                get {
                    return this.columnpaymentmode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ChallanNoColumn {
                get {
                    return this.columnChallanNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EmployerTDSBank_NameColumn {
                get {
                    return this.columnEmployerTDSBank_Name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EmployerTDSBankBSR_CodeColumn {
                get {
                    return this.columnEmployerTDSBankBSR_Code;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn incometaxColumn {
                get {
                    return this.columnincometax;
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
            public global::System.Data.DataColumn grossamountColumn {
                get {
                    return this.columngrossamount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn interestColumn {
                get {
                    return this.columninterest;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn feesColumn {
                get {
                    return this.columnfees;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn othertaxColumn {
                get {
                    return this.columnothertax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tanregistrationnoColumn {
                get {
                    return this.columntanregistrationno;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tanregistrationaddress4Column {
                get {
                    return this.columntanregistrationaddress4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tanregistrationstateColumn {
                get {
                    return this.columntanregistrationstate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tanregistrationpincodeColumn {
                get {
                    return this.columntanregistrationpincode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tanregistrationcityColumn {
                get {
                    return this.columntanregistrationcity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tanregistrationaddress3Column {
                get {
                    return this.columntanregistrationaddress3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tanregistrationaddress2Column {
                get {
                    return this.columntanregistrationaddress2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tanregistrationaddress1Column {
                get {
                    return this.columntanregistrationaddress1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tdsyearmasterassessmentyearColumn {
                get {
                    return this.columntdsyearmasterassessmentyear;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bankbranchnameColumn {
                get {
                    return this.columnbankbranchname;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn challanminorheadColumn {
                get {
                    return this.columnchallanminorhead;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tanregistrationnameColumn {
                get {
                    return this.columntanregistrationname;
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
            public dtChallan281Row this[int index] {
                get {
                    return ((dtChallan281Row)(this.Rows[index]));
                }
            }
            
            public event dtChallan281RowChangeEventHandler dtChallan281RowChanging;
            
            public event dtChallan281RowChangeEventHandler dtChallan281RowChanged;
            
            public event dtChallan281RowChangeEventHandler dtChallan281RowDeleting;
            
            public event dtChallan281RowChangeEventHandler dtChallan281RowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AdddtChallan281Row(dtChallan281Row row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtChallan281Row AdddtChallan281Row(int tanregistration_fid, int depositsalary_pid, System.DateTime dateofinstrument, System.DateTime dateofdeposit, string instrumentno, string paymentmode, string ChallanNo, string EmployerTDSBank_Name, string EmployerTDSBankBSR_Code, double incometax, double surcharge, double educess, double grossamount, double interest, double fees, double othertax, string tanregistrationno, string tanregistrationaddress4, string tanregistrationstate, string tanregistrationpincode, string tanregistrationcity, string tanregistrationaddress3, string tanregistrationaddress2, string tanregistrationaddress1, string tdsyearmasterassessmentyear, string bankbranchname, string challanminorhead, string tanregistrationname) {
                dtChallan281Row rowdtChallan281Row = ((dtChallan281Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        tanregistration_fid,
                        depositsalary_pid,
                        dateofinstrument,
                        dateofdeposit,
                        instrumentno,
                        paymentmode,
                        ChallanNo,
                        EmployerTDSBank_Name,
                        EmployerTDSBankBSR_Code,
                        incometax,
                        surcharge,
                        educess,
                        grossamount,
                        interest,
                        fees,
                        othertax,
                        tanregistrationno,
                        tanregistrationaddress4,
                        tanregistrationstate,
                        tanregistrationpincode,
                        tanregistrationcity,
                        tanregistrationaddress3,
                        tanregistrationaddress2,
                        tanregistrationaddress1,
                        tdsyearmasterassessmentyear,
                        bankbranchname,
                        challanminorhead,
                        tanregistrationname};
                rowdtChallan281Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowdtChallan281Row);
                return rowdtChallan281Row;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                dtChallan281DataTable cln = ((dtChallan281DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new dtChallan281DataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columntanregistration_fid = base.Columns["tanregistration_fid"];
                this.columndepositsalary_pid = base.Columns["depositsalary_pid"];
                this.columndateofinstrument = base.Columns["dateofinstrument"];
                this.columndateofdeposit = base.Columns["dateofdeposit"];
                this.columninstrumentno = base.Columns["instrumentno"];
                this.columnpaymentmode = base.Columns["paymentmode"];
                this.columnChallanNo = base.Columns["ChallanNo"];
                this.columnEmployerTDSBank_Name = base.Columns["EmployerTDSBank_Name"];
                this.columnEmployerTDSBankBSR_Code = base.Columns["EmployerTDSBankBSR_Code"];
                this.columnincometax = base.Columns["incometax"];
                this.columnsurcharge = base.Columns["surcharge"];
                this.columneducess = base.Columns["educess"];
                this.columngrossamount = base.Columns["grossamount"];
                this.columninterest = base.Columns["interest"];
                this.columnfees = base.Columns["fees"];
                this.columnothertax = base.Columns["othertax"];
                this.columntanregistrationno = base.Columns["tanregistrationno"];
                this.columntanregistrationaddress4 = base.Columns["tanregistrationaddress4"];
                this.columntanregistrationstate = base.Columns["tanregistrationstate"];
                this.columntanregistrationpincode = base.Columns["tanregistrationpincode"];
                this.columntanregistrationcity = base.Columns["tanregistrationcity"];
                this.columntanregistrationaddress3 = base.Columns["tanregistrationaddress3"];
                this.columntanregistrationaddress2 = base.Columns["tanregistrationaddress2"];
                this.columntanregistrationaddress1 = base.Columns["tanregistrationaddress1"];
                this.columntdsyearmasterassessmentyear = base.Columns["tdsyearmasterassessmentyear"];
                this.columnbankbranchname = base.Columns["bankbranchname"];
                this.columnchallanminorhead = base.Columns["challanminorhead"];
                this.columntanregistrationname = base.Columns["tanregistrationname"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columntanregistration_fid = new global::System.Data.DataColumn("tanregistration_fid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntanregistration_fid);
                this.columndepositsalary_pid = new global::System.Data.DataColumn("depositsalary_pid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndepositsalary_pid);
                this.columndateofinstrument = new global::System.Data.DataColumn("dateofinstrument", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndateofinstrument);
                this.columndateofdeposit = new global::System.Data.DataColumn("dateofdeposit", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndateofdeposit);
                this.columninstrumentno = new global::System.Data.DataColumn("instrumentno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninstrumentno);
                this.columnpaymentmode = new global::System.Data.DataColumn("paymentmode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpaymentmode);
                this.columnChallanNo = new global::System.Data.DataColumn("ChallanNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChallanNo);
                this.columnEmployerTDSBank_Name = new global::System.Data.DataColumn("EmployerTDSBank_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployerTDSBank_Name);
                this.columnEmployerTDSBankBSR_Code = new global::System.Data.DataColumn("EmployerTDSBankBSR_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployerTDSBankBSR_Code);
                this.columnincometax = new global::System.Data.DataColumn("incometax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnincometax);
                this.columnsurcharge = new global::System.Data.DataColumn("surcharge", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsurcharge);
                this.columneducess = new global::System.Data.DataColumn("educess", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columneducess);
                this.columngrossamount = new global::System.Data.DataColumn("grossamount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrossamount);
                this.columninterest = new global::System.Data.DataColumn("interest", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterest);
                this.columnfees = new global::System.Data.DataColumn("fees", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfees);
                this.columnothertax = new global::System.Data.DataColumn("othertax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnothertax);
                this.columntanregistrationno = new global::System.Data.DataColumn("tanregistrationno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntanregistrationno);
                this.columntanregistrationaddress4 = new global::System.Data.DataColumn("tanregistrationaddress4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntanregistrationaddress4);
                this.columntanregistrationstate = new global::System.Data.DataColumn("tanregistrationstate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntanregistrationstate);
                this.columntanregistrationpincode = new global::System.Data.DataColumn("tanregistrationpincode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntanregistrationpincode);
                this.columntanregistrationcity = new global::System.Data.DataColumn("tanregistrationcity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntanregistrationcity);
                this.columntanregistrationaddress3 = new global::System.Data.DataColumn("tanregistrationaddress3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntanregistrationaddress3);
                this.columntanregistrationaddress2 = new global::System.Data.DataColumn("tanregistrationaddress2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntanregistrationaddress2);
                this.columntanregistrationaddress1 = new global::System.Data.DataColumn("tanregistrationaddress1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntanregistrationaddress1);
                this.columntdsyearmasterassessmentyear = new global::System.Data.DataColumn("tdsyearmasterassessmentyear", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntdsyearmasterassessmentyear);
                this.columnbankbranchname = new global::System.Data.DataColumn("bankbranchname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbankbranchname);
                this.columnchallanminorhead = new global::System.Data.DataColumn("challanminorhead", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnchallanminorhead);
                this.columntanregistrationname = new global::System.Data.DataColumn("tanregistrationname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntanregistrationname);
                this.columntanregistration_fid.Caption = "depositsalary_pid";
                this.columngrossamount.Caption = "Gross Amount";
                this.columnfees.Caption = "othertax";
                this.tanregistrationaddress4Column.Caption = "tanregistrationaddress1";
                this.tanregistrationstateColumn.Caption = "tanregistrationaddress1";
                this.tanregistrationpincodeColumn.Caption = "tanregistrationaddress1";
                this.tanregistrationcityColumn.Caption = "tanregistrationaddress1";
                this.tanregistrationaddress3Column.Caption = "tanregistrationaddress1";
                this.tanregistrationaddress2Column.Caption = "tanregistrationaddress1";
                this.challanminorheadColumn.Caption = "tanregistrationname";
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtChallan281Row NewdtChallan281Row() {
                return ((dtChallan281Row)(this.NewRow()));
            }
        }
    }
}
#pragma warning restore 1591
