#pragma warning disable 1591

namespace EasyPay.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReports : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtManpowerDataTable : global::System.Data.TypedTableBase<dtManpowerRow> {
            
            private global::System.Data.DataColumn manpowerColumn001;
            
            private global::System.Data.DataColumn manpowerColumn002;
            
            private global::System.Data.DataColumn manpowerColumn003;
            
            private global::System.Data.DataColumn manpowerColumn004;
            
            private global::System.Data.DataColumn manpowerColumn005;
            
            private global::System.Data.DataColumn manpowerColumn006;
            
            private global::System.Data.DataColumn manpowerColumn007;
            
            private global::System.Data.DataColumn manpowerColumn008;
            
            private global::System.Data.DataColumn manpowerColumn009;
            
            private global::System.Data.DataColumn manpowerColumn010;
            
            private global::System.Data.DataColumn manpowerColumn011;
            
            private global::System.Data.DataColumn manpowerColumn012;
            
            private global::System.Data.DataColumn manpowerColumn013;
            
            private global::System.Data.DataColumn manpowerColumn014;
            
            private global::System.Data.DataColumn manpowerColumn015;
            
            private global::System.Data.DataColumn manpowerColumn016;
            
            private global::System.Data.DataColumn manpowerColumn017;
            
            private global::System.Data.DataColumn manpowerColumn018;
            
            private global::System.Data.DataColumn manpowerColumn019;
            
            private global::System.Data.DataColumn manpowerColumn020;
            
            private global::System.Data.DataColumn manpowerColumn021;
            
            private global::System.Data.DataColumn manpowerColumn022;
            
            private global::System.Data.DataColumn manpowerColumn023;
            
            private global::System.Data.DataColumn manpowerColumn024;
            
            private global::System.Data.DataColumn manpowerColumn025;
            
            private global::System.Data.DataColumn manpowerColumn026;
            
            private global::System.Data.DataColumn manpowerColumn027;
            
            private global::System.Data.DataColumn manpowerColumn028;
            
            private global::System.Data.DataColumn manpowerColumn029;
            
            private global::System.Data.DataColumn manpowerColumn030;
            
            private global::System.Data.DataColumn manpowerColumn031;
            
            private global::System.Data.DataColumn manpowerColumn032;
            
            private global::System.Data.DataColumn manpowerColumn033;
            
            private global::System.Data.DataColumn manpowerColumn034;
            
            private global::System.Data.DataColumn manpowerColumn035;
            
            private global::System.Data.DataColumn manpowerColumn036;
            
            private global::System.Data.DataColumn manpowerColumn037;
            
            private global::System.Data.DataColumn manpowerColumn038;
            
            private global::System.Data.DataColumn manpowerColumn039;
            
            private global::System.Data.DataColumn manpowerColumn040;
            
            private global::System.Data.DataColumn manpowerColumn041;
            
            private global::System.Data.DataColumn manpowerColumn042;
            
            private global::System.Data.DataColumn manpowerColumn043;
            
            private global::System.Data.DataColumn manpowerColumn044;
            
            private global::System.Data.DataColumn manpowerColumn045;
            
            private global::System.Data.DataColumn manpowerColumn046;
            
            private global::System.Data.DataColumn manpowerColumn047;
            
            private global::System.Data.DataColumn manpowerColumn048;
            
            private global::System.Data.DataColumn manpowerColumn049;
            
            private global::System.Data.DataColumn manpowerColumn050;
            
            private global::System.Data.DataColumn manpowerColumn051;
            
            private global::System.Data.DataColumn manpowerColumn052;
            
            private global::System.Data.DataColumn manpowerColumn053;
            
            private global::System.Data.DataColumn manpowerColumn054;
            
            private global::System.Data.DataColumn manpowerColumn055;
            
            private global::System.Data.DataColumn manpowerColumn056;
            
            private global::System.Data.DataColumn manpowerColumn057;
            
            private global::System.Data.DataColumn manpowerColumn058;
            
            private global::System.Data.DataColumn manpowerColumn059;
            
            private global::System.Data.DataColumn manpowerColumn060;
            
            private global::System.Data.DataColumn manpowerColumn061;
            
            private global::System.Data.DataColumn manpowerColumn062;
            
            private global::System.Data.DataColumn manpowerColumn063;
            
