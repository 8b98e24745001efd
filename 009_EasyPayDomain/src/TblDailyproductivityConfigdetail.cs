using System;

namespace EasyPayDomain {
    /// <summary>
    /// Serializable with its change and delete flags.
    /// </summary>
    [System.Serializable]
    public class TblDailyproductivityConfigdetail
    {
        #region Private data members

        /// <summary>
        /// Grows only through |=. No member shown resets it.
        /// </summary>
        private bool m_isChanged;
        private bool m_isDeleted;
        /// <summary>
        /// Unlike most records here, the key fields come before CompanyFid in declaration order.
        /// The order has no effect on the change tracking.
        /// </summary>
        private int m_prodcfgdtl_pid;
        /// <summary>
        /// Not assigned in the constructor, so it starts at the language default of 0.
        /// </summary>
        private int m_prodcfg_fid;
        private string m_description;
        private string m_type;
        private string m_typedata;
        private string m_otherdefinition;
        private bool m_inactive;
        private int m_company_fid;
        private string m_colname;
        /// <summary>
        /// Not assigned in the constructor, so it starts at 0. Because it is a double, a value can
        /// be placed between two existing ones, for example 1.5 between 1 and 2.
        /// </summary>
        private double m_sortOrder;

        #endregion

        #region		Constructor

        /// <summary>
        /// Initializes a new instance of TblDailyproductivityConfigdetail class
        /// </summary>
        public TblDailyproductivityConfigdetail()
        {
            // Constructor assignments bypass the setters, so a new instance reports IsChanged
            // false.
            m_prodcfgdtl_pid = 0;
            m_description = string.Empty;
            m_type = string.Empty;
            m_typedata = string.Empty;
            m_otherdefinition = string.Empty;
            m_inactive = false;
            m_company_fid = 0;
            // The literal "" is equal to string.Empty, so this matches the other string defaults.
            m_colname="";
        }
        #endregion

        #region	Public Properties

        /// <summary>
        /// Gets or sets ProdcfgdtlPid 
        /// </summary>
        public virtual int ProdcfgdtlPid
        {
            get { return m_prodcfgdtl_pid; }
            set
            {
                m_isChanged |= (m_prodcfgdtl_pid != value);
                m_prodcfgdtl_pid = value;
            }
        }

        /// <summary>
        /// Gets or sets ProdcfgFid 
        /// </summary>
        public virtual int ProdcfgFid
        {
            get { return m_prodcfg_fid; }
            set
            {
                // The parent config is held as a plain int key, compared by value.
                m_isChanged |= (m_prodcfg_fid != value);
                m_prodcfg_fid = value;
            }
        }

        /// <summary>
        /// Gets or sets Description 
        /// </summary>
        public virtual string Description
        {
            get { return m_description; }
            set
            {
                m_isChanged |= (m_description != value);
                m_description = value;
            }
        }

        /// <summary>
        /// Gets or sets Type 
        /// </summary>
        public virtual string Type
        {
            get { return m_type; }
            set
            {
                // Compared by content, case-sensitive, so changing only the letter case still
                // flags a change.
                m_isChanged |= (m_type != value);
                m_type = value;
            }
        }

        /// <summary>
        /// Gets or sets Typedata 
        /// </summary>
        public virtual string Typedata
        {
            get { return m_typedata; }
            set
            {
                m_isChanged |= (m_typedata != value);
                m_typedata = value;
            }
        }

        /// <summary>
        /// Gets or sets Otherdefinition 
        /// </summary>
        public virtual string Otherdefinition
        {
            get { return m_otherdefinition; }
            set
            {
                m_isChanged |= (m_otherdefinition != value);
                m_otherdefinition = value;
            }
        }
        /// <summary>
        /// Gets or sets ColName 
        /// </summary>
        public virtual string ColName
        {
            get { return m_colname; }
            set
            {
                // A null assignment over "" is treated as a change.
                m_isChanged |= (m_colname != value);
                m_colname = value;
            }
        }

        /// <summary>
        /// Gets or sets Inactive 
        /// </summary>
        public virtual bool Inactive
        {
            get { return m_inactive; }
            set
            {
                // Only a flip of the value raises the change flag.
                m_isChanged |= (m_inactive != value);
                m_inactive = value;
            }
        }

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
        /// Gets or sets SortOrder 
        /// </summary>
        public virtual double SortOrder
        {
            get { return m_sortOrder; }
            set
            {
                // Exact double comparison. Assigning NaN always flags a change.
                m_isChanged |= (m_sortOrder != value);
                m_sortOrder = value;
            }
        }
			
        /// <summary>
        /// Gets a value indicating whether the object is modified or is new.
        /// </summary>
        public virtual bool IsChanged
        {
            // Stays true once raised.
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
            // Deletion always marks the row changed as well.
            m_isDeleted = true;
            m_isChanged = true;
        }
        #endregion
    }
}
