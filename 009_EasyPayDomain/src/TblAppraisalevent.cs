/*
 * Holds one appraisal event record for a company: its key, the event date, remarks, and the period
 * bounds kept as text. Each setter compares the incoming value with the stored one and ORs the
 * result into a shared change flag. MarkAsDeleted raises both the delete and change flags. Nothing
 * in the class resets either flag, so callers read IsChanged and IsDeleted to decide what to
 * persist.
 */
using System;

namespace EasyPayDomain {
	[System.Serializable()]
	public class TblAppraisalevent {
		#region Constructor

		public TblAppraisalevent()
		{
			m_company_fid = 0;
			m_appraisalevent_pid = 0;
			// The date starts as null, and Nullable equality treats null against null as equal, so
			// assigning null again leaves IsChanged false.
			m_dateofappraisalevent = null;
			m_appraisaleventremarks = string.Empty;
			m_appraisalperiodfrom = string.Empty;
			m_appraisalperiodto = string.Empty;
		}
		#endregion

		public virtual int CompanyFid {
			get { return m_company_fid; }
			set
			{
				// The compound OR keeps the flag sticky: setting 5 and then back to 0 still leaves
				// IsChanged true.
				m_isChanged |= !(m_company_fid.Equals(value)); m_company_fid = value;
			}
		}




		public virtual int AppraisaleventPid {
			get { return m_appraisalevent_pid; }
			set
			{
				m_isChanged |= !(m_appraisalevent_pid.Equals(value)); m_appraisalevent_pid = value;
			}
		}




		public virtual DateTime? Dateofappraisalevent {
			get { return m_dateofappraisalevent; }
			set
			{
				m_isChanged |= !(m_dateofappraisalevent.Equals(value)); m_dateofappraisalevent = value;
			}
		}




		public virtual string Appraisaleventremarks {
			get { return m_appraisaleventremarks; }
			set
			{
				m_isChanged |= m_appraisaleventremarks != value; m_appraisaleventremarks = value;
			}
		}




		public virtual string Appraisalperiodfrom {
			get { return m_appraisalperiodfrom; }
			set
			{
				m_isChanged |= m_appraisalperiodfrom != value; m_appraisalperiodfrom = value;
			}
		}




		public virtual string Appraisalperiodto {
			get { return m_appraisalperiodto; }
			set
			{
				m_isChanged |= m_appraisalperiodto != value; m_appraisalperiodto = value;
			}
		}




		#region Private Attributes

		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_company_fid;
		private int m_appraisalevent_pid;
		private DateTime? m_dateofappraisalevent;
		private string m_appraisaleventremarks;
		private string m_appraisalperiodfrom;
		private string m_appraisalperiodto;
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
