/*
 * Holds one recruitment candidate: code and login fields, audit dates and creator, name and
 * personal data, two emails, a postal address split into parts, phones, passport and PAN fields
 * held as text, work status, and an agency key with a portal flag. Every setter compares the new
 * value with the stored one and ORs the result into m_isChanged, and MarkAsDeleted sets both
 * flags. The constructor fills every field directly with empty strings, nulls for dates, zeros or
 * false, so a new candidate starts unchanged.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrCandidate
	{
		#region Member Variables
		
		/// <summary>
		/// Set only through setters or MarkAsDeleted, and no member here clears it, so a candidate
		/// that has been edited once stays changed for the object's life.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_candidate_pid;
		private string m_candidatecode;
		private int m_company_fid;
		private string m_username;
		private string m_password;
		private int m_creator_user_fid;
		/// <summary>
		/// Dateadded and Datemodified are plain nullable values; no setter here updates
		/// Datemodified when other fields change, so callers must set it themselves.
		/// </summary>
		private DateTime? m_dateadded;
		private DateTime? m_datemodified;
		private string m_fname;
		private string m_mname;
		private string m_lname;
		private string m_gender;
		private DateTime? m_dateofbirth;
		private string m_maritalstatus;
		private string m_email1;
		private string m_email2;
		private string m_flat;
		private string m_premise;
		private string m_road;
		private string m_area;
		private string m_town;
		private string m_pincode;
		private string m_state;
		private string m_country;
		private string m_phone1;
		private string m_phone2;
		private string m_mobile;
		private string m_nationality;
		/// <summary>
		/// Haspassport and Haspan are strings, not bools, so their values are whatever callers
		/// write; each starts as an empty string.
		/// </summary>
		private string m_haspassport;
		private string m_passportnumber;
		private string m_haspan;
		private string m_pan;
		private string m_nsrpin;
		private string m_source;
		private string m_usaworkstatus;
		private string m_othercountryworkstatus;
		/// <summary>
		/// Uses the name as it stands. This flag and its details field are independent, so the
		/// details string is kept even when the flag is false.
		/// </summary>
		private bool m_pyhsicallychallenged;
		private string m_pyhsicallychallengeddetails;
		private string m_castecategory;
		private string m_languagesknown;
		private string m_preferredlocations;
		/// <summary>
		/// The agency is held as an int key that starts at 0.
		/// </summary>
		private int m_agency_fid;
		private bool m_fromportal;

		#endregion

		#region Constructors

		public TblRcrCandidate()
		{
			// The fields are set directly rather than through the properties, which is why the
			// object starts with IsChanged false despite all these assignments.
			m_candidate_pid = 0;
			m_candidatecode = String.Empty;
			m_company_fid = 0;
			m_username = String.Empty;
			m_password = String.Empty;
			m_creator_user_fid = 0;
			// Audit and birth dates start null, and all string fields start as empty strings
			// rather than null until a caller assigns null.
			m_dateadded = null;
			m_datemodified = null;
			m_fname = String.Empty;
			m_mname = String.Empty;
			m_lname = String.Empty;
			m_gender = String.Empty;
			m_dateofbirth = null;
			m_maritalstatus = String.Empty;
			m_email1 = String.Empty;
			m_email2 = String.Empty;
			m_flat = String.Empty;
			m_premise = String.Empty;
			m_road = String.Empty;
			m_area = String.Empty;
			m_town = String.Empty;
			m_pincode = String.Empty;
			m_state = String.Empty;
			m_country = String.Empty;
			m_phone1 = String.Empty;
			m_phone2 = String.Empty;
			m_mobile = String.Empty;
			m_nationality = String.Empty;
			m_haspassport = String.Empty;
			m_passportnumber = String.Empty;
			m_haspan = String.Empty;
			m_pan = String.Empty;
			m_nsrpin = String.Empty;
			m_source = String.Empty;
			m_usaworkstatus = String.Empty;
			m_othercountryworkstatus = String.Empty;
			m_pyhsicallychallenged = false;
			m_pyhsicallychallengeddetails = String.Empty;
			m_castecategory = String.Empty;
			m_languagesknown = String.Empty;
			m_preferredlocations = String.Empty;
			m_agency_fid = 0;
			m_fromportal = false;
		}

		#endregion
		#region Public Properties

		public virtual int CandidatePid
		{
			get { return m_candidate_pid; }
			// Works like every setter here: from 0, assigning 12 sets IsChanged, and assigning 0
			// afterwards keeps it true, because |= only turns the flag on.
			set { m_isChanged |= ( m_candidate_pid != value ); m_candidate_pid=value; }
		}
		
		public virtual string Candidatecode
		{
			get { return m_candidatecode; }
			set { m_isChanged |= ( m_candidatecode != value ); m_candidatecode=value; }
		}
		
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set { m_isChanged |= ( m_company_fid != value ); m_company_fid=value; }
		}
		
		public virtual string Username
		{
			get { return m_username; }
			// String != compares contents, so assigning an equal username, even as a different
			// string instance, leaves IsChanged as it was.
			set { m_isChanged |= ( m_username != value ); m_username=value; }
		}
		
		public virtual string Password
		{
			get { return m_password; }
			// Stores the given value unchanged; this class applies no transformation to it.
			set { m_isChanged |= ( m_password != value ); m_password=value; }
		}
		
		public virtual int CreatorUserFid
		{
			get { return m_creator_user_fid; }
			set { m_isChanged |= ( m_creator_user_fid != value ); m_creator_user_fid=value; }
		}
		
		public virtual DateTime? Dateadded
		{
			get { return m_dateadded; }
			// Null to null is no change, and any non-null date that differs from the stored one,
			// even only in time of day, marks a change.
			set { m_isChanged |= ( m_dateadded != value ); m_dateadded=value; }
		}
		
		public virtual DateTime? Datemodified
		{
			get { return m_datemodified; }
			set { m_isChanged |= ( m_datemodified != value ); m_datemodified=value; }
		}
		
		public virtual string Fname
		{
			get { return m_fname; }
			set { m_isChanged |= ( m_fname != value ); m_fname=value; }
		}
		
		public virtual string Mname
		{
			get { return m_mname; }
			set { m_isChanged |= ( m_mname != value ); m_mname=value; }
		}
		
		public virtual string Lname
		{
			get { return m_lname; }
			set { m_isChanged |= ( m_lname != value ); m_lname=value; }
		}
		
		public virtual string Gender
		{
			get { return m_gender; }
			set { m_isChanged |= ( m_gender != value ); m_gender=value; }
		}
		
		public virtual DateTime? Dateofbirth
		{
			get { return m_dateofbirth; }
			set { m_isChanged |= ( m_dateofbirth != value ); m_dateofbirth=value; }
		}
		
		public virtual string Maritalstatus
		{
			get { return m_maritalstatus; }
			set { m_isChanged |= ( m_maritalstatus != value ); m_maritalstatus=value; }
		}
		
		public virtual string Email1
		{
			get { return m_email1; }
			set { m_isChanged |= ( m_email1 != value ); m_email1=value; }
		}
		
		public virtual string Email2
		{
			get { return m_email2; }
			set { m_isChanged |= ( m_email2 != value ); m_email2=value; }
		}
		
		public virtual string Flat
		{
			get { return m_flat; }
			set { m_isChanged |= ( m_flat != value ); m_flat=value; }
		}
		
		public virtual string Premise
		{
			get { return m_premise; }
			set { m_isChanged |= ( m_premise != value ); m_premise=value; }
		}
		
		public virtual string Road
		{
			get { return m_road; }
			set { m_isChanged |= ( m_road != value ); m_road=value; }
		}
		
		public virtual string Area
		{
			get { return m_area; }
			set { m_isChanged |= ( m_area != value ); m_area=value; }
		}
		
		public virtual string Town
		{
			get { return m_town; }
			set { m_isChanged |= ( m_town != value ); m_town=value; }
		}
		
		public virtual string Pincode
		{
			get { return m_pincode; }
			// Held as a string, so leading zeros survive; the setter makes no length or digit
			// check.
			set { m_isChanged |= ( m_pincode != value ); m_pincode=value; }
		}
		
		public virtual string State
		{
			get { return m_state; }
			set { m_isChanged |= ( m_state != value ); m_state=value; }
		}
		
		public virtual string Country
		{
			get { return m_country; }
			set { m_isChanged |= ( m_country != value ); m_country=value; }
		}
		
		public virtual string Phone1
		{
			get { return m_phone1; }
			set { m_isChanged |= ( m_phone1 != value ); m_phone1=value; }
		}
		
		public virtual string Phone2
		{
			get { return m_phone2; }
			set { m_isChanged |= ( m_phone2 != value ); m_phone2=value; }
		}
		
		public virtual string Mobile
		{
			get { return m_mobile; }
			set { m_isChanged |= ( m_mobile != value ); m_mobile=value; }
		}
		
		public virtual string Nationality
		{
			get { return m_nationality; }
			set { m_isChanged |= ( m_nationality != value ); m_nationality=value; }
		}
		
		public virtual string Haspassport
		{
			get { return m_haspassport; }
			set { m_isChanged |= ( m_haspassport != value ); m_haspassport=value; }
		}
		
		public virtual string Passportnumber
		{
			get { return m_passportnumber; }
			set { m_isChanged |= ( m_passportnumber != value ); m_passportnumber=value; }
		}
		
		public virtual string Haspan
		{
			get { return m_haspan; }
			set { m_isChanged |= ( m_haspan != value ); m_haspan=value; }
		}
		
		public virtual string Pan
		{
			get { return m_pan; }
			set { m_isChanged |= ( m_pan != value ); m_pan=value; }
		}
		
		public virtual string NsrPin
		{
			get { return m_nsrpin; }
			// A free-form string like the other identity fields; the setter makes no format check.
			set { m_isChanged |= ( m_nsrpin != value ); m_nsrpin=value; }
		}
		
		public virtual string Source
		{
			get { return m_source; }
			set { m_isChanged |= ( m_source != value ); m_source=value; }
		}
		
		public virtual string Usaworkstatus
		{
			get { return m_usaworkstatus; }
			set { m_isChanged |= ( m_usaworkstatus != value ); m_usaworkstatus=value; }
		}
		
		public virtual string Othercountryworkstatus
		{
			get { return m_othercountryworkstatus; }
			set { m_isChanged |= ( m_othercountryworkstatus != value ); m_othercountryworkstatus=value; }
		}
		
		public virtual bool Pyhsicallychallenged
		{
			get { return m_pyhsicallychallenged; }
			// Bool flags mark a change only on an actual flip, so assigning false to a new
			// candidate leaves IsChanged false.
			set { m_isChanged |= ( m_pyhsicallychallenged != value ); m_pyhsicallychallenged=value; }
		}
		
		public virtual string Pyhsicallychallengeddetails
		{
			get { return m_pyhsicallychallengeddetails; }
			set { m_isChanged |= ( m_pyhsicallychallengeddetails != value ); m_pyhsicallychallengeddetails=value; }
		}
		
		public virtual string Castecategory
		{
			get { return m_castecategory; }
			set { m_isChanged |= ( m_castecategory != value ); m_castecategory=value; }
		}
		
		public virtual string Languagesknown
		{
			get { return m_languagesknown; }
			set { m_isChanged |= ( m_languagesknown != value ); m_languagesknown=value; }
		}
		
		public virtual string Preferredlocations
		{
			get { return m_preferredlocations; }
			set { m_isChanged |= ( m_preferredlocations != value ); m_preferredlocations=value; }
		}
		
		public virtual int AgencyFid
		{
			get { return m_agency_fid; }
			set { m_isChanged |= ( m_agency_fid != value ); m_agency_fid=value; }
		}
		
		public virtual bool Fromportal
		{
			get { return m_fromportal; }
			// Stored only; nothing here ties it to Username, Password or AgencyFid.
			set { m_isChanged |= ( m_fromportal != value ); m_fromportal=value; }
		}


		public virtual bool IsChanged
		{
			// A read-only view of the one-way change flag; callers cannot reset it through this
			// class.
			get { return m_isChanged; }
		}

		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}

		#endregion

		/// <summary>
		/// Deletion is a flag only: all field values stay as they were, and IsChanged becomes true
		/// even if no setter ever ran.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
