/*
 * Holds one detail line of a TblTdsdeclaration: a Monthvaluepartno text, declared and made
 * amounts, and a text link to city details. Each setter ORs a value-inequality test into a shared
 * changed flag that nothing clears, and MarkAsDeleted sets the deleted flag along with it.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblTdsdeclarationdetail {

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_tdsdeclarationdetail_pid;
        private TblTdsdeclaration m_tdsdeclaration_fid;
        /// <summary>
        /// Stored as a string despite the no suffix, so 1 and 01 count as different values.
        /// </summary>
        private System.String m_monthvaluepartno;
        private double m_declaredvalue;
        private double m_madevalue;
        /// <summary>
        /// This link is a string, unlike TdsdeclarationFid, which holds a TblTdsdeclaration object.
        /// </summary>
        private System.String m_tdsdeclarationcitydetails_fid;
        /// <summary>
        /// Amounts start at 0 and the declaration link as a new empty object, so a fresh detail
        /// reads as zero declared and zero made, with IsChanged false.
        /// </summary>
        public TblTdsdeclarationdetail() {
            m_company_fid = 0;
            m_tdsdeclarationdetail_pid = 0;
            m_tdsdeclaration_fid = new TblTdsdeclaration();
            m_monthvaluepartno = string.Empty;
            m_declaredvalue = 0d;
            m_madevalue = 0d;
            m_tdsdeclarationcitydetails_fid = string.Empty;
        }
        public virtual int CompanyFid {
            get { return m_company_fid; }
            set {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
        public virtual int TdsdeclarationdetailPid {
            get { return m_tdsdeclarationdetail_pid; }
            set {
                m_isChanged |= (m_tdsdeclarationdetail_pid != value);
                m_tdsdeclarationdetail_pid = value;
            }
        }
        public virtual TblTdsdeclaration TdsdeclarationFid {
            get { return m_tdsdeclaration_fid; }
            set {
                m_isChanged |= (m_tdsdeclaration_fid != value);
                m_tdsdeclaration_fid = value;
            }
        }
        public virtual System.String Monthvaluepartno {
            get { return m_monthvaluepartno; }
            set {
                m_isChanged |= (m_monthvaluepartno != value);
                m_monthvaluepartno = value;
            }
        }
        public virtual double Declaredvalue {
            get { return m_declaredvalue; }
            set {
                // Exact double comparison: 5000 to 5000 is no change, 5000 to 5000.01 is.
                // Declaredvalue and Madevalue are tracked independently into the same flag.
                m_isChanged |= (m_declaredvalue != value);
                m_declaredvalue = value;
            }
        }
        public virtual double Madevalue {
            get { return m_madevalue; }
            set {
                m_isChanged |= (m_madevalue != value);
                m_madevalue = value;
            }
        }
        public virtual System.String TdsdeclarationcitydetailsFid {
            get { return m_tdsdeclarationcitydetails_fid; }
            set {
                m_isChanged |= (m_tdsdeclarationcitydetails_fid != value);
                m_tdsdeclarationcitydetails_fid = value;
            }
        }
        public virtual bool IsChanged { get { return this.m_isChanged; } }
        public virtual bool IsDeleted { get { return this.m_isDeleted; } }
        /// <summary>
        /// Deletion leaves both amounts and all links in place; only the two flags change.
        /// </summary>
        public virtual void MarkAsDeleted() { m_isDeleted = true; m_isChanged = true; }
    }
}
