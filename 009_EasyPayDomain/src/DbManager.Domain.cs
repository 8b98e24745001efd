/*
 * Defines serializable record classes that each hold one row's columns in private fields behind
 * virtual properties. Every class follows the same pattern. The constructor fills fields directly
 * with zero, false, null or empty defaults and creates fresh related objects, so a new instance
 * starts with IsChanged false. Each setter compares the incoming value with the stored one with !=
 * and ORs the result into a per-instance change flag before storing the value. MarkAsDeleted is
 * the only member that sets the deleted flag, and it also raises the change flag. None of the
 * classes shown has a member that clears either flag, so callers can read IsChanged and IsDeleted
 * to tell untouched, edited and deleted records apart.
 */
using System;


namespace EasyPayDomain
{
	/// <summary>
	/// This object represents the properties and methods of a TblRcrVacancy.
	/// </summary>
	[Serializable]
	public class TblRcrVacancy
	{
		#region Declarations
		
		/// <summary>
		/// Change flag shared by every setter of this class. It starts false and is only ever ORed
		/// into, so once any property receives a differing value it stays true, even if the old
		/// value is later put back.
		/// </summary>
		private bool m_isChanged;
		/// <summary>
		/// Written only by MarkAsDeleted; setters never touch it, so editing properties alone never
		/// makes IsDeleted true.
		/// </summary>
		private bool m_isDeleted;
		private int m_vacancy_pid;
		private int m_company_fid;
		private string m_referencenumber;
		/// <summary>
		/// Nullable dates use lifted comparison in their setters: null to null counts as unchanged,
		/// null to a date or a date to null counts as changed, and two equal dates count as
		/// unchanged.
		/// </summary>
		private DateTime? m_posteddate;
		private int m_jobtitle_fid;
		private DateTime? m_requestdate;
		private string m_requestpositions;
		private string m_requestreason;
		private int m_request_user_fid;
		private int m_vacancypositions;
		private bool m_inactive;
		private DateTime? m_inactivedate;
		private string m_jobtitle;
		private string m_description;
		private string m_jobtype;
		private int m_handler_user_fid;
		private DateTime? m_vacancystartdate;
		private DateTime? m_vacancyenddate;
		private string m_preferredgender;
		private bool m_is_contract;
		private string m_duration;
		private string m_joiningperiod;
		private string m_experiencetype;
		private int m_experiencemin;
		private int m_experiencemax;
		/// <summary>
		/// Doubles are compared with != in the setters, so assigning NaN always flags a change,
		/// because NaN never compares equal to itself.
		/// </summary>
		private double m_salarymin;
		private double m_salarymax;
		private string m_keywordsearch;
		private int m_vacancytemplate_fid;
		private string m_vacancytext;
		private bool m_is_candidateloginrequired;
		private bool m_is_internaljob;
		private bool m_is_publish_on_portal;
		private string m_jobstarttime;
		private string m_jobendtime;
		private DateTime? m_applicationdeadline;
		/// <summary>
		/// Related rows are held as object references, not ids. The setter compares with !=, which
		/// is reference identity unless the referenced type defines its own operator, so edits made
		/// inside the referenced object do not flag this record.
		/// </summary>
		private TblRcrIndustry m_industry_fid;
		private TblRcrSpecialisation m_specialisation_fid;
		private int m_latest_vacancymovement_fid;
		private int m_client_fid;
		private int m_wfstatus_fid;
		#endregion
		
		#region Constructor
		
		/// <summary>
		///  Initializes a new instance of the <see cref="TblRcrVacancy"/> class.
		/// </summary>
		public TblRcrVacancy()
		{
			// Fields are written directly here, bypassing the setters, so construction leaves
			// m_isChanged false even though every field is assigned; m_isChanged and m_isDeleted
			// keep their default of false.
			m_vacancy_pid = 0;
			m_company_fid = 0;
			m_referencenumber = string.Empty;
			m_posteddate = null;
			m_jobtitle_fid = 0;
			m_requestdate = null;
			m_requestpositions = string.Empty;
			m_requestreason = string.Empty;
			m_request_user_fid = 0;
			m_vacancypositions = 0;
			m_inactive = false;
			m_inactivedate = null;
			m_jobtitle = string.Empty;
			m_description = string.Empty;
			m_jobtype = string.Empty;
			m_handler_user_fid = 0;
			m_vacancystartdate = null;
			m_vacancyenddate = null;
			m_preferredgender = string.Empty;
			m_is_contract = false;
			m_duration = string.Empty;
			m_joiningperiod = string.Empty;
			m_experiencetype = string.Empty;
			m_experiencemin = 0;
			m_experiencemax = 0;
			m_salarymin = 0;
			m_salarymax = 0;
			m_keywordsearch = string.Empty;
			m_vacancytemplate_fid = 0;
			m_vacancytext = string.Empty;
			m_is_candidateloginrequired = false;
			m_is_internaljob = false;
			m_is_publish_on_portal = false;
			m_jobstarttime = string.Empty;
			m_jobendtime = string.Empty;
			m_applicationdeadline = null;
			// Related objects start as new empty instances rather than null, so IndustryFid and
			// SpecialisationFid can be dereferenced on a fresh record; the setters still accept
			// null afterwards.
			m_industry_fid = new TblRcrIndustry();
			m_specialisation_fid = new TblRcrSpecialisation();
			m_latest_vacancymovement_fid = 0;
			m_client_fid = 0;
			m_wfstatus_fid = 0;
		}
		#endregion
		
