namespace CALDABEX.Dataset {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReports : global::System.Data.DataSet {

        public delegate void dtResultRowChangeEventHandler(object sender, dtResultRowChangeEvent e);

        public delegate void dtChallan281RowChangeEventHandler(object sender, dtChallan281RowChangeEvent e);

        public delegate void dtChallanRowChangeEventHandler(object sender, dtChallanRowChangeEvent e);

        public delegate void dtCertificateInfoRowChangeEventHandler(object sender, dtCertificateInfoRowChangeEvent e);

        public delegate void dtChapterVIRowChangeEventHandler(object sender, dtChapterVIRowChangeEvent e);

        public delegate void dtCompanyRowChangeEventHandler(object sender, dtCompanyRowChangeEvent e);

        public delegate void dtEmployeeRowChangeEventHandler(object sender, dtEmployeeRowChangeEvent e);

        public delegate void dtExemptionsRowChangeEventHandler(object sender, dtExemptionsRowChangeEvent e);

        public delegate void dtExtraRowChangeEventHandler(object sender, dtExtraRowChangeEvent e);

        public delegate void dtForm12BARowChangeEventHandler(object sender, dtForm12BARowChangeEvent e);

        public delegate void dtForm16ARowChangeEventHandler(object sender, dtForm16ARowChangeEvent e);

        public delegate void dtForm16RowChangeEventHandler(object sender, dtForm16RowChangeEvent e);

        public delegate void dtInvestmentsRowChangeEventHandler(object sender, dtInvestmentsRowChangeEvent e);

        public delegate void dtMonthlyDataRowChangeEventHandler(object sender, dtMonthlyDataRowChangeEvent e);

        public delegate void dtPerksExemptionsRowChangeEventHandler(object sender, dtPerksExemptionsRowChangeEvent e);

        public delegate void dtResultDetailsRowChangeEventHandler(object sender, dtResultDetailsRowChangeEvent e);

        public delegate void dtdeclarationRowChangeEventHandler(object sender, dtdeclarationRowChangeEvent e);

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class dtResultRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Settanregistration_fidNull() {
                this[this.tabledtResult.tanregistration_fidColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstdsheadlistgroupNull() {
                return this.IsNull(this.tabledtResult.tdsheadlistgroupColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettdsheadlistgroupNull() {
                this[this.tabledtResult.tdsheadlistgroupColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstdsheadlisttypeNull() {
                return this.IsNull(this.tabledtResult.tdsheadlisttypeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettdsheadlisttypeNull() {
                this[this.tabledtResult.tdsheadlisttypeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscompany_fidNull() {
                return this.IsNull(this.tabledtResult.company_fidColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcompany_fidNull() {
                this[this.tabledtResult.company_fidColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdefaultprintNull() {
                return this.IsNull(this.tabledtResult.defaultprintColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdefaultprintNull() {
                this[this.tabledtResult.defaultprintColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalValue_ExtraTaxDueToOTCNull() {
                return this.IsNull(this.tabledtResult.TotalValue_ExtraTaxDueToOTCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalValue_ExtraTaxDueToOTCNull() {
                this[this.tabledtResult.TotalValue_ExtraTaxDueToOTCColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dtResultRowChangeEvent : global::System.EventArgs {
            
            private dtResultRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtResultRowChangeEvent(dtResultRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtResultRow Row {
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
