/*
 * Describes one employee's accommodation details for a tax year under a registration. It records
 * whether accommodation is provided and furnished, an ownership type, a city value, a month/part
 * text, and two double amounts for amount paid and furniture cost. Year, registration and employee
 * are object links set to new empty instances at construction, while company and record ids are
 * integers. Every setter raises a shared dirty flag only when the new value differs.
 */
using System;

namespace EasyPayDomain
{

	[Serializable]
	public class TblTdsaccomodation
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_tdsaccomodation_pid;
		private TblTdsyear m_tdsyear_fid;
		private TblTanregistration m_tanregistration_fid;
		private TblEmployee m_employee_fid;
		/// <summary>
		/// Kept as text and starting empty; the setter stores any string without parsing it.
		/// </summary>
		private String m_monthvalpartno;
		/// <summary>
		/// Both booleans start false, and nothing ties them together: Furnished can be true while
		/// Accomodationprovided is false.
		/// </summary>
		private bool m_accomodationprovided;
		private bool m_furnished;
		private String m_ownershiptype;
		private String m_accomodationcityvalue;
		private Double m_amountpaid;
		private Double m_furniturecost;

		public TblTdsaccomodation()
		{
			m_company_fid = 0;
			m_tdsaccomodation_pid = 0;
			m_tdsyear_fid = new TblTdsyear();
			m_tanregistration_fid = new TblTanregistration();
			m_employee_fid = new TblEmployee();
			m_monthvalpartno = String.Empty;
			m_accomodationprovided = false;
			m_furnished = false;
			m_ownershiptype = String.Empty;
			m_accomodationcityvalue = String.Empty;
			m_amountpaid = 0;
			m_furniturecost = 0;
		}


		public virtual int CompanyFid
		{
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
			get
			{
				return m_company_fid;
			}
		}
		public virtual int TdsaccomodationPid
		{
			set
			{
				m_isChanged |= (m_tdsaccomodation_pid != value);
				m_tdsaccomodation_pid = value;
			}
			get
			{
				return m_tdsaccomodation_pid;
			}
		}
		public virtual TblTdsyear TdsyearFid
		{
			set
			{
				m_isChanged |= (m_tdsyear_fid != value);
				m_tdsyear_fid = value;
			}
			get
			{
				return m_tdsyear_fid;
			}
		}
		public virtual TblTanregistration TanregistrationFid
		{
			set
			{
				m_isChanged |= (m_tanregistration_fid != value);
				m_tanregistration_fid = value;
			}
			get
			{
				return m_tanregistration_fid;
			}
		}
		public virtual TblEmployee EmployeeFid
		{
			set
			{
				m_isChanged |= (m_employee_fid != value);
				m_employee_fid = value;
			}
			get
			{
				return m_employee_fid;
			}
		}
		public virtual String Monthvalpartno
		{
			set
			{
				m_isChanged |= (m_monthvalpartno != value);
				m_monthvalpartno = value;
			}
			get
			{
				return m_monthvalpartno;
			}
		}
		public virtual bool Accomodationprovided
		{
			set
			{
				// Changing false to true sets IsChanged; assigning false again later does not
				// clear it.
				m_isChanged |= (m_accomodationprovided != value);
				m_accomodationprovided = value;
			}
			get
			{
				return m_accomodationprovided;
			}
		}
		public virtual bool Furnished
		{
			set
			{
				m_isChanged |= (m_furnished != value);
				m_furnished = value;
			}
			get
			{
				return m_furnished;
			}
		}
		public virtual String Ownershiptype
		{
			set
			{
				m_isChanged |= (m_ownershiptype != value);
				m_ownershiptype = value;
			}
			get
			{
				return m_ownershiptype;
			}
		}
		public virtual String AccomodationCityValue
		{
			set
			{
				m_isChanged |= (m_accomodationcityvalue != value);
				m_accomodationcityvalue = value;
			}
			get
			{
				return m_accomodationcityvalue;
			}
		}
		public virtual Double AmountPaid
		{
			set
			{
				// Amounts are stored as given, negatives included; since -0.0 equals 0.0 as a
				// double, switching between them is not a change.
				m_isChanged |= (m_amountpaid != value);
				m_amountpaid = value;
			}
			get
			{
				return m_amountpaid;
			}
		}
		public virtual Double FurnitureCost
		{
			set
			{
				m_isChanged |= (m_furniturecost != value);
				m_furniturecost = value;
			}
			get
			{
				return m_furniturecost;
			}
		}


		public virtual bool IsChanged
		{
			get
			{
				return m_isChanged;
			}
		}
		public virtual bool IsDeleted
		{
			get
			{
				return m_isDeleted;
			}
		}

		/// <summary>
		/// Deletion also marks the record changed, leaving every field value in place.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