		#region Public Properties

		public virtual int VacancyPid
		{
			get { return m_vacancy_pid; }
			set
			{
				// Worked example of the shared setter pattern: on a new instance VacancyPid is 0.
				// Setting 0 leaves IsChanged false, setting 5 makes it true, and setting 0 again
				// keeps it true, because |= can raise the flag but never lowers it.
				m_isChanged |= (m_vacancy_pid != value);
				m_vacancy_pid = value;
			}
		}

		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}

		public virtual string Referencenumber
		{
			get { return m_referencenumber; }
			set
			{
				// String != compares by value, so assigning an equal string built elsewhere is not
				// a change. The comparison is ordinal and case-sensitive, so "ab" to "AB" is one.
				// Null is accepted, and going from the empty default to null counts as a change.
				m_isChanged |= (m_referencenumber != value);
				m_referencenumber = value;
			}
		}

		public virtual DateTime? Posteddate
		{
			get { return m_posteddate; }
			set
			{
				m_isChanged |= (m_posteddate != value);
				m_posteddate = value;
			}
		}

		public virtual int JobtitleFid
		{
			get { return m_jobtitle_fid; }
			set
			{
				m_isChanged |= (m_jobtitle_fid != value);
				m_jobtitle_fid = value;
			}
		}

		public virtual DateTime? Requestdate
		{
			get { return m_requestdate; }
			set
			{
				m_isChanged |= (m_requestdate != value);
				m_requestdate = value;
			}
		}

		public virtual string Requestpositions
		{
			get { return m_requestpositions; }
			set
			{
				m_isChanged |= (m_requestpositions != value);
				m_requestpositions = value;
			}
		}

		public virtual string Requestreason
		{
			get { return m_requestreason; }
			set
			{
				m_isChanged |= (m_requestreason != value);
				m_requestreason = value;
			}
		}

		public virtual int RequestUserFid
		{
			get { return m_request_user_fid; }
			set
			{
				m_isChanged |= (m_request_user_fid != value);
				m_request_user_fid = value;
			}
		}

		public virtual int Vacancypositions
		{
			get { return m_vacancypositions; }
			set
			{
				m_isChanged |= (m_vacancypositions != value);
				m_vacancypositions = value;
			}
		}

		public virtual bool Inactive
		{
			get { return m_inactive; }
			set
			{
				m_isChanged |= (m_inactive != value);
				m_inactive = value;
			}
		}

		public virtual DateTime? Inactivedate
		{
			get { return m_inactivedate; }
			set
			{
				m_isChanged |= (m_inactivedate != value);
				m_inactivedate = value;
			}
		}

		public virtual string Jobtitle
		{
			get { return m_jobtitle; }
			set
			{
				m_isChanged |= (m_jobtitle != value);
				m_jobtitle = value;
			}
		}

		public virtual string Description
		{
			get { return m_description; }
			set
			{
				m_isChanged |= (m_description != value);
				m_description = value;
			}
		}

		public virtual string Jobtype
		{
			get { return m_jobtype; }
			set
			{
				m_isChanged |= (m_jobtype != value);
				m_jobtype = value;
			}
		}

		public virtual int HandlerUserFid
		{
			get { return m_handler_user_fid; }
			set
			{
				m_isChanged |= (m_handler_user_fid != value);
				m_handler_user_fid = value;
			}
		}

		public virtual DateTime? Vacancystartdate
		{
			get { return m_vacancystartdate; }
			set
			{
				// No ordering is enforced between Vacancystartdate and Vacancyenddate; an end
				// before the start is stored as given.
				m_isChanged |= (m_vacancystartdate != value);
				m_vacancystartdate = value;
			}
		}

		public virtual DateTime? Vacancyenddate
		{
			get { return m_vacancyenddate; }
			set
			{
				m_isChanged |= (m_vacancyenddate != value);
				m_vacancyenddate = value;
			}
		}

		public virtual string Preferredgender
		{
			get { return m_preferredgender; }
			set
			{
				m_isChanged |= (m_preferredgender != value);
				m_preferredgender = value;
			}
		}

		public virtual bool IsContract
		{
			get { return m_is_contract; }
			set
			{
				m_isChanged |= (m_is_contract != value);
				m_is_contract = value;
			}
		}

		public virtual string Duration
		{
			get { return m_duration; }
			set
			{
				m_isChanged |= (m_duration != value);
				m_duration = value;
			}
		}

		public virtual string Joiningperiod
		{
			get { return m_joiningperiod; }
			set
			{
				m_isChanged |= (m_joiningperiod != value);
				m_joiningperiod = value;
			}
		}

		public virtual string Experiencetype
		{
			get { return m_experiencetype; }
			set
			{
				m_isChanged |= (m_experiencetype != value);
				m_experiencetype = value;
			}
		}

		public virtual int Experiencemin
		{
			get { return m_experiencemin; }
			set
			{
				// Experiencemin and Experiencemax are independent ints with no range check, so a
				// minimum above the maximum, or negative values, are stored unchanged.
				m_isChanged |= (m_experiencemin != value);
				m_experiencemin = value;
			}
		}

