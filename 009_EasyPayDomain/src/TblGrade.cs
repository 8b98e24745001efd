/*
 * Holds a company's settings for one grade: code and name, overtime rate, attendance cap, notice
 * periods, base-reduction switches and an employee code range. The object is serializable and
 * tracks changes. Every setter compares the incoming value with the stored one and ORs the result
 * into one changed flag, so the flag only ever moves from false to true. MarkAsDeleted sets the
 * deleted flag and also forces the changed flag, so a pending delete shows up through either
 * property.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblGrade
	{
		#region Class Constructor

		/// <summary>
		/// Three fields are not assigned here: the employee code series switch and its start and
		/// end numbers. They keep the language defaults of false, 0 and 0, the same values the
		/// other fields are given explicitly.
		/// </summary>
		public TblGrade()
		{
			m_company_fid = 0;
			m_grade_pid = 0;
			m_gradecode = string.Empty;
			m_gradename = string.Empty;
			m_ct_fid = 0;
			// PayrollcalcbaseFid is a string, although the other Fid fields are ints, so it starts
			// as an empty string rather than 0.
			m_payrollcalcbase_fid = string.Empty;
			m_gradeotrateperhour = 0;
			m_gradewisestructure = false;
			m_basereduction_WO = false;
			m_basereduction_PH = false;
			m_grademaximumattendancedays = 0;
			m_gradeNoticePeriodDays = 0;
			m_Gradedefaultnoticeperiod_notconfirmed = 0;
			m_gradeadmin_employee_fid = 0;
		}

		#endregion

		#region Class Properties

		public virtual int CompanyFid
		{
			get
			{
				return m_company_fid;
			}
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}

		public virtual int GradePid
		{
			get
			{
				return m_grade_pid;
			}
			set
			{
				m_isChanged |= (m_grade_pid != value);
				m_grade_pid = value;
			}
		}

		public virtual string Gradecode
		{
			get
			{
				return m_gradecode;
			}
			set
			{
				m_isChanged |= (m_gradecode != value);
				m_gradecode = value;
			}
		}

		public virtual string Gradename
		{
			get
			{
				return m_gradename;
			}
			set
			{
				m_isChanged |= (m_gradename != value);
				m_gradename = value;
			}
		}

		public virtual string PayrollcalcbaseFid
		{
			get
			{
				return m_payrollcalcbase_fid;
			}
			set
			{
				m_isChanged |= (m_payrollcalcbase_fid != value);
				m_payrollcalcbase_fid = value;
			}
		}

		public virtual int CtFid
		{
			get
			{
				return m_ct_fid;
			}
			set
			{
				m_isChanged |= (m_ct_fid != value);
				m_ct_fid = value;
			}
		}

		public virtual double GradeotRatePerhour
		{
			get { return m_gradeotrateperhour; }
			set
			{
				// Double comparison is exact. Setting 12.5 over 12.5 leaves the flag alone, but a
				// value that differs only by rounding, such as 0.1 + 0.2 against 0.3, counts as a
				// change. NaN always counts as a change because NaN != NaN is true.
				m_isChanged |= (m_gradeotrateperhour != value);
				m_gradeotrateperhour = value;
			}
		}

		public virtual bool Gradewisestructure
		{
			get
			{
				return m_gradewisestructure;
			}
			set
			{
				m_isChanged |= (m_gradewisestructure != value);
				m_gradewisestructure = value;
			}
		}

		/// <summary>
		/// The attendance cap is stored as a double although it is initialised with the integer 0,
		/// so a fractional day count such as 26.5 can be held.
		/// </summary>
		public virtual double Grademaximumattendancedays
		{
			get
			{
				return m_grademaximumattendancedays;
			}
			set
			{
				m_isChanged |= (m_grademaximumattendancedays != value);
				m_grademaximumattendancedays = value;
			}
		}

		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}

		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}

		public virtual bool BaseReductionPH
		{
			get
			{
				return m_basereduction_PH;
			}
			set
			{
				m_isChanged |= (m_basereduction_PH != value);
				m_basereduction_PH = value;
			}
		}

		public virtual bool BaseReductionWO
		{
			get
			{
				return m_basereduction_WO;
			}
			set
			{
				m_isChanged |= (m_basereduction_WO != value);
				m_basereduction_WO = value;
			}
		}

		public virtual bool GradeEmployeeCodeSeries
		{
			get
			{
				return m_gradeemployeecodeseries;
			}
			set
			{
				m_isChanged |= (m_gradeemployeecodeseries != value);
				m_gradeemployeecodeseries = value;
			}
		}

		/// <summary>
		/// The start and end of the code series are set independently of each other and of
		/// GradeEmployeeCodeSeries; the class stores whatever values it is given.
		/// </summary>
		public virtual int GradeEmployeeCodeSeriesStartAt
		{
			get
			{
				return m_gradeEmployeeCodeSeriesStartAt;
			}
			set
			{
				m_isChanged |= (m_gradeEmployeeCodeSeriesStartAt != value);
				m_gradeEmployeeCodeSeriesStartAt = value;
			}
		}

		public virtual int GradeEmployeeCodeSeriesEndAt
		{
			get
			{
				return m_gradeEmployeeCodeSeriesEndAt;
			}
			set
			{
				m_isChanged |= (m_gradeEmployeeCodeSeriesEndAt != value);
				m_gradeEmployeeCodeSeriesEndAt = value;
			}
		}

		public virtual int GradeNoticePeriodDays
		{
			get { return m_gradeNoticePeriodDays; }
			set
			{
				m_isChanged |= (m_gradeNoticePeriodDays != value);
				m_gradeNoticePeriodDays = value;
			}
		}

		public virtual int GradeDefaultNoticePeriodNotConfirmed
		{
			get
			{
				return m_Gradedefaultnoticeperiod_notconfirmed;
			}
			set
			{
				m_isChanged |= (m_Gradedefaultnoticeperiod_notconfirmed != value);
				m_Gradedefaultnoticeperiod_notconfirmed = value;
			}
		}

		public virtual int GradeAdminEmployeeFid
		{
			get
			{
				return m_gradeadmin_employee_fid;
			}
			set
			{
				m_isChanged |= (m_gradeadmin_employee_fid != value);
				m_gradeadmin_employee_fid = value;
			}
		}

		#endregion

		#region Class Public Methods

		/// <summary>
		/// Marking as deleted is only a flag: every field keeps its value, and because no member
		/// clears m_isDeleted, a marked object stays marked.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}

		#endregion

		#region Class Members

		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_company_fid;
		private int m_grade_pid;
		private string m_gradecode;
		private string m_gradename;
		private string m_payrollcalcbase_fid;
		private int m_ct_fid;
		private double m_gradeotrateperhour;
		private bool m_gradewisestructure;
		private double m_grademaximumattendancedays;
		private bool m_basereduction_WO;
		private bool m_basereduction_PH;
		private bool m_gradeemployeecodeseries;
		private int m_gradeEmployeeCodeSeriesStartAt;
		private int m_gradeEmployeeCodeSeriesEndAt;
		private int m_gradeNoticePeriodDays;
		private int m_Gradedefaultnoticeperiod_notconfirmed;
		private int m_gradeadmin_employee_fid;

		#endregion
	}
}
