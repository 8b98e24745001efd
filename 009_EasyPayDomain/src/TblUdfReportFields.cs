/*
 * Holds the layout settings of one field in a TblUdfReport: a code and name, six boolean switches,
 * an integer decimal-point count, an integer count tied to the break line, and a double width. The
 * class only stores these values; nothing here checks the counts or links the switches to one
 * another. Each setter ORs a difference into the shared m_isChanged flag, and MarkAsDeleted raises
 * both IsChanged and IsDeleted.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblUdfReportFields
    { 
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_udfreportfield_pid;
		/// <summary>
		/// The owning report, held as an object. A new instance gets its own empty TblUdfReport, so
		/// UdfReportFid is non-null until a caller sets it.
		/// </summary>
		private TblUdfReport m_udfreport_fid;
        private string m_udfreportfieldcode;
        private bool m_udfreportfield;
        private bool m_udfreportgroup;
        private bool m_udfreportgrouptotal;
        private string m_udfreportfieldname;
        /// <summary>
        /// Stored as given: values such as -1 or 50 are accepted, since no range is enforced here.
        /// </summary>
        private int m_udfreportfielddecimalpoints;
        private bool m_udfreportfieldgrandtotal;
        private bool m_udfreportfieldbreakline;
        /// <summary>
        /// An int kept separately from UdfReportfieldbreakline. Setting it does not turn the break
        /// line on, and turning the break line off does not reset it.
        /// </summary>
        private int  m_udfreportfieldbreaklineleavefrontfields;
        private bool m_udfreportsortfield;
        /// <summary>
        /// A double, so a width such as 12.5 is kept exactly as passed; it starts at 0.
        /// </summary>
        private double m_udfreportfieldwidth;
        /// <summary>
        /// Uses direct assignment, so a new field definition starts with IsChanged false. Every
        /// switch starts false, the counts and width start at 0, and the code and name start as
        /// empty strings.
        /// </summary>
        public TblUdfReportFields()
		{
            m_company_fid = 0;
            m_udfreportfield_pid = 0;
            m_udfreport_fid = new TblUdfReport();
            m_udfreportfieldcode = Convert.ToString(string.Empty);
            m_udfreportfield = false;
            m_udfreportgroup = false;
            m_udfreportgrouptotal = false;
            m_udfreportfieldname = Convert.ToString(string.Empty);
            m_udfreportfielddecimalpoints = 0;
            m_udfreportfieldgrandtotal = false;
            m_udfreportfieldbreakline = false;
            m_udfreportfieldbreaklineleavefrontfields = 0;
            m_udfreportsortfield = false;
            m_udfreportfieldwidth = 0;
		}
        public virtual int CompanyFid
        {
            get
            {
                return m_company_fid;
            }
            set
            {
                m_isChanged |= !(m_company_fid == value);
                m_company_fid = value;
            }
        }
        public virtual int UdfReportfieldPid
        {
            get
            {
                return m_udfreportfield_pid;
            }
            set
            {
                m_isChanged |= !(m_udfreportfield_pid == value);
                m_udfreportfield_pid = value;
            }
        }
        public virtual TblUdfReport UdfReportFid
        {
            get
            {
                return m_udfreport_fid;
            }
            set
            {
                // Uses reference comparison for a class without its own ==, so moving the field to
                // a different report instance with the same contents still marks it changed.
                m_isChanged |= !(m_udfreport_fid == value);
                m_udfreport_fid = value;
            }
        }
        public virtual string UdfReportfieldcode
        {
            get
            {
                return m_udfreportfieldcode;
            }
            set
            {
                // Changing only the letter case of the code counts as a change, because string ==
                // is ordinal and case-sensitive.
                m_isChanged |= !((m_udfreportfieldcode == value));
                m_udfreportfieldcode = value;
            }
        }
        public virtual bool UdfReportfield
        {
            get
            {
                return m_udfreportfield;
            }
            set
            {
                m_isChanged |= !(m_udfreportfield == value);
                m_udfreportfield = value;
            }
        }
        public virtual bool UdfReportgroup
        {
            get
            {
                return m_udfreportgroup;
            }
            set
            {
                m_isChanged |= !(m_udfreportgroup == value);
                m_udfreportgroup = value;
            }
        }
        public virtual bool UdfReportgrouptotal
        {
            get
            {
                return m_udfreportgrouptotal;
            }
            set
            {
                m_isChanged |= !(m_udfreportgrouptotal == value);
                m_udfreportgrouptotal = value;
            }
        }
        public virtual string UdfReportfieldname
        {
            get
            {
                return m_udfreportfieldname;
            }
            set
            {
                m_isChanged |= !((m_udfreportfieldname == value));
                m_udfreportfieldname = value;
            }
        }
        public virtual int UdfReportfielddecimalpoints
        {
            get
            {
                return m_udfreportfielddecimalpoints;
            }
            set
            {
                // Example: from the initial 0, setting 2 raises IsChanged, and setting 2 again
                // changes nothing further.
                m_isChanged |= !(m_udfreportfielddecimalpoints == value);
                m_udfreportfielddecimalpoints = value;
            }
        }
        public virtual bool UdfReportfieldgrandtotal
        {
            get
            {
                return m_udfreportfieldgrandtotal;
            }
            set
            {
                m_isChanged |= !(m_udfreportfieldgrandtotal == value);
                m_udfreportfieldgrandtotal = value;
            }
        }
        public virtual bool UdfReportfieldbreakline
        {
            get
            {
                return m_udfreportfieldbreakline;
            }
            set
            {
                m_isChanged |= !(m_udfreportfieldbreakline == value);
                m_udfreportfieldbreakline = value;
            }
        }
        public virtual int UdfReportfieldbreaklineleavefrontfields
        {
            get
            {
                return m_udfreportfieldbreaklineleavefrontfields;
            }
            set
            {
                m_isChanged |= !(m_udfreportfieldbreaklineleavefrontfields == value);
                m_udfreportfieldbreaklineleavefrontfields = value;
            }
        }
        public virtual bool UdfReportsortfield
        {
            get
            {
                return m_udfreportsortfield;
            }
            set
            {
                m_isChanged |= !(m_udfreportsortfield == value);
                m_udfreportsortfield = value;
            }
        }
        public virtual double UdfReportFieldWidth
        {
            get
            {
                return m_udfreportfieldwidth;
            }
            set
            {
                // Going from 0 to -0.0 is not a change, because the two doubles compare equal.
                m_isChanged |= !(m_udfreportfieldwidth == value);
                m_udfreportfieldwidth = value;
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
		/// <summary>
		/// Keeps all settings in place while flagging, so callers reading a deleted field
		/// definition still see its last values.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
