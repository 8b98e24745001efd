/*
 * Links a user, by int id, to a payroll group held as an object, scoped by a company id and keyed
 * by its own int id. Setters OR each inequality into one changed flag that stays true once raised.
 * MarkAsDeleted sets both the deleted and changed flags. The user link is compared by value and
 * the group link by reference identity.
 */
namespace EasyPayDomain
{
    #region | Using |
        using System;
    #endregion
    
    [Serializable]
    public class TblPayrollgroupassignment
    {
        #region | Declarations |
            private bool m_isChanged;
            private bool m_isDeleted;
            private int m_company_fid;
            private int m_payrollassignment_pid;
            private int m_user_fid;
            private TblPayrollgroup m_payrollgroup_fid;
        #endregion
        
        #region | Constructor |
            /// <summary>
            /// Fields are written directly, so a new assignment reports IsChanged false, and
            /// PayrollgroupFid starts as a new empty TblPayrollgroup rather than null.
            /// </summary>
            public TblPayrollgroupassignment()
            {
                // Initializing numeric fields
                m_company_fid = 0;
                m_payrollassignment_pid = 0;
                // The user is held only as an int id, so 0 is what an unassigned UserFid reads as.
                m_user_fid = 0;
                
                // Initializing Foreign Objects with empty objects
                m_payrollgroup_fid = new TblPayrollgroup();
            }
        #endregion
        
        #region | Properties |
              public virtual int CompanyFid
                {
                    get
                    { return m_company_fid; } 
                    set 
                    { 
                        m_isChanged  |=  (m_company_fid != value);
                        m_company_fid = value; 
                    }                                            
                }            
              public virtual int PayrollassignmentPid
                {
                    get
                    { return m_payrollassignment_pid; } 
                    set 
                    { 
                        m_isChanged  |=  (m_payrollassignment_pid != value);
                        m_payrollassignment_pid = value; 
                    }                                            
                }            
              public virtual int UserFid
                {
                    get
                    { return m_user_fid; } 
                    set 
                    { 
                        // Example: UserFid going from 0 to 12 sets the flag; setting 12 again
                        // leaves it true, and going back to 0 still leaves it true.
                        m_isChanged  |=  (m_user_fid != value);
                        m_user_fid = value; 
                    }                                            
                }            
            public virtual TblPayrollgroup PayrollgroupFid
                {
                    get
                    { return m_payrollgroup_fid; }                                          
                    set                                         
                    { 
                        // Reference comparison: a different TblPayrollgroup instance with the same
                        // contents still marks the assignment changed.
                        m_isChanged |= (!Object.ReferenceEquals(m_payrollgroup_fid, value));
                        m_payrollgroup_fid = value; 
                    }                        
                }
            public virtual Boolean IsChanged
                {
                    get
                    { return m_isChanged; }                        
                }
            public virtual Boolean IsDeleted
                {
                    get
                    { return m_isDeleted; }                        
                }
                
            /// <summary>
            /// Sets both flags; IsDeleted has no setter, so this method is the only way the class
            /// marks itself deleted.
            /// </summary>
            public virtual void MarkAsDeleted()
            {
                m_isDeleted = true;
                m_isChanged = true;
            }
        #endregion
    }
}
