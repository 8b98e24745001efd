namespace EasyPay.Dataset {
	
	
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class DSReports : global::System.Data.DataSet {
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		public partial class dtAttendance_MusterDataTable : global::System.Data.TypedTableBase<dtAttendance_MusterRow> {
			
			private global::System.Data.DataColumn MusterColumn001;
			
			private global::System.Data.DataColumn MusterColumn002;
			
			private global::System.Data.DataColumn MusterColumn003;
			
			private global::System.Data.DataColumn MusterColumn004;
			
			private global::System.Data.DataColumn MusterColumn005;
			
			private global::System.Data.DataColumn MusterColumn006;
			
			private global::System.Data.DataColumn MusterColumn007;
			
			private global::System.Data.DataColumn MusterColumn008;
			
			private global::System.Data.DataColumn MusterColumn009;
			
			private global::System.Data.DataColumn MusterColumn010;
			
			private global::System.Data.DataColumn MusterColumn011;
			
			private global::System.Data.DataColumn MusterColumn012;
			
			private global::System.Data.DataColumn MusterColumn013;
			
			private global::System.Data.DataColumn MusterColumn014;
			
			private global::System.Data.DataColumn MusterColumn015;
			
			private global::System.Data.DataColumn MusterColumn016;
			
			private global::System.Data.DataColumn MusterColumn017;
			
			private global::System.Data.DataColumn MusterColumn018;
			
			private global::System.Data.DataColumn MusterColumn019;
			
			private global::System.Data.DataColumn MusterColumn020;
			
			private global::System.Data.DataColumn MusterColumn021;
			
			private global::System.Data.DataColumn MusterColumn022;
			
			private global::System.Data.DataColumn MusterColumn023;
			
			private global::System.Data.DataColumn MusterColumn024;
			
			private global::System.Data.DataColumn MusterColumn025;
			
			private global::System.Data.DataColumn MusterColumn026;
			
			private global::System.Data.DataColumn MusterColumn027;
			
			private global::System.Data.DataColumn MusterColumn028;
			
			private global::System.Data.DataColumn MusterColumn029;
			
			private global::System.Data.DataColumn MusterColumn030;
			
			private global::System.Data.DataColumn MusterColumn031;
			
			private global::System.Data.DataColumn MusterColumn032;
			
			private global::System.Data.DataColumn MusterColumn033;
			
			private global::System.Data.DataColumn MusterColumn034;
			
			private global::System.Data.DataColumn MusterColumn035;
			
			private global::System.Data.DataColumn MusterColumn036;
			
			private global::System.Data.DataColumn MusterColumn037;
			
			private global::System.Data.DataColumn MusterColumn038;
			
			private global::System.Data.DataColumn MusterColumn039;
			
			private global::System.Data.DataColumn MusterColumn040;
			
			private global::System.Data.DataColumn MusterColumn041;
			
			private global::System.Data.DataColumn MusterColumn042;
			
			private global::System.Data.DataColumn MusterColumn043;
			
			private global::System.Data.DataColumn MusterColumn044;
			
			private global::System.Data.DataColumn MusterColumn045;
			
			private global::System.Data.DataColumn MusterColumn046;
			
			private global::System.Data.DataColumn MusterColumn047;
			
			private global::System.Data.DataColumn MusterColumn048;
			
			private global::System.Data.DataColumn MusterColumn049;
			
			private global::System.Data.DataColumn MusterColumn050;
			
			private global::System.Data.DataColumn MusterColumn051;
			
			private global::System.Data.DataColumn MusterColumn052;
			
			private global::System.Data.DataColumn MusterColumn053;
			
			private global::System.Data.DataColumn MusterColumn054;
			
			private global::System.Data.DataColumn MusterColumn055;
			
			private global::System.Data.DataColumn MusterColumn056;
			
			private global::System.Data.DataColumn MusterColumn057;
			
			private global::System.Data.DataColumn MusterColumn058;
			
			private global::System.Data.DataColumn MusterColumn059;
			
			private global::System.Data.DataColumn MusterColumn060;
			
			private global::System.Data.DataColumn MusterColumn061;
			
			private global::System.Data.DataColumn MusterColumn062;
			
			private global::System.Data.DataColumn MusterColumn063;
			
			private global::System.Data.DataColumn MusterColumn064;
			
			private global::System.Data.DataColumn MusterColumn065;
			
			private global::System.Data.DataColumn MusterColumn066;
			
			private global::System.Data.DataColumn MusterColumn067;
			
			private global::System.Data.DataColumn MusterColumn068;
			
			private global::System.Data.DataColumn MusterColumn069;
			
			private global::System.Data.DataColumn MusterColumn070;
			
			private global::System.Data.DataColumn MusterColumn071;
			
			private global::System.Data.DataColumn MusterColumn072;
			
			private global::System.Data.DataColumn MusterColumn073;
			
			private global::System.Data.DataColumn MusterColumn074;
			
			private global::System.Data.DataColumn MusterColumn075;
			
			private global::System.Data.DataColumn MusterColumn076;
			
			private global::System.Data.DataColumn MusterColumn077;
			
			private global::System.Data.DataColumn MusterColumn078;
			
			private global::System.Data.DataColumn MusterColumn079;
			
			private global::System.Data.DataColumn MusterColumn080;
			
			private global::System.Data.DataColumn MusterColumn081;
			
			private global::System.Data.DataColumn MusterColumn082;
			
			private global::System.Data.DataColumn MusterColumn083;
			
			private global::System.Data.DataColumn MusterColumn084;
			
			private global::System.Data.DataColumn MusterColumn085;
			
			private global::System.Data.DataColumn MusterColumn086;
			
			private global::System.Data.DataColumn MusterColumn087;
			
			private global::System.Data.DataColumn MusterColumn088;
			
			private global::System.Data.DataColumn MusterColumn089;
			
			private global::System.Data.DataColumn MusterColumn090;
			
			private global::System.Data.DataColumn MusterColumn091;
			
			private global::System.Data.DataColumn MusterColumn092;
			
			private global::System.Data.DataColumn MusterColumn093;
			
			private global::System.Data.DataColumn MusterColumn094;
			
			private global::System.Data.DataColumn MusterColumn095;
			
			private global::System.Data.DataColumn MusterColumn096;
			
			private global::System.Data.DataColumn MusterColumn097;
			
			private global::System.Data.DataColumn MusterColumn098;
			
			private global::System.Data.DataColumn MusterColumn099;
			
			private global::System.Data.DataColumn MusterColumn100;
			
			private global::System.Data.DataColumn MusterColumn101;
			
			private global::System.Data.DataColumn MusterColumn102;
			
			private global::System.Data.DataColumn MusterColumn103;
			
			private global::System.Data.DataColumn MusterColumn104;
			
			private global::System.Data.DataColumn MusterColumn105;
			
			private global::System.Data.DataColumn MusterColumn106;
			
			private global::System.Data.DataColumn MusterColumn107;
			
			private global::System.Data.DataColumn MusterColumn108;
			
			private global::System.Data.DataColumn MusterColumn109;
			
			private global::System.Data.DataColumn MusterColumn110;
			
			private global::System.Data.DataColumn MusterColumn111;
			
			private global::System.Data.DataColumn MusterColumn112;
			
			private global::System.Data.DataColumn MusterColumn113;
			
			private global::System.Data.DataColumn MusterColumn114;
			
			private global::System.Data.DataColumn MusterColumn115;
			
			private global::System.Data.DataColumn MusterColumn116;
			
			private global::System.Data.DataColumn MusterColumn117;
			
			private global::System.Data.DataColumn MusterColumn118;
			
			private global::System.Data.DataColumn MusterColumn119;
			
			private global::System.Data.DataColumn MusterColumn120;
			
			private global::System.Data.DataColumn MusterColumn121;
			
			private global::System.Data.DataColumn MusterColumn122;
			
			private global::System.Data.DataColumn MusterColumn123;
			
			private global::System.Data.DataColumn MusterColumn124;
			
			private global::System.Data.DataColumn MusterColumn125;
			
			private global::System.Data.DataColumn MusterColumn126;
			
			private global::System.Data.DataColumn MusterColumn127;
			
			private global::System.Data.DataColumn MusterColumn128;
			
			private global::System.Data.DataColumn MusterColumn129;
			
			private global::System.Data.DataColumn MusterColumn130;
			
			private global::System.Data.DataColumn MusterColumn131;
			
			private global::System.Data.DataColumn MusterColumn132;
			
			private global::System.Data.DataColumn MusterColumn133;
			
			private global::System.Data.DataColumn MusterColumn134;
			
			private global::System.Data.DataColumn MusterColumn135;
			
			private global::System.Data.DataColumn MusterColumn136;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal void InitializeColumns() {
				this.MusterColumn001 = base.Columns["uniqueid"];
				this.MusterColumn002 = base.Columns["paycode"];
				this.MusterColumn003 = base.Columns["empname"];
				this.MusterColumn004 = base.Columns["day01"];
				this.MusterColumn005 = base.Columns["day02"];
				this.MusterColumn006 = base.Columns["day03"];
				this.MusterColumn007 = base.Columns["day04"];
				this.MusterColumn008 = base.Columns["day05"];
				this.MusterColumn009 = base.Columns["day06"];
				this.MusterColumn010 = base.Columns["day07"];
				this.MusterColumn011 = base.Columns["day08"];
				this.MusterColumn012 = base.Columns["day09"];
				this.MusterColumn013 = base.Columns["day11"];
				this.MusterColumn014 = base.Columns["day12"];
				this.MusterColumn015 = base.Columns["day13"];
				this.MusterColumn016 = base.Columns["day14"];
				this.MusterColumn017 = base.Columns["day15"];
				this.MusterColumn018 = base.Columns["day16"];
				this.MusterColumn019 = base.Columns["day17"];
				this.MusterColumn020 = base.Columns["day18"];
				this.MusterColumn021 = base.Columns["day19"];
				this.MusterColumn022 = base.Columns["day20"];
				this.MusterColumn023 = base.Columns["day21"];
				this.MusterColumn024 = base.Columns["day22"];
				this.MusterColumn025 = base.Columns["day23"];
				this.MusterColumn026 = base.Columns["day24"];
				this.MusterColumn027 = base.Columns["day25"];
				this.MusterColumn028 = base.Columns["day26"];
				this.MusterColumn029 = base.Columns["day27"];
				this.MusterColumn030 = base.Columns["day28"];
				this.MusterColumn031 = base.Columns["day29"];
				this.MusterColumn032 = base.Columns["day30"];
				this.MusterColumn033 = base.Columns["day31"];
				this.MusterColumn034 = base.Columns["dept"];
				this.MusterColumn035 = base.Columns["desg"];
				this.MusterColumn036 = base.Columns["m10"];
				this.MusterColumn037 = base.Columns["m11"];
				this.MusterColumn038 = base.Columns["m12"];
				this.MusterColumn039 = base.Columns["m13"];
				this.MusterColumn040 = base.Columns["m14"];
				this.MusterColumn041 = base.Columns["m15"];
				this.MusterColumn042 = base.Columns["m16"];
				this.MusterColumn043 = base.Columns["m17"];
				this.MusterColumn044 = base.Columns["m18"];
				this.MusterColumn045 = base.Columns["m19"];
				this.MusterColumn046 = base.Columns["m20"];
				this.MusterColumn047 = base.Columns["m21"];
				this.MusterColumn048 = base.Columns["m22"];
				this.MusterColumn049 = base.Columns["m23"];
				this.MusterColumn050 = base.Columns["m24"];
				this.MusterColumn051 = base.Columns["m25"];
				this.MusterColumn052 = base.Columns["m26"];
				this.MusterColumn053 = base.Columns["m27"];
				this.MusterColumn054 = base.Columns["m28"];
				this.MusterColumn055 = base.Columns["m29"];
				this.MusterColumn056 = base.Columns["m30"];
				this.MusterColumn057 = base.Columns["m31"];
				this.MusterColumn058 = base.Columns["m32"];
				this.MusterColumn059 = base.Columns["m35"];
				this.MusterColumn060 = base.Columns["m36"];
				this.MusterColumn061 = base.Columns["m37"];
				this.MusterColumn062 = base.Columns["m38"];
				this.MusterColumn063 = base.Columns["m39"];
				this.MusterColumn064 = base.Columns["m40"];
				this.MusterColumn065 = base.Columns["m41"];
				this.MusterColumn066 = base.Columns["m42"];
				this.MusterColumn067 = base.Columns["m43"];
				this.MusterColumn068 = base.Columns["m44"];
				this.MusterColumn069 = base.Columns["m45"];
				this.MusterColumn070 = base.Columns["m46"];
				this.MusterColumn071 = base.Columns["m47"];
				this.MusterColumn072 = base.Columns["m48"];
				this.MusterColumn073 = base.Columns["m49"];
				this.MusterColumn074 = base.Columns["m50"];
				this.MusterColumn075 = base.Columns["m51"];
				this.MusterColumn076 = base.Columns["m52"];
				this.MusterColumn077 = base.Columns["m52d"];
				this.MusterColumn078 = base.Columns["m53"];
				this.MusterColumn079 = base.Columns["m54"];
				this.MusterColumn080 = base.Columns["m55"];
				this.MusterColumn081 = base.Columns["m56"];
				this.MusterColumn082 = base.Columns["m57"];
				this.MusterColumn083 = base.Columns["m58"];
				this.MusterColumn084 = base.Columns["m59"];
				this.MusterColumn085 = base.Columns["m60"];
				this.MusterColumn086 = base.Columns["m61"];
				this.MusterColumn087 = base.Columns["m62"];
				this.MusterColumn088 = base.Columns["m63"];
				this.MusterColumn089 = base.Columns["m64"];
				this.MusterColumn090 = base.Columns["m65"];
				this.MusterColumn091 = base.Columns["m66"];
				this.MusterColumn092 = base.Columns["m67"];
				this.MusterColumn093 = base.Columns["m68"];
				this.MusterColumn094 = base.Columns["m70"];
				this.MusterColumn095 = base.Columns["m71"];
				this.MusterColumn096 = base.Columns["m72"];
				this.MusterColumn097 = base.Columns["m73"];
				this.MusterColumn098 = base.Columns["m74"];
				this.MusterColumn099 = base.Columns["m75"];
				this.MusterColumn100 = base.Columns["m76"];
				this.MusterColumn101 = base.Columns["m77"];
				this.MusterColumn102 = base.Columns["m78"];
				this.MusterColumn103 = base.Columns["m79"];
				this.MusterColumn104 = base.Columns["m80"];
				this.MusterColumn105 = base.Columns["m81"];
				this.MusterColumn106 = base.Columns["m82"];
				this.MusterColumn107 = base.Columns["m83"];
				this.MusterColumn108 = base.Columns["m84"];
				this.MusterColumn109 = base.Columns["m85"];
				this.MusterColumn110 = base.Columns["m86"];
				this.MusterColumn111 = base.Columns["m87"];
				this.MusterColumn112 = base.Columns["m88"];
				this.MusterColumn113 = base.Columns["m89"];
				this.MusterColumn114 = base.Columns["m90"];
				this.MusterColumn115 = base.Columns["m91"];
				this.MusterColumn116 = base.Columns["m92"];
				this.MusterColumn117 = base.Columns["em82"];
				this.MusterColumn118 = base.Columns["em72"];
				this.MusterColumn119 = base.Columns["em52"];
				this.MusterColumn120 = base.Columns["em62"];
				this.MusterColumn121 = base.Columns["em55"];
				this.MusterColumn122 = base.Columns["em65"];
				this.MusterColumn123 = base.Columns["em69"];
				this.MusterColumn124 = base.Columns["em68"];
				this.MusterColumn125 = base.Columns["d15"];
				this.MusterColumn126 = base.Columns["d20"];
				this.MusterColumn127 = base.Columns["d9"];
				this.MusterColumn128 = base.Columns["d13"];
				this.MusterColumn129 = base.Columns["d16"];
				this.MusterColumn130 = base.Columns["d17"];
				this.MusterColumn131 = base.Columns["d1"];
				this.MusterColumn132 = base.Columns["d7"];
				this.MusterColumn133 = base.Columns["d10"];
				this.MusterColumn134 = base.Columns["d11"];
				this.MusterColumn135 = base.Columns["d19"];
				this.MusterColumn136 = base.Columns["d18"];
			}
		}
	}
}
#pragma warning restore 1591
