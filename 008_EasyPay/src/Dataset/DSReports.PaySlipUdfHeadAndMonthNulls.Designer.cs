namespace EasyPay.Dataset {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReports : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class dtPaySlipAttendanceDataRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name2Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name2Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name3Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name3Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name4Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name4Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name5Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name5Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name6Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name6Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name7Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name7Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name8Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name8Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name9Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name9Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name10Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name10Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name11Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name11Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name12Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name12Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name13Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name13Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name14Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name14Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name15Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name15Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name16Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name16Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name17Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name17Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name17Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name17Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name18Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name18Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name18Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name18Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name19Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name19Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name19Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name19Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalaryHeadData_Name20Null() {
                return this.IsNull(this.paySlipAttendanceTable.SalaryHeadData_Name20Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalaryHeadData_Name20Null() {
                this[this.paySlipAttendanceTable.SalaryHeadData_Name20Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData1Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData1Null() {
                this[this.paySlipAttendanceTable.UDFHeadData1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData2Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData2Null() {
                this[this.paySlipAttendanceTable.UDFHeadData2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData3Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData3Null() {
                this[this.paySlipAttendanceTable.UDFHeadData3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData4Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData4Null() {
                this[this.paySlipAttendanceTable.UDFHeadData4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData5Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData5Null() {
                this[this.paySlipAttendanceTable.UDFHeadData5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData6Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData6Null() {
                this[this.paySlipAttendanceTable.UDFHeadData6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData7Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData7Null() {
                this[this.paySlipAttendanceTable.UDFHeadData7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData8Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData8Null() {
                this[this.paySlipAttendanceTable.UDFHeadData8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData9Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData9Null() {
                this[this.paySlipAttendanceTable.UDFHeadData9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData10Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData10Null() {
                this[this.paySlipAttendanceTable.UDFHeadData10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData11Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData11Null() {
                this[this.paySlipAttendanceTable.UDFHeadData11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData12Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData12Null() {
                this[this.paySlipAttendanceTable.UDFHeadData12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData13Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData13Null() {
                this[this.paySlipAttendanceTable.UDFHeadData13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData14Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData14Null() {
                this[this.paySlipAttendanceTable.UDFHeadData14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData15Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData15Null() {
                this[this.paySlipAttendanceTable.UDFHeadData15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData16Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData16Null() {
                this[this.paySlipAttendanceTable.UDFHeadData16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData17Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData17Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData17Null() {
                this[this.paySlipAttendanceTable.UDFHeadData17Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData18Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData18Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData18Null() {
                this[this.paySlipAttendanceTable.UDFHeadData18Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData19Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData19Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData19Null() {
                this[this.paySlipAttendanceTable.UDFHeadData19Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData20Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData20Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData20Null() {
                this[this.paySlipAttendanceTable.UDFHeadData20Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code1Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code1Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code2Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code2Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code3Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code3Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code4Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code4Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code5Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code5Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code6Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code6Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code7Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code7Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code8Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code8Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code9Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code9Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code10Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code10Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code11Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code11Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code12Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code12Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code13Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code13Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code14Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code14Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code15Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code15Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code16Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code16Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code17Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code17Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code17Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code17Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code18Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code18Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code18Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code18Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code19Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code19Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code19Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code19Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Code20Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Code20Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Code20Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Code20Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name1Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name1Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name2Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name2Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name3Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name3Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name4Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name4Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name5Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name5Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name6Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name6Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name7Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name7Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name8Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name8Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name9Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name9Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name10Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name10Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name11Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name11Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name12Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name12Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name13Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name13Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name14Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name14Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name15Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name15Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name16Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name16Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name17Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name17Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name17Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name17Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name18Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name18Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name18Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name18Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name19Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name19Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name19Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name19Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFHeadData_Name20Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFHeadData_Name20Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFHeadData_Name20Null() {
                this[this.paySlipAttendanceTable.UDFHeadData_Name20Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFMonthData1Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMonthData1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFMonthData1Null() {
                this[this.paySlipAttendanceTable.UDFMonthData1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFMonthData2Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMonthData2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFMonthData2Null() {
                this[this.paySlipAttendanceTable.UDFMonthData2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFMonthData3Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMonthData3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFMonthData3Null() {
                this[this.paySlipAttendanceTable.UDFMonthData3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFMonthData4Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMonthData4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFMonthData4Null() {
                this[this.paySlipAttendanceTable.UDFMonthData4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDFMonthData5Null() {
                return this.IsNull(this.paySlipAttendanceTable.UDFMonthData5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDFMonthData5Null() {
                this[this.paySlipAttendanceTable.UDFMonthData5Column] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
