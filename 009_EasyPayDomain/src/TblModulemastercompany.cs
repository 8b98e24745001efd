/*
 * Links a TblModulemaster to a company through a Modulemastercompanyisuse switch. Setters OR real
 * changes into a flag read through IsChanged, and MarkAsDeleted sets it together with IsDeleted.
 */
using System;

namespace EasyPayDomain
{
    #region POCO TblModulemastercompany

    /// <summary>
    /// POCO for TblModulemastercompany.
    /// </summary>

    [Serializable]
    public class TblModulemastercompany
    {
        #region Private Variables

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_modulemastercompany_pid;
        private TblModulemaster m_modulemaster_fid;
        private bool m_modulemastercompanyisuse;

        #endregion

        #region Constructors

        /// <summary>
        /// The module reference starts as a new empty TblModulemaster rather than null, and the
        /// switch starts false; the direct writes leave IsChanged false.
        /// </summary>
        public TblModulemastercompany()
        {
			m_company_fid = 0;
			m_modulemastercompany_pid = 0;
			m_modulemaster_fid = new TblModulemaster();
			m_modulemastercompanyisuse = false;
        }

        #endregion

        #region Public Properties

				public virtual int CompanyFid
				{
					get { return m_company_fid; }
					set { m_isChanged |= (m_company_fid != value); m_company_fid = value; }
				}

				public virtual int ModulemastercompanyPid
				{
					get { return m_modulemastercompany_pid; }
					set { m_isChanged |= (m_modulemastercompany_pid != value); m_modulemastercompany_pid = value; }
				}

				public virtual TblModulemaster ModulemasterFid
				{
					get { return m_modulemaster_fid; }
					set { m_isChanged |= (m_modulemaster_fid != value); m_modulemaster_fid = value; }
				}

				public virtual bool Modulemastercompanyisuse
				{
					get { return m_modulemastercompanyisuse; }
					// Assigning false to a fresh instance is no change, since the field already
					// holds false; only true marks the record, and switching back to false
					// afterwards does not clear the mark.
					set { m_isChanged |= (m_modulemastercompanyisuse != value); m_modulemastercompanyisuse = value; }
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

        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #endregion
    }
    #endregion
}
