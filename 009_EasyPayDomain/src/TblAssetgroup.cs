using System;

namespace EasyPayDomain {
    /// <summary>
    /// Serializable, carrying the change and delete flags with it.
    /// </summary>
    [System.Serializable]
    public class TblAssetgroup
    {
        #region Private data members

        /// <summary>
        /// Only ever turned on, never turned off, by the members shown.
        /// </summary>
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_assetgroup_pid;
        private string m_assetgroupcode;
        private string m_assetgroupname;
        private string m_assetgroupdetails;
        private TblSalaryheads m_recoverysalaryhead_fid;
        private TblSalaryheads m_damagesalaryhead_fid;

        #endregion

        #region		Constructor

        /// <summary>
        /// Initializes a new instance of TblAssetgroup class
        /// </summary>
        public TblAssetgroup()
        {
            // Direct field writes keep IsChanged false on a newly constructed group.
            m_company_fid = 0;
            m_assetgroup_pid = 0;
            m_assetgroupcode = string.Empty;
            m_assetgroupname = string.Empty;
            m_assetgroupdetails = string.Empty;
            // The two salary heads are separate instances, so recovery and damage never share one
            // placeholder object by default.
            m_recoverysalaryhead_fid = new TblSalaryheads();
            m_damagesalaryhead_fid = new TblSalaryheads();
        }
        #endregion

        #region	Public Properties

        /// <summary>
        /// Gets or sets CompanyFid 
        /// </summary>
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
        /// Gets or sets AssetgroupPid 
        /// </summary>
        public virtual int AssetgroupPid
        {
            get { return m_assetgroup_pid; }
            set
            {
                m_isChanged |= (m_assetgroup_pid != value);
                m_assetgroup_pid = value;
            }
        }

        /// <summary>
        /// Gets or sets Assetgroupcode 
        /// </summary>
        public virtual string Assetgroupcode
        {
            get { return m_assetgroupcode; }
            set
            {
                // String inequality compares contents, so retyping the same code does not mark the
                // group changed.
                m_isChanged |= (m_assetgroupcode != value);
                m_assetgroupcode = value;
            }
        }

        /// <summary>
        /// Gets or sets Assetgroupname 
        /// </summary>
        public virtual string Assetgroupname
        {
            get { return m_assetgroupname; }
            set
            {
                m_isChanged |= (m_assetgroupname != value);
                m_assetgroupname = value;
            }
        }

        /// <summary>
        /// Gets or sets RecoverySalaryHead 
        /// </summary>
        public virtual TblSalaryheads RecoverySalaryHead
        {
            get { return m_recoverysalaryhead_fid; }
            set
            {
                // Compared by reference. Assigning the same salary head object to both recovery
                // and damage is allowed and tracked independently.
                m_isChanged |= ((object)m_recoverysalaryhead_fid != (object)value);
                m_recoverysalaryhead_fid = value;
            }
        }

        /// <summary>
        /// Changes here are tracked the same way as in RecoverySalaryHead, by reference identity.
        /// </summary>
        public virtual TblSalaryheads DamageSalaryHead
        {
            get { return m_damagesalaryhead_fid; }
            set
            {
                m_isChanged |= ((object)m_damagesalaryhead_fid != (object)value);
                m_damagesalaryhead_fid = value;
            }
        }

        /// <summary>
        /// Gets or sets Assetgroupdetails 
        /// </summary>
        public virtual string Assetgroupdetails
        {
            get { return m_assetgroupdetails; }
            set
            {
                // Assigning null where string.Empty was held counts as a change.
                m_isChanged |= (m_assetgroupdetails != value);
                m_assetgroupdetails = value;
            }
        }
			
        /// <summary>
        /// Gets a value indicating whether the object is modified or is new.
        /// </summary>
        public virtual bool IsChanged
        {
            // Reports true after any changing assignment or deletion, and stays true.
            get { return m_isChanged; }
        }

        /// <summary>
        /// Gets a value indicating whether this object is deleted
        /// </summary>
        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }
        #endregion
			
        #region		Public methods

        /// <summary>
        /// Marks the object to delete.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Sets both flags. There is no way back to an undeleted state in this class.
            m_isDeleted = true;
            m_isChanged = true;
        }
        #endregion
    }
}
