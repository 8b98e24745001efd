/*
 * Holds a job title record: code, title, description and comments as strings, references to a
 * TblRcrIndustry and a TblRcrSpecialisation, an Inactive switch, company, creator user, client and
 * WfStatusFid ints, and a nullable creation date. Every setter feeds one sticky change flag read
 * through IsChanged, and MarkAsDeleted sets it along with IsDeleted. Inactive and IsDeleted are
 * separate: setting Inactive to true does not mark the record deleted, and MarkAsDeleted does not
 * touch Inactive.
 */
using System;

namespace EasyPayDomain
{
    #region POCO TblRcrJobtitle

    /// <summary>
    /// POCO for TblRcrJobtitle.
    /// </summary>

    [Serializable]
    public class TblRcrJobtitle
    {
        #region Private Variables

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_jobtitle_pid;
        private string m_jobcode;
        private string m_jobtitle;
        private string m_jobdescription;
        private string m_jobcomments;
        private TblRcrIndustry m_industry_fid;
        private TblRcrSpecialisation m_specialisation_fid;
        private bool m_inactive;
        private int m_company_fid;
        private int m_creator_user_fid;
        private Nullable<DateTime> m_datecreated;
        private int m_client_fid;
        private int m_wfstatus_fid;

        #endregion

        #region Constructors

        /// <summary>
        /// Datecreated starts null and is not filled in here, so it stays null until assigned. The
        /// two related objects start as new empty instances, and these direct writes keep IsChanged
        /// false.
        /// </summary>
        public TblRcrJobtitle()
        {
			m_jobtitle_pid = 0;
			m_jobcode = string.Empty;
			m_jobtitle = string.Empty;
			m_jobdescription = string.Empty;
			m_jobcomments = string.Empty;
			m_industry_fid = new TblRcrIndustry();
			m_specialisation_fid = new TblRcrSpecialisation();
			m_inactive = false;
			m_company_fid = 0;
			m_creator_user_fid = 0;
			m_datecreated = null;
			m_client_fid = 0;
			m_wfstatus_fid = 0;
        }

        #endregion

        #region Public Properties

				public virtual int JobtitlePid
				{
					get { return m_jobtitle_pid; }
					set { m_isChanged |= (m_jobtitle_pid != value); m_jobtitle_pid = value; }
				}

				public virtual string Jobcode
				{
					get { return m_jobcode; }
					set { m_isChanged |= (m_jobcode != value); m_jobcode = value; }
				}

				public virtual string Jobtitle
				{
					get { return m_jobtitle; }
					set { m_isChanged |= (m_jobtitle != value); m_jobtitle = value; }
				}

				public virtual string Jobdescription
				{
					get { return m_jobdescription; }
					set { m_isChanged |= (m_jobdescription != value); m_jobdescription = value; }
				}

				public virtual string Jobcomments
				{
					get { return m_jobcomments; }
					set { m_isChanged |= (m_jobcomments != value); m_jobcomments = value; }
				}

				public virtual TblRcrIndustry IndustryFid
				{
					get { return m_industry_fid; }
					set { m_isChanged |= (m_industry_fid != value); m_industry_fid = value; }
				}

				public virtual TblRcrSpecialisation SpecialisationFid
				{
					get { return m_specialisation_fid; }
					// Reference comparison applies unless TblRcrSpecialisation overloads !=, so
					// re-assigning the same instance is no change and a different instance is one.
					set { m_isChanged |= (m_specialisation_fid != value); m_specialisation_fid = value; }
				}

				public virtual bool Inactive
				{
					get { return m_inactive; }
					// Flipping Inactive false → true → false still leaves IsChanged true.
					set { m_isChanged |= (m_inactive != value); m_inactive = value; }
				}

				public virtual int CompanyFid
				{
					get { return m_company_fid; }
					set { m_isChanged |= (m_company_fid != value); m_company_fid = value; }
				}

				public virtual int CreatorUserFid
				{
					get { return m_creator_user_fid; }
					set { m_isChanged |= (m_creator_user_fid != value); m_creator_user_fid = value; }
				}

				public virtual Nullable<DateTime> Datecreated
				{
					get { return m_datecreated; }
					// Setting a date where null was stored marks a change, setting null over null
					// does not, and two dates compare by value.
					set { m_isChanged |= (m_datecreated != value); m_datecreated = value; }
				}

				public virtual int ClientFid
				{
					get { return m_client_fid; }
					set { m_isChanged |= (m_client_fid != value); m_client_fid = value; }
				}

				public virtual int WfStatusFid
				{
					get { return m_wfstatus_fid; }
					set { m_isChanged |= (m_wfstatus_fid != value); m_wfstatus_fid = value; }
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

        #region Public Methods

        /// <summary>
        /// Leaves Inactive and every other value as they are.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #endregion
    }
    #endregion
}
