/*
 * Holds one attachment record: company and attachment keys, the owning employee object, name,
 * description, file path and two boolean storage flags. Setters fold any detected difference into
 * one change flag that nothing clears. MarkAsDeleted raises both the delete and change flags.
 * Because the constructor writes fields directly, a new instance reports IsChanged as false.
 */
using System;

namespace EasyPayDomain {
	[System.Serializable()]
	public class TblAttachment {
		#region Constructor

		public TblAttachment()
		{
			m_company_fid = 0;
			m_attachment_pid = 0;
			// A fresh TblEmployee is created, so EmployeeFid is not null on a new instance, and a
			// caller assigning its own employee object will mark the record changed.
			m_employee_fid = new TblEmployee();
			m_attachmentname = string.Empty;
			m_attachmentdescription = string.Empty;
			m_isemebededindb = false;
			m_iszip = false;
			m_attachmentfilepath = string.Empty;
		}
		#endregion

		public virtual int CompanyFid {
			get { return m_company_fid; }
			set
			{
				m_isChanged |= !(m_company_fid.Equals(value)); m_company_fid = value;
			}
		}




		public virtual int AttachmentPid {
			get { return m_attachment_pid; }
			set
			{
				m_isChanged |= !(m_attachment_pid.Equals(value)); m_attachment_pid = value;
			}
		}




		public virtual TblEmployee EmployeeFid {
			get { return m_employee_fid; }
			set
			{
				// Only identity is compared. Assigning a different employee instance with the same
				// contents still sets IsChanged, while reassigning the same instance does not.
				m_isChanged |= !(object.ReferenceEquals(m_employee_fid, value)); m_employee_fid = value;
			}
		}




		public virtual string Attachmentname {
			get { return m_attachmentname; }
			set
			{
				// String != compares contents, so assigning null over the initial empty string
				// counts as a change.
				m_isChanged |= m_attachmentname != value; m_attachmentname = value;
			}
		}




		public virtual string Attachmentdescription {
			get { return m_attachmentdescription; }
			set
			{
				m_isChanged |= m_attachmentdescription != value; m_attachmentdescription = value;
			}
		}




		public virtual bool Isemebededindb {
			get { return m_isemebededindb; }
			set
			{
				m_isChanged |= !(m_isemebededindb.Equals(value)); m_isemebededindb = value;
			}
		}




		public virtual bool IsZip {
			get { return m_iszip; }
			set
			{
				m_isChanged |= !(m_iszip.Equals(value)); m_iszip = value;
			}
		}




		public virtual string Attachmentfilepath {
			get { return m_attachmentfilepath; }
			set
			{
				m_isChanged |= m_attachmentfilepath != value; m_attachmentfilepath = value;
			}
		}




		#region Private Attributes

		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_company_fid;
		private int m_attachment_pid;
		private TblEmployee m_employee_fid;
		private string m_attachmentname;
		private string m_attachmentdescription;
		private bool m_isemebededindb;
		private bool m_iszip;
		private string m_attachmentfilepath;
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
