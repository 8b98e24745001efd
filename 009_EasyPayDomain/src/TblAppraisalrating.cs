/*
 * Holds one appraisal rating record (company key, id, name and description) and tracks whether it
 * has been edited or flagged for deletion. Each setter compares the incoming value with the stored
 * one and ORs the result into a shared change flag, so the flag only ever turns on. MarkAsDeleted
 * sets both flags.
 */
using System;
namespace EasyPayDomain
{
    [Serializable]
    public class TblAppraisalrating
    {
        public TblAppraisalrating()
		{
			// Fields are assigned directly rather than through the setters, so a new instance
			// starts with IsChanged false.
			m_companyFid = 0;
			m_appraisalratingPid = 0;
			m_appraisalratingname = string.Empty;
			m_appraisalratingdescription = string.Empty;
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
				// Assigning the value already stored leaves the flag untouched. Assigning 5 over 0
				// sets it, and assigning 0 back afterwards does not clear it.
				m_isChanged |= (m_companyFid != value);
				m_companyFid = value;
			}
		}

		public virtual int AppraisalratingPid
		{
			get
			{
				return m_appraisalratingPid;
			}
			set
			{
				m_isChanged |=
					(m_appraisalratingPid != value);
				m_appraisalratingPid = value;
			}
		}

		public virtual string Appraisalratingname
		{
			get
			{
				return m_appraisalratingname;
			}
			set
			{
				m_isChanged |=
					(m_appraisalratingname != value);
				m_appraisalratingname = value;
			}
		}

		public virtual string Appraisalratingdescription
		{
			get
			{
				return m_appraisalratingdescription;
			}
			set
			{
				m_isChanged |=
					(m_appraisalratingdescription !=
					 value);
				m_appraisalratingdescription = value;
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
		private int m_appraisalratingPid;
		private string m_appraisalratingname;
		private string m_appraisalratingdescription;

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
