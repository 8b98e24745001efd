namespace EasyPay.Dataset {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReports : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtPaySlipAttendanceDataDataTable : global::System.Data.TypedTableBase<dtPaySlipAttendanceDataRow> {
            private global::System.Data.DataColumn columnEmpNo;

            private global::System.Data.DataColumn columnConsultant;

            private global::System.Data.DataColumn columnPosition;

            private global::System.Data.DataColumn columnDepartment;

            private global::System.Data.DataColumn columnDate;

            private global::System.Data.DataColumn columnShift;

            private global::System.Data.DataColumn columnPayType;

            private global::System.Data.DataColumn columnAhH1;

            private global::System.Data.DataColumn columnAhH2;

            private global::System.Data.DataColumn columnAhH3;

            private global::System.Data.DataColumn columnAhH4;

            private global::System.Data.DataColumn columnAhH5;

            private global::System.Data.DataColumn columnAhH6;

            private global::System.Data.DataColumn columnHaH1;

            private global::System.Data.DataColumn columnHaH2;

            private global::System.Data.DataColumn columnHaH3;

            private global::System.Data.DataColumn columnHaH4;

            private global::System.Data.DataColumn columnHaH5;

            private global::System.Data.DataColumn columnHaH6;

            private global::System.Data.DataColumn columnAmH1;

            private global::System.Data.DataColumn columnAmH2;

            private global::System.Data.DataColumn columnAmH3;

            private global::System.Data.DataColumn columnAmH4;

            private global::System.Data.DataColumn columnAmH5;

            private global::System.Data.DataColumn columnAmH6;

            private global::System.Data.DataColumn columnHmH1;

            private global::System.Data.DataColumn columnHmH2;

            private global::System.Data.DataColumn columnHmH3;

            private global::System.Data.DataColumn columnHmH4;

            private global::System.Data.DataColumn columnHmH5;

            private global::System.Data.DataColumn columnHmH6;

            private global::System.Data.DataColumn columnPtH1;

            private global::System.Data.DataColumn columnPtH2;

            private global::System.Data.DataColumn columnPtH3;

            private global::System.Data.DataColumn columnPtH4;

            private global::System.Data.DataColumn columnPtH5;

            private global::System.Data.DataColumn columnPtH6;

            private global::System.Data.DataColumn columnOtH1;

            private global::System.Data.DataColumn columnOtH2;

            private global::System.Data.DataColumn columnOtH3;

            private global::System.Data.DataColumn columnOtH4;

            private global::System.Data.DataColumn columnOtH5;

            private global::System.Data.DataColumn columnOtH6;

            private global::System.Data.DataColumn columnLvH1;

            private global::System.Data.DataColumn columnLvH2;

            private global::System.Data.DataColumn columnLvH3;

            private global::System.Data.DataColumn columnLvH4;

            private global::System.Data.DataColumn columnLvH5;

            private global::System.Data.DataColumn columnLvH6;

            private global::System.Data.DataColumn columnOdH1;

            private global::System.Data.DataColumn columnOdH2;

            private global::System.Data.DataColumn columnOdH3;

            private global::System.Data.DataColumn columnOdH4;

            private global::System.Data.DataColumn columnOdH5;

            private global::System.Data.DataColumn columnOdH6;

            private global::System.Data.DataColumn columnAi01;

            private global::System.Data.DataColumn columnAi02;

            private global::System.Data.DataColumn columnAi03;

            private global::System.Data.DataColumn columnAi04;

            private global::System.Data.DataColumn columnAi05;

            private global::System.Data.DataColumn columnAi06;

            private global::System.Data.DataColumn columnAi07;

            private global::System.Data.DataColumn columnAi08;

            private global::System.Data.DataColumn columnAi09;

            private global::System.Data.DataColumn columnAi10;

            private global::System.Data.DataColumn columnAi11;

            private global::System.Data.DataColumn columnAi12;

            private global::System.Data.DataColumn columnAi13;

            private global::System.Data.DataColumn columnAi14;

            private global::System.Data.DataColumn columnAi15;

            private global::System.Data.DataColumn columnAi16;

            private global::System.Data.DataColumn columnAi17;

            private global::System.Data.DataColumn columnAi18;

            private global::System.Data.DataColumn columnAi19;

            private global::System.Data.DataColumn columnAi20;

            private global::System.Data.DataColumn columnAi21;

            private global::System.Data.DataColumn columnAi22;

            private global::System.Data.DataColumn columnAi23;

            private global::System.Data.DataColumn columnAi24;

            private global::System.Data.DataColumn columnAi25;

            private global::System.Data.DataColumn columnAi26;

            private global::System.Data.DataColumn columnAi27;

            private global::System.Data.DataColumn columnAi28;

            private global::System.Data.DataColumn columnAi29;

            private global::System.Data.DataColumn columnAi30;

            private global::System.Data.DataColumn columnAi31;

            private global::System.Data.DataColumn columnHi01;

            private global::System.Data.DataColumn columnHi02;

            private global::System.Data.DataColumn columnHi03;

            private global::System.Data.DataColumn columnHi04;

            private global::System.Data.DataColumn columnHi05;

            private global::System.Data.DataColumn columnHi06;

            private global::System.Data.DataColumn columnHi07;

            private global::System.Data.DataColumn columnHi08;

            private global::System.Data.DataColumn columnHi09;

            private global::System.Data.DataColumn columnHi10;

            private global::System.Data.DataColumn columnHi11;

            private global::System.Data.DataColumn columnHi12;

            private global::System.Data.DataColumn columnHi13;

            private global::System.Data.DataColumn columnHi14;

            private global::System.Data.DataColumn columnHi15;

            private global::System.Data.DataColumn columnHi16;

            private global::System.Data.DataColumn columnHi17;

            private global::System.Data.DataColumn columnHi18;

            private global::System.Data.DataColumn columnHi19;

            private global::System.Data.DataColumn columnHi20;

            private global::System.Data.DataColumn columnHi21;

            private global::System.Data.DataColumn columnHi22;

            private global::System.Data.DataColumn columnHi23;

            private global::System.Data.DataColumn columnHi24;

            private global::System.Data.DataColumn columnHi25;

            private global::System.Data.DataColumn columnHi26;

            private global::System.Data.DataColumn columnHi27;

            private global::System.Data.DataColumn columnHi28;

            private global::System.Data.DataColumn columnHi29;

            private global::System.Data.DataColumn columnHi30;

            private global::System.Data.DataColumn columnHi31;

            private global::System.Data.DataColumn columnMi01;

            private global::System.Data.DataColumn columnMi02;

            private global::System.Data.DataColumn columnMi03;

            private global::System.Data.DataColumn columnMi04;

            private global::System.Data.DataColumn columnMi05;

            private global::System.Data.DataColumn columnMi06;

            private global::System.Data.DataColumn columnMi07;

            private global::System.Data.DataColumn columnMi08;

            private global::System.Data.DataColumn columnMi09;

            private global::System.Data.DataColumn columnMi10;

            private global::System.Data.DataColumn columnMi11;

            private global::System.Data.DataColumn columnMi12;

            private global::System.Data.DataColumn columnMi13;

            private global::System.Data.DataColumn columnMi14;

            private global::System.Data.DataColumn columnMi15;

            private global::System.Data.DataColumn columnMi16;

            private global::System.Data.DataColumn columnMi17;

            private global::System.Data.DataColumn columnMi18;

            private global::System.Data.DataColumn columnMi19;

            private global::System.Data.DataColumn columnMi20;

            private global::System.Data.DataColumn columnMi21;

            private global::System.Data.DataColumn columnMi22;

            private global::System.Data.DataColumn columnMi23;

            private global::System.Data.DataColumn columnMi24;

            private global::System.Data.DataColumn columnMi25;

            private global::System.Data.DataColumn columnMi26;

            private global::System.Data.DataColumn columnMi27;

            private global::System.Data.DataColumn columnMi28;

            private global::System.Data.DataColumn columnMi29;

            private global::System.Data.DataColumn columnMi30;

            private global::System.Data.DataColumn columnMi31;

            private global::System.Data.DataColumn columnPi01;

            private global::System.Data.DataColumn columnPi02;

            private global::System.Data.DataColumn columnPi03;

            private global::System.Data.DataColumn columnPi04;

            private global::System.Data.DataColumn columnPi05;

            private global::System.Data.DataColumn columnPi06;

            private global::System.Data.DataColumn columnPi07;

            private global::System.Data.DataColumn columnPi08;

            private global::System.Data.DataColumn columnPi09;

            private global::System.Data.DataColumn columnPi10;

            private global::System.Data.DataColumn columnPi11;

            private global::System.Data.DataColumn columnPi12;

            private global::System.Data.DataColumn columnPi13;

            private global::System.Data.DataColumn columnPi14;

            private global::System.Data.DataColumn columnPi15;

            private global::System.Data.DataColumn columnPi16;

            private global::System.Data.DataColumn columnPi17;

            private global::System.Data.DataColumn columnPi18;

            private global::System.Data.DataColumn columnPi19;

            private global::System.Data.DataColumn columnPi20;

            private global::System.Data.DataColumn columnPi21;

            private global::System.Data.DataColumn columnPi22;

            private global::System.Data.DataColumn columnPi23;

            private global::System.Data.DataColumn columnPi24;

            private global::System.Data.DataColumn columnPi25;

            private global::System.Data.DataColumn columnPi26;

            private global::System.Data.DataColumn columnPi27;

            private global::System.Data.DataColumn columnPi28;

            private global::System.Data.DataColumn columnPi29;

            private global::System.Data.DataColumn columnPi30;

            private global::System.Data.DataColumn columnPi31;

            private global::System.Data.DataColumn columnOi01;

            private global::System.Data.DataColumn columnOi02;

            private global::System.Data.DataColumn columnOi03;

            private global::System.Data.DataColumn columnOi04;

            private global::System.Data.DataColumn columnOi05;

            private global::System.Data.DataColumn columnOi06;

            private global::System.Data.DataColumn columnOi07;

            private global::System.Data.DataColumn columnOi08;

            private global::System.Data.DataColumn columnOi09;

            private global::System.Data.DataColumn columnOi10;

            private global::System.Data.DataColumn columnOi11;

            private global::System.Data.DataColumn columnOi12;

            private global::System.Data.DataColumn columnOi13;

            private global::System.Data.DataColumn columnOi14;

            private global::System.Data.DataColumn columnOi15;

            private global::System.Data.DataColumn columnOi16;

            private global::System.Data.DataColumn columnOi17;

            private global::System.Data.DataColumn columnOi18;

            private global::System.Data.DataColumn columnOi19;

            private global::System.Data.DataColumn columnOi20;

            private global::System.Data.DataColumn columnOi21;

            private global::System.Data.DataColumn columnOi22;

            private global::System.Data.DataColumn columnOi23;

            private global::System.Data.DataColumn columnOi24;

            private global::System.Data.DataColumn columnOi25;

            private global::System.Data.DataColumn columnOi26;

            private global::System.Data.DataColumn columnOi27;

            private global::System.Data.DataColumn columnOi28;

            private global::System.Data.DataColumn columnOi29;

            private global::System.Data.DataColumn columnOi30;

            private global::System.Data.DataColumn columnOi31;

            private global::System.Data.DataColumn columnLi01;

            private global::System.Data.DataColumn columnLi02;

            private global::System.Data.DataColumn columnLi03;

            private global::System.Data.DataColumn columnLi04;

            private global::System.Data.DataColumn columnLi05;

            private global::System.Data.DataColumn columnLi06;

            private global::System.Data.DataColumn columnLi07;

            private global::System.Data.DataColumn columnLi08;

            private global::System.Data.DataColumn columnLi09;

            private global::System.Data.DataColumn columnLi10;

            private global::System.Data.DataColumn columnLi11;

            private global::System.Data.DataColumn columnLi12;

            private global::System.Data.DataColumn columnLi13;

            private global::System.Data.DataColumn columnLi14;

            private global::System.Data.DataColumn columnLi15;

            private global::System.Data.DataColumn columnLi16;

            private global::System.Data.DataColumn columnLi17;

            private global::System.Data.DataColumn columnLi18;

            private global::System.Data.DataColumn columnLi19;

            private global::System.Data.DataColumn columnLi20;

            private global::System.Data.DataColumn columnLi21;

            private global::System.Data.DataColumn columnLi22;

            private global::System.Data.DataColumn columnLi23;

            private global::System.Data.DataColumn columnLi24;

            private global::System.Data.DataColumn columnLi25;

            private global::System.Data.DataColumn columnLi26;

            private global::System.Data.DataColumn columnLi27;

            private global::System.Data.DataColumn columnLi28;

            private global::System.Data.DataColumn columnLi29;

            private global::System.Data.DataColumn columnLi30;

            private global::System.Data.DataColumn columnLi31;

            private global::System.Data.DataColumn columnLi32;

            private global::System.Data.DataColumn columnLi33;

            private global::System.Data.DataColumn columnLi34;

            private global::System.Data.DataColumn columnLi35;

            private global::System.Data.DataColumn columnLi36;

            private global::System.Data.DataColumn columnLi37;

            private global::System.Data.DataColumn columnLi38;

            private global::System.Data.DataColumn columnLi39;

            private global::System.Data.DataColumn columnLi40;

            private global::System.Data.DataColumn columnLi41;

            private global::System.Data.DataColumn columnLi42;

            private global::System.Data.DataColumn columnLi43;

            private global::System.Data.DataColumn columnLi44;

            private global::System.Data.DataColumn columnLi45;

            private global::System.Data.DataColumn columnLi46;

            private global::System.Data.DataColumn columnLi47;

            private global::System.Data.DataColumn columnLi48;

            private global::System.Data.DataColumn columnLi49;

            private global::System.Data.DataColumn columnLi50;

            private global::System.Data.DataColumn columnLi51;

            private global::System.Data.DataColumn columnLi52;

            private global::System.Data.DataColumn columnLi53;

            private global::System.Data.DataColumn columnLi54;

            private global::System.Data.DataColumn columnLi55;

            private global::System.Data.DataColumn columnLv01;

            private global::System.Data.DataColumn columnLv02;

            private global::System.Data.DataColumn columnLv03;

            private global::System.Data.DataColumn columnLv04;

            private global::System.Data.DataColumn columnLv05;

            private global::System.Data.DataColumn columnLv06;

            private global::System.Data.DataColumn columnLv07;

            private global::System.Data.DataColumn columnLv08;

            private global::System.Data.DataColumn columnLv09;

            private global::System.Data.DataColumn columnLv10;

            private global::System.Data.DataColumn columnLv11;

            private global::System.Data.DataColumn columnLv12;

            private global::System.Data.DataColumn columnLv13;

            private global::System.Data.DataColumn columnLv14;

            private global::System.Data.DataColumn columnLv15;

            private global::System.Data.DataColumn columnLv16;

            private global::System.Data.DataColumn columnLv17;

            private global::System.Data.DataColumn columnLv18;

            private global::System.Data.DataColumn columnLv19;

            private global::System.Data.DataColumn columnLv20;

            private global::System.Data.DataColumn columnLv21;

            private global::System.Data.DataColumn columnLv22;

            private global::System.Data.DataColumn columnLv23;

            private global::System.Data.DataColumn columnLv24;

            private global::System.Data.DataColumn columnLv25;

            private global::System.Data.DataColumn columnLv26;

            private global::System.Data.DataColumn columnLv27;

            private global::System.Data.DataColumn columnLv28;

            private global::System.Data.DataColumn columnLv29;

            private global::System.Data.DataColumn columnLv30;

            private global::System.Data.DataColumn columnLv31;

            private global::System.Data.DataColumn columnLv32;

            private global::System.Data.DataColumn columnLv33;

            private global::System.Data.DataColumn columnLv34;

            private global::System.Data.DataColumn columnLv35;

            private global::System.Data.DataColumn columnLv36;

            private global::System.Data.DataColumn columnLv37;

            private global::System.Data.DataColumn columnLv38;

            private global::System.Data.DataColumn columnLv39;

            private global::System.Data.DataColumn columnLv40;

            private global::System.Data.DataColumn columnLv41;

            private global::System.Data.DataColumn columnLv42;

            private global::System.Data.DataColumn columnLv43;

            private global::System.Data.DataColumn columnLv44;

            private global::System.Data.DataColumn columnLv45;

            private global::System.Data.DataColumn columnLv46;

            private global::System.Data.DataColumn columnLv47;

            private global::System.Data.DataColumn columnLv48;

            private global::System.Data.DataColumn columnLv49;

            private global::System.Data.DataColumn columnLv50;

            private global::System.Data.DataColumn columnLv51;

            private global::System.Data.DataColumn columnLv52;

            private global::System.Data.DataColumn columnLv53;

            private global::System.Data.DataColumn columnLv54;

            private global::System.Data.DataColumn columnLv55;

            private global::System.Data.DataColumn columnLi261;

            private global::System.Data.DataColumn columnLi262;

            private global::System.Data.DataColumn columnLi263;

            private global::System.Data.DataColumn columnLi264;

            private global::System.Data.DataColumn columnLi265;

            private global::System.Data.DataColumn columnLv261;

            private global::System.Data.DataColumn columnLv262;

            private global::System.Data.DataColumn columnLv263;

            private global::System.Data.DataColumn columnLv264;

            private global::System.Data.DataColumn columnLv265;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
                this.columnEmpNo = base.Columns["EmpNo"];
                this.columnConsultant = base.Columns["Consultant"];
                this.columnPosition = base.Columns["Position"];
                this.columnDepartment = base.Columns["Department"];
                this.columnDate = base.Columns["Date"];
                this.columnShift = base.Columns["Shift"];
                this.columnPayType = base.Columns["PayType"];
                this.columnAhH1 = base.Columns["AHH1"];
                this.columnAhH2 = base.Columns["AHH2"];
                this.columnAhH3 = base.Columns["AHH3"];
                this.columnAhH4 = base.Columns["AHH4"];
                this.columnAhH5 = base.Columns["AHH5"];
                this.columnAhH6 = base.Columns["AHH6"];
                this.columnHaH1 = base.Columns["HAH1"];
                this.columnHaH2 = base.Columns["HAH2"];
                this.columnHaH3 = base.Columns["HAH3"];
                this.columnHaH4 = base.Columns["HAH4"];
                this.columnHaH5 = base.Columns["HAH5"];
                this.columnHaH6 = base.Columns["HAH6"];
                this.columnAmH1 = base.Columns["AMH1"];
                this.columnAmH2 = base.Columns["AMH2"];
                this.columnAmH3 = base.Columns["AMH3"];
                this.columnAmH4 = base.Columns["AMH4"];
                this.columnAmH5 = base.Columns["AMH5"];
                this.columnAmH6 = base.Columns["AMH6"];
                this.columnHmH1 = base.Columns["HMH1"];
                this.columnHmH2 = base.Columns["HMH2"];
                this.columnHmH3 = base.Columns["HMH3"];
                this.columnHmH4 = base.Columns["HMH4"];
                this.columnHmH5 = base.Columns["HMH5"];
                this.columnHmH6 = base.Columns["HMH6"];
                this.columnPtH1 = base.Columns["PTH1"];
                this.columnPtH2 = base.Columns["PTH2"];
                this.columnPtH3 = base.Columns["PTH3"];
                this.columnPtH4 = base.Columns["PTH4"];
                this.columnPtH5 = base.Columns["PTH5"];
                this.columnPtH6 = base.Columns["PTH6"];
                this.columnOtH1 = base.Columns["OTH1"];
                this.columnOtH2 = base.Columns["OTH2"];
                this.columnOtH3 = base.Columns["OTH3"];
                this.columnOtH4 = base.Columns["OTH4"];
                this.columnOtH5 = base.Columns["OTH5"];
                this.columnOtH6 = base.Columns["OTH6"];
                this.columnLvH1 = base.Columns["LVH1"];
                this.columnLvH2 = base.Columns["LVH2"];
                this.columnLvH3 = base.Columns["LVH3"];
                this.columnLvH4 = base.Columns["LVH4"];
                this.columnLvH5 = base.Columns["LVH5"];
                this.columnLvH6 = base.Columns["LVH6"];
                this.columnOdH1 = base.Columns["ODH1"];
                this.columnOdH2 = base.Columns["ODH2"];
                this.columnOdH3 = base.Columns["ODH3"];
                this.columnOdH4 = base.Columns["ODH4"];
                this.columnOdH5 = base.Columns["ODH5"];
                this.columnOdH6 = base.Columns["ODH6"];
                this.columnAi01 = base.Columns["AI01"];
                this.columnAi02 = base.Columns["AI02"];
                this.columnAi03 = base.Columns["AI03"];
                this.columnAi04 = base.Columns["AI04"];
                this.columnAi05 = base.Columns["AI05"];
                this.columnAi06 = base.Columns["AI06"];
                this.columnAi07 = base.Columns["AI07"];
                this.columnAi08 = base.Columns["AI08"];
                this.columnAi09 = base.Columns["AI09"];
                this.columnAi10 = base.Columns["AI10"];
                this.columnAi11 = base.Columns["AI11"];
                this.columnAi12 = base.Columns["AI12"];
                this.columnAi13 = base.Columns["AI13"];
                this.columnAi14 = base.Columns["AI14"];
                this.columnAi15 = base.Columns["AI15"];
                this.columnAi16 = base.Columns["AI16"];
                this.columnAi17 = base.Columns["AI17"];
                this.columnAi18 = base.Columns["AI18"];
                this.columnAi19 = base.Columns["AI19"];
                this.columnAi20 = base.Columns["AI20"];
                this.columnAi21 = base.Columns["AI21"];
                this.columnAi22 = base.Columns["AI22"];
                this.columnAi23 = base.Columns["AI23"];
                this.columnAi24 = base.Columns["AI24"];
                this.columnAi25 = base.Columns["AI25"];
                this.columnAi26 = base.Columns["AI26"];
                this.columnAi27 = base.Columns["AI27"];
                this.columnAi28 = base.Columns["AI28"];
                this.columnAi29 = base.Columns["AI29"];
                this.columnAi30 = base.Columns["AI30"];
                this.columnAi31 = base.Columns["AI31"];
                this.columnHi01 = base.Columns["HI01"];
                this.columnHi02 = base.Columns["HI02"];
                this.columnHi03 = base.Columns["HI03"];
                this.columnHi04 = base.Columns["HI04"];
                this.columnHi05 = base.Columns["HI05"];
                this.columnHi06 = base.Columns["HI06"];
                this.columnHi07 = base.Columns["HI07"];
                this.columnHi08 = base.Columns["HI08"];
                this.columnHi09 = base.Columns["HI09"];
                this.columnHi10 = base.Columns["HI10"];
                this.columnHi11 = base.Columns["HI11"];
                this.columnHi12 = base.Columns["HI12"];
                this.columnHi13 = base.Columns["HI13"];
                this.columnHi14 = base.Columns["HI14"];
                this.columnHi15 = base.Columns["HI15"];
                this.columnHi16 = base.Columns["HI16"];
                this.columnHi17 = base.Columns["HI17"];
                this.columnHi18 = base.Columns["HI18"];
                this.columnHi19 = base.Columns["HI19"];
                this.columnHi20 = base.Columns["HI20"];
                this.columnHi21 = base.Columns["HI21"];
                this.columnHi22 = base.Columns["HI22"];
                this.columnHi23 = base.Columns["HI23"];
                this.columnHi24 = base.Columns["HI24"];
                this.columnHi25 = base.Columns["HI25"];
                this.columnHi26 = base.Columns["HI26"];
                this.columnHi27 = base.Columns["HI27"];
                this.columnHi28 = base.Columns["HI28"];
                this.columnHi29 = base.Columns["HI29"];
                this.columnHi30 = base.Columns["HI30"];
                this.columnHi31 = base.Columns["HI31"];
                this.columnMi01 = base.Columns["MI01"];
                this.columnMi02 = base.Columns["MI02"];
                this.columnMi03 = base.Columns["MI03"];
                this.columnMi04 = base.Columns["MI04"];
                this.columnMi05 = base.Columns["MI05"];
                this.columnMi06 = base.Columns["MI06"];
                this.columnMi07 = base.Columns["MI07"];
                this.columnMi08 = base.Columns["MI08"];
                this.columnMi09 = base.Columns["MI09"];
                this.columnMi10 = base.Columns["MI10"];
                this.columnMi11 = base.Columns["MI11"];
                this.columnMi12 = base.Columns["MI12"];
                this.columnMi13 = base.Columns["MI13"];
                this.columnMi14 = base.Columns["MI14"];
                this.columnMi15 = base.Columns["MI15"];
                this.columnMi16 = base.Columns["MI16"];
                this.columnMi17 = base.Columns["MI17"];
                this.columnMi18 = base.Columns["MI18"];
                this.columnMi19 = base.Columns["MI19"];
                this.columnMi20 = base.Columns["MI20"];
                this.columnMi21 = base.Columns["MI21"];
                this.columnMi22 = base.Columns["MI22"];
                this.columnMi23 = base.Columns["MI23"];
                this.columnMi24 = base.Columns["MI24"];
                this.columnMi25 = base.Columns["MI25"];
                this.columnMi26 = base.Columns["MI26"];
                this.columnMi27 = base.Columns["MI27"];
                this.columnMi28 = base.Columns["MI28"];
                this.columnMi29 = base.Columns["MI29"];
                this.columnMi30 = base.Columns["MI30"];
                this.columnMi31 = base.Columns["MI31"];
                this.columnPi01 = base.Columns["PI01"];
                this.columnPi02 = base.Columns["PI02"];
                this.columnPi03 = base.Columns["PI03"];
                this.columnPi04 = base.Columns["PI04"];
                this.columnPi05 = base.Columns["PI05"];
                this.columnPi06 = base.Columns["PI06"];
                this.columnPi07 = base.Columns["PI07"];
                this.columnPi08 = base.Columns["PI08"];
                this.columnPi09 = base.Columns["PI09"];
                this.columnPi10 = base.Columns["PI10"];
                this.columnPi11 = base.Columns["PI11"];
                this.columnPi12 = base.Columns["PI12"];
                this.columnPi13 = base.Columns["PI13"];
                this.columnPi14 = base.Columns["PI14"];
                this.columnPi15 = base.Columns["PI15"];
                this.columnPi16 = base.Columns["PI16"];
                this.columnPi17 = base.Columns["PI17"];
                this.columnPi18 = base.Columns["PI18"];
                this.columnPi19 = base.Columns["PI19"];
                this.columnPi20 = base.Columns["PI20"];
                this.columnPi21 = base.Columns["PI21"];
                this.columnPi22 = base.Columns["PI22"];
                this.columnPi23 = base.Columns["PI23"];
                this.columnPi24 = base.Columns["PI24"];
                this.columnPi25 = base.Columns["PI25"];
                this.columnPi26 = base.Columns["PI26"];
                this.columnPi27 = base.Columns["PI27"];
                this.columnPi28 = base.Columns["PI28"];
                this.columnPi29 = base.Columns["PI29"];
                this.columnPi30 = base.Columns["PI30"];
                this.columnPi31 = base.Columns["PI31"];
                this.columnOi01 = base.Columns["OI01"];
                this.columnOi02 = base.Columns["OI02"];
                this.columnOi03 = base.Columns["OI03"];
                this.columnOi04 = base.Columns["OI04"];
                this.columnOi05 = base.Columns["OI05"];
                this.columnOi06 = base.Columns["OI06"];
                this.columnOi07 = base.Columns["OI07"];
                this.columnOi08 = base.Columns["OI08"];
                this.columnOi09 = base.Columns["OI09"];
                this.columnOi10 = base.Columns["OI10"];
                this.columnOi11 = base.Columns["OI11"];
                this.columnOi12 = base.Columns["OI12"];
                this.columnOi13 = base.Columns["OI13"];
                this.columnOi14 = base.Columns["OI14"];
                this.columnOi15 = base.Columns["OI15"];
                this.columnOi16 = base.Columns["OI16"];
                this.columnOi17 = base.Columns["OI17"];
                this.columnOi18 = base.Columns["OI18"];
                this.columnOi19 = base.Columns["OI19"];
                this.columnOi20 = base.Columns["OI20"];
                this.columnOi21 = base.Columns["OI21"];
                this.columnOi22 = base.Columns["OI22"];
                this.columnOi23 = base.Columns["OI23"];
                this.columnOi24 = base.Columns["OI24"];
                this.columnOi25 = base.Columns["OI25"];
                this.columnOi26 = base.Columns["OI26"];
                this.columnOi27 = base.Columns["OI27"];
                this.columnOi28 = base.Columns["OI28"];
                this.columnOi29 = base.Columns["OI29"];
                this.columnOi30 = base.Columns["OI30"];
                this.columnOi31 = base.Columns["OI31"];
                this.columnLi01 = base.Columns["LI01"];
                this.columnLi02 = base.Columns["LI02"];
                this.columnLi03 = base.Columns["LI03"];
                this.columnLi04 = base.Columns["LI04"];
                this.columnLi05 = base.Columns["LI05"];
                this.columnLi06 = base.Columns["LI06"];
                this.columnLi07 = base.Columns["LI07"];
                this.columnLi08 = base.Columns["LI08"];
                this.columnLi09 = base.Columns["LI09"];
                this.columnLi10 = base.Columns["LI10"];
                this.columnLi11 = base.Columns["LI11"];
                this.columnLi12 = base.Columns["LI12"];
                this.columnLi13 = base.Columns["LI13"];
                this.columnLi14 = base.Columns["LI14"];
                this.columnLi15 = base.Columns["LI15"];
                this.columnLi16 = base.Columns["LI16"];
                this.columnLi17 = base.Columns["LI17"];
                this.columnLi18 = base.Columns["LI18"];
                this.columnLi19 = base.Columns["LI19"];
                this.columnLi20 = base.Columns["LI20"];
                this.columnLi21 = base.Columns["LI21"];
                this.columnLi22 = base.Columns["LI22"];
                this.columnLi23 = base.Columns["LI23"];
                this.columnLi24 = base.Columns["LI24"];
                this.columnLi25 = base.Columns["LI25"];
                this.columnLi26 = base.Columns["LI26"];
                this.columnLi27 = base.Columns["LI27"];
                this.columnLi28 = base.Columns["LI28"];
                this.columnLi29 = base.Columns["LI29"];
                this.columnLi30 = base.Columns["LI30"];
                this.columnLi31 = base.Columns["LI31"];
                this.columnLi32 = base.Columns["LI32"];
                this.columnLi33 = base.Columns["LI33"];
                this.columnLi34 = base.Columns["LI34"];
                this.columnLi35 = base.Columns["LI35"];
                this.columnLi36 = base.Columns["LI36"];
                this.columnLi37 = base.Columns["LI37"];
                this.columnLi38 = base.Columns["LI38"];
                this.columnLi39 = base.Columns["LI39"];
                this.columnLi40 = base.Columns["LI40"];
                this.columnLi41 = base.Columns["LI41"];
                this.columnLi42 = base.Columns["LI42"];
                this.columnLi43 = base.Columns["LI43"];
                this.columnLi44 = base.Columns["LI44"];
                this.columnLi45 = base.Columns["LI45"];
                this.columnLi46 = base.Columns["LI46"];
                this.columnLi47 = base.Columns["LI47"];
                this.columnLi48 = base.Columns["LI48"];
                this.columnLi49 = base.Columns["LI49"];
                this.columnLi50 = base.Columns["LI50"];
                this.columnLi51 = base.Columns["LI51"];
                this.columnLi52 = base.Columns["LI52"];
                this.columnLi53 = base.Columns["LI53"];
                this.columnLi54 = base.Columns["LI54"];
                this.columnLi55 = base.Columns["LI55"];
                this.columnLv01 = base.Columns["LV01"];
                this.columnLv02 = base.Columns["LV02"];
                this.columnLv03 = base.Columns["LV03"];
                this.columnLv04 = base.Columns["LV04"];
                this.columnLv05 = base.Columns["LV05"];
                this.columnLv06 = base.Columns["LV06"];
                this.columnLv07 = base.Columns["LV07"];
                this.columnLv08 = base.Columns["LV08"];
                this.columnLv09 = base.Columns["LV09"];
                this.columnLv10 = base.Columns["LV10"];
                this.columnLv11 = base.Columns["LV11"];
                this.columnLv12 = base.Columns["LV12"];
                this.columnLv13 = base.Columns["LV13"];
                this.columnLv14 = base.Columns["LV14"];
                this.columnLv15 = base.Columns["LV15"];
                this.columnLv16 = base.Columns["LV16"];
                this.columnLv17 = base.Columns["LV17"];
                this.columnLv18 = base.Columns["LV18"];
                this.columnLv19 = base.Columns["LV19"];
                this.columnLv20 = base.Columns["LV20"];
                this.columnLv21 = base.Columns["LV21"];
                this.columnLv22 = base.Columns["LV22"];
                this.columnLv23 = base.Columns["LV23"];
                this.columnLv24 = base.Columns["LV24"];
                this.columnLv25 = base.Columns["LV25"];
                this.columnLv26 = base.Columns["LV26"];
                this.columnLv27 = base.Columns["LV27"];
                this.columnLv28 = base.Columns["LV28"];
                this.columnLv29 = base.Columns["LV29"];
                this.columnLv30 = base.Columns["LV30"];
                this.columnLv31 = base.Columns["LV31"];
                this.columnLv32 = base.Columns["LV32"];
                this.columnLv33 = base.Columns["LV33"];
                this.columnLv34 = base.Columns["LV34"];
                this.columnLv35 = base.Columns["LV35"];
                this.columnLv36 = base.Columns["LV36"];
                this.columnLv37 = base.Columns["LV37"];
                this.columnLv38 = base.Columns["LV38"];
                this.columnLv39 = base.Columns["LV39"];
                this.columnLv40 = base.Columns["LV40"];
                this.columnLv41 = base.Columns["LV41"];
                this.columnLv42 = base.Columns["LV42"];
                this.columnLv43 = base.Columns["LV43"];
                this.columnLv44 = base.Columns["LV44"];
                this.columnLv45 = base.Columns["LV45"];
                this.columnLv46 = base.Columns["LV46"];
                this.columnLv47 = base.Columns["LV47"];
                this.columnLv48 = base.Columns["LV48"];
                this.columnLv49 = base.Columns["LV49"];
                this.columnLv50 = base.Columns["LV50"];
                this.columnLv51 = base.Columns["LV51"];
                this.columnLv52 = base.Columns["LV52"];
                this.columnLv53 = base.Columns["LV53"];
                this.columnLv54 = base.Columns["LV54"];
                this.columnLv55 = base.Columns["LV55"];
                this.columnLi261 = base.Columns["LI261"];
                this.columnLi262 = base.Columns["LI262"];
                this.columnLi263 = base.Columns["LI263"];
                this.columnLi264 = base.Columns["LI264"];
                this.columnLi265 = base.Columns["LI265"];
                this.columnLv261 = base.Columns["LV261"];
                this.columnLv262 = base.Columns["LV262"];
                this.columnLv263 = base.Columns["LV263"];
                this.columnLv264 = base.Columns["LV264"];
                this.columnLv265 = base.Columns["LV265"];
            }
        }
    }
}

#pragma warning restore 1591
