/*
 * Holds one detail row linking a TblCt to a salary head, with a formula string, flags for
 * attendance, weekly off and paid holidays, rounding and calculation style objects, a slab link,
 * two preference numbers and a year factor. Every setter compares the incoming value with the
 * stored one and ORs the result into a single shared changed flag, so IsChanged reports whether
 * any property ever received a different value since construction. MarkAsDeleted raises both the
 * deleted and changed flags, and nothing in the class clears either flag afterwards.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblCtDetails {

        /// <summary>
        /// Sticky dirty flag. The constructor never touches it, so it starts false by default. It
        /// only turns true, either through a setter that sees a different value or through
        /// MarkAsDeleted, and no member resets it.
        /// </summary>
        private bool m_isChanged;
        /// <summary>
        /// Set only by MarkAsDeleted; the class offers no way back to false.
        /// </summary>
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_ctdetails_pid;
        private TblCt m_ct_fid;
        private TblSalaryheads m_salaryhead_fid;
        private System.String m_formula;
        private bool m_considerattendence;
        private bool m_considerweeklyoff;
        private bool m_considerpaidholiday;
        private TblRoundingstyle m_roundingstyle_fid;
        private TblHeadcalcstyle m_headcalcstyle_fid;
        private bool m_printinpayslipifzero;
        private int m_calculationpreferenceno;
        private int m_printingprefrenceno;
        private TblSlab m_slab_fid;
        private System.String m_slabtarget_salaryheadcode;
        private double m_yearfactor;
        /// <summary>
        /// Gives each object-typed field a fresh empty instance and each string an empty string, so
        /// getters on a new row do not return null. These assignments go straight to the fields, so
        /// a freshly built row still reports IsChanged as false.
        /// </summary>
        public TblCtDetails() {
            m_company_fid = 0;
            m_ctdetails_pid = 0;
            m_ct_fid = new TblCt();
            m_salaryhead_fid = new TblSalaryheads();
            m_formula = string.Empty;
            m_considerattendence = false;
            m_considerweeklyoff = false;
            m_considerpaidholiday = false;
            m_roundingstyle_fid = new TblRoundingstyle();
            m_headcalcstyle_fid = new TblHeadcalcstyle();
            m_printinpayslipifzero = false;
            m_calculationpreferenceno = 0;
            m_printingprefrenceno = 0;
            m_slab_fid = new TblSlab();
            m_slabtarget_salaryheadcode = string.Empty;
            m_yearfactor = 0d;
        }
        public virtual int CompanyFid {
            get { return m_company_fid; }
            set {
                // The |= keeps an earlier true. Setting 0 to 7 marks the row changed, and a later
                // set back to 0 leaves it marked even though the value has returned to its start.
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
        public virtual int CtdetailsPid {
            get { return m_ctdetails_pid; }
            set {
                m_isChanged |= (m_ctdetails_pid != value);
                m_ctdetails_pid = value;
            }
        }
        public virtual TblCt CtFid {
            get { return m_ct_fid; }
            set {
                // Whether assigning another TblCt counts as a change depends on how the !=
                // operator applies to TblCt, which this class does not define; the other
                // object-typed properties below work the same way.
                m_isChanged |= (m_ct_fid != value);
                m_ct_fid = value;
            }
        }
        public virtual TblSalaryheads SalaryheadFid {
            get { return m_salaryhead_fid; }
            set {
                m_isChanged |= (m_salaryhead_fid != value);
                m_salaryhead_fid = value;
            }
        }
        public virtual System.String Formula {
            get { return m_formula; }
            set {
                // String != compares contents, so assigning a different string instance with the
                // same text does not mark the row changed, while assigning null over string.Empty
                // does.
                m_isChanged |= (m_formula != value);
                m_formula = value;
            }
        }
        public virtual bool Considerattendence {
            get { return m_considerattendence; }
            set {
                m_isChanged |= (m_considerattendence != value);
                m_considerattendence = value;
            }
        }
        public virtual bool Considerweeklyoff {
            get { return m_considerweeklyoff; }
            set {
                m_isChanged |= (m_considerweeklyoff != value);
                m_considerweeklyoff = value;
            }
        }
        public virtual bool Considerpaidholiday {
            get { return m_considerpaidholiday; }
            set {
                m_isChanged |= (m_considerpaidholiday != value);
                m_considerpaidholiday = value;
            }
        }
        public virtual TblRoundingstyle RoundingstyleFid {
            get { return m_roundingstyle_fid; }
            set {
                m_isChanged |= (m_roundingstyle_fid != value);
                m_roundingstyle_fid = value;
            }
        }
        public virtual TblHeadcalcstyle HeadcalcstyleFid {
            get { return m_headcalcstyle_fid; }
            set {
                m_isChanged |= (m_headcalcstyle_fid != value);
                m_headcalcstyle_fid = value;
            }
        }
        public virtual bool Printinpayslipifzero {
            get { return m_printinpayslipifzero; }
            set {
                m_isChanged |= (m_printinpayslipifzero != value);
                m_printinpayslipifzero = value;
            }
        }
        public virtual int Calculationpreferenceno {
            get { return m_calculationpreferenceno; }
            set {
                m_isChanged |= (m_calculationpreferenceno != value);
                m_calculationpreferenceno = value;
            }
        }
        public virtual int Printingprefrenceno {
            get { return m_printingprefrenceno; }
            set {
                m_isChanged |= (m_printingprefrenceno != value);
                m_printingprefrenceno = value;
            }
        }
        public virtual TblSlab SlabFid {
            get { return m_slab_fid; }
            set {
                m_isChanged |= (m_slab_fid != value);
                m_slab_fid = value;
            }
        }
        public virtual System.String SlabtargetSalaryheadcode {
            get { return m_slabtarget_salaryheadcode; }
            set {
                m_isChanged |= (m_slabtarget_salaryheadcode != value);
                m_slabtarget_salaryheadcode = value;
            }
        }
        public virtual double YearFactor {
            get { return m_yearfactor; }
            set {
                // Exact double comparison: 0 to 12 marks the row changed, 12 to 12 does not. A NaN
                // value never equals itself, so each assignment of NaN marks the row changed.
                m_isChanged |= (m_yearfactor != value);
                m_yearfactor = value;
            }
        }
        /// <summary>
        /// Read-only views; callers can observe the flags, but only the setters and MarkAsDeleted
        /// can alter them.
        /// </summary>
        public virtual bool IsChanged { get { return this.m_isChanged; } }
        public virtual bool IsDeleted { get { return this.m_isDeleted; } }
        /// <summary>
        /// Also raises the changed flag, so a deleted row reports IsChanged even if no property was
        /// set. Stored values are left as they were and stay readable.
        /// </summary>
        public virtual void MarkAsDeleted() { m_isDeleted = true; m_isChanged = true; }
    }
}
