/*
 * Represents a cost center under a cost category, with a company id, its own id, a code and a
 * name. Setters fold an inequality check into one shared changed flag that stays true once set.
 * MarkAsDeleted sets both the deleted and changed flags. The category is held as an object and
 * tracked by reference identity, while the code and name are compared by string value.
 */
namespace EasyPayDomain
{
    #region | Using |
        using System;
    #endregion
    
    /// <summary>
    /// Marked serializable so the runtime serializer carries the category object and both tracking
    /// flags along with the plain fields.
    /// </summary>
    [Serializable]
    public class TblCostcenter
    {
        #region | Declarations |
            private bool m_isChanged;
            private bool m_isDeleted;
            private int m_company_fid;
            private int m_costcenter_pid;
            private TblCostcategory m_costcategory_fid;
            private string m_costcentercode;
            private string m_costcentername;
        #endregion
        
        #region | Constructor |
            /// <summary>
            /// Fields are set directly, not through the setters, so a new cost center reports
            /// IsChanged false. The empty category object makes CostcategoryFid non-null from the
            /// start.
            /// </summary>
            public TblCostcenter()
            {
                // Initializing numeric fields
                m_company_fid = 0;
                m_costcenter_pid = 0;
                
                // Initializing Foreign Objects with empty objects
                m_costcategory_fid = new TblCostcategory();
                
                // Initializing string fields
                m_costcentercode = string.Empty;
                m_costcentername = string.Empty;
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
              public virtual int CostcenterPid
                {
                    get
                    { return m_costcenter_pid; } 
                    set 
                    { 
                        m_isChanged  |=  (m_costcenter_pid != value);
                        m_costcenter_pid = value; 
                    }                                            
                }
            public virtual TblCostcategory CostcategoryFid
                {
                    get
                    { return m_costcategory_fid; }                                          
                    set                                         
                    { 
                        // Reference check: a distinct TblCostcategory with the same contents still
                        // counts as a change.
                        m_isChanged |= (!Object.ReferenceEquals(m_costcategory_fid, value));
                        m_costcategory_fid = value; 
                    }                        
                }
              public virtual string Costcentercode
                {
                    get
                    { return m_costcentercode; } 
                    set 
                    { 
                        // No uniqueness or format check on the code. Example: A1 written over A1
                        // leaves the flag unchanged, while A1 written over a1 sets it, since
                        // string equality is ordinal and case-sensitive.
                        m_isChanged  |=  (m_costcentercode != value);
                        m_costcentercode = value; 
                    }                                        
                }            
              public virtual string Costcentername
                {
                    get
                    { return m_costcentername; } 
                    set 
                    { 
                        m_isChanged  |=  (m_costcentername != value);
                        m_costcentername = value; 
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
            /// Sets both flags together; IsDeleted has no setter, so this method is the only way
            /// the class marks itself deleted.
            /// </summary>
            public virtual void MarkAsDeleted()
            {
                m_isDeleted = true;
                m_isChanged = true;
            }
        #endregion
    }
}
