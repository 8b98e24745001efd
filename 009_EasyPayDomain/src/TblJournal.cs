/*
 * Holds a journal definition for a company: code, name, voucher type, narration, three grouping
 * strings, three cost-center strings and a PWD string, plus its own id and the company id. Every
 * field except the two ids is text and starts empty. Each setter folds a value-inequality test
 * into one changed flag that never clears, and MarkAsDeleted sets the deleted and changed flags
 * together.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblJournal {

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_journal_pid;
        private int m_company_fid;
        private System.String m_journalcode;
        private System.String m_journalname;
        private System.String m_vouchertype;
        private System.String m_narration;
        private System.String m_grouping;
        private System.String m_grouping1;
        private System.String m_grouping2;
        private System.String m_costcenter;
        private System.String m_costcenter1;
        private System.String m_costcenter2;
        private System.String m_pwd;
        /// <summary>
        /// All thirteen data fields start at 0 or string.Empty, so no getter returns null on a new
        /// journal, and IsChanged starts false because nothing passes through the setters.
        /// </summary>
        public TblJournal() {
            m_journal_pid = 0;
            m_company_fid = 0;
            m_journalcode = string.Empty;
            m_journalname = string.Empty;
            m_vouchertype = string.Empty;
            m_narration = string.Empty;
            m_grouping = string.Empty;
            m_grouping1 = string.Empty;
            m_grouping2 = string.Empty;
            m_costcenter = string.Empty;
            m_costcenter1 = string.Empty;
            m_costcenter2 = string.Empty;
            m_pwd = string.Empty;
        }
        public virtual int JournalPid {
            get { return m_journal_pid; }
            set {
                // The id is tracked like any other field: assigning 42 over 0 marks the journal
                // changed.
                m_isChanged |= (m_journal_pid != value);
                m_journal_pid = value;
            }
        }
        public virtual int CompanyFid {
            get { return m_company_fid; }
            set {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
        public virtual System.String Journalcode {
            get { return m_journalcode; }
            set {
                m_isChanged |= (m_journalcode != value);
                m_journalcode = value;
            }
        }
        public virtual System.String Journalname {
            get { return m_journalname; }
            set {
                m_isChanged |= (m_journalname != value);
                m_journalname = value;
            }
        }
        public virtual System.String PWD {
            get { return m_pwd; }
            set {
                // Held and compared as plain text like the other string fields; the class applies
                // no transformation to the value.
                m_isChanged |= (m_pwd != value);
                m_pwd = value;
            }
        }
        public virtual System.String Vouchertype {
            get { return m_vouchertype; }
            set {
                // String != compares contents, so re-assigning the same voucher type text is not
                // counted as a change.
                m_isChanged |= (m_vouchertype != value);
                m_vouchertype = value;
            }
        }
        public virtual System.String Narration {
            get { return m_narration; }
            set {
                m_isChanged |= (m_narration != value);
                m_narration = value;
            }
        }
        public virtual System.String Grouping {
            get { return m_grouping; }
            set {
                // Grouping, Grouping1 and Grouping2 are separate fields, each with its own
                // comparison, so changing any one of them marks the whole journal changed.
                m_isChanged |= (m_grouping != value);
                m_grouping = value;
            }
        }
        public virtual System.String Grouping1 {
            get { return m_grouping1; }
            set {
                m_isChanged |= (m_grouping1 != value);
                m_grouping1 = value;
            }
        }
        public virtual System.String Grouping2 {
            get { return m_grouping2; }
            set {
                m_isChanged |= (m_grouping2 != value);
                m_grouping2 = value;
            }
        }
        public virtual System.String CostCenter {
            get { return m_costcenter; }
            set {
                // Same pattern for the three cost-center fields: each compares by string content,
                // and a change to any of them raises the shared flag.
                m_isChanged |= (m_costcenter != value);
                m_costcenter = value;
            }
        }
        public virtual System.String CostCenter1 {
            get { return m_costcenter1; }
            set {
                m_isChanged |= (m_costcenter1 != value);
                m_costcenter1 = value;
            }
        }
        public virtual System.String CostCenter2 {
            get { return m_costcenter2; }
            set {
                m_isChanged |= (m_costcenter2 != value);
                m_costcenter2 = value;
            }
        }
        /// <summary>
        /// Read-only views; only the setters and MarkAsDeleted can change these flags.
        /// </summary>
        public virtual bool IsChanged { get { return this.m_isChanged; } }
        public virtual bool IsDeleted { get { return this.m_isDeleted; } }
        /// <summary>
        /// The class has no undelete: once marked, IsDeleted stays true for the life of the object.
        /// </summary>
        public virtual void MarkAsDeleted() { m_isDeleted = true; m_isChanged = true; }
    }
}
