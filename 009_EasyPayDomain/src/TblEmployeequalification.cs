/*
 * Stores one educational qualification of an employee, linked to a TblEmployee object, as a
 * serializable record of text fields plus an integer weightage. Every setter records a change only
 * when the new value differs from the stored one, and the result accumulates in m_isChanged, which
 * no shown code resets. MarkAsDeleted marks the record as both deleted and changed, so callers can
 * tell a removal from an edit by reading IsDeleted alongside IsChanged.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblEmployeequalification
    {
		#region Member Variables
		private bool m_isChanged;
		private bool m_isDeleted;
        private int m_company_fid;
		private int m_employeequalification_pid;
		private TblEmployee m_employee_fid;
		private string m_eq_schoolcollege;
		private string m_eq_boarduniversity;
		private string m_eq_qualification;
		private string m_eq_mainsubjects;
		private string m_eq_division;
		/// <summary>
		/// Passing year and marks percent are kept as strings, so no range or format is checked
		/// here, and any text, including null, is accepted.
		/// </summary>
		private string m_eq_passingyear;
		private string m_eq_markspercent;
        private int m_eq_weightage;
		#endregion

		#region Constructors

		public TblEmployeequalification()
		{
			m_company_fid = 0;
			m_employeequalification_pid = 0;
			// A fresh TblEmployee is created for each instance, so EmployeeFid is never null on a
			// new object. Replacing it with another instance marks a change unless TblEmployee
			// overloads != to treat the two as equal.
			m_employee_fid = new TblEmployee();
			m_eq_schoolcollege = string.Empty;
			m_eq_boarduniversity = string.Empty;
			m_eq_qualification = string.Empty;
			m_eq_mainsubjects = string.Empty;
			m_eq_division = string.Empty;
			m_eq_passingyear = string.Empty;
			m_eq_markspercent = string.Empty;
			m_eq_weightage = 0;
		}
		#endregion

		#region Public Properties
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
		public virtual int EmployeequalificationPid
		{
			get { return m_employeequalification_pid; }
			set 
			{ 
				m_isChanged |= (m_employeequalification_pid != value);
				m_employeequalification_pid = value; 
			}
		}
		public virtual TblEmployee EmployeeFid
		{
			get { return m_employee_fid; }
			set 
			{ 
				m_isChanged |= (m_employee_fid != value);
				m_employee_fid = value; 
			}
		}
		public virtual string EqSchoolcollege 
		{
			get { return m_eq_schoolcollege; }
			set 
			{ 
				m_isChanged |= (m_eq_schoolcollege != value);
				m_eq_schoolcollege = value; 
			}
		}
		public virtual string EqBoarduniversity 
		{
			get { return m_eq_boarduniversity; }
			set 
			{ 
				m_isChanged |= (m_eq_boarduniversity != value);
				m_eq_boarduniversity = value; 
			}
		}
		public virtual string EqQualification 
		{
			get { return m_eq_qualification; }
			set 
			{ 
				m_isChanged |= (m_eq_qualification != value);
				m_eq_qualification = value; 
			}
		}
		public virtual string EqMainsubjects 
		{
			get { return m_eq_mainsubjects; }
			set 
			{ 
				m_isChanged |= (m_eq_mainsubjects != value);
				m_eq_mainsubjects = value; 
			}
		}
		public virtual string EqDivision 
		{
			get { return m_eq_division; }
			set 
			{ 
				m_isChanged |= (m_eq_division != value);
				m_eq_division = value; 
			}
		}
		public virtual string EqPassingyear 
		{
			get { return m_eq_passingyear; }
			set 
			{ 
				m_isChanged |= (m_eq_passingyear != value);
				m_eq_passingyear = value; 
			}
		}
		public virtual string EqMarkspercent 
		{
			get { return m_eq_markspercent; }
			set 
			{ 
				m_isChanged |= (m_eq_markspercent != value);
				m_eq_markspercent = value; 
			}
		}
		public virtual int EqWeightage
		{
			get { return m_eq_weightage; }
			set 
			{ 
				// EqWeightage is an int with no bounds check, so a negative value is stored as
				// given.
				m_isChanged |= (m_eq_weightage != value);
				m_eq_weightage = value; 
			}
		}
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}
		public virtual bool IsDeleted
		{
			get{ return m_isDeleted; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Sets both flags together. No inverse is shown, so a deleted instance stays deleted.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}		
		#endregion
	}
}
