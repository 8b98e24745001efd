#pragma warning disable 1591

namespace CALDABEX.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReports : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtResultDetailsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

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
                attribute2.FixedValue = "dtResultDetailsDataTable";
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
        public class dtResultDetailsRow : global::System.Data.DataRow {
            
            private dtResultDetailsDataTable tabledtResultDetails;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtResultDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtResultDetails = ((dtResultDetailsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string company_fid {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.company_fidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'company_fid\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.company_fidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employee_fid {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.employee_fidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'employee_fid\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.employee_fidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeecode {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.employeecodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'employeecode\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.employeecodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string employeename {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.employeenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'employeename\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.employeenameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HeadGroup {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.HeadGroupColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeadGroup\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.HeadGroupColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColHeader1 {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.ColHeader1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColHeader1\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.ColHeader1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColHeader2 {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.ColHeader2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColHeader2\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.ColHeader2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColHeader3 {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.ColHeader3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColHeader3\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.ColHeader3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColHeader4 {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.ColHeader4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColHeader4\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.ColHeader4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColHeader5 {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.ColHeader5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColHeader5\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.ColHeader5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColHeader6 {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.ColHeader6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColHeader6\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.ColHeader6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColHeader7 {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.ColHeader7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColHeader7\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.ColHeader7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColHeader8 {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.ColHeader8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColHeader8\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.ColHeader8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColHeader9 {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.ColHeader9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColHeader9\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.ColHeader9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColHeader10 {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.ColHeader10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColHeader10\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.ColHeader10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColHeader11 {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.ColHeader11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColHeader11\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.ColHeader11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColHeader12 {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.ColHeader12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColHeader12\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.ColHeader12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColHeader13 {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.ColHeader13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColHeader13\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.ColHeader13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColHeader14 {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.ColHeader14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColHeader14\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.ColHeader14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColHeader15 {
                get {
                    try {
                        return ((string)(this[this.tabledtResultDetails.ColHeader15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColHeader15\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.ColHeader15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GroupIndex {
                get {
                    try {
                        return ((int)(this[this.tabledtResultDetails.GroupIndexColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GroupIndex\' in table \'dtResultDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResultDetails.GroupIndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscompany_fidNull() {
                return this.IsNull(this.tabledtResultDetails.company_fidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcompany_fidNull() {
                this[this.tabledtResultDetails.company_fidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isemployee_fidNull() {
                return this.IsNull(this.tabledtResultDetails.employee_fidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setemployee_fidNull() {
                this[this.tabledtResultDetails.employee_fidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeecodeNull() {
                return this.IsNull(this.tabledtResultDetails.employeecodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeecodeNull() {
                this[this.tabledtResultDetails.employeecodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemployeenameNull() {
                return this.IsNull(this.tabledtResultDetails.employeenameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemployeenameNull() {
                this[this.tabledtResultDetails.employeenameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeadGroupNull() {
                return this.IsNull(this.tabledtResultDetails.HeadGroupColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeadGroupNull() {
                this[this.tabledtResultDetails.HeadGroupColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColHeader1Null() {
                return this.IsNull(this.tabledtResultDetails.ColHeader1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColHeader1Null() {
                this[this.tabledtResultDetails.ColHeader1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColHeader2Null() {
                return this.IsNull(this.tabledtResultDetails.ColHeader2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColHeader2Null() {
                this[this.tabledtResultDetails.ColHeader2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColHeader3Null() {
                return this.IsNull(this.tabledtResultDetails.ColHeader3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColHeader3Null() {
                this[this.tabledtResultDetails.ColHeader3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColHeader4Null() {
                return this.IsNull(this.tabledtResultDetails.ColHeader4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColHeader4Null() {
                this[this.tabledtResultDetails.ColHeader4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColHeader5Null() {
                return this.IsNull(this.tabledtResultDetails.ColHeader5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColHeader5Null() {
                this[this.tabledtResultDetails.ColHeader5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColHeader6Null() {
                return this.IsNull(this.tabledtResultDetails.ColHeader6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColHeader6Null() {
                this[this.tabledtResultDetails.ColHeader6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColHeader7Null() {
                return this.IsNull(this.tabledtResultDetails.ColHeader7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColHeader7Null() {
                this[this.tabledtResultDetails.ColHeader7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColHeader8Null() {
                return this.IsNull(this.tabledtResultDetails.ColHeader8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColHeader8Null() {
                this[this.tabledtResultDetails.ColHeader8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColHeader9Null() {
                return this.IsNull(this.tabledtResultDetails.ColHeader9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColHeader9Null() {
                this[this.tabledtResultDetails.ColHeader9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColHeader10Null() {
                return this.IsNull(this.tabledtResultDetails.ColHeader10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColHeader10Null() {
                this[this.tabledtResultDetails.ColHeader10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColHeader11Null() {
                return this.IsNull(this.tabledtResultDetails.ColHeader11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColHeader11Null() {
                this[this.tabledtResultDetails.ColHeader11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColHeader12Null() {
                return this.IsNull(this.tabledtResultDetails.ColHeader12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColHeader12Null() {
                this[this.tabledtResultDetails.ColHeader12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColHeader13Null() {
                return this.IsNull(this.tabledtResultDetails.ColHeader13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColHeader13Null() {
                this[this.tabledtResultDetails.ColHeader13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColHeader14Null() {
                return this.IsNull(this.tabledtResultDetails.ColHeader14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColHeader14Null() {
                this[this.tabledtResultDetails.ColHeader14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColHeader15Null() {
                return this.IsNull(this.tabledtResultDetails.ColHeader15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColHeader15Null() {
                this[this.tabledtResultDetails.ColHeader15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupIndexNull() {
                return this.IsNull(this.tabledtResultDetails.GroupIndexColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupIndexNull() {
                this[this.tabledtResultDetails.GroupIndexColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class dtResultRow : global::System.Data.DataRow {
            
            private dtResultDataTable tabledtResult;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtResultRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtResult = ((dtResultDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int employee_fid {
                get {
                    try {
                        return ((int)(this[this.tabledtResult.employee_fidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'employee_fid\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.employee_fidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string tdsheadname {
                get {
                    try {
                        return ((string)(this[this.tabledtResult.tdsheadnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'tdsheadname\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.tdsheadnameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double serialno {
                get {
                    try {
                        return ((double)(this[this.tabledtResult.serialnoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'serialno\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.serialnoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ActualValue {
                get {
                    try {
                        return ((double)(this[this.tabledtResult.ActualValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ActualValue\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.ActualValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ProjectedValue {
                get {
                    try {
                        return ((double)(this[this.tabledtResult.ProjectedValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProjectedValue\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.ProjectedValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ExemptionValue {
                get {
                    try {
                        return ((double)(this[this.tabledtResult.ExemptionValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExemptionValue\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.ExemptionValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TaxableValue {
                get {
                    try {
                        return ((double)(this[this.tabledtResult.TaxableValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaxableValue\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.TaxableValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TotalValue {
                get {
                    try {
                        return ((double)(this[this.tabledtResult.TotalValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TotalValue\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.TotalValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isbold {
                get {
                    try {
                        return ((bool)(this[this.tabledtResult.isboldColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isbold\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.isboldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isoverline {
                get {
                    try {
                        return ((bool)(this[this.tabledtResult.isoverlineColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isoverline\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.isoverlineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ReceivedFromEmp {
                get {
                    try {
                        return ((double)(this[this.tabledtResult.ReceivedFromEmpColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReceivedFromEmp\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.ReceivedFromEmpColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int tdsyear_fid {
                get {
                    try {
                        return ((int)(this[this.tabledtResult.tdsyear_fidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'tdsyear_fid\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.tdsyear_fidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int tanregistration_fid {
                get {
                    try {
                        return ((int)(this[this.tabledtResult.tanregistration_fidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'tanregistration_fid\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.tanregistration_fidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string tdsheadlistgroup {
                get {
                    try {
                        return ((string)(this[this.tabledtResult.tdsheadlistgroupColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'tdsheadlistgroup\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.tdsheadlistgroupColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string tdsheadlisttype {
                get {
                    try {
                        return ((string)(this[this.tabledtResult.tdsheadlisttypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'tdsheadlisttype\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.tdsheadlisttypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int company_fid {
                get {
                    try {
                        return ((int)(this[this.tabledtResult.company_fidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'company_fid\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.company_fidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool defaultprint {
                get {
                    try {
                        return ((bool)(this[this.tabledtResult.defaultprintColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'defaultprint\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.defaultprintColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TotalValue_ExtraTaxDueToOTC {
                get {
                    try {
                        return ((double)(this[this.tabledtResult.TotalValue_ExtraTaxDueToOTCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TotalValue_ExtraTaxDueToOTC\' in table \'dtResult\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtResult.TotalValue_ExtraTaxDueToOTCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isemployee_fidNull() {
                return this.IsNull(this.tabledtResult.employee_fidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setemployee_fidNull() {
                this[this.tabledtResult.employee_fidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstdsheadnameNull() {
                return this.IsNull(this.tabledtResult.tdsheadnameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettdsheadnameNull() {
                this[this.tabledtResult.tdsheadnameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsserialnoNull() {
                return this.IsNull(this.tabledtResult.serialnoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetserialnoNull() {
                this[this.tabledtResult.serialnoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsActualValueNull() {
                return this.IsNull(this.tabledtResult.ActualValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetActualValueNull() {
                this[this.tabledtResult.ActualValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProjectedValueNull() {
                return this.IsNull(this.tabledtResult.ProjectedValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProjectedValueNull() {
                this[this.tabledtResult.ProjectedValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExemptionValueNull() {
                return this.IsNull(this.tabledtResult.ExemptionValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExemptionValueNull() {
                this[this.tabledtResult.ExemptionValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxableValueNull() {
                return this.IsNull(this.tabledtResult.TaxableValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxableValueNull() {
                this[this.tabledtResult.TaxableValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalValueNull() {
                return this.IsNull(this.tabledtResult.TotalValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalValueNull() {
                this[this.tabledtResult.TotalValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisboldNull() {
                return this.IsNull(this.tabledtResult.isboldColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisboldNull() {
                this[this.tabledtResult.isboldColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisoverlineNull() {
                return this.IsNull(this.tabledtResult.isoverlineColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisoverlineNull() {
                this[this.tabledtResult.isoverlineColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReceivedFromEmpNull() {
                return this.IsNull(this.tabledtResult.ReceivedFromEmpColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReceivedFromEmpNull() {
                this[this.tabledtResult.ReceivedFromEmpColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Istdsyear_fidNull() {
                return this.IsNull(this.tabledtResult.tdsyear_fidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Settdsyear_fidNull() {
                this[this.tabledtResult.tdsyear_fidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Istanregistration_fidNull() {
                return this.IsNull(this.tabledtResult.tanregistration_fidColumn);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dtResultDetailsRowChangeEvent : global::System.EventArgs {
            
            private dtResultDetailsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtResultDetailsRowChangeEvent(dtResultDetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtResultDetailsRow Row {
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
