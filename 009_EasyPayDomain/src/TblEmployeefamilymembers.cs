/*
 * Holds one family member record of an employee: personal details, dependence and income data,
 * nominee flags and a share value. Every property setter ORs whether the value differs from the
 * stored one into m_isChanged, so IsChanged reports any real edit since construction.
 * MarkAsDeleted sets both IsDeleted and IsChanged. Nothing shown resets either flag, so code that
 * persists the record must treat both as one-way.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblEmployeefamilymembers
	{
		#region Member Variables
		
		/// <summary>
		/// Written only by the setters and MarkAsDeleted; the constructor's direct field
		/// assignments leave it false, so a fresh instance reports no change.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_employeefamilymembers_pid;
		/// <summary>
		/// Holds the related employee object itself rather than a numeric key, unlike
		/// m_company_fid.
		/// </summary>
		private TblEmployee m_employee_fid;
		private string m_efm_name;
		/// <summary>
		/// Nullable, so an unknown birth date is stored as null rather than as a default date.
		/// </summary>
		private DateTime? m_efm_dateofbirth;
		private string m_efm_address;
		private string m_efm_phone;
		private string m_efm_email;
		private bool m_efm_emergencycontact;
		private string m_efm_relationship;
		private bool m_efm_dependent;
		private string m_efm_reasonfordependence;
		private bool m_efm_earningmember;
		private string m_efm_addresswhereemployed;
		private double m_efm_monthlyincome;
		private bool m_efm_gratuitynominee;
		private bool m_efm_pfnominee;
		private bool m_efm_licnominee;
		private double m_efm_pfnomineeshare;
		private bool m_efm_pensionnominee;
		private bool m_efm_nonfamilypensionmember;
		private string m_gender;

		#endregion

		#region Constructors

		public TblEmployeefamilymembers()
		{
			m_company_fid = 0;
			m_employeefamilymembers_pid = 0;
			// A fresh empty TblEmployee is created so EmployeeFid is not null on a new record;
			// assign the loaded employee through the property so the change is recorded.
			m_employee_fid = new TblEmployee();
			m_efm_name = String.Empty;
			// Birth date starts unknown, while every text field starts as an empty string, so
			// those getters return "" rather than null until a caller assigns null.
			m_efm_dateofbirth = null;
			m_efm_address = String.Empty;
			m_efm_phone = String.Empty;
			m_efm_email = String.Empty;
			m_efm_emergencycontact = false;
			m_efm_relationship = String.Empty;
			m_efm_dependent = false;
			m_efm_reasonfordependence = String.Empty;
			m_efm_earningmember = false;
			m_efm_addresswhereemployed = String.Empty;
			m_efm_monthlyincome = 0.0;
			m_efm_gratuitynominee = false;
			m_efm_pfnominee = false;
			m_efm_licnominee = false;
			m_efm_pfnomineeshare = 0.0;
			m_efm_pensionnominee = false;
			m_efm_nonfamilypensionmember = false;
			m_gender = String.Empty;
		}

		#endregion
		#region Public Properties

		/// <summary>
		/// CompanyFid.
		/// </summary>
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set { m_isChanged |= ( m_company_fid != value ); m_company_fid=value; }
		}

		/// <summary>
		/// EmployeefamilymembersPid.
		/// </summary>
		public virtual int EmployeefamilymembersPid
		{
			get { return m_employeefamilymembers_pid; }
			set { m_isChanged |= ( m_employeefamilymembers_pid != value ); m_employeefamilymembers_pid=value; }
		}

		/// <summary>
		/// EmployeeFid.
		/// </summary>
		public virtual TblEmployee EmployeeFid
		{
			get { return m_employee_fid; }
			// This uses whatever != means for TblEmployee; unless that type overloads it, this is
			// reference identity, so assigning a different object with the same data still marks
			// the record changed.
			set { m_isChanged |= ( m_employee_fid != value ); m_employee_fid=value; }
		}

		/// <summary>
		/// EfmName.
		/// </summary>
		public virtual string EfmName
		{
			get { return m_efm_name; }
			set { m_isChanged |= ( m_efm_name != value ); m_efm_name=value; }
		}

		/// <summary>
		/// EfmDateofBirth.
		/// </summary>
		public virtual DateTime? EfmDateofBirth
		{
			get { return m_efm_dateofbirth; }
			// Nullable comparison: null to null counts as unchanged, while null to a date, or a
			// date to null, counts as a change.
			set { m_isChanged |= ( m_efm_dateofbirth != value ); m_efm_dateofbirth=value; }
		}

		/// <summary>
		/// EfmAddress.
		/// </summary>
		public virtual string EfmAddress
		{
			get { return m_efm_address; }
			set { m_isChanged |= ( m_efm_address != value ); m_efm_address=value; }
		}

		/// <summary>
		/// EfmPhone.
		/// </summary>
		public virtual string EfmPhone
		{
			get { return m_efm_phone; }
			set { m_isChanged |= ( m_efm_phone != value ); m_efm_phone=value; }
		}

		/// <summary>
		/// EfmEmail.
		/// </summary>
		public virtual string EfmEmail
		{
			get { return m_efm_email; }
			set { m_isChanged |= ( m_efm_email != value ); m_efm_email=value; }
		}

		/// <summary>
		/// EfmEmergencycontact.
		/// </summary>
		public virtual bool EfmEmergencycontact
		{
			get { return m_efm_emergencycontact; }
			set { m_isChanged |= ( m_efm_emergencycontact != value ); m_efm_emergencycontact=value; }
		}

		/// <summary>
		/// EfmRelationship.
		/// </summary>
		public virtual string EfmRelationship
		{
			get { return m_efm_relationship; }
			set { m_isChanged |= ( m_efm_relationship != value ); m_efm_relationship=value; }
		}

		/// <summary>
		/// EfmDependent.
		/// </summary>
		public virtual bool EfmDependent
		{
			get { return m_efm_dependent; }
			set { m_isChanged |= ( m_efm_dependent != value ); m_efm_dependent=value; }
		}

		/// <summary>
		/// EfmReasonfordependence.
		/// </summary>
		public virtual string EfmReasonfordependence
		{
			get { return m_efm_reasonfordependence; }
			set { m_isChanged |= ( m_efm_reasonfordependence != value ); m_efm_reasonfordependence=value; }
		}

		/// <summary>
		/// EfmEarningmember.
		/// </summary>
		public virtual bool EfmEarningmember
		{
			get { return m_efm_earningmember; }
			set { m_isChanged |= ( m_efm_earningmember != value ); m_efm_earningmember=value; }
		}

		/// <summary>
		/// EfmAddresswhereemployed.
		/// </summary>
		public virtual string EfmAddresswhereemployed
		{
			get { return m_efm_addresswhereemployed; }
			set { m_isChanged |= ( m_efm_addresswhereemployed != value ); m_efm_addresswhereemployed=value; }
		}

		/// <summary>
		/// EfmMonthlyincome.
		/// </summary>
		public virtual double EfmMonthlyincome
		{
			get { return m_efm_monthlyincome; }
			// Plain double inequality, so assigning NaN always counts as a change because NaN
			// never equals itself.
			set { m_isChanged |= ( m_efm_monthlyincome != value ); m_efm_monthlyincome=value; }
		}

		/// <summary>
		/// EfmGratuitynominee.
		/// </summary>
		public virtual bool EfmGratuitynominee
		{
			get { return m_efm_gratuitynominee; }
			set { m_isChanged |= ( m_efm_gratuitynominee != value ); m_efm_gratuitynominee=value; }
		}

		/// <summary>
		/// EfmPfnominee.
		/// </summary>
		public virtual bool EfmPfnominee
		{
			get { return m_efm_pfnominee; }
			set { m_isChanged |= ( m_efm_pfnominee != value ); m_efm_pfnominee=value; }
		}

		/// <summary>
		/// EfmLicnominee.
		/// </summary>
		public virtual bool EfmLicnominee
		{
			get { return m_efm_licnominee; }
			set { m_isChanged |= ( m_efm_licnominee != value ); m_efm_licnominee=value; }
		}

		/// <summary>
		/// EfmPfnomineeshare.
		/// </summary>
		public virtual double EfmPfnomineeshare
		{
			get { return m_efm_pfnomineeshare; }
			// Stored exactly as given; the setter makes no range check and no sum check against
			// other members' shares.
			set { m_isChanged |= ( m_efm_pfnomineeshare != value ); m_efm_pfnomineeshare=value; }
		}

		/// <summary>
		/// EfmPensionnominee.
		/// </summary>
		public virtual bool EfmPensionnominee
		{
			get { return m_efm_pensionnominee; }
			set { m_isChanged |= ( m_efm_pensionnominee != value ); m_efm_pensionnominee=value; }
		}

		/// <summary>
		/// EfmNonfamilypensionmember.
		/// </summary>
		public virtual bool EfmNonfamilypensionmember
		{
			get { return m_efm_nonfamilypensionmember; }
			set { m_isChanged |= ( m_efm_nonfamilypensionmember != value ); m_efm_nonfamilypensionmember=value; }
		}


		/// <summary>
		/// Read-only; it becomes true on the first setter call with a different value or on
		/// MarkAsDeleted, and no shown code clears it.
		/// </summary>
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}

		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}

		/// <summary>
		/// Gender.
		/// </summary>
		public virtual string Gender
		{
			get { return m_gender; }
			set { m_isChanged |= ( m_gender != value ); m_gender=value; }
		}

		#endregion

		/// <summary>
		/// Only flags the record and removes nothing itself; because IsChanged is set too, a check
		/// on IsChanged alone also catches the deletion.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
