using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblAttendancetype object for NHibernate mapped table 'mas_attendancetype'.
	/// </summary>
	[Serializable]
	public class TblAttendancetype 
	{
		#region Members

		/// <summary>
		/// The value for the IsChanged property.
		/// true if any value was changed
		/// </summary>
		private bool m_isChanged;
		
		/// <summary>
		/// The value for the IsDeleted property.
		/// true if this <c>TblAttendancetype</c> object is deleted
		/// </summary>
		private bool m_isDeleted;

		/// <summary>
		/// The value for the CompanyFid property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 10
		/// </remarks>
		private int m_company_fid;

		/// <summary>
		/// The value for the AttendancetypePid property.
		/// Identity column
		/// </summary>
		/// <value>
		/// The value for the AttendancetypePid property.
		/// </value>
		private int m_attendancetype_pid;

		/// <summary>
		/// The value for the AttendancecategoryFid property.
		/// </summary>
		private TblAttendancecategory m_attendancecategory_fid;

		/// <summary>
		/// The value for the Attendancetypecode property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 50
		/// </remarks>
		private string m_attendancetypecode;

		/// <summary>
		/// The value for the Attendancetypename property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 50
		/// </remarks>
		private string m_attendancetypename;

		/// <summary>
		/// The value for the Attendancetypedisplaycode property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 50
		/// </remarks>
		private string m_attendancetypedisplaycode;

		/// <summary>
		/// The value for the Attendancetypedisplayname property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 50
		/// </remarks>
		private string m_attendancetypedisplayname;

		/// <summary>
		/// The value for the Attendancetypeactivated property.
		/// </summary>
		private bool m_attendancetypeactivated;

		/// <summary>
		/// The value for the EnableWorkflowType property.
		/// </summary>
		private bool m_enableworkflowtype;

		/// <summary>
		/// The value for the Affectingvalue property.
		/// </summary>
		private double m_affectingvalue;

		/// <summary>
		/// The value for the Attendancetypesortorder property.
		/// </summary>
		private int m_attendancetypesortorder;

        private string m_secondhalf_alternatecode;

        private bool m_enablesubtype;
		#endregion

		#region Constructors

		/// <summary> 
		/// Default constructor for TblAttendancetype.
		/// </summary>

		public TblAttendancetype()
		{
			// Fields are assigned directly rather than through the properties, so a newly built
			// object starts with IsChanged false.
			m_company_fid = 0;
			m_attendancetype_pid = 0;
			// A new, empty category object is created so the getter returns an object rather than
			// null until a real category is assigned.
			m_attendancecategory_fid = new TblAttendancecategory();
			m_attendancetypecode = string.Empty;
			m_attendancetypename = string.Empty;
			m_attendancetypedisplaycode = string.Empty;
			m_attendancetypedisplayname = string.Empty;
			m_attendancetypeactivated = false;
			m_enableworkflowtype = false;
			m_affectingvalue = 0.0;
			m_attendancetypesortorder = 0;
            // m_secondhalf_alternatecode is not assigned here, so it stays null, unlike the other
            // strings, which start as empty. Setting it to null later does not mark the object as
            // changed.
            m_enablesubtype = false;

		}

		#endregion

		#region Public Properties
        /// <summary>
        /// Members are virtual so NHibernate can build proxies over this class.
        /// </summary>
        public virtual int CompanyFid
		{
            get { return m_company_fid; }
            set
			{
                // The flag is combined with |=, so it only ever becomes true. Setting a value back
                // to its original value does not clear it.
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
			}
		}
		
        public virtual int AttendancetypePid
		{
            get { return m_attendancetype_pid; }
            set
			{
                m_isChanged |= (m_attendancetype_pid != value);
                m_attendancetype_pid = value;
			}
		}
		
        public virtual TblAttendancecategory AttendancecategoryFid
		{
            get { return m_attendancecategory_fid; }
            set
			{
                // For a reference type, this compares with the != operator as that type defines
                // it. Assigning a different object that holds the same data may still count as a
                // change.
                m_isChanged |= (m_attendancecategory_fid != value);
                m_attendancecategory_fid = value;
			}
		}
		
        public virtual string Attendancetypecode
		{
            get { return m_attendancetypecode; }
            set
			{
                // String != compares contents, so assigning an equal string does not mark a
                // change. null and the empty string are different values.
                m_isChanged |= (m_attendancetypecode != value);
                m_attendancetypecode = value;
			}
		}
		
        public virtual string Attendancetypename
		{
            get { return m_attendancetypename; }
            set
			{
                m_isChanged |= (m_attendancetypename != value);
                m_attendancetypename = value;
			}
		}
		
        public virtual string Attendancetypedisplaycode
		{
            get { return m_attendancetypedisplaycode; }
            set
			{
                m_isChanged |= (m_attendancetypedisplaycode != value);
                m_attendancetypedisplaycode = value;
			}
		}
		
        public virtual string Attendancetypedisplayname
		{
            get { return m_attendancetypedisplayname; }
            set
			{
                m_isChanged |= (m_attendancetypedisplayname != value);
                m_attendancetypedisplayname = value;
			}
		}
		
        public virtual bool Attendancetypeactivated
		{
            get { return m_attendancetypeactivated; }
            set
			{
                m_isChanged |= (m_attendancetypeactivated != value);
                m_attendancetypeactivated = value;
			}
		}
		
        public virtual bool EnableWorkflowType
		{
            get { return m_enableworkflowtype; }
            set
			{
                m_isChanged |= (m_enableworkflowtype != value);
                m_enableworkflowtype = value;
			}
		}
        public virtual bool EnableSubType
        {
            get { return m_enablesubtype; }
            set
            {
                m_isChanged |= (m_enablesubtype != value);
                m_enablesubtype = value;
            }
        }
		
        public virtual double Affectingvalue
		{
            get { return m_affectingvalue; }
            set
			{
                // double != is true whenever either side is NaN, so assigning NaN always marks the
                // object as changed. 0.0 and -0.0 count as equal.
                m_isChanged |= (m_affectingvalue != value);
                m_affectingvalue = value;
			}
		}
		
        public virtual int Attendancetypesortorder
		{
            get { return m_attendancetypesortorder; }
            set
			{
                m_isChanged |= (m_attendancetypesortorder != value);
                m_attendancetypesortorder = value;
			}
		}

        public virtual string Secondhalf_alternatecode
        {
            get { return m_secondhalf_alternatecode; }
            set
            {
                m_isChanged |= (m_secondhalf_alternatecode != value);
                m_secondhalf_alternatecode = value;
            }
        }
	
		/// <summary>
		/// true if any value was changed
		/// </summary>
		public virtual bool IsChanged
		{
			// Nothing shown resets this flag. It stays true for the life of the object once any
			// setter sees a different value or MarkAsDeleted runs.
			get { return m_isChanged; }
		}
		
		/// <summary>
		/// true if this <c>TblAttendancetype</c> object is deleted
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
		
		/// <summary>
		/// Mark this <c>TblAttendancetype</c> object as deleted
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// This only flags the object as deleted; no row is removed here. IsChanged is also set
			// so the deletion is seen as a pending change. Nothing shown clears IsDeleted.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	}
}
