/*
 * Holds one employee-achievement row: a company number, a numeric id, a linked TblEmployee, an
 * optional date and two strings. Each setter ORs "new value differs" into a private changed flag,
 * so IsChanged becomes true on the first real change and nothing here resets it. MarkAsDeleted
 * raises both the deleted and changed flags.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblEmployeeachievement {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_employeeachievement_pid;
        private TblEmployee m_employee_fid;
        private DateTime? m_ea_dateofachievement;
        private string m_ea_achievement;
        private string m_ea_achievementremarks;
        
        public TblEmployeeachievement()
        {
            m_company_fid = 0;
            m_employeeachievement_pid = 0;
            // The constructor assigns the fields directly rather than through the setters, so a
            // new object reports IsChanged as false and EmployeeFid is not null.
            m_employee_fid = new TblEmployee();
            m_ea_dateofachievement = null;
            m_ea_achievement = string.Empty;
            m_ea_achievementremarks = string.Empty;
        }
        
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set 
            { 
                m_isChanged |= !(m_company_fid == value);
                m_company_fid = value; 
            }
        }
        
        public virtual int EmployeeachievementPid
        {
            get { return m_employeeachievement_pid; }
            set 
            { 
                m_isChanged |= !(m_employeeachievement_pid == value);
                m_employeeachievement_pid = value; 
            }
        }
        
        public virtual TblEmployee EmployeeFid
        {
            get { return m_employee_fid; }
            set 
            { 
                // This uses TblEmployee's == operator. Unless that type overloads it, this is
                // reference identity, so a different instance with identical contents still marks
                // the record changed.
                m_isChanged |= !(m_employee_fid == value);
                m_employee_fid = value; 
            }
        }
        
        public virtual DateTime? EaDateofachievement
        {
            get { return m_ea_dateofachievement; }
            set 
            { 
                // Nullable comparison is lifted: null to null is no change, and null to a date or
                // a date to null is a change.
                m_isChanged |= !(m_ea_dateofachievement == value);
                m_ea_dateofachievement = value; 
            }
        }
        
        public virtual string EaAchievement
        {
            get { return m_ea_achievement; }
            set 
            { 
                m_isChanged |= !(m_ea_achievement == value);
                m_ea_achievement = value; 
            }
        }
        
        public virtual string EaAchievementremarks
        {
            get { return m_ea_achievementremarks; }
            set 
            { 
                m_isChanged |= !(m_ea_achievementremarks == value);
                m_ea_achievementremarks = value; 
            }
        }
        
        public virtual bool IsChanged
        {
            get { return m_isChanged; }
        }
        
        public virtual bool IsDeleted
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
