/*
 * Stores one value row under a slab detail: company and own ids, a reference to the slab detail
 * object, a month value part number string and a numeric slab value. Setters compare old and new
 * values and OR the result into one sticky changed flag; MarkAsDeleted also sets it along with the
 * deleted flag. The slab detail is compared by reference and the number by double inequality.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblSlabdetailvalues
    {
        #region Constructors

        public TblSlabdetailvalues()
        {
            m_company_fid  = 0;
            m_slabdetailvalues_pid  = 0;
            // The slab detail starts as a new empty instance, so SlabdetailFid is not null on a
            // new object.
            m_slabdetail_fid  = new TblSlabdetail();
            m_monthvalpartno  = string.Empty;
            m_slabvalue  = 0;
        }

        #endregion

        #region Public Properties

        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= !m_company_fid.Equals(value);
                m_company_fid = value;
            }
        }

        public virtual int SlabdetailvaluesPid
        {
            get { return m_slabdetailvalues_pid; }
            set
            {
                m_isChanged |= !m_slabdetailvalues_pid.Equals(value);
                m_slabdetailvalues_pid = value;
            }
        }

        public virtual TblSlabdetail SlabdetailFid
        {
            get { return m_slabdetail_fid; }
            set
            {
                m_isChanged |= !ReferenceEquals(m_slabdetail_fid, value);
                m_slabdetail_fid = value;
            }
        }

        public virtual string Monthvalpartno
        {
            get { return m_monthvalpartno; }
            set
            {
                m_isChanged |= m_monthvalpartno!=value;
                m_monthvalpartno = value;
            }
        }

        public virtual double Slabvalue
        {
            get { return m_slabvalue; }
            set
            {
                // Double inequality treats 0.0 and -0.0 as equal, so that is no change; NaN never
                // equals itself, so assigning NaN over NaN still flags a change.
                m_isChanged |= m_slabvalue != value;
                m_slabvalue = value;
            }
        }

        public virtual System.Boolean IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual System.Boolean IsDeleted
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

        #region Private Members

        private int m_company_fid;
        private int m_slabdetailvalues_pid;
        private TblSlabdetail m_slabdetail_fid;
        private string m_monthvalpartno;
        private double m_slabvalue;
        private System.Boolean m_isChanged;
        private System.Boolean m_isDeleted;

        #endregion
    }
}
