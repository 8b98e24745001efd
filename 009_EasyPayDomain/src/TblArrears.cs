/*
 * Holds one arrears record as a serializable object whose setters track edits. Each property
 * setter compares the incoming value with the stored field and ORs the result into m_isChanged, so
 * the flag turns true on the first real change and stays true. MarkAsDeleted sets both the deleted
 * and changed flags, and IsChanged and IsDeleted expose them to whatever code saves the object.
 * Nothing in the class resets either flag.
 */
namespace EasyPayDomain
{
    using System;

    [Serializable]
    public class TblArrears
    {
        /// <summary>
        /// Starts false because the constructor writes the fields directly rather than through the
        /// setters, so a freshly built object reports no change; later writes of an equal value
        /// leave it as it is.
        /// </summary>
        private bool m_isChanged;
        /// <summary>
        /// Set only by MarkAsDeleted, and no member clears it. Both flags are ordinary fields, so
        /// binary serialization of this [Serializable] class carries them along with the data.
        /// </summary>
        private bool m_isDeleted;

        #region Constructor
        public TblArrears()
        {
            m_arrears_pid = 0;
            m_company_fid = 0;
            m_arrearsfrommonth_fid = 0;
            m_arrearsfromfractionedmonth = false;
            m_arrearsfromdate = null;
            m_arrearstomonth_fid = 0;
            m_arrearstofractionedmonth = false;
            m_arrearstodate = null;
            m_arrearsdisplaymonth_fid = 0;
            m_dateofarrearsprocessing = null;
            // The month reference starts as a new empty TblMonth rather than null, so callers can
            // read MonthFid members without a null check; the int month fields above start at 0
            // instead.
            m_month_fid = new TblMonth();
        }
        #endregion
        #region private variables

        private int m_arrears_pid;
        private int m_company_fid;
        private int m_arrearsfrommonth_fid;
        private bool m_arrearsfromfractionedmonth;
        private System.Nullable<System.DateTime> m_arrearsfromdate;
        private int m_arrearstomonth_fid;
        private bool m_arrearstofractionedmonth;
        private System.Nullable<System.DateTime> m_arrearstodate;
        private int m_arrearsdisplaymonth_fid;
        private System.Nullable<System.DateTime> m_dateofarrearsprocessing;
        private TblMonth m_month_fid;

        #endregion

        #region public properties
        

        public virtual int ArrearsPid
        {
            get { return m_arrears_pid;}
            set
            {
                // The compound OR keeps an earlier change recorded: setting 5 and then back to 0
                // leaves m_isChanged true even though the value matches the original.
                this.m_isChanged |= (m_arrears_pid != value); m_arrears_pid = value;
            }
        }
        

        public virtual int CompanyFid
        {
            get { return m_company_fid;}
            set
            {
                this.m_isChanged |= (m_company_fid != value); m_company_fid = value;
            }
        }
        

        public virtual int ArrearsfrommonthFid
        {
            get { return m_arrearsfrommonth_fid;}
            set
            {
                this.m_isChanged |= (m_arrearsfrommonth_fid != value); m_arrearsfrommonth_fid = value;
            }
        }
        

        public virtual bool ArrearsFromFractionedMonth
        {
            get { return m_arrearsfromfractionedmonth;}
            set
            {
                this.m_isChanged |= (m_arrearsfromfractionedmonth != value); m_arrearsfromfractionedmonth = value;
            }
        }
        

        public virtual System.Nullable<System.DateTime> ArrearsFromDate
        {
            get { return m_arrearsfromdate;}
            set
            {
                // The lifted != on a nullable DateTime treats null and null as equal, so clearing
                // an already null date does not mark a change, while going from null to any date
                // does.
                this.m_isChanged |= (m_arrearsfromdate != value); m_arrearsfromdate = value;
            }
        }
        

        public virtual int ArrearstomonthFid
        {
            get { return m_arrearstomonth_fid;}
            set
            {
                this.m_isChanged |= (m_arrearstomonth_fid != value); m_arrearstomonth_fid = value;
            }
        }
        

        public virtual bool ArrearsToFractionedMonth
        {
            get { return m_arrearstofractionedmonth;}
            set
            {
                this.m_isChanged |= (m_arrearstofractionedmonth != value); m_arrearstofractionedmonth = value;
            }
        }
        

        public virtual System.Nullable<System.DateTime> ArrearsToDate
        {
            get { return m_arrearstodate;}
            set
            {
                this.m_isChanged |= (m_arrearstodate != value); m_arrearstodate = value;
            }
        }
        

        public virtual int ArrearsdisplaymonthFid
        {
            get { return m_arrearsdisplaymonth_fid;}
            set
            {
                this.m_isChanged |= (m_arrearsdisplaymonth_fid != value); m_arrearsdisplaymonth_fid = value;
            }
        }
        

        public virtual System.Nullable<System.DateTime> Dateofarrearsprocessing
        {
            get { return m_dateofarrearsprocessing;}
            set
            {
                this.m_isChanged |= (m_dateofarrearsprocessing != value); m_dateofarrearsprocessing = value;
            }
        }
        

        public virtual TblMonth MonthFid
        {
            get { return m_month_fid;}
            set
            {
                // For this reference type the comparison uses TblMonth's != operator, which is
                // reference identity unless it is overloaded, so assigning a different instance
                // with the same contents may still count as a change.
                this.m_isChanged |= (m_month_fid != value); m_month_fid = value;
            }
        }
        
        #endregion

        #region Persistence info
        public virtual bool IsChanged { get { return m_isChanged; } }
        public virtual bool IsDeleted{get{return m_isDeleted;}}

        /// <summary>
        /// Deletion also raises the changed flag, so code that only checks IsChanged still picks
        /// the object up; the property values are left untouched.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            this.m_isDeleted = true;
            this.m_isChanged = true;
        }
        #endregion
    }
}
