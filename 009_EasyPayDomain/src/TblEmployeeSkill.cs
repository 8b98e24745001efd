/*
 * Holds one employee-skill link row: a company key, its own id, and references to an employee
 * object and a skill object, with change and delete tracking. Setters set the shared m_isChanged
 * flag only when the new value differs, and MarkAsDeleted sets it together with m_isDeleted.
 */
using System;
namespace EasyPayDomain
{
    [Serializable]
    public class TblEmployeeskill
    {
        public TblEmployeeskill()
		{
			m_companyFid = 0;
			m_employeeskillPid = 0;
			// Both references start as fresh default objects, not null. Replacing either with
			// another instance flags a change through the != operator of its type, which compares
			// references unless that type overloads it.
			m_employeeFid = new TblEmployee();
			m_skillFid = new TblSkill();
		}

		#region Public Properties

		public virtual int CompanyFid
		{
			get
			{
				return m_companyFid;
			}
			set
			{
				m_isChanged |= (m_companyFid != value);
				m_companyFid = value;
			}
		}

		public virtual int EmployeeskillPid
		{
			get
			{
				return m_employeeskillPid;
			}
			set
			{
				m_isChanged |=
					(m_employeeskillPid !=
					 value);
				m_employeeskillPid = value;
			}
		}

		public virtual TblEmployee EmployeeFid
		{
			get
			{
				return m_employeeFid;
			}
			set
			{
				m_isChanged |= (m_employeeFid != value);
				m_employeeFid = value;
			}
		}

		public virtual TblSkill SkillFid
		{
			get
			{
				return m_skillFid;
			}
			set
			{
				m_isChanged |= (m_skillFid != value);
				m_skillFid = value;
			}
		}

		/// <summary>
		/// Returns "true" if the object has been modified.
		/// </summary>
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}

		/// <summary>
		/// Returns "true" if the object has been marked as deleted.
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
        #endregion
		#region Protected Members
		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_companyFid;
		private int m_employeeskillPid;
		private TblEmployee m_employeeFid;
		private TblSkill m_skillFid;
        #endregion
		/// <summary>
		/// Marks the object as deleted.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
    }
}
