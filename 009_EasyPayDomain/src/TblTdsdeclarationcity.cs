/*
 * Holds a city entry with a text id and a name. Either setter flags the entry changed when it
 * receives a different value, and MarkAsDeleted sets the deleted and changed flags.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblTdsdeclarationcity {

        private bool m_isChanged;
        private bool m_isDeleted;
        /// <summary>
        /// The id here is a string that starts empty, so id comparisons in the setter are by text.
        /// </summary>
        private System.String m_tdsdeclarationcity_pid;
        private System.String m_tdsdeclarationcityname;
        public TblTdsdeclarationcity() {
            m_tdsdeclarationcity_pid = string.Empty;
            m_tdsdeclarationcityname = string.Empty;
        }
        public virtual System.String TdsdeclarationcityPid {
            get { return m_tdsdeclarationcity_pid; }
            set {
                // Assigning "A" over an empty id marks the entry changed; assigning "A" again does
                // not.
                m_isChanged |= (m_tdsdeclarationcity_pid != value);
                m_tdsdeclarationcity_pid = value;
            }
        }
        public virtual System.String Tdsdeclarationcityname {
            get { return m_tdsdeclarationcityname; }
            set {
                m_isChanged |= (m_tdsdeclarationcityname != value);
                m_tdsdeclarationcityname = value;
            }
        }
        public virtual bool IsChanged { get { return this.m_isChanged; } }
        public virtual bool IsDeleted { get { return this.m_isDeleted; } }
        /// <summary>
        /// Both flags become true together and stay that way.
        /// </summary>
        public virtual void MarkAsDeleted() { m_isDeleted = true; m_isChanged = true; }
    }
}