            private global::System.Data.DataColumn manpowerColumn064;
            
            private global::System.Data.DataColumn manpowerColumn065;
            
            private global::System.Data.DataColumn manpowerColumn066;
            
            private global::System.Data.DataColumn manpowerColumn067;
            
            private global::System.Data.DataColumn manpowerColumn068;
            
            private global::System.Data.DataColumn manpowerColumn069;
            
            private global::System.Data.DataColumn manpowerColumn070;
            
            private global::System.Data.DataColumn manpowerColumn071;
            
            private global::System.Data.DataColumn manpowerColumn072;
            
            private global::System.Data.DataColumn manpowerColumn073;
            
            private global::System.Data.DataColumn manpowerColumn074;
            
            private global::System.Data.DataColumn manpowerColumn075;
            
            private global::System.Data.DataColumn manpowerColumn076;
            
            private global::System.Data.DataColumn manpowerColumn077;
            
            private global::System.Data.DataColumn manpowerColumn078;
            
            private global::System.Data.DataColumn manpowerColumn079;
            
            private global::System.Data.DataColumn manpowerColumn080;
            
            private global::System.Data.DataColumn manpowerColumn081;
            
            private global::System.Data.DataColumn manpowerColumn082;
            
            private global::System.Data.DataColumn manpowerColumn083;
            
            private global::System.Data.DataColumn manpowerColumn084;
            
            private global::System.Data.DataColumn manpowerColumn085;
            
            private global::System.Data.DataColumn manpowerColumn086;
            
            private global::System.Data.DataColumn manpowerColumn087;
            
            private global::System.Data.DataColumn manpowerColumn088;
            
            private global::System.Data.DataColumn manpowerColumn089;
            
            private global::System.Data.DataColumn manpowerColumn090;
            
            private global::System.Data.DataColumn manpowerColumn091;
            
            private global::System.Data.DataColumn manpowerColumn092;
            
            private global::System.Data.DataColumn manpowerColumn093;
            
            private global::System.Data.DataColumn manpowerColumn094;
            
            private global::System.Data.DataColumn manpowerColumn095;
            
            private global::System.Data.DataColumn manpowerColumn096;
            
            private global::System.Data.DataColumn manpowerColumn097;
            
            private global::System.Data.DataColumn manpowerColumn098;
            
            private global::System.Data.DataColumn manpowerColumn099;
            
            private global::System.Data.DataColumn manpowerColumn100;
            
            private global::System.Data.DataColumn manpowerColumn101;
            
            private global::System.Data.DataColumn manpowerColumn102;
            
            private global::System.Data.DataColumn manpowerColumn103;
            
            private global::System.Data.DataColumn manpowerColumn104;
            
            private global::System.Data.DataColumn manpowerColumn105;
            
            private global::System.Data.DataColumn manpowerColumn106;
            
            private global::System.Data.DataColumn manpowerColumn107;
            
            private global::System.Data.DataColumn manpowerColumn108;
            
            private global::System.Data.DataColumn manpowerColumn109;
            
            private global::System.Data.DataColumn manpowerColumn110;
            
            private global::System.Data.DataColumn manpowerColumn111;
            
            private global::System.Data.DataColumn manpowerColumn112;
            
            private global::System.Data.DataColumn manpowerColumn113;
            
            private global::System.Data.DataColumn manpowerColumn114;
            
            private global::System.Data.DataColumn manpowerColumn115;
            
            private global::System.Data.DataColumn manpowerColumn116;
            
            private global::System.Data.DataColumn manpowerColumn117;
            
            private global::System.Data.DataColumn manpowerColumn118;
            
            private global::System.Data.DataColumn manpowerColumn119;
            
            private global::System.Data.DataColumn manpowerColumn120;
            
            private global::System.Data.DataColumn manpowerColumn121;
            
            private global::System.Data.DataColumn manpowerColumn122;
            
            private global::System.Data.DataColumn manpowerColumn123;
            
            private global::System.Data.DataColumn manpowerColumn124;
            
            private global::System.Data.DataColumn manpowerColumn125;
            
            private global::System.Data.DataColumn manpowerColumn126;
            
            private global::System.Data.DataColumn manpowerColumn127;
            
            private global::System.Data.DataColumn manpowerColumn128;
            
            private global::System.Data.DataColumn manpowerColumn129;
            
