/*
 * Links an employee object to an entity-master object under a company id. Edits are tracked with a
 * sticky change flag and a deletion mark.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblEntitydetail
    {
        private Boolean m_isChanged;
        private Boolean m_isDeleted;

        public TblEntitydetail()
        {
            m_company_fid = 0;
            m_entitydetail_pid = 0;
            // Both references start as newly constructed related objects, so this constructor also
            // runs the TblEmployee and TblEntitymaster constructors. The latter in turn builds its
            // own TblEntitydefinition.
            m_employee_fid = new TblEmployee();
            m_entitymaster_fid = new TblEntitymaster();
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
        private int m_entitydetail_pid;
        public virtual int EntitydetailPid
        {
            get { return m_entitydetail_pid; }
            set
            {
                m_isChanged |= (m_entitydetail_pid != value);
                m_entitydetail_pid = value;
            }
        }
        private TblEmployee m_employee_fid;
        public virtual TblEmployee EmployeeFid
        {
            get { return m_employee_fid; }
            set
            {
                // The change is decided by the != operator of TblEmployee. With reference
                // comparison, replacing the object with an equal copy flags a change. Editing
                // fields on the object already held does not set this record's flag.
                m_isChanged |= (m_employee_fid != value);
                m_employee_fid = value;
            }
        }
        private TblEntitymaster m_entitymaster_fid;
        public virtual TblEntitymaster EntitymasterFid
        {
            get { return m_entitymaster_fid; }
            set
            {
                m_isChanged |= (m_entitymaster_fid != value);
                m_entitymaster_fid = value;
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
