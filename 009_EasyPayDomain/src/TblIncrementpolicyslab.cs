/*
 * Holds one slab of a TblIncrementpolicy: a from value, a to value and an increment value as
 * doubles. Setters OR any differing value into a shared change flag that the class never clears,
 * and MarkAsDeleted sets both flags.
 */
using System;
namespace EasyPayDomain
{
    [Serializable]
    public class TblIncrementpolicyslab
    {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_incrementpolicyslab_pid;
        /// <summary>
        /// Constructed as a new TblIncrementpolicy so the link is non-null on a fresh slab; its
        /// setter compares by identity.
        /// </summary>
        private TblIncrementpolicy m_incrementpolicy_fid;
        /// <summary>
        /// The class does not require Fromvalue to be at most Tovalue; a from value of 500 with a
        /// to value of 100 is stored as given.
        /// </summary>
        private double m_fromvalue;
        private double m_tovalue;
        private double m_incrementvalue;

        public TblIncrementpolicyslab()
        {
            m_company_fid = 0;
            m_incrementpolicyslab_pid = 0;
            m_incrementpolicy_fid = new TblIncrementpolicy(); 
            m_fromvalue = 0;
            m_tovalue = 0;
            m_incrementvalue = 0;
        } 

        public virtual int CompanyFid
        {
            get
            {
                return m_company_fid;
            }
            set
            {
                m_isChanged |= (m_company_fid != value); m_company_fid = value;
            }
        }
        public virtual int IncrementpolicyslabPid
        {
            get
            {
                return m_incrementpolicyslab_pid;
            }
            set
            {
                m_isChanged |= (m_incrementpolicyslab_pid != value); m_incrementpolicyslab_pid = value;
            }
        }
        public virtual TblIncrementpolicy IncrementpolicyFid
        {
            get
            {
                return m_incrementpolicy_fid;
            }
            set
            {
                m_isChanged |= (!ReferenceEquals(m_incrementpolicy_fid, value)); m_incrementpolicy_fid = value;
            }
        }
        public virtual double Fromvalue
        {
            get
            {
                return m_fromvalue;
            }
            set
            {
                // Double comparison is exact: 0.1 + 0.2 differs from 0.3, so setting the computed
                // sum over a stored 0.3 raises the flag.
                m_isChanged |= (m_fromvalue != value); m_fromvalue = value;
            }
        }
        public virtual double Tovalue
        {
            get
            {
                return m_tovalue;
            }
            set
            {
                m_isChanged |= (m_tovalue != value); m_tovalue = value;
            }
        }
        public virtual double Incrementvalue
        {
            get
            {
                return m_incrementvalue;
            }
            set
            {
                // Stored as given; how it is applied within the range is not decided in this
                // class.
                m_isChanged |= (m_incrementvalue != value); m_incrementvalue = value;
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

        public virtual void MarkAsDeleted()
        {
            // Keeps the values; only the two flags change.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