            private global::System.Data.DataColumn manpowerColumn130;
            
            private global::System.Data.DataColumn manpowerColumn131;
            
            private global::System.Data.DataColumn manpowerColumn132;
            
            private global::System.Data.DataColumn manpowerColumn133;
            
            private global::System.Data.DataColumn manpowerColumn134;
            
            private global::System.Data.DataColumn manpowerColumn135;
            
            private global::System.Data.DataColumn manpowerColumn136;
            
            private global::System.Data.DataColumn manpowerColumn137;
            
            private global::System.Data.DataColumn manpowerColumn138;
            
            private global::System.Data.DataColumn manpowerColumn139;
            
            private global::System.Data.DataColumn manpowerColumn140;
            
            private global::System.Data.DataColumn manpowerColumn141;
            
            private global::System.Data.DataColumn manpowerColumn142;
            
            private global::System.Data.DataColumn manpowerColumn143;
            
            private global::System.Data.DataColumn manpowerColumn144;
            
            private global::System.Data.DataColumn manpowerColumn145;
            
            private global::System.Data.DataColumn manpowerColumn146;
            
            private global::System.Data.DataColumn manpowerColumn147;
            
            private global::System.Data.DataColumn manpowerColumn148;
            
            private global::System.Data.DataColumn manpowerColumn149;
            
            private global::System.Data.DataColumn manpowerColumn150;
            
            private global::System.Data.DataColumn manpowerColumn151;
            
            private global::System.Data.DataColumn manpowerColumn152;
            
            private global::System.Data.DataColumn manpowerColumn153;
            
            private global::System.Data.DataColumn manpowerColumn154;
            
            private global::System.Data.DataColumn manpowerColumn155;
            
            private global::System.Data.DataColumn manpowerColumn156;
            
            private global::System.Data.DataColumn manpowerColumn157;
            
            private global::System.Data.DataColumn manpowerColumn158;
            
            private global::System.Data.DataColumn manpowerColumn159;
            
            private global::System.Data.DataColumn manpowerColumn160;
            
            private global::System.Data.DataColumn manpowerColumn161;
            
            private global::System.Data.DataColumn manpowerColumn162;
            
            private global::System.Data.DataColumn manpowerColumn163;
            
            private global::System.Data.DataColumn manpowerColumn164;
            
            private global::System.Data.DataColumn manpowerColumn165;
            
            private global::System.Data.DataColumn manpowerColumn166;
            
            private global::System.Data.DataColumn manpowerColumn167;
            
            private global::System.Data.DataColumn manpowerColumn168;
            
            private global::System.Data.DataColumn manpowerColumn169;
            
            private global::System.Data.DataColumn manpowerColumn170;
            
            private global::System.Data.DataColumn manpowerColumn171;
            
            private global::System.Data.DataColumn manpowerColumn172;
            
            private global::System.Data.DataColumn manpowerColumn173;
            
            private global::System.Data.DataColumn manpowerColumn174;
            
            private global::System.Data.DataColumn manpowerColumn175;
            
            private global::System.Data.DataColumn manpowerColumn176;
            
            private global::System.Data.DataColumn manpowerColumn177;
            
            private global::System.Data.DataColumn manpowerColumn178;
            
            private global::System.Data.DataColumn manpowerColumn179;
            
            private global::System.Data.DataColumn manpowerColumn180;
            
            private global::System.Data.DataColumn manpowerColumn181;
            
            private global::System.Data.DataColumn manpowerColumn182;
            
            private global::System.Data.DataColumn manpowerColumn183;
            
            private global::System.Data.DataColumn manpowerColumn184;
            
            private global::System.Data.DataColumn manpowerColumn185;
            
            private global::System.Data.DataColumn manpowerColumn186;
            
            private global::System.Data.DataColumn manpowerColumn187;
            
            private global::System.Data.DataColumn manpowerColumn188;
            
            private global::System.Data.DataColumn manpowerColumn189;
            
            private global::System.Data.DataColumn manpowerColumn190;
            
            private global::System.Data.DataColumn manpowerColumn191;
            
            private global::System.Data.DataColumn manpowerColumn192;
            
            private global::System.Data.DataColumn manpowerColumn193;
            
            private global::System.Data.DataColumn manpowerColumn194;
            
