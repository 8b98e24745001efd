using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblAppraisalparameter object for NHibernate mapped table 'mas_appraisalparameter'.
	/// </summary>
	[Serializable]
	public class TblAppraisalparameter 
	{
		#region Members

		/// <summary>
		/// The value for the IsChanged property.
		/// true if any value was changed
		/// </summary>
		private bool m_isChanged;
		
		/// <summary>
		/// The value for the IsDeleted property.
		/// true if this <c>TblAppraisalparameter</c> object is deleted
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
		/// The value for the AppraisalparameterPid property.
		/// </summary>
		/// <value>
		/// The value for the AppraisalparameterPid property.
		/// </value>
		private int m_appraisalparameter_pid;

		/// <summary>
		/// The value for the DesignationFid property.
		/// </summary>
		/// <remarks>
		/// length: 10
		/// </remarks>
		private int m_designation_fid;

		/// <summary>
		/// The value for the Parameter property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 50
		/// </remarks>
		private string m_parameter;

		/// <summary>
		/// The value for the Parameterdescription property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 300
		/// </remarks>
		private string m_parameterdescription;

		/// <summary>
		/// The value for the Paramterweightage property.
		/// </summary>
		private double m_paramterweightage;

		#endregion

		#region Constructors

		/// <summary> 
		/// Default constructor for TblAppraisalparameter.
		/// </summary>

		public TblAppraisalparameter()
		{
			// Direct assignment keeps a newly built object unchanged. All numeric fields start at
			// zero and the strings start empty.
			m_company_fid = 0;
			m_appraisalparameter_pid = 0;
			m_designation_fid = 0;
			m_parameter = string.Empty;
			m_parameterdescription = string.Empty;
			m_paramterweightage = 0.0;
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
		
        public virtual int AppraisalparameterPid
		{
            get { return m_appraisalparameter_pid; }
            set
			{
                m_isChanged |= (m_appraisalparameter_pid != value);
                m_appraisalparameter_pid = value;
			}
		}
		
        public virtual int DesignationFid
		{
            get { return m_designation_fid; }
            set
			{
                // |= only ever turns the flag on. Setting DesignationFid back to its previous
                // value leaves IsChanged true.
                m_isChanged |= (m_designation_fid != value);
                m_designation_fid = value;
			}
		}
		
        public virtual string Parameter
		{
            get { return m_parameter; }
            set
			{
                m_isChanged |= (m_parameter != value);
                m_parameter = value;
			}
		}
		
        public virtual string Parameterdescription
		{
            get { return m_parameterdescription; }
            set
			{
                // String comparison is by content. Assigning an identical description does not
                // mark a change.
                m_isChanged |= (m_parameterdescription != value);
                m_parameterdescription = value;
			}
		}
		
        public virtual double Paramterweightage
		{
            get { return m_paramterweightage; }
            set
			{
                // Setting the weightage to NaN always marks a change, because NaN never equals
                // itself. No range is enforced on the weightage.
                m_isChanged |= (m_paramterweightage != value);
                m_paramterweightage = value;
			}
		}
	
		/// <summary>
		/// true if any value was changed
		/// </summary>
		public virtual bool IsChanged
		{
			// Nothing shown resets this flag after a change.
			get { return m_isChanged; }
		}
		
		/// <summary>
		/// true if this <c>TblAppraisalparameter</c> object is deleted
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
		
		/// <summary>
		/// Mark this <c>TblAppraisalparameter</c> object as deleted
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// The object is only flagged here. IsChanged is forced true along with IsDeleted.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	}
}
