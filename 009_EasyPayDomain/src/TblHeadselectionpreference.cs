/*
 * Holds a named head-selection preference: its name, a text list of heads, a preference type
 * object and an active flag, keyed by company and its own id. Setters record any differing value
 * in a shared flag that stays set, and MarkAsDeleted marks the record both deleted and changed.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblHeadselectionpreference {

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_headselectionpreference_pid;
        private System.String m_headselectionpreferencename;
        /// <summary>
        /// Kept as one string. This class does no splitting or checking of its contents, so the
        /// setter only sees whole-string equality.
        /// </summary>
        private System.String m_headlistcsv;
        private TblHeadselectionpreferencetype m_headpreferencetype_fid;
        private bool m_active;
        /// <summary>
        /// New preferences start inactive, with an empty name and list, a new empty type object,
        /// and IsChanged false.
        /// </summary>
        public TblHeadselectionpreference() {
            m_company_fid = 0;
            m_headselectionpreference_pid = 0;
            m_headselectionpreferencename = string.Empty;
            m_headlistcsv = string.Empty;
            m_headpreferencetype_fid = new TblHeadselectionpreferencetype();
            m_active = false;
        }
        public virtual int CompanyFid {
            get { return m_company_fid; }
            set {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
        public virtual int HeadselectionpreferencePid {
            get { return m_headselectionpreference_pid; }
            set {
                m_isChanged |= (m_headselectionpreference_pid != value);
                m_headselectionpreference_pid = value;
            }
        }
        public virtual System.String Headselectionpreferencename {
            get { return m_headselectionpreferencename; }
            set {
                m_isChanged |= (m_headselectionpreferencename != value);
                m_headselectionpreferencename = value;
            }
        }
        public virtual System.String Headlistcsv {
            get { return m_headlistcsv; }
            set {
                // Any textual difference, even one only in spacing or order, marks the record
                // changed; an identical string does not.
                m_isChanged |= (m_headlistcsv != value);
                m_headlistcsv = value;
            }
        }
        public virtual TblHeadselectionpreferencetype HeadpreferencetypeFid {
            get { return m_headpreferencetype_fid; }
            set {
                // Whether a different type object counts as a change depends on how != applies to
                // TblHeadselectionpreferencetype, which is defined outside this class.
                m_isChanged |= (m_headpreferencetype_fid != value);
                m_headpreferencetype_fid = value;
            }
        }
        public virtual bool Active {
            get { return m_active; }
            set {
                // Toggling Active on and then back off still leaves IsChanged true.
                m_isChanged |= (m_active != value);
                m_active = value;
            }
        }
        public virtual bool IsChanged { get { return this.m_isChanged; } }
        public virtual bool IsDeleted { get { return this.m_isDeleted; } }
        public virtual void MarkAsDeleted() { m_isDeleted = true; m_isChanged = true; }
    }
}
