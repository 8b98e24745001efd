using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblEmployeeappraisaldetail object for NHibernate mapped table 'trn_employeeappraisaldetail'.
	/// </summary>
	[Serializable]
	public class TblEmployeeappraisaldetail 
	{
		#region Members

		/// <summary>
		/// The value for the IsChanged property.
		/// true if any value was changed
		/// </summary>
		private bool m_isChanged;
		
		/// <summary>
		/// The value for the IsDeleted property.
		/// true if this <c>TblEmployeeappraisaldetail</c> object is deleted
		/// </summary>
		private bool m_isDeleted;

		/// <summary>
		/// The value for the CompanyFid property.
		/// </summary>
		/// <remarks>
		/// FK : Ref to Pid column in the Tblcompany Table
		/// length: 10
		/// </remarks>
		private int m_company_fid;

		/// <summary>
		/// The value for the EmployeeappraisaldetailPid property.
		/// </summary>
		/// <value>
		/// The value for the EmployeeappraisaldetailPid property.
		/// </value>
		private int m_employeeappraisaldetail_pid;

		/// <summary>
		/// The value for the EmployeeappraisalFid property.
		/// </summary>
		private TblEmployeeappraisal m_employeeappraisal_fid;

		/// <summary>
		/// The value for the AppraisalquestionnairedetailsFid property.
		/// </summary>
		/// <remarks>
		/// length: 10
		/// </remarks>
		private int m_appraisalquestionnairedetails_fid;

		/// <summary>
		/// The value for the Weightagescored property.
		/// </summary>
		private double m_weightagescored;

		/// <summary>
		/// The value for the Percentagescore property.
		/// </summary>
		private double m_percentagescore;

		#endregion

		#region Constructors

		/// <summary> 
		/// Default constructor for TblEmployeeappraisaldetail.
		/// </summary>

		public TblEmployeeappraisaldetail()
		{
			// Direct field assignment keeps IsChanged false for a newly built detail.
			m_company_fid = 0;
			m_employeeappraisaldetail_pid = 0;
			// A placeholder appraisal object is created so EmployeeappraisalFid is never null
			// until a caller assigns null.
			m_employeeappraisal_fid = new TblEmployeeappraisal();
			m_appraisalquestionnairedetails_fid = 0;
			m_weightagescored = 0.0;
			m_percentagescore = 0.0;
		}

		#endregion

		#region Public Properties
        public virtual int CompanyFid
		{
            get { return m_company_fid; }
            set
			{
                // Changes are sticky. Restoring an earlier value leaves IsChanged true.
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
			}
		}
		
        public virtual int EmployeeappraisaldetailPid
		{
            get { return m_employeeappraisaldetail_pid; }
            set
			{
                m_isChanged |= (m_employeeappraisaldetail_pid != value);
                m_employeeappraisaldetail_pid = value;
			}
		}
		
        public virtual TblEmployeeappraisal EmployeeappraisalFid
		{
            get { return m_employeeappraisal_fid; }
            set
			{
                // Reference comparison follows the != operator of TblEmployeeappraisal. A
                // different instance with equal data may still count as a change.
                m_isChanged |= (m_employeeappraisal_fid != value);
                m_employeeappraisal_fid = value;
			}
		}
		
        public virtual int AppraisalquestionnairedetailsFid
		{
            get { return m_appraisalquestionnairedetails_fid; }
            set
			{
                m_isChanged |= (m_appraisalquestionnairedetails_fid != value);
                m_appraisalquestionnairedetails_fid = value;
			}
		}
		
        public virtual double Weightagescored
		{
            get { return m_weightagescored; }
            set
			{
                // Any value that differs under double != sets the flag, including NaN. For
                // example, going from 0.0 to NaN, or from NaN to NaN, marks a change.
                m_isChanged |= (m_weightagescored != value);
                m_weightagescored = value;
			}
		}
		
        public virtual double Percentagescore
		{
            get { return m_percentagescore; }
            set
			{
                m_isChanged |= (m_percentagescore != value);
                m_percentagescore = value;
			}
		}
	
		/// <summary>
		/// true if any value was changed
		/// </summary>
		public virtual bool IsChanged
		{
			// Once true, this flag stays true. No member shown resets it.
			get { return m_isChanged; }
		}
		
		/// <summary>
		/// true if this <c>TblEmployeeappraisaldetail</c> object is deleted
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
		
		/// <summary>
		/// Mark this <c>TblEmployeeappraisaldetail</c> object as deleted
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// Setting both flags means a deleted object also reports IsChanged.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	}
}