		public virtual int Experiencemax
		{
			get { return m_experiencemax; }
			set
			{
				m_isChanged |= (m_experiencemax != value);
				m_experiencemax = value;
			}
		}

		public virtual double Salarymin
		{
			get { return m_salarymin; }
			set
			{
				// Example: with Salarymin at its default 0, setting 0.0 is not a change, while
				// setting 1500.5 flags one. Nothing ties Salarymin to Salarymax, so the two can be
				// set in either order.
				m_isChanged |= (m_salarymin != value);
				m_salarymin = value;
			}
		}

		public virtual double Salarymax
		{
			get { return m_salarymax; }
			set
			{
				m_isChanged |= (m_salarymax != value);
				m_salarymax = value;
			}
		}

		public virtual string Keywordsearch
		{
			get { return m_keywordsearch; }
			set
			{
				m_isChanged |= (m_keywordsearch != value);
				m_keywordsearch = value;
			}
		}

		public virtual int VacancytemplateFid
		{
			get { return m_vacancytemplate_fid; }
			set
			{
				m_isChanged |= (m_vacancytemplate_fid != value);
				m_vacancytemplate_fid = value;
			}
		}

		public virtual string Vacancytext
		{
			get { return m_vacancytext; }
			set
			{
				m_isChanged |= (m_vacancytext != value);
				m_vacancytext = value;
			}
		}

		public virtual bool IsCandidateLoginrequired
		{
			get { return m_is_candidateloginrequired; }
			set
			{
				m_isChanged |= (m_is_candidateloginrequired != value);
				m_is_candidateloginrequired = value;
			}
		}

		public virtual bool IsInternalJob
		{
			get { return m_is_internaljob; }
			set
			{
				m_isChanged |= (m_is_internaljob != value);
				m_is_internaljob = value;
			}
		}

		public virtual bool IsPublishOnPortal
		{
			get { return m_is_publish_on_portal; }
			set
			{
				m_isChanged |= (m_is_publish_on_portal != value);
				m_is_publish_on_portal = value;
			}
		}

		public virtual string Jobstarttime
		{
			get { return m_jobstarttime; }
			set
			{
				// Job start and end times are kept as free text; no time format or ordering is
				// checked here.
				m_isChanged |= (m_jobstarttime != value);
				m_jobstarttime = value;
			}
		}

		public virtual string Jobendtime
		{
			get { return m_jobendtime; }
			set
			{
				m_isChanged |= (m_jobendtime != value);
				m_jobendtime = value;
			}
		}

		public virtual DateTime? Applicationdeadline
		{
			get { return m_applicationdeadline; }
			set
			{
				m_isChanged |= (m_applicationdeadline != value);
				m_applicationdeadline = value;
			}
		}

		public virtual TblRcrIndustry IndustryFid
		{
			get { return m_industry_fid; }
			set
			{
				m_isChanged |= (m_industry_fid != value);
				m_industry_fid = value;
			}
		}

		public virtual TblRcrSpecialisation SpecialisationFid
		{
			get { return m_specialisation_fid; }
			set
			{
				m_isChanged |= (m_specialisation_fid != value);
				m_specialisation_fid = value;
			}
		}

		public virtual int LatestVacancymovementFid
		{
			get { return m_latest_vacancymovement_fid; }
			set
			{
				m_isChanged |= (m_latest_vacancymovement_fid != value);
				m_latest_vacancymovement_fid = value;
			}
		}

		public virtual int ClientFid
		{
			get { return m_client_fid; }
			set
			{
				m_isChanged |= (m_client_fid != value);
				m_client_fid = value;
			}
		}

		public virtual int WfStatusFid
		{
			get { return m_wfstatus_fid; }
			set
			{
				m_isChanged |= (m_wfstatus_fid != value);
				m_wfstatus_fid = value;
			}
		}

