/*
 * Records a transfer or promotion of an employee within a company. It holds the employee, the
 * type, the from and to entity ids, the event and effect dates, remarks, an optional attached
 * increment and an induction switch. Three members are object references rather than ids, and the
 * constructor fills each with a new empty object, so they start non-null. Every setter ORs an
 * inequality test into one changed flag, and MarkAsDeleted sets both deleted and changed.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblTransferpromotion
	{
		#region Class Constructor

		public TblTransferpromotion()
		{
			m_company_fid = 0;
			m_transferpromotion_pid = 0;
			// Because of these objects, EmployeeFid, TransferpromotiontypeFid and IncrementFid can
			// be read without a null check on a fresh record. The cost is that each new
			// TblTransferpromotion builds three more objects.
			m_employee_fid = new TblEmployee();
			m_transferpromotiontype_fid = new TblTransferpromotiontype();
			m_fromentity_fid = 0;
			m_toentity_fid = 0;
			// The dates start as null rather than a default DateTime, so having no date yet can be
			// told apart from any real date.
			m_dateoftransferpromotion = null;
			m_dateofeffectoftransferpromotion = null;
			m_transferpromotionremarks = string.Empty;
			m_incrementattached = false;
			m_increment_fid = new TblIncrement();
			m_inductionrecord = false;
		}

		#endregion

		#region Class Properties

		public virtual int CompanyFid
		{
			get
			{
				return m_company_fid;
			}
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}

		public virtual int TransferpromotionPid
		{
			get
			{
				return m_transferpromotion_pid;
			}
			set
			{
				m_isChanged |= (m_transferpromotion_pid != value);
				m_transferpromotion_pid = value;
			}
		}

		public virtual TblEmployee EmployeeFid
		{
			get
			{
				return m_employee_fid;
			}
			set
			{
				// For class-typed members, != is the type's inequality operator, which compares
				// references unless the type defines its own. In that case, a different object
				// holding the same data still marks a change, and editing fields of the current
				// employee never touches this record's flag.
				m_isChanged |= (m_employee_fid != value);
				m_employee_fid = value;
			}
		}

		public virtual TblTransferpromotiontype TransferpromotiontypeFid
		{
			get
			{
				return m_transferpromotiontype_fid;
			}
			set
			{
				m_isChanged |= (m_transferpromotiontype_fid != value);
				m_transferpromotiontype_fid = value;
			}
		}

		public virtual int FromentityFid
		{
			get
			{
				return m_fromentity_fid;
			}
			set
			{
				m_isChanged |= (m_fromentity_fid != value);
				m_fromentity_fid = value;
			}
		}

		public virtual int ToentityFid
		{
			get
			{
				return m_toentity_fid;
			}
			set
			{
				m_isChanged |= (m_toentity_fid != value);
				m_toentity_fid = value;
			}
		}

		public virtual Nullable<DateTime> Dateoftransferpromotion
		{
			get
			{
				return m_dateoftransferpromotion;
			}
			set
			{
				// The lifted != on Nullable<DateTime> treats null against null as equal and null
				// against any date as different. Assigning null to a fresh record leaves IsChanged
				// false, while assigning a date sets it.
				m_isChanged |= (m_dateoftransferpromotion != value);
				m_dateoftransferpromotion = value;
			}
		}

		public virtual Nullable<DateTime> Dateofeffectoftransferpromotion
		{
			get
			{
				return m_dateofeffectoftransferpromotion;
			}
			set
			{
				m_isChanged |= (m_dateofeffectoftransferpromotion != value);
				m_dateofeffectoftransferpromotion = value;
			}
		}

		public virtual string Transferpromotionremarks
		{
			get
			{
				return m_transferpromotionremarks;
			}
			set
			{
				m_isChanged |= (m_transferpromotionremarks != value);
				m_transferpromotionremarks = value;
			}
		}

		public virtual bool Incrementattached
		{
			get
			{
				return m_incrementattached;
			}
			set
			{
				m_isChanged |= (m_incrementattached != value);
				m_incrementattached = value;
			}
		}

		public virtual TblIncrement IncrementFid
		{
			get
			{
				return m_increment_fid;
			}
			set
			{
				// Incrementattached and IncrementFid are set independently, so a record can report
				// no increment attached while still holding the increment object created in the
				// constructor.
				m_isChanged |= (m_increment_fid != value);
				m_increment_fid = value;
			}
		}

		public virtual bool Inductionrecord
		{
			get
			{
				return m_inductionrecord;
			}
			set
			{
				m_isChanged |= (m_inductionrecord != value);
				m_inductionrecord = value;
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

		#endregion

		#region Class Public Methods

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}

		#endregion

		#region Class Members

		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_company_fid;
		private int m_transferpromotion_pid;
		private TblEmployee m_employee_fid;
		private TblTransferpromotiontype m_transferpromotiontype_fid;
		private int m_fromentity_fid;
		private int m_toentity_fid;
		private Nullable<DateTime> m_dateoftransferpromotion;
		private Nullable<DateTime> m_dateofeffectoftransferpromotion;
		private string m_transferpromotionremarks;
		private bool m_incrementattached;
		private TblIncrement m_increment_fid;
		private bool m_inductionrecord;

		#endregion


	}
}
