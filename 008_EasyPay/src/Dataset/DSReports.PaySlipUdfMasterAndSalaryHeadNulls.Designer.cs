namespace EasyPay.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReports : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class dtPaySlipAttendanceDataRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData19Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData19Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData19Null() {
                this[this.paySlipAttendanceTable.UDFMasterData19Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData20Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData20Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData20Null() {
                this[this.paySlipAttendanceTable.UDFMasterData20Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code1Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code1Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code2Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code2Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code3Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code3Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code4Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code4Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code5Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code5Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code6Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code6Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code7Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code7Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code8Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code8Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code9Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code9Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code10Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code10Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code11Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code11Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code12Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code12Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code13Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code13Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code14Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code14Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code15Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code15Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code16Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code16Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code17Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code17Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code17Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code17Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code18Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code18Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code18Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code18Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code19Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code19Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code19Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code19Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Code20Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Code20Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Code20Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Code20Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name1Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name1Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name2Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name2Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name3Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name3Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name4Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name4Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name5Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name5Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name6Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name6Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name7Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name7Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name8Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name8Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name9Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name9Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name10Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name10Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name11Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name11Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name12Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name12Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name13Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name13Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name14Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name14Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name15Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name15Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name16Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name16Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name17Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name17Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name17Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name17Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name18Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name18Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name18Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name18Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name19Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name19Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name19Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name19Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsUDFMasterData_Name20Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMasterData_Name20Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetUDFMasterData_Name20Null() {
                this[this.paySlipAttendanceTable.UDFMasterData_Name20Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData1Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData1Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData2Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData2Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData3Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData3Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData4Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData4Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData5Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData5Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData6Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData6Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData7Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData7Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData8Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData8Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData9Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData9Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData10Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData10Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData11Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData11Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData12Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData12Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData13Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData13Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData14Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData14Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData15Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData15Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData16Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData16Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData17Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData17Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData17Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData17Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData18Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData18Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData18Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData18Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData19Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData19Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData19Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData19Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData20Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData20Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData20Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData20Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code1Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code1Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code2Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code2Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code3Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code3Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code4Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code4Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code5Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code5Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code6Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code6Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code7Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code7Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code8Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code8Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code9Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code9Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code10Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code10Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code11Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code11Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code12Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code12Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code13Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code13Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code14Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code14Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code15Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code15Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code16Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code16Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code17Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code17Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code17Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code17Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code18Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code18Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code18Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code18Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code19Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code19Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code19Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code19Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Code20Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Code20Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Code20Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Code20Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSalaryHeadData_Name1Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSalaryHeadData_Name1Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name1Column] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