            private global::System.Data.DataColumn manpowerColumn195;
            
            private global::System.Data.DataColumn manpowerColumn196;
            
            private global::System.Data.DataColumn manpowerColumn197;
            
            private global::System.Data.DataColumn manpowerColumn198;
            
            private global::System.Data.DataColumn manpowerColumn199;
            
            private global::System.Data.DataColumn manpowerColumn200;
            
            private global::System.Data.DataColumn manpowerColumn201;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
                this.manpowerColumn001 = base.Columns[StringTable.jj(143519597)];
                this.manpowerColumn002 = base.Columns[StringTable.jj(143529921)];
                this.manpowerColumn003 = base.Columns[StringTable.jj(143529939)];
                this.manpowerColumn004 = base.Columns[StringTable.jj(143529901)];
                this.manpowerColumn005 = base.Columns[StringTable.jj(143529919)];
                this.manpowerColumn006 = base.Columns[StringTable.jj(143529865)];
                this.manpowerColumn007 = base.Columns[StringTable.jj(143529883)];
                this.manpowerColumn008 = base.Columns[StringTable.jj(143529589)];
                this.manpowerColumn009 = base.Columns[StringTable.jj(143529543)];
                this.manpowerColumn010 = base.Columns[StringTable.jj(143529553)];
                this.manpowerColumn011 = base.Columns[StringTable.jj(143529507)];
                this.manpowerColumn012 = base.Columns[StringTable.jj(143529532)];
                this.manpowerColumn013 = base.Columns[StringTable.jj(143529481)];
                this.manpowerColumn014 = base.Columns[StringTable.jj(143529498)];
                this.manpowerColumn015 = base.Columns[StringTable.jj(143529719)];
                this.manpowerColumn016 = base.Columns[StringTable.jj(143529664)];
                this.manpowerColumn017 = base.Columns[StringTable.jj(143529693)];
                this.manpowerColumn018 = base.Columns[StringTable.jj(143529646)];
                this.manpowerColumn019 = base.Columns[StringTable.jj(143529659)];
                this.manpowerColumn020 = base.Columns[StringTable.jj(143529620)];
                this.manpowerColumn021 = base.Columns[StringTable.jj(143529313)];
                this.manpowerColumn022 = base.Columns[StringTable.jj(143529330)];
                this.manpowerColumn023 = base.Columns[StringTable.jj(143529295)];
                this.manpowerColumn024 = base.Columns[StringTable.jj(143529304)];
                this.manpowerColumn025 = base.Columns[StringTable.jj(143529269)];
                this.manpowerColumn026 = base.Columns[StringTable.jj(143529222)];
                this.manpowerColumn027 = base.Columns[StringTable.jj(143529235)];
                this.manpowerColumn028 = base.Columns[StringTable.jj(143529452)];
                this.manpowerColumn029 = base.Columns[StringTable.jj(143529465)];
                this.manpowerColumn030 = base.Columns[StringTable.jj(143529418)];
                this.manpowerColumn031 = base.Columns[StringTable.jj(143529383)];
                this.manpowerColumn032 = base.Columns[StringTable.jj(143529392)];
                this.manpowerColumn033 = base.Columns[StringTable.jj(143529357)];
                this.manpowerColumn034 = base.Columns[StringTable.jj(143529374)];
                this.manpowerColumn035 = base.Columns[StringTable.jj(143529067)];
                this.manpowerColumn036 = base.Columns[StringTable.jj(143529028)];
                this.manpowerColumn037 = base.Columns[StringTable.jj(143529041)];
                this.manpowerColumn038 = base.Columns[StringTable.jj(143528994)];
                this.manpowerColumn039 = base.Columns[StringTable.jj(143529023)];
                this.manpowerColumn040 = base.Columns[StringTable.jj(143528968)];
                this.manpowerColumn041 = base.Columns[StringTable.jj(143529189)];
                this.manpowerColumn042 = base.Columns[StringTable.jj(143529206)];
                this.manpowerColumn043 = base.Columns[StringTable.jj(143529155)];
                this.manpowerColumn044 = base.Columns[StringTable.jj(143529180)];
                this.manpowerColumn045 = base.Columns[StringTable.jj(143529129)];
                this.manpowerColumn046 = base.Columns[StringTable.jj(143529146)];
                this.manpowerColumn047 = base.Columns[StringTable.jj(143529111)];
                this.manpowerColumn048 = base.Columns[StringTable.jj(143528800)];
                this.manpowerColumn049 = base.Columns[StringTable.jj(143528829)];
                this.manpowerColumn050 = base.Columns[StringTable.jj(143528782)];
                this.manpowerColumn051 = base.Columns[StringTable.jj(143528795)];
                this.manpowerColumn052 = base.Columns[StringTable.jj(143519615)];
                this.manpowerColumn053 = base.Columns[StringTable.jj(143519560)];
                this.manpowerColumn054 = base.Columns[StringTable.jj(143519525)];
                this.manpowerColumn055 = base.Columns[StringTable.jj(143519542)];
                this.manpowerColumn056 = base.Columns[StringTable.jj(143519491)];
                this.manpowerColumn057 = base.Columns[StringTable.jj(143519516)];
                this.manpowerColumn058 = base.Columns[StringTable.jj(143519721)];
                this.manpowerColumn059 = base.Columns[StringTable.jj(143519738)];
                this.manpowerColumn060 = base.Columns[StringTable.jj(143519703)];
                this.manpowerColumn061 = base.Columns[StringTable.jj(143519648)];
                this.manpowerColumn062 = base.Columns[StringTable.jj(143519677)];
                this.manpowerColumn063 = base.Columns[StringTable.jj(143519630)];
                this.manpowerColumn064 = base.Columns[StringTable.jj(143519643)];
                this.manpowerColumn065 = base.Columns[StringTable.jj(143519348)];
                this.manpowerColumn066 = base.Columns[StringTable.jj(143519297)];
                this.manpowerColumn067 = base.Columns[StringTable.jj(143519314)];
                this.manpowerColumn068 = base.Columns[StringTable.jj(143519279)];
                this.manpowerColumn069 = base.Columns[StringTable.jj(143519288)];
                this.manpowerColumn070 = base.Columns[StringTable.jj(143519253)];
                this.manpowerColumn071 = base.Columns[StringTable.jj(143519462)];
                this.manpowerColumn072 = base.Columns[StringTable.jj(143519475)];
                this.manpowerColumn073 = base.Columns[StringTable.jj(143519436)];
                this.manpowerColumn074 = base.Columns[StringTable.jj(143519449)];
                this.manpowerColumn075 = base.Columns[StringTable.jj(143519402)];
                this.manpowerColumn076 = base.Columns[StringTable.jj(143519367)];
                this.manpowerColumn077 = base.Columns[StringTable.jj(143519376)];
                this.manpowerColumn078 = base.Columns[StringTable.jj(143519085)];
                this.manpowerColumn079 = base.Columns[StringTable.jj(143519102)];
                this.manpowerColumn080 = base.Columns[StringTable.jj(143519051)];
                this.manpowerColumn081 = base.Columns[StringTable.jj(143519012)];
                this.manpowerColumn082 = base.Columns[StringTable.jj(143519025)];
                this.manpowerColumn083 = base.Columns[StringTable.jj(143518978)];
                this.manpowerColumn084 = base.Columns[StringTable.jj(143519007)];
                this.manpowerColumn085 = base.Columns[StringTable.jj(143519208)];
                this.manpowerColumn086 = base.Columns[StringTable.jj(143519173)];
                this.manpowerColumn087 = base.Columns[StringTable.jj(143519190)];
                this.manpowerColumn088 = base.Columns[StringTable.jj(143519139)];
                this.manpowerColumn089 = base.Columns[StringTable.jj(143519164)];
                this.manpowerColumn090 = base.Columns[StringTable.jj(143519113)];
                this.manpowerColumn091 = base.Columns[StringTable.jj(143519130)];
                this.manpowerColumn092 = base.Columns[StringTable.jj(143518839)];
                this.manpowerColumn093 = base.Columns[StringTable.jj(143518784)];
                this.manpowerColumn094 = base.Columns[StringTable.jj(143518813)];
                this.manpowerColumn095 = base.Columns[StringTable.jj(143518766)];
                this.manpowerColumn096 = base.Columns[StringTable.jj(143518779)];
                this.manpowerColumn097 = base.Columns[StringTable.jj(143518740)];
                this.manpowerColumn098 = base.Columns[StringTable.jj(143518945)];
                this.manpowerColumn099 = base.Columns[StringTable.jj(143518962)];
                this.manpowerColumn100 = base.Columns[StringTable.jj(143518927)];
                this.manpowerColumn101 = base.Columns[StringTable.jj(143518936)];
                this.manpowerColumn102 = base.Columns[StringTable.jj(143518900)];
                this.manpowerColumn103 = base.Columns[StringTable.jj(143518848)];
                this.manpowerColumn104 = base.Columns[StringTable.jj(143518876)];
                this.manpowerColumn105 = base.Columns[StringTable.jj(143518568)];
                this.manpowerColumn106 = base.Columns[StringTable.jj(143518532)];
                this.manpowerColumn107 = base.Columns[StringTable.jj(143518544)];
                this.manpowerColumn108 = base.Columns[StringTable.jj(143518508)];
                this.manpowerColumn109 = base.Columns[StringTable.jj(143518520)];
                this.manpowerColumn110 = base.Columns[StringTable.jj(143518484)];
                this.manpowerColumn111 = base.Columns[StringTable.jj(143518688)];
                this.manpowerColumn112 = base.Columns[StringTable.jj(143518716)];
                this.manpowerColumn113 = base.Columns[StringTable.jj(143518664)];
                this.manpowerColumn114 = base.Columns[StringTable.jj(143518628)];
                this.manpowerColumn115 = base.Columns[StringTable.jj(143518640)];
                this.manpowerColumn116 = base.Columns[StringTable.jj(143518604)];
                this.manpowerColumn117 = base.Columns[StringTable.jj(143518616)];
                this.manpowerColumn118 = base.Columns[StringTable.jj(143518324)];
                this.manpowerColumn119 = base.Columns[StringTable.jj(143518272)];
                this.manpowerColumn120 = base.Columns[StringTable.jj(143518300)];
                this.manpowerColumn121 = base.Columns[StringTable.jj(143518248)];
                this.manpowerColumn122 = base.Columns[StringTable.jj(143518212)];
                this.manpowerColumn123 = base.Columns[StringTable.jj(143518224)];
                this.manpowerColumn124 = base.Columns[StringTable.jj(143518444)];
                this.manpowerColumn125 = base.Columns[StringTable.jj(143518456)];
                this.manpowerColumn126 = base.Columns[StringTable.jj(143518420)];
                this.manpowerColumn127 = base.Columns[StringTable.jj(143518368)];
                this.manpowerColumn128 = base.Columns[StringTable.jj(143518396)];
                this.manpowerColumn129 = base.Columns[StringTable.jj(143518344)];
                this.manpowerColumn130 = base.Columns[StringTable.jj(143518052)];
                this.manpowerColumn131 = base.Columns[StringTable.jj(143518064)];
                this.manpowerColumn132 = base.Columns[StringTable.jj(143518028)];
                this.manpowerColumn133 = base.Columns[StringTable.jj(143518040)];
                this.manpowerColumn134 = base.Columns[StringTable.jj(143518004)];
                this.manpowerColumn135 = base.Columns[StringTable.jj(143517952)];
                this.manpowerColumn136 = base.Columns[StringTable.jj(143517980)];
                this.manpowerColumn137 = base.Columns[StringTable.jj(143518184)];
                this.manpowerColumn138 = base.Columns[StringTable.jj(143518148)];
                this.manpowerColumn139 = base.Columns[StringTable.jj(143518160)];
                this.manpowerColumn140 = base.Columns[StringTable.jj(143518124)];
                this.manpowerColumn141 = base.Columns[StringTable.jj(143518136)];
                this.manpowerColumn142 = base.Columns[StringTable.jj(143518100)];
                this.manpowerColumn143 = base.Columns[StringTable.jj(143517792)];
                this.manpowerColumn144 = base.Columns[StringTable.jj(143517820)];
                this.manpowerColumn145 = base.Columns[StringTable.jj(143517768)];
                this.manpowerColumn146 = base.Columns[StringTable.jj(143517732)];
                this.manpowerColumn147 = base.Columns[StringTable.jj(143517744)];
                this.manpowerColumn148 = base.Columns[StringTable.jj(143517708)];
                this.manpowerColumn149 = base.Columns[StringTable.jj(143517720)];
                this.manpowerColumn150 = base.Columns[StringTable.jj(143517940)];
                this.manpowerColumn151 = base.Columns[StringTable.jj(143517888)];
                this.manpowerColumn152 = base.Columns[StringTable.jj(143517916)];
                this.manpowerColumn153 = base.Columns[StringTable.jj(143517864)];
                this.manpowerColumn154 = base.Columns[StringTable.jj(143517828)];
                this.manpowerColumn155 = base.Columns[StringTable.jj(143517840)];
                this.manpowerColumn156 = base.Columns[StringTable.jj(143521644)];
                this.manpowerColumn157 = base.Columns[StringTable.jj(143521656)];
                this.manpowerColumn158 = base.Columns[StringTable.jj(143521620)];
                this.manpowerColumn159 = base.Columns[StringTable.jj(143521568)];
                this.manpowerColumn160 = base.Columns[StringTable.jj(143521596)];
                this.manpowerColumn161 = base.Columns[StringTable.jj(143521544)];
                this.manpowerColumn162 = base.Columns[StringTable.jj(143521764)];
                this.manpowerColumn163 = base.Columns[StringTable.jj(143521776)];
                this.manpowerColumn164 = base.Columns[StringTable.jj(143521740)];
                this.manpowerColumn165 = base.Columns[StringTable.jj(143521752)];
                this.manpowerColumn166 = base.Columns[StringTable.jj(143521716)];
                this.manpowerColumn167 = base.Columns[StringTable.jj(143521664)];
                this.manpowerColumn168 = base.Columns[StringTable.jj(143521692)];
                this.manpowerColumn169 = base.Columns[StringTable.jj(143521384)];
                this.manpowerColumn170 = base.Columns[StringTable.jj(143521348)];
                this.manpowerColumn171 = base.Columns[StringTable.jj(143521360)];
                this.manpowerColumn172 = base.Columns[StringTable.jj(143521324)];
                this.manpowerColumn173 = base.Columns[StringTable.jj(143521336)];
                this.manpowerColumn174 = base.Columns[StringTable.jj(143521300)];
                this.manpowerColumn175 = base.Columns[StringTable.jj(143521504)];
                this.manpowerColumn176 = base.Columns[StringTable.jj(143521532)];
                this.manpowerColumn177 = base.Columns[StringTable.jj(143521480)];
                this.manpowerColumn178 = base.Columns[StringTable.jj(143521444)];
                this.manpowerColumn179 = base.Columns[StringTable.jj(143521456)];
                this.manpowerColumn180 = base.Columns[StringTable.jj(143521420)];
                this.manpowerColumn181 = base.Columns[StringTable.jj(143521432)];
                this.manpowerColumn182 = base.Columns[StringTable.jj(143521140)];
                this.manpowerColumn183 = base.Columns[StringTable.jj(143521088)];
                this.manpowerColumn184 = base.Columns[StringTable.jj(143521116)];
                this.manpowerColumn185 = base.Columns[StringTable.jj(143521064)];
                this.manpowerColumn186 = base.Columns[StringTable.jj(143521028)];
                this.manpowerColumn187 = base.Columns[StringTable.jj(143521040)];
                this.manpowerColumn188 = base.Columns[StringTable.jj(143521260)];
                this.manpowerColumn189 = base.Columns[StringTable.jj(143521272)];
                this.manpowerColumn190 = base.Columns[StringTable.jj(143521236)];
                this.manpowerColumn191 = base.Columns[StringTable.jj(143521184)];
                this.manpowerColumn192 = base.Columns[StringTable.jj(143521212)];
                this.manpowerColumn193 = base.Columns[StringTable.jj(143521160)];
                this.manpowerColumn194 = base.Columns[StringTable.jj(143520868)];
                this.manpowerColumn195 = base.Columns[StringTable.jj(143520880)];
                this.manpowerColumn196 = base.Columns[StringTable.jj(143520844)];
                this.manpowerColumn197 = base.Columns[StringTable.jj(143520856)];
                this.manpowerColumn198 = base.Columns[StringTable.jj(143520820)];
                this.manpowerColumn199 = base.Columns[StringTable.jj(143520768)];
                this.manpowerColumn200 = base.Columns[StringTable.jj(143520796)];
                this.manpowerColumn201 = base.Columns[StringTable.jj(143521000)];
            }
        }
    }
}

#pragma warning restore 1591
