/*
 * Records one issue of an asset to an employee: the quantity, the issue date, whether the asset
 * must come back, a due date and remarks, plus a company id and a pair of asset-entity fields. It
 * follows the same tracking pattern as the other rows. Every setter ORs an inequality test into
 * one changed flag, and MarkAsDeleted sets both flags. The employee and asset links are objects
 * compared by reference, while the asset-entity link is a plain int paired with a name string.
 * Nothing in the class ties the due date to the return flag or checks the quantity.
 */
namespace EasyPayDomain
{
    #region | Using |
        using System;
    #endregion
    
    [Serializable]
    public class TblAssetissue
    {
        #region | Declarations |
            private bool m_isChanged;
            private bool m_isDeleted;
            private int m_company_fid;
            private int m_assetissue_pid;
            private TblEmployee m_employee_fid;
            private TblAsset m_asset_fid;
            private DateTime? m_dateofissue;
            private double m_assetquantityissued;
            private bool m_assetshouldbereturned;
            private DateTime? m_dateofassetdue;
            private string m_assetissueremarks;
            /// <summary>
            /// Not set in the constructor, so AssetentityName starts as null rather than
            /// string.Empty like the other string fields. Callers reading it before assignment get
            /// null.
            /// </summary>
            private string m_AssetentityName;
            /// <summary>
            /// Also left out of the constructor; as an int it defaults to 0, so an unassigned
            /// Assetentity_Fid reads as 0.
            /// </summary>
            private int m_Assetentity_Fid;
        #endregion
        
        #region | Constructor |
            /// <summary>
            /// The constructor writes fields directly, not through the setters, so a freshly built
            /// issue reports IsChanged false even though every listed field is assigned.
            /// </summary>
            public TblAssetissue()
            {
                // Initializing numeric fields
                m_company_fid = 0;
                m_assetissue_pid = 0;
                
                // Initializing Foreign Objects with empty objects
                m_employee_fid = new TblEmployee();
                // Both related objects start as empty instances, so EmployeeFid and AssetFid are
                // non-null on a new issue until a caller assigns null.
                m_asset_fid = new TblAsset();
                
                // Initializing date fields
                m_dateofissue = null;
                
                // Initializing numeric fields
                m_assetquantityissued = 0;
                // The false written here equals the bool default, so this line changes no value;
                // it only makes the starting state explicit.
                m_assetshouldbereturned = false;
                
                // Initializing date fields
                m_dateofassetdue = null;
                
                // Initializing string fields
                m_assetissueremarks = string.Empty;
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
              public virtual int AssetissuePid
                {
                    get
                    { return m_assetissue_pid; } 
                    set 
                    { 
                        m_isChanged  |=  (m_assetissue_pid != value);
                        m_assetissue_pid = value; 
                    }                                            
                }
            public virtual TblEmployee EmployeeFid
                {
                    get
                    { return m_employee_fid; }                                          
                    set                                         
                    { 
                        // Identity check: a different TblEmployee carrying the same data still
                        // sets the flag; only reassigning the exact same instance leaves it
                        // untouched.
                        m_isChanged |= (!Object.ReferenceEquals(m_employee_fid, value));
                        m_employee_fid = value; 
                    }                        
                }
            public virtual TblAsset AssetFid
                {
                    get
                    { return m_asset_fid; }                                          
                    set                                         
                    { 
                        m_isChanged |= (!Object.ReferenceEquals(m_asset_fid, value));
                        m_asset_fid = value; 
                    }                        
                }
              public virtual DateTime? Dateofissue
                {
                    get
                    { return m_dateofissue; }                                          
                    set 
                    { 
                        m_isChanged  |=  (m_dateofissue != value); 
                        m_dateofissue = value; 
                    }                        
                }            
              public virtual double Assetquantityissued
                {
                    get
                    { return m_assetquantityissued; } 
                    set 
                    { 
                        // Plain double inequality. Setting 2.0 over 2.0 leaves the flag alone, but
                        // NaN never equals itself, so assigning NaN always marks the issue
                        // changed. There is no range check, so zero or negative quantities are
                        // stored as given.
                        m_isChanged  |=  (m_assetquantityissued != value);
                        m_assetquantityissued = value; 
                    }                                            
                }            
              public virtual bool Assetshouldbereturned
                {
                    get
                    { return m_assetshouldbereturned; } 
                    set 
                    { 
                        m_isChanged  |=  (m_assetshouldbereturned != value);
                        m_assetshouldbereturned = value; 
                    }                                            
                }            
              public virtual DateTime? Dateofassetdue
                {
                    get
                    { return m_dateofassetdue; }                                          
                    set 
                    { 
                        // Stored independently of Assetshouldbereturned: a due date may be set
                        // while that flag is false, and the flag may be true with no due date.
                        m_isChanged  |=  (m_dateofassetdue != value); 
                        m_dateofassetdue = value; 
                    }                        
                }            
              public virtual string Assetissueremarks
                {
                    get
                    { return m_assetissueremarks; } 
                    set 
                    { 
                        // String != compares contents, so writing an equal string is not a change.
                        // Null and string.Empty differ, though, so assigning null over the initial
                        // empty remarks sets the flag.
                        m_isChanged  |=  (m_assetissueremarks != value);
                        m_assetissueremarks = value; 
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
            /// Deleting also raises the changed flag, so a caller that checks only IsChanged still
            /// sees the deletion; no member clears either flag.
            /// </summary>
            public virtual void MarkAsDeleted()
            {
                m_isDeleted = true;
                m_isChanged = true;
            }
              /// <summary>
              /// Declared after MarkAsDeleted but tracked the same way, by value, through the
              /// shared m_isChanged.
              /// </summary>
              public virtual int Assetentity_Fid
                {
                    get
                    { return m_Assetentity_Fid; } 
                    set 
                    { 
                        m_isChanged  |=  (m_Assetentity_Fid != value);
                        m_Assetentity_Fid = value; 
                    }                                            
                }            
              public virtual string AssetentityName
                {
                    get
                    { return m_AssetentityName; } 
                    set 
                    { 
                        // Because the field starts null, the first assignment of any non-null
                        // name, even string.Empty, counts as a change.
                        m_isChanged  |=  (m_AssetentityName != value);
                        m_AssetentityName = value; 
                    }                                        
                }            
        #endregion
    }
}
