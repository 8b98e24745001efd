/*
 * Links an attendance policy object to a company, branch and grade key, tracking edits in a change
 * flag and deletion in a delete flag. Each setter ORs a difference test into the change flag, so
 * once true it stays true for the life of the instance. MarkAsDeleted sets both flags together.
 */
using System;

namespace EasyPayDomain {
	[System.Serializable()]
	public class TblAttendancepolicyapplicable {
		#region Constructor

		public TblAttendancepolicyapplicable()
		{
			m_company_fid = 0;
			m_attendancepolicyapplicable_pid = 0;
			// The policy starts as a new empty TblAttendancepolicy, not null, so the first
			// assignment of any other instance sets IsChanged.
			m_attendancepolicy_fid = new TblAttendancepolicy();
			m_branch_fid = 0;
			m_grade_fid = 0;
		}
		#endregion

		public virtual int CompanyFid {
			get { return m_company_fid; }
			set
			{
				m_isChanged |= !(m_company_fid.Equals(value)); m_company_fid = value;
			}
		}




		public virtual int AttendancepolicyapplicablePid {
			get { return m_attendancepolicyapplicable_pid; }
			set
			{
				m_isChanged |= !(m_attendancepolicyapplicable_pid.Equals(value)); m_attendancepolicyapplicable_pid = value;
			}
		}




		public virtual TblAttendancepolicy AttendancepolicyFid {
			get { return m_attendancepolicy_fid; }
			set
			{
				// Reference equality is used here rather than value comparison, so two distinct
				// policy objects describing the same policy still count as a change.
				m_isChanged |= !(object.ReferenceEquals(m_attendancepolicy_fid, value)); m_attendancepolicy_fid = value;
			}
		}




		public virtual int BranchFid {
			get { return m_branch_fid; }
			set
			{
				m_isChanged |= !(m_branch_fid.Equals(value)); m_branch_fid = value;
			}
		}




		public virtual int GradeFid {
			get { return m_grade_fid; }
			set
			{
				m_isChanged |= !(m_grade_fid.Equals(value)); m_grade_fid = value;
			}
		}




		#region Private Attributes

		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_company_fid;
		private int m_attendancepolicyapplicable_pid;
		private TblAttendancepolicy m_attendancepolicy_fid;
		private int m_branch_fid;
		private int m_grade_fid;
		#endregion

		#region Independent/Non Changeable Properties

		public virtual bool IsChanged {
			get { return m_isChanged; }
		}

		public virtual bool IsDeleted {
			get { return m_isDeleted; }
		}
		#endregion

		#region Public Methods

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	}
}
