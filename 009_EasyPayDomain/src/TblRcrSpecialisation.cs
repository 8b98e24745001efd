/*
 * Holds a specialisation for a company that points to a TblRcrMasterSpecialisation and carries its
 * own SpldisplayName. Setters OR real changes into the IsChanged flag, and MarkAsDeleted sets it
 * with IsDeleted.
 */
using System;

namespace EasyPayDomain
{
    #region POCO TblRcrSpecialisation

    /// <summary>
    /// POCO for TblRcrSpecialisation.
    /// </summary>

    [Serializable]
    public class TblRcrSpecialisation
    {
        #region Private Variables

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_specialisation_pid;
        private TblRcrMasterSpecialisation m_master_specialisation_fid;
        private string m_spldisplayname;
        private int m_company_fid;

        #endregion

        #region Constructors

        /// <summary>
        /// The master reference starts as a new empty TblRcrMasterSpecialisation, so
        /// MasterSpecialisationFid stays non-null until null is assigned; the display name starts
        /// as string.Empty.
        /// </summary>
        public TblRcrSpecialisation()
        {
			m_specialisation_pid = 0;
			m_master_specialisation_fid = new TblRcrMasterSpecialisation();
			m_spldisplayname = string.Empty;
			m_company_fid = 0;
        }

        #endregion

        #region Public Properties

				public virtual int SpecialisationPid
				{
					get { return m_specialisation_pid; }
					set { m_isChanged |= (m_specialisation_pid != value); m_specialisation_pid = value; }
				}

				public virtual TblRcrMasterSpecialisation MasterSpecialisationFid
				{
					get { return m_master_specialisation_fid; }
					// Change is judged with !=: re-assigning the same object is no change, and a
					// different object counts as one unless TblRcrMasterSpecialisation overloads
					// the operator to compare contents.
					set { m_isChanged |= (m_master_specialisation_fid != value); m_master_specialisation_fid = value; }
				}

				public virtual string SpldisplayName
				{
					get { return m_spldisplayname; }
					set { m_isChanged |= (m_spldisplayname != value); m_spldisplayname = value; }
				}

				public virtual int CompanyFid
				{
					get { return m_company_fid; }
					set { m_isChanged |= (m_company_fid != value); m_company_fid = value; }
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
        /// Sets IsDeleted and IsChanged; the stored values stay as they were.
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
