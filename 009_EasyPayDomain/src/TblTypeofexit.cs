/*
 * Describes a type of exit by a string id, a name and a fired flag, and tracks edits through one
 * changed flag that each setter ORs with an old-versus-new comparison. MarkAsDeleted sets the
 * deleted flag and the changed flag together.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblTypeofexit
    {
        #region Constructors

        public TblTypeofexit()
        {
            // The identifier is a string starting empty, not an integer starting at zero as in the
            // other entity classes.
            m_typeofexit_pid  = string.Empty;
            m_typeofexitname  = string.Empty;
            m_fired  = false;
        }

        #endregion

        #region Public Properties

        public virtual string TypeofexitPid
        {
            get { return m_typeofexit_pid; }
            set
            {
                // Content comparison: null over the initial empty id counts as a change.
                m_isChanged |= m_typeofexit_pid!=value;
                m_typeofexit_pid = value;
            }
        }

        public virtual string Typeofexitname
        {
            get { return m_typeofexitname; }
            set
            {
                m_isChanged |= m_typeofexitname!=value;
                m_typeofexitname = value;
            }
        }

        public virtual System.Boolean Fired
        {
            get { return m_fired; }
            set
            {
                // Setting false on a new object is no change, since the flag starts false.
                m_isChanged |= !m_fired.Equals(value);
                m_fired = value;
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

        private string m_typeofexit_pid;
        private string m_typeofexitname;
        private System.Boolean m_fired;
        private System.Boolean m_isChanged;
        private System.Boolean m_isDeleted;

        #endregion
    }
}
