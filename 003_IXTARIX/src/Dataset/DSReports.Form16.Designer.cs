namespace IXTARIX.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReports : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtForm16DataTable : global::System.Data.TypedTableBase<dtForm16Row> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Q4DepColumn {
                get {
                    return this.columnQ4Dep;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn regularmonthlytaxColumn {
                get {
                    return this.columnregularmonthlytax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn incomefrompreviousemployerColumn {
                get {
                    return this.columnincomefrompreviousemployer;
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
            public dtForm16Row this[int index] {
                get {
                    return ((dtForm16Row)(this.Rows[index]));
                }
            }
            
            public event dtForm16RowChangeEventHandler dtForm16RowChanging;
            
            public event dtForm16RowChangeEventHandler dtForm16RowChanged;
            
            public event dtForm16RowChangeEventHandler dtForm16RowDeleting;
            
            public event dtForm16RowChangeEventHandler dtForm16RowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AdddtForm16Row(dtForm16Row row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtForm16Row AdddtForm16Row(
                        int tdsyear_fid, 
                        int tanregistration_fid, 
                        int employee_fid, 
                        double grosssalary17_1, 
                        double grosssalary17_2, 
                        double grosssalary17_3, 
                        double totalgrosssalary, 
                        double exempt10total, 
                        double balancesalary, 
                        double deduction_standarddeduction, 
                        double deduction_entertainmentallowance, 
                        double deduction_professiontax, 
                        double deduction_aggregate, 
                        double totalincomefromsalaries, 
                        double totalincomefromothersources, 
                        double housepropertyincome, 
                        double othersourcesincome, 
                        double grosstotalincome, 
                        double chapterVIAtotal, 
                        double taxableincome, 
                        double tax, 
                        double surcharge, 
                        double educess, 
                        double totaltax, 
                        double relieftotal, 
                        double relief89_1, 
                        double relief90, 
                        double relief91, 
                        double taxpayable, 
                        double taxdeducted192_1, 
                        double taxdeductedotherthanemployer, 
                        double taxpaid17_2, 
                        double totaltaxdeducted, 
                        double balancetax, 
                        string periodfrom, 
                        string periodto, 
                        int projectedmonths, 
                        double monthlydeductible, 
                        double extrataxdueto_OTC, 
                        string Q1Ded, 
                        string Q2Ded, 
                        string Q3Ded, 
                        string Q4Ded, 
                        string Q1Dep, 
                        string Q2Dep, 
                        string Q3Dep, 
                        string Q4Dep, 
                        string regularmonthlytax, 
                        string incomefrompreviousemployer) {
                dtForm16Row rowdtForm16Row = ((dtForm16Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        tdsyear_fid,
                        tanregistration_fid,
                        employee_fid,
                        grosssalary17_1,
                        grosssalary17_2,
                        grosssalary17_3,
                        totalgrosssalary,
                        exempt10total,
                        balancesalary,
                        deduction_standarddeduction,
                        deduction_entertainmentallowance,
                        deduction_professiontax,
                        deduction_aggregate,
                        totalincomefromsalaries,
                        totalincomefromothersources,
                        housepropertyincome,
                        othersourcesincome,
                        grosstotalincome,
                        chapterVIAtotal,
                        taxableincome,
                        tax,
                        surcharge,
                        educess,
                        totaltax,
                        relieftotal,
                        relief89_1,
                        relief90,
                        relief91,
                        taxpayable,
                        taxdeducted192_1,
                        taxdeductedotherthanemployer,
                        taxpaid17_2,
                        totaltaxdeducted,
                        balancetax,
                        periodfrom,
                        periodto,
                        projectedmonths,
                        monthlydeductible,
                        extrataxdueto_OTC,
                        Q1Ded,
                        Q2Ded,
                        Q3Ded,
                        Q4Ded,
                        Q1Dep,
                        Q2Dep,
                        Q3Dep,
                        Q4Dep,
                        regularmonthlytax,
                        incomefrompreviousemployer};
                rowdtForm16Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowdtForm16Row);
                return rowdtForm16Row;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                dtForm16DataTable cln = ((dtForm16DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new dtForm16DataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columntdsyear_fid = base.Columns[StringTable.Get(-203160518)];
                this.columntanregistration_fid = base.Columns[StringTable.Get(-203160532)];
                this.columnemployee_fid = base.Columns[StringTable.Get(-203142556)];
                this.columngrosssalary17_1 = base.Columns[StringTable.Get(-203154970)];
                this.columngrosssalary17_2 = base.Columns[StringTable.Get(-203155115)];
                this.columngrosssalary17_3 = base.Columns[StringTable.Get(-203154733)];
                this.columntotalgrosssalary = base.Columns[StringTable.Get(-203154743)];
                this.columnexempt10total = base.Columns[StringTable.Get(-203154829)];
                this.columnbalancesalary = base.Columns[StringTable.Get(-203154841)];
                this.columndeduction_standarddeduction = base.Columns[StringTable.Get(-203154474)];
                this.columndeduction_entertainmentallowance = base.Columns[StringTable.Get(-203154440)];
                this.columndeduction_professiontax = base.Columns[StringTable.Get(-203154525)];
                this.columndeduction_aggregate = base.Columns[StringTable.Get(-203154623)];
                this.columntotalincomefromsalaries = base.Columns[StringTable.Get(-203154565)];
                this.columntotalincomefromothersources = base.Columns[StringTable.Get(-203156411)];
                this.columnhousepropertyincome = base.Columns[StringTable.Get(-203154625)];
                this.columnothersourcesincome = base.Columns[StringTable.Get(-203156254)];
                this.columngrosstotalincome = base.Columns[StringTable.Get(-203141221)];
                this.columnchapterVIAtotal = base.Columns[StringTable.Get(-203141198)];
                this.columntaxableincome = base.Columns[StringTable.Get(-203141208)];
                this.columntax = base.Columns[StringTable.Get(-203156063)];
                this.columnsurcharge = base.Columns[StringTable.Get(-203156112)];
                this.columneducess = base.Columns[StringTable.Get(-203156220)];
                this.columntotaltax = base.Columns[StringTable.Get(-203155755)];
                this.columnrelieftotal = base.Columns[StringTable.Get(-203155738)];
                this.columnrelief89_1 = base.Columns[StringTable.Get(-203013799)];
                this.columnrelief90 = base.Columns[StringTable.Get(-203013814)];
                this.columnrelief91 = base.Columns[StringTable.Get(-203013767)];
                this.columntaxpayable = base.Columns[StringTable.Get(-203142300)];
                this.columntaxdeducted192_1 = base.Columns[StringTable.Get(-203155785)];
                this.columntaxdeductedotherthanemployer = base.Columns[StringTable.Get(-203155849)];
                this.columntaxpaid17_2 = base.Columns[StringTable.Get(-203155942)];
                this.columntotaltaxdeducted = base.Columns[StringTable.Get(-203142387)];
                this.columnbalancetax = base.Columns[StringTable.Get(-203142418)];
                this.columnperiodfrom = base.Columns[StringTable.Get(-203155553)];
                this.columnperiodto = base.Columns[StringTable.Get(-203157101)];
                this.columnprojectedmonths = base.Columns[StringTable.Get(-203142497)];
                this.columnmonthlydeductible = base.Columns[StringTable.Get(-203142475)];
                this.columnextrataxdueto_OTC = base.Columns[StringTable.Get(-203142379)];
                this.columnQ1Ded = base.Columns[StringTable.Get(-203155601)];
                this.columnQ2Ded = base.Columns[StringTable.Get(-203155651)];
                this.columnQ3Ded = base.Columns[StringTable.Get(-203157301)];
                this.columnQ4Ded = base.Columns[StringTable.Get(-203157351)];
                this.columnQ1Dep = base.Columns[StringTable.Get(-203157490)];
                this.columnQ2Dep = base.Columns[StringTable.Get(-203157446)];
                this.columnQ3Dep = base.Columns[StringTable.Get(-203157466)];
                this.columnQ4Dep = base.Columns[StringTable.Get(-203157038)];
                this.columnregularmonthlytax = base.Columns[StringTable.Get(-203142364)];
                this.columnincomefrompreviousemployer = base.Columns[StringTable.Get(-203156316)];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columntdsyear_fid = new global::System.Data.DataColumn(StringTable.Get(-203160518), typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntdsyear_fid);
                this.columntanregistration_fid = new global::System.Data.DataColumn(StringTable.Get(-203160532), typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntanregistration_fid);
                this.columnemployee_fid = new global::System.Data.DataColumn(StringTable.Get(-203142556), typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployee_fid);
                this.columngrosssalary17_1 = new global::System.Data.DataColumn(StringTable.Get(-203154970), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrosssalary17_1);
                this.columngrosssalary17_2 = new global::System.Data.DataColumn(StringTable.Get(-203155115), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrosssalary17_2);
                this.columngrosssalary17_3 = new global::System.Data.DataColumn(StringTable.Get(-203154733), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrosssalary17_3);
                this.columntotalgrosssalary = new global::System.Data.DataColumn(StringTable.Get(-203154743), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntotalgrosssalary);
                this.columnexempt10total = new global::System.Data.DataColumn(StringTable.Get(-203154829), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnexempt10total);
                this.columnbalancesalary = new global::System.Data.DataColumn(StringTable.Get(-203154841), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbalancesalary);
                this.columndeduction_standarddeduction = new global::System.Data.DataColumn(StringTable.Get(-203154474), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndeduction_standarddeduction);
                this.columndeduction_entertainmentallowance = new global::System.Data.DataColumn(StringTable.Get(-203154440), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndeduction_entertainmentallowance);
                this.columndeduction_professiontax = new global::System.Data.DataColumn(StringTable.Get(-203154525), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndeduction_professiontax);
                this.columndeduction_aggregate = new global::System.Data.DataColumn(StringTable.Get(-203154623), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndeduction_aggregate);
                this.columntotalincomefromsalaries = new global::System.Data.DataColumn(StringTable.Get(-203154565), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntotalincomefromsalaries);
                this.columntotalincomefromothersources = new global::System.Data.DataColumn(StringTable.Get(-203156411), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntotalincomefromothersources);
                this.columnhousepropertyincome = new global::System.Data.DataColumn(StringTable.Get(-203154625), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnhousepropertyincome);
                this.columnothersourcesincome = new global::System.Data.DataColumn(StringTable.Get(-203156254), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnothersourcesincome);
                this.columngrosstotalincome = new global::System.Data.DataColumn(StringTable.Get(-203141221), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrosstotalincome);
                this.columnchapterVIAtotal = new global::System.Data.DataColumn(StringTable.Get(-203141198), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnchapterVIAtotal);
                this.columntaxableincome = new global::System.Data.DataColumn(StringTable.Get(-203141208), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntaxableincome);
                this.columntax = new global::System.Data.DataColumn(StringTable.Get(-203156063), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntax);
                this.columnsurcharge = new global::System.Data.DataColumn(StringTable.Get(-203156112), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsurcharge);
                this.columneducess = new global::System.Data.DataColumn(StringTable.Get(-203156220), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columneducess);
                this.columntotaltax = new global::System.Data.DataColumn(StringTable.Get(-203155755), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntotaltax);
                this.columnrelieftotal = new global::System.Data.DataColumn(StringTable.Get(-203155738), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrelieftotal);
                this.columnrelief89_1 = new global::System.Data.DataColumn(StringTable.Get(-203013799), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrelief89_1);
                this.columnrelief90 = new global::System.Data.DataColumn(StringTable.Get(-203013814), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrelief90);
                this.columnrelief91 = new global::System.Data.DataColumn(StringTable.Get(-203013767), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrelief91);
                this.columntaxpayable = new global::System.Data.DataColumn(StringTable.Get(-203142300), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntaxpayable);
                this.columntaxdeducted192_1 = new global::System.Data.DataColumn(StringTable.Get(-203155785), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntaxdeducted192_1);
                this.columntaxdeductedotherthanemployer = new global::System.Data.DataColumn(StringTable.Get(-203155849), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntaxdeductedotherthanemployer);
                this.columntaxpaid17_2 = new global::System.Data.DataColumn(StringTable.Get(-203155942), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntaxpaid17_2);
                this.columntotaltaxdeducted = new global::System.Data.DataColumn(StringTable.Get(-203142387), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntotaltaxdeducted);
                this.columnbalancetax = new global::System.Data.DataColumn(StringTable.Get(-203142418), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbalancetax);
                this.columnperiodfrom = new global::System.Data.DataColumn(StringTable.Get(-203155553), typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnperiodfrom);
                this.columnperiodto = new global::System.Data.DataColumn(StringTable.Get(-203157101), typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnperiodto);
                this.columnprojectedmonths = new global::System.Data.DataColumn(StringTable.Get(-203142497), typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprojectedmonths);
                this.columnmonthlydeductible = new global::System.Data.DataColumn(StringTable.Get(-203142475), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmonthlydeductible);
                this.columnextrataxdueto_OTC = new global::System.Data.DataColumn(StringTable.Get(-203142379), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnextrataxdueto_OTC);
                this.columnQ1Ded = new global::System.Data.DataColumn(StringTable.Get(-203155601), typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQ1Ded);
                this.columnQ2Ded = new global::System.Data.DataColumn(StringTable.Get(-203155651), typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQ2Ded);
                this.columnQ3Ded = new global::System.Data.DataColumn(StringTable.Get(-203157301), typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQ3Ded);
                this.columnQ4Ded = new global::System.Data.DataColumn(StringTable.Get(-203157351), typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQ4Ded);
                this.columnQ1Dep = new global::System.Data.DataColumn(StringTable.Get(-203157490), typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQ1Dep);
                this.columnQ2Dep = new global::System.Data.DataColumn(StringTable.Get(-203157446), typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQ2Dep);
                this.columnQ3Dep = new global::System.Data.DataColumn(StringTable.Get(-203157466), typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQ3Dep);
                this.columnQ4Dep = new global::System.Data.DataColumn(StringTable.Get(-203157038), typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQ4Dep);
                this.columnregularmonthlytax = new global::System.Data.DataColumn(StringTable.Get(-203142364), typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregularmonthlytax);
                this.columnincomefrompreviousemployer = new global::System.Data.DataColumn(StringTable.Get(-203156316), typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnincomefrompreviousemployer);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtForm16Row NewdtForm16Row() {
                return ((dtForm16Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtForm16Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtForm16Row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.dtForm16RowChanged != null)) {
                    this.dtForm16RowChanged(this, new dtForm16RowChangeEvent(((dtForm16Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.dtForm16RowChanging != null)) {
                    this.dtForm16RowChanging(this, new dtForm16RowChangeEvent(((dtForm16Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.dtForm16RowDeleted != null)) {
                    this.dtForm16RowDeleted(this, new dtForm16RowChangeEvent(((dtForm16Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.dtForm16RowDeleting != null)) {
                    this.dtForm16RowDeleting(this, new dtForm16RowChangeEvent(((dtForm16Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovedtForm16Row(dtForm16Row row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DSReports ds = new DSReports();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = StringTable.Get(-203013969);
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = StringTable.Get(-203014026);
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = StringTable.Get(-203014138);
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = StringTable.Get(-203014090);
                attribute2.FixedValue = StringTable.Get(-203013784);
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
        public partial class dtForm16Row : global::System.Data.DataRow {
            
            private dtForm16DataTable tabledtForm16;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtForm16Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtForm16 = ((dtForm16DataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int tdsyear_fid {
                get {
                    try {
                        return ((int)(this[this.tabledtForm16.tdsyear_fidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203009343), e);
                    }
                }
                set {
                    this[this.tabledtForm16.tdsyear_fidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int tanregistration_fid {
                get {
                    try {
                        return ((int)(this[this.tabledtForm16.tanregistration_fidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203009399), e);
                    }
                }
                set {
                    this[this.tabledtForm16.tanregistration_fidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int employee_fid {
                get {
                    try {
                        return ((int)(this[this.tabledtForm16.employee_fidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203009415), e);
                    }
                }
                set {
                    this[this.tabledtForm16.employee_fidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double grosssalary17_1 {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.grosssalary17_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203009502), e);
                    }
                }
                set {
                    this[this.tabledtForm16.grosssalary17_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double grosssalary17_2 {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.grosssalary17_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203009042), e);
                    }
                }
                set {
                    this[this.tabledtForm16.grosssalary17_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double grosssalary17_3 {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.grosssalary17_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203009190), e);
                    }
                }
                set {
                    this[this.tabledtForm16.grosssalary17_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double totalgrosssalary {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.totalgrosssalaryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203009274), e);
                    }
                }
                set {
                    this[this.tabledtForm16.totalgrosssalaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double exempt10total {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.exempt10totalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203002637), e);
                    }
                }
                set {
                    this[this.tabledtForm16.exempt10totalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double balancesalary {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.balancesalaryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203002691), e);
                    }
                }
                set {
                    this[this.tabledtForm16.balancesalaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double deduction_standarddeduction {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.deduction_standarddeductionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203002777), e);
                    }
                }
                set {
                    this[this.tabledtForm16.deduction_standarddeductionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double deduction_entertainmentallowance {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.deduction_entertainmentallowanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203002401), e);
                    }
                }
                set {
                    this[this.tabledtForm16.deduction_entertainmentallowanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double deduction_professiontax {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.deduction_professiontaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203002436), e);
                    }
                }
                set {
                    this[this.tabledtForm16.deduction_professiontaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double deduction_aggregate {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.deduction_aggregateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203002608), e);
                    }
                }
                set {
                    this[this.tabledtForm16.deduction_aggregateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double totalincomefromsalaries {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.totalincomefromsalariesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203002176), e);
                    }
                }
                set {
                    this[this.tabledtForm16.totalincomefromsalariesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double totalincomefromothersources {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.totalincomefromothersourcesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203002188), e);
                    }
                }
                set {
                    this[this.tabledtForm16.totalincomefromothersourcesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double housepropertyincome {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.housepropertyincomeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203002260), e);
                    }
                }
                set {
                    this[this.tabledtForm16.housepropertyincomeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double othersourcesincome {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.othersourcesincomeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203001892), e);
                    }
                }
                set {
                    this[this.tabledtForm16.othersourcesincomeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double grosstotalincome {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.grosstotalincomeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203001973), e);
                    }
                }
                set {
                    this[this.tabledtForm16.grosstotalincomeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double chapterVIAtotal {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.chapterVIAtotalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203001992), e);
                    }
                }
                set {
                    this[this.tabledtForm16.chapterVIAtotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double taxableincome {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.taxableincomeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203002076), e);
                    }
                }
                set {
                    this[this.tabledtForm16.taxableincomeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double tax {
                get {
                    try {
                        return ((double)(this[this.tabledtForm16.taxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(StringTable.Get(-203003666), e);
                    }
                }
                set {
                    this[this.tabledtForm16.taxColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
