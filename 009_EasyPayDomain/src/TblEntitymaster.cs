/*
 * Holds an entity-master record, a code and name tied to an entity-definition object, with change
 * tracking through its setters and a deletion mark. The setters share nothing but the change flag,
 * so they can be called in any order with the same final flag state.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblEntitymaster
    {
        /// <summary>
        /// Becomes true on the first setter call that actually alters a value, and on
        /// MarkAsDeleted. Nothing in the class resets it.
        /// </summary>
        private Boolean m_isChanged;
        private Boolean m_isDeleted;

        public TblEntitymaster()
        {
            m_company_fid = 0;
            m_entitymaster_pid = 0;
            // The definition reference is never null on a new record, since it is filled with a
            // fresh TblEntitydefinition without going through the setter.
            m_entitydefinition_fid = new TblEntitydefinition();
            m_entitymasterrecordcode = string.Empty;
            m_entitymasterrecordname = string.Empty;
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
        private int m_entitymaster_pid;
        public virtual int EntitymasterPid
        {
            get { return m_entitymaster_pid; }
            set
            {
                m_isChanged |= (m_entitymaster_pid != value);
                m_entitymaster_pid = value;
            }
        }
        private TblEntitydefinition m_entitydefinition_fid;
        public virtual TblEntitydefinition EntitydefinitionFid
        {
            get { return m_entitydefinition_fid; }
            set
            {
                // Edits made directly on the definition object it points to are not seen here.
                // Only swapping the reference can flag this record.
                m_isChanged |= (m_entitydefinition_fid != value);
                m_entitydefinition_fid = value;
            }
        }
        private String m_entitymasterrecordcode;
        public virtual String Entitymasterrecordcode
        {
            get { return m_entitymasterrecordcode; }
            set
            {
                // Compares by string value: "A1" replaced by "A1" leaves the flag alone, while
                // "A1" replaced by "a1" or by null sets it.
                m_isChanged |= (m_entitymasterrecordcode != value);
                m_entitymasterrecordcode = value;
            }
        }
        private String m_entitymasterrecordname;
        public virtual String Entitymasterrecordname
        {
            get { return m_entitymasterrecordname; }
            set
            {
                m_isChanged |= (m_entitymasterrecordname != value);
                m_entitymasterrecordname = value;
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

        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
