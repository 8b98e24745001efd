/*
 * Holds a Tdsheadlistinformation record linked to TblTdsyear and TblTanregistration objects, with
 * a string head-list id, a name, two switches and two exemption amounts. Each setter sets the
 * shared change flag only when the new value differs, MarkAsDeleted sets the deletion and change
 * flags together, and nothing in the class clears them. The constructor assigns defaults straight
 * to the fields, so a new instance starts unchanged, with non-null references, empty strings,
 * false switches and zero amounts.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblTdsheadlistinformation
    {
        private Boolean m_isChanged;
        private Boolean m_isDeleted;

        public TblTdsheadlistinformation()
        {
            m_company_fid = 0;
            m_tdsheadlistinformation_pid = 0;
            // Both related objects are built here, so constructing this record also runs the
            // TblTdsyear and TblTanregistration constructors.
            m_tdsyear_fid = new TblTdsyear();
            m_tanregistration_fid = new TblTanregistration();
            // This *Fid is a string, not an int, so it compares by string value and defaults to
            // empty rather than 0.
            m_tdsheadlist_fid = string.Empty;
            m_tdsheadlistinformationname = string.Empty;
            m_consideractual = false;
            // Both exemption amounts start at 0. The class puts no bound on them, so negative
            // values, or a monthly amount above the maximum, are stored as given.
            m_maximumexemption = 0;
            m_monthexemption = 0;
            m_repeatlastmonth = false;
        }
        private int m_company_fid;
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
        private int m_tdsheadlistinformation_pid;
        public virtual int TdsheadlistinformationPid
        {
            get { return m_tdsheadlistinformation_pid; }
            set
            {
                m_isChanged |= (m_tdsheadlistinformation_pid != value);
                m_tdsheadlistinformation_pid = value;
            }
        }
        private TblTdsyear m_tdsyear_fid;
        public virtual TblTdsyear TdsyearFid
        {
            get { return m_tdsyear_fid; }
            set
            {
                m_isChanged |= (m_tdsyear_fid != value);
                m_tdsyear_fid = value;
            }
        }
        private TblTanregistration m_tanregistration_fid;
        public virtual TblTanregistration TanregistrationFid
        {
            get { return m_tanregistration_fid; }
            set
            {
                m_isChanged |= (m_tanregistration_fid != value);
                m_tanregistration_fid = value;
            }
        }
        private String m_tdsheadlist_fid;
        public virtual String TdsheadlistFid
        {
            get { return m_tdsheadlist_fid; }
            set
            {
                m_isChanged |= (m_tdsheadlist_fid != value);
                m_tdsheadlist_fid = value;
            }
        }
        private String m_tdsheadlistinformationname;
        public virtual String Tdsheadlistinformationname
        {
            get { return m_tdsheadlistinformationname; }
            set
            {
                m_isChanged |= (m_tdsheadlistinformationname != value);
                m_tdsheadlistinformationname = value;
            }
        }
        private Boolean m_consideractual;
        public virtual Boolean Consideractual
        {
            get { return m_consideractual; }
            set
            {
                // Setting true when the value is already true is not a change. The flag moves only
                // on an actual toggle.
                m_isChanged |= (m_consideractual != value);
                m_consideractual = value;
            }
        }
        private Double m_maximumexemption;
        public virtual Double Maximumexemption
        {
            get { return m_maximumexemption; }
            set
            {
                // Floating-point inequality: an amount computed as 0.1+0.2 differs from a stored
                // 0.3 and flags a change, and NaN always does.
                m_isChanged |= (m_maximumexemption != value);
                m_maximumexemption = value;
            }
        }
        private Double m_monthexemption;
        public virtual Double Monthexemption
        {
            get { return m_monthexemption; }
            set
            {
                m_isChanged |= (m_monthexemption != value);
                m_monthexemption = value;
            }
        }
        private Boolean m_repeatlastmonth;
        public virtual Boolean Repeatlastmonth
        {
            get { return m_repeatlastmonth; }
            set
            {
                m_isChanged |= (m_repeatlastmonth != value);
                m_repeatlastmonth = value;
            }
        }
        public virtual Boolean IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual Boolean IsDeleted
        {
            get { return m_isDeleted; }
        }

        /// <summary>
        /// Leaves every field value in place and only raises the two flags, so a deleted record
        /// still reports its last amounts and references.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