		/// <summary>
		/// Determines whether this instance is changed.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is changed; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsChanged {
			// Reports the change flag. It is true after any setter saw a differing value or after
			// MarkAsDeleted, and then stays true for the life of the instance.
			get { return m_isChanged; }
		}

		/// <summary>
		/// Determines whether this instance is deleted.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsDeleted {
			// True only after MarkAsDeleted has been called on this instance.
			get { return m_isDeleted; }
		}

        /// <summary>
        /// Mark As Deleted.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Both flags are raised, so a caller that filters on IsChanged first still reaches
            // deleted records. Property values are left as they were, and calling this again has
            // no further effect.
            m_isDeleted = true;
            m_isChanged = true;
        }



		#endregion
	}

	///<summary>
	///This object represents the properties and methods of a TblRcrTestQuestionIllustrations.
	///</summary>
	[Serializable]
	public class TblRcrTestQuestionIllustrations
	{
		#region Declarations
		
		/// <summary>
		/// Same change flag as the other classes here; only differing assignments through the
		/// setters and MarkAsDeleted raise it.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_illustrations_pid;
		/// <summary>
		/// The parent question is held as an object. The constructor gives it a fresh empty
		/// TblRcrTestQuestions, so QuestionFid is non-null until a caller assigns null.
		/// </summary>
		private TblRcrTestQuestions m_question_fid;
		/// <summary>
		/// Raw bytes of the illustration. No format or size is checked in this class.
		/// </summary>
		private byte[] m_illustration;
		private string m_description;
		private bool m_imageabovetext;
		private int m_sortno;
		#endregion
		
		#region Constructor
		
		/// <summary>
		///  Initializes a new instance of the <see cref="TblRcrTestQuestionIllustrations"/> class.
		/// </summary>
		public TblRcrTestQuestionIllustrations()
		{
			m_illustrations_pid = 0;
			m_question_fid = new TblRcrTestQuestions();
			// Starts as a zero-length array, not null, so Illustration.Length reads 0 on a new
			// record.
			m_illustration = new byte[]{};
			m_description = string.Empty;
			m_imageabovetext = false;
			m_sortno = 0;
		}
		#endregion
		
		#region Public Properties

		public virtual int IllustrationsPid
		{
			get { return m_illustrations_pid; }
			set
			{
				m_isChanged |= (m_illustrations_pid != value);
				m_illustrations_pid = value;
			}
		}

		public virtual TblRcrTestQuestions QuestionFid
		{
			get { return m_question_fid; }
			set
			{
				m_isChanged |= (m_question_fid != value);
				m_question_fid = value;
			}
		}

		public virtual byte[] Illustration
		{
			get { return m_illustration; }
			set
			{
				// Arrays are compared by reference. Assigning a new array with identical bytes
				// flags a change. Editing bytes inside the array returned by the getter does not,
				// because the getter hands out the stored array itself and no setter runs.
				m_isChanged |= (m_illustration != value);
				m_illustration = value;
			}
		}

		public virtual string Description
		{
			get { return m_description; }
			set
			{
				m_isChanged |= (m_description != value);
				m_description = value;
			}
		}

		public virtual bool Imageabovetext
		{
			get { return m_imageabovetext; }
			set
			{
				// Plain flag stored as given; this class does nothing with it beyond change
				// tracking.
				m_isChanged |= (m_imageabovetext != value);
				m_imageabovetext = value;
			}
		}

		public virtual int Sortno
		{
			get { return m_sortno; }
			set
			{
				// Sortno is stored as given; no uniqueness or range is enforced here, so two
				// illustrations may share a number.
				m_isChanged |= (m_sortno != value);
				m_sortno = value;
			}
		}

		/// <summary>
		/// Determines whether this instance is changed.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is changed; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsChanged {
			get { return m_isChanged; }
		}

		/// <summary>
		/// Determines whether this instance is deleted.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsDeleted {
			get { return m_isDeleted; }
		}

        /// <summary>
        /// Mark As Deleted.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Raises both flags without altering the stored question, bytes or text, so a deleted
            // record still carries its last values.
            m_isDeleted = true;
            m_isChanged = true;
        }



		#endregion
	}

	/// <summary>
	/// This object represents the properties and methods of a TblRcrTest.
	/// </summary>
	[Serializable]
	public class TblRcrTest
	{
		#region Declarations
		
		/// <summary>
		/// Change flag for this class; fields set in the constructor do not raise it, only later
		/// setter calls or MarkAsDeleted do.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_test_pid;
		private string m_title;
		private string m_description;
		private string m_testtype;
		private bool m_inactive;
		private int m_client_fid;
		private DateTime? m_creationdate;
		/// <summary>
		/// m_testtime is declared last but exposed as TestTime right after TestPid. It is a plain
		/// int with no unit or range enforced here, and it starts at 0.
		/// </summary>
		private int m_testtime;
		#endregion
		
		#region Constructor
		
		/// <summary>
		///  Initializes a new instance of the <see cref="TblRcrTest"/> class.
		/// </summary>
		public TblRcrTest()
		{
			m_test_pid = 0;
			m_title = string.Empty;
			m_description = string.Empty;
			m_testtype = string.Empty;
			m_inactive = false;
			m_client_fid = 0;
			// Creationdate starts null, and nothing here stamps the current time, so it stays null
			// until a caller sets it.
			m_creationdate = null;
			m_testtime = 0;
		}
		#endregion
		
		#region Public Properties

		public virtual int TestPid
		{
			get { return m_test_pid; }
			set
			{
				m_isChanged |= (m_test_pid != value);
				m_test_pid = value;
			}
		}

		public virtual int TestTime
		{
			get { return m_testtime; }
			set
			{
				// Example: a new test has TestTime 0. Setting 30 flags a change, and setting 30
				// again adds nothing, since the flag is already true and the values match.
				m_isChanged |= (m_testtime != value);
				m_testtime = value;
			}
		}

		public virtual string Title
		{
			get { return m_title; }
			set
			{
				m_isChanged |= (m_title != value);
				m_title = value;
			}
		}

		public virtual string Description
		{
			get { return m_description; }
			set
			{
				m_isChanged |= (m_description != value);
				m_description = value;
			}
		}

		public virtual string Testtype
		{
			get { return m_testtype; }
			set
			{
				m_isChanged |= (m_testtype != value);
				m_testtype = value;
			}
		}

		public virtual bool Inactive
		{
			get { return m_inactive; }
			set
			{
				// Setting Inactive to true does not touch IsDeleted; the two are tracked
				// separately, and only MarkAsDeleted sets the deleted flag.
				m_isChanged |= (m_inactive != value);
				m_inactive = value;
			}
		}

		public virtual int ClientFid
		{
			get { return m_client_fid; }
			set
			{
				m_isChanged |= (m_client_fid != value);
				m_client_fid = value;
			}
		}

		public virtual DateTime? Creationdate
		{
			get { return m_creationdate; }
			set
			{
				m_isChanged |= (m_creationdate != value);
				m_creationdate = value;
			}
		}

		/// <summary>
		/// Determines whether this instance is changed.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is changed; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsChanged {
			// True once any of the seven properties received a differing value, or once the record
			// was marked deleted.
			get { return m_isChanged; }
		}

		/// <summary>
		/// Determines whether this instance is deleted.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsDeleted {
			get { return m_isDeleted; }
		}

        /// <summary>
        /// Mark As Deleted.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Marks the test for deletion by flag only; the key in TestPid is kept, so a caller
            // can still identify which row to remove.
            m_isDeleted = true;
            m_isChanged = true;
        }



		#endregion
	}

	/// <summary>
	/// This object represents the properties and methods of a TblRcrCourse.
	/// </summary>
	[Serializable]
	public class TblRcrCourse
	{
		#region Declarations
		
		/// <summary>
		/// Change and delete flags for the three course columns below; both start false.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_course_pid;
		private string m_coursename;
		private int m_company_fid;
		#endregion
		
		#region Constructor
		
		/// <summary>
		///  Initializes a new instance of the <see cref="TblRcrCourse"/> class.
		/// </summary>
		public TblRcrCourse()
		{
			// Defaults are written straight to fields, so a new course reports IsChanged false
			// with CoursePid 0, an empty name and CompanyFid 0.
			m_course_pid = 0;
			m_coursename = string.Empty;
			m_company_fid = 0;
		}
		#endregion
		
		#region Public Properties

		public virtual int CoursePid
		{
			get { return m_course_pid; }
			set
			{
				m_isChanged |= (m_course_pid != value);
				m_course_pid = value;
			}
		}

		public virtual string Coursename
		{
			get { return m_coursename; }
			set
			{
				// Example: Coursename goes from the empty default to "Maths", which flags a
				// change; setting "Maths" again compares equal and changes nothing further.
				m_isChanged |= (m_coursename != value);
				m_coursename = value;
			}
		}

		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				// CompanyFid is a plain int here, not an object, so the setter's != compares
				// numbers by value.
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}

		/// <summary>
		/// Determines whether this instance is changed.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is changed; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsChanged {
			get { return m_isChanged; }
		}

		/// <summary>
		/// Determines whether this instance is deleted.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsDeleted {
			get { return m_isDeleted; }
		}

        /// <summary>
        /// Mark As Deleted.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Sets IsDeleted and IsChanged together, so both read true afterwards whatever the
            // earlier state.
            m_isDeleted = true;
            m_isChanged = true;
        }



		#endregion
	}

	/// <summary>
	/// This object represents the properties and methods of a TblRcrCandidateNotes.
	/// </summary>
	[Serializable]
	public class TblRcrCandidateNotes
	{
		#region Declarations
		
		/// <summary>
		/// Change and delete flags for the note's twelve columns; both start false.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_candidatenotes_pid;
		private int m_user_fid;
		private string m_title;
		private string m_description;
		private string m_notestype;
		private int m_folderdetail_fid;
		/// <summary>
		/// Candidaterating is a plain int with no range check, so any value, including a negative
		/// one, is stored as given.
		/// </summary>
		private int m_candidaterating;
		private bool m_ispublic;
		/// <summary>
		/// Dateadded starts null and is not filled in automatically; a caller must assign it.
		/// </summary>
		private DateTime? m_dateadded;
		private int m_vacancy_fid;
		private int m_jobtitle_fid;
		private int m_company_fid;
		#endregion
		
		#region Constructor
		
		/// <summary>
		///  Initializes a new instance of the <see cref="TblRcrCandidateNotes"/> class.
		/// </summary>
		public TblRcrCandidateNotes()
		{
			// Every key field starts at 0 and every string at empty, assigned directly so the new
			// note is not marked changed.
			m_candidatenotes_pid = 0;
			m_user_fid = 0;
			m_title = string.Empty;
			m_description = string.Empty;
			m_notestype = string.Empty;
			m_folderdetail_fid = 0;
			m_candidaterating = 0;
			m_ispublic = false;
			m_dateadded = null;
			m_vacancy_fid = 0;
			m_jobtitle_fid = 0;
			m_company_fid = 0;
		}
		#endregion
		
		#region Public Properties

		public virtual int CandidateNotesPid
		{
			get { return m_candidatenotes_pid; }
			set
			{
				m_isChanged |= (m_candidatenotes_pid != value);
				m_candidatenotes_pid = value;
			}
		}

		public virtual int UserFid
		{
			get { return m_user_fid; }
			set
			{
				m_isChanged |= (m_user_fid != value);
				m_user_fid = value;
			}
		}

		public virtual string Title
		{
			get { return m_title; }
			set
			{
				m_isChanged |= (m_title != value);
				m_title = value;
			}
		}

		public virtual string Description
		{
			get { return m_description; }
			set
			{
				m_isChanged |= (m_description != value);
				m_description = value;
			}
		}

		public virtual string Notestype
		{
			get { return m_notestype; }
			set
			{
				m_isChanged |= (m_notestype != value);
				m_notestype = value;
			}
		}

		public virtual int FolderdetailFid
		{
			get { return m_folderdetail_fid; }
			set
			{
				m_isChanged |= (m_folderdetail_fid != value);
				m_folderdetail_fid = value;
			}
		}

		public virtual int Candidaterating
		{
			get { return m_candidaterating; }
			set
			{
				m_isChanged |= (m_candidaterating != value);
				m_candidaterating = value;
			}
		}

		public virtual bool IsPublic
		{
			get { return m_ispublic; }
			set
			{
				// Example: on a new note IsPublic is false; setting true flags a change, and
				// setting it back to false keeps IsChanged true.
				m_isChanged |= (m_ispublic != value);
				m_ispublic = value;
			}
		}

		public virtual DateTime? Dateadded
		{
			get { return m_dateadded; }
			set
			{
				// Nullable comparison: assigning null when Dateadded is already null is not a
				// change, but replacing a date with an equal date is also not a change.
				m_isChanged |= (m_dateadded != value);
				m_dateadded = value;
			}
		}

		public virtual int VacancyFid
		{
			get { return m_vacancy_fid; }
			set
			{
				m_isChanged |= (m_vacancy_fid != value);
				m_vacancy_fid = value;
			}
		}

		public virtual int JobtitleFid
		{
			get { return m_jobtitle_fid; }
			set
			{
				m_isChanged |= (m_jobtitle_fid != value);
				m_jobtitle_fid = value;
			}
		}

		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}

		/// <summary>
		/// Determines whether this instance is changed.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is changed; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsChanged {
			// Exposes the change flag read-only; there is no setter, and nothing in this class
			// lowers it.
			get { return m_isChanged; }
		}

		/// <summary>
		/// Determines whether this instance is deleted.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsDeleted {
			get { return m_isDeleted; }
		}

        /// <summary>
        /// Mark As Deleted.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // After this call both IsDeleted and IsChanged read true; the note's fields stay as
            // they were.
            m_isDeleted = true;
            m_isChanged = true;
        }



		#endregion
	}

	/// <summary>
	/// This object represents the properties and methods of a TblRcrAgency.
	/// </summary>
	[Serializable]
	public class TblRcrAgency
	{
		#region Declarations
		
		/// <summary>
		/// Change and delete flags for the agency's four columns; both start false.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_agency_pid;
		private string m_agencyname;
		private string m_agencycode;
		private int m_company_fid;
		#endregion
		
		#region Constructor
		
		/// <summary>
		///  Initializes a new instance of the <see cref="TblRcrAgency"/> class.
		/// </summary>
		public TblRcrAgency()
		{
			// Direct assignment keeps a new agency unflagged: AgencyPid and CompanyFid start at 0,
			// name and code at empty.
			m_agency_pid = 0;
			m_agencyname = string.Empty;
			m_agencycode = string.Empty;
			m_company_fid = 0;
		}
		#endregion
		
		#region Public Properties

		public virtual int AgencyPid
		{
			get { return m_agency_pid; }
			set
			{
				m_isChanged |= (m_agency_pid != value);
				m_agency_pid = value;
			}
		}

		public virtual string Agencyname
		{
			get { return m_agencyname; }
			set
			{
				// Ordinal string comparison: changing only the case of the name still counts as a
				// change.
				m_isChanged |= (m_agencyname != value);
				m_agencyname = value;
			}
		}

		public virtual string Agencycode
		{
			get { return m_agencycode; }
			set
			{
				// Agencycode is stored as given; no uniqueness or format is checked here.
				m_isChanged |= (m_agencycode != value);
				m_agencycode = value;
			}
		}

		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}

		/// <summary>
		/// Determines whether this instance is changed.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is changed; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsChanged {
			get { return m_isChanged; }
		}

		/// <summary>
		/// Determines whether this instance is deleted.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsDeleted {
			// Reads true only after MarkAsDeleted; changing any property leaves it false.
			get { return m_isDeleted; }
		}

        /// <summary>
        /// Mark As Deleted.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Raises both flags; calling it on an already deleted agency leaves the state
            // unchanged.
            m_isDeleted = true;
            m_isChanged = true;
        }



		#endregion
	}

	///<summary>
	///This object represents the properties and methods of a TblOffence.
	///</summary>
	[Serializable]
	public class TblOffence
	{
		#region Declarations
		
		/// <summary>
		/// Change and delete flags for the offence's five columns; both start false.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		/// <summary>
		/// CompanyFid is declared and exposed before OffencePid in this class; the order has no
		/// effect on behaviour.
		/// </summary>
		private int m_company_fid;
		private int m_offence_pid;
		private string m_offencecode;
		private string m_offencename;
		private string m_offencedetails;
		#endregion
		
		#region Constructor
		
		/// <summary>
		///  Initializes a new instance of the <see cref="TblOffence"/> class.
		/// </summary>
		public TblOffence()
		{
			// Direct field writes, so a new offence has IsChanged false with both ints at 0 and
			// all three strings empty.
			m_company_fid = 0;
			m_offence_pid = 0;
			m_offencecode = string.Empty;
			m_offencename = string.Empty;
			m_offencedetails = string.Empty;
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

		public virtual int OffencePid
		{
			get { return m_offence_pid; }
			set
			{
				m_isChanged |= (m_offence_pid != value);
				m_offence_pid = value;
			}
		}

		public virtual string Offencecode
		{
			get { return m_offencecode; }
			set
			{
				// Example: Offencecode set from empty to "A1" flags a change; setting it to null
				// afterwards also flags one, since null differs from "A1".
				m_isChanged |= (m_offencecode != value);
				m_offencecode = value;
			}
		}

		public virtual string Offencename
		{
			get { return m_offencename; }
			set
			{
				m_isChanged |= (m_offencename != value);
				m_offencename = value;
			}
		}

		public virtual string Offencedetails
		{
			get { return m_offencedetails; }
			set
			{
				m_isChanged |= (m_offencedetails != value);
				m_offencedetails = value;
			}
		}

		/// <summary>
		/// Determines whether this instance is changed.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is changed; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsChanged {
			// True after any setter saw a differing value or after MarkAsDeleted, and never reset
			// by this class.
			get { return m_isChanged; }
		}

		/// <summary>
		/// Determines whether this instance is deleted.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsDeleted {
			get { return m_isDeleted; }
		}

        /// <summary>
        /// Mark As Deleted.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Both flags go true together; the offence's code, name and details are left intact.
            m_isDeleted = true;
            m_isChanged = true;
        }



		#endregion
	}

	///<summary>
	///This object represents the properties and methods of a TblJournaldetail.
	///</summary>
	[Serializable]
	public class TblJournaldetail
	{
		#region Declarations
		
		/// <summary>
		/// Change and delete flags shared by all nineteen columns of this detail line; both start
		/// false.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_journaldetail_pid;
		/// <summary>
		/// The owning journal is held as an object; the constructor supplies a fresh empty
		/// TblJournal, so JournalFid is non-null until a caller assigns null.
		/// </summary>
		private TblJournal m_journal_fid;
		private int m_company_fid;
		private string m_accountingcode;
		private string m_description;
		/// <summary>
		/// m_dc is free text; no set of allowed values is checked here.
		/// </summary>
		private string m_dc;
		private int m_sortno;
		private int m_journalrights_fid;
		/// <summary>
		/// Isbalancing and Isemployeewise are independent flags; nothing here prevents both from
		/// being true.
		/// </summary>
		private bool m_isbalancing;
		private bool m_isemployeewise;
		private string m_groupingdet;
		private string m_groupingdet2;
		private string m_groupingdet3;
		private string m_rounding;
		private string m_journalsalaryheads;
		private string m_postingcode;
		private string m_otherinformation1;
		private string m_otherinformation2;
		private string m_otherinformation3;
		#endregion
		
		#region Constructor
		
		/// <summary>
		///  Initializes a new instance of the <see cref="TblJournaldetail"/> class.
		/// </summary>
		public TblJournaldetail()
		{
			m_journaldetail_pid = 0;
			// Constructing the detail line also constructs a new TblJournal, so each new line gets
			// its own empty parent object rather than sharing one.
			m_journal_fid = new TblJournal();
			m_company_fid = 0;
			m_accountingcode = string.Empty;
			m_description = string.Empty;
			m_dc = string.Empty;
			m_sortno = 0;
			m_journalrights_fid = 0;
			m_isbalancing = false;
			m_isemployeewise = false;
			m_journalsalaryheads = string.Empty;
			m_groupingdet = string.Empty;
			m_rounding = string.Empty;
			m_postingcode = string.Empty;
			m_otherinformation1 = string.Empty;
			m_otherinformation2 = string.Empty;
			m_otherinformation3 = string.Empty;
		}
		#endregion
		
		#region Public Properties

		public virtual int JournaldetailPid
		{
			get { return m_journaldetail_pid; }
			set
			{
				m_isChanged |= (m_journaldetail_pid != value);
				m_journaldetail_pid = value;
			}
		}

		public virtual TblJournal JournalFid
		{
			get { return m_journal_fid; }
			set
			{
				// Reference comparison via !=: assigning a different TblJournal instance flags a
				// change even if it describes the same journal, while editing the current
				// journal's fields does not.
				m_isChanged |= (m_journal_fid != value);
				m_journal_fid = value;
			}
		}

		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}

		public virtual string Accountingcode
		{
			get { return m_accountingcode; }
			set
			{
				m_isChanged |= (m_accountingcode != value);
				m_accountingcode = value;
			}
		}

		public virtual string PostingCode
		{
			get { return m_postingcode; }
			set
			{
				// PostingCode is stored as given; no format is checked in this class.
				m_isChanged |= (m_postingcode != value);
				m_postingcode = value;
			}
		}

		public virtual string OtherInformation1
		{
			get { return m_otherinformation1; }
			set
			{
				m_isChanged |= (m_otherinformation1 != value);
				m_otherinformation1 = value;
			}
		}

		public virtual string OtherInformation2
		{
			get { return m_otherinformation2; }
			set
			{
				m_isChanged |= (m_otherinformation2 != value);
				m_otherinformation2 = value;
			}
		}

		public virtual string OtherInformation3
		{
			get { return m_otherinformation3; }
			set
			{
				m_isChanged |= (m_otherinformation3 != value);
				m_otherinformation3 = value;
			}
		}

		public virtual string GroupingDet
		{
			get { return m_groupingdet; }
			set
			{
				m_isChanged |= (m_groupingdet != value);
				m_groupingdet = value;
			}
		}

		public virtual string GroupingDet2
		{
			get { return m_groupingdet2; }
			set
			{
				m_isChanged |= (m_groupingdet2 != value);
				m_groupingdet2 = value;
			}
		}

		public virtual string GroupingDet3
		{
			get { return m_groupingdet3; }
			set
			{
				m_isChanged |= (m_groupingdet3 != value);
				m_groupingdet3 = value;
			}
		}

		public virtual string Rounding
		{
			get { return m_rounding; }
			set
			{
				// Rounding is held as a string; no numeric parsing or validation happens here.
				m_isChanged |= (m_rounding != value);
				m_rounding = value;
			}
		}

		public virtual string Description
		{
			get { return m_description; }
			set
			{
				m_isChanged |= (m_description != value);
				m_description = value;
			}
		}

		public virtual string Dc
		{
			get { return m_dc; }
			set
			{
				// Example: Dc changed from empty to "D" flags a change; switching "D" to "d" also
				// flags one, because the comparison is case-sensitive.
				m_isChanged |= (m_dc != value);
				m_dc = value;
			}
		}

		public virtual string Journalsalaryheads
		{
			get { return m_journalsalaryheads; }
			set
			{
				m_isChanged |= (m_journalsalaryheads != value);
				m_journalsalaryheads = value;
			}
		}

		public virtual int Sortno
		{
			get { return m_sortno; }
			set
			{
				// Sortno is a plain int; no ordering among detail lines is enforced here.
				m_isChanged |= (m_sortno != value);
				m_sortno = value;
			}
		}

		public virtual int JournalrightsFid
		{
			get { return m_journalrights_fid; }
			set
			{
				m_isChanged |= (m_journalrights_fid != value);
				m_journalrights_fid = value;
			}
		}

		public virtual bool Isbalancing
		{
			get { return m_isbalancing; }
			set
			{
				// Setting the same bool value again leaves IsChanged as it was; only a flip raises
				// it.
				m_isChanged |= (m_isbalancing != value);
				m_isbalancing = value;
			}
		}

		public virtual bool Isemployeewise
		{
			get { return m_isemployeewise; }
			set
			{
				m_isChanged |= (m_isemployeewise != value);
				m_isemployeewise = value;
			}
		}

		/// <summary>
		/// Determines whether this instance is changed.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is changed; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsChanged {
			// Reports the change flag for this detail line; it stays true once raised.
			get { return m_isChanged; }
		}

		/// <summary>
		/// Determines whether this instance is deleted.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsDeleted {
			get { return m_isDeleted; }
		}

        /// <summary>
        /// Mark As Deleted.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Raises both flags while leaving every column, including the journal reference, in
            // place.
            m_isDeleted = true;
            m_isChanged = true;
        }



		#endregion
	}

	/// <summary>
	/// This object represents the properties and methods of a TblInterestchargetype.
	/// </summary>
	[Serializable]
	public class TblInterestchargetype
	{
		#region Declarations
		
		/// <summary>
		/// Change and delete flags for the two columns of this class; both start false.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		/// <summary>
		/// The key of this class is a string, not an int, so an empty string is its default and
		/// setter comparisons on it are ordinal and case-sensitive.
		/// </summary>
		private string m_interestchargetype_pid;
		private string m_interestchargetypename;
		#endregion
		
		#region Constructor
		
		/// <summary>
		///  Initializes a new instance of the <see cref="TblInterestchargetype"/> class.
		/// </summary>
		public TblInterestchargetype()
		{
			// Both fields start empty and are written directly, so a new instance reports
			// IsChanged false with an empty key.
			m_interestchargetype_pid = string.Empty;
			m_interestchargetypename = string.Empty;
		}
		#endregion
		
		#region Public Properties

		public virtual string InterestchargetypePid
		{
			get { return m_interestchargetype_pid; }
			set
			{
				// Example: changing the key from empty to "X" flags a change; assigning "X" again
				// does not add anything, since the values compare equal.
				m_isChanged |= (m_interestchargetype_pid != value);
				m_interestchargetype_pid = value;
			}
		}

		public virtual string Interestchargetypename
		{
			get { return m_interestchargetypename; }
			set
			{
				m_isChanged |= (m_interestchargetypename != value);
				m_interestchargetypename = value;
			}
		}

		/// <summary>
		/// Determines whether this instance is changed.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is changed; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsChanged {
			// True after either property received a differing value or after MarkAsDeleted.
			get { return m_isChanged; }
		}

		/// <summary>
		/// Determines whether this instance is deleted.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool IsDeleted {
			get { return m_isDeleted; }
		}

        /// <summary>
        /// Mark As Deleted.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Sets both flags; the key and name remain, so the record can still be located.
            m_isDeleted = true;
            m_isChanged = true;
        }



		#endregion
	}

}
