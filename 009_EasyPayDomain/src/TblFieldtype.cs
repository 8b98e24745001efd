/*
 * Describes a field type keyed by a string id, with a name and a bool named ApplicableOnlyForudf.
 * Unlike the integer-keyed rows, it carries no company id. Setters OR each inequality into one
 * changed flag that no member clears. MarkAsDeleted sets both the deleted and changed flags.
 */
namespace EasyPayDomain
{
    #region | Using |
        using System;
    #endregion
    
    [Serializable]
    public class TblFieldtype
    {
        #region | Declarations |
            private bool m_isChanged;
            private bool m_isDeleted;
            /// <summary>
            /// The key is a string and starts as string.Empty, so an unassigned key reads as empty,
            /// not null.
            /// </summary>
            private string m_fieldtype_pid;
            private string m_fieldtypename;
            private bool m_applicableonlyforudf;
        #endregion
        
        #region | Constructor |
            /// <summary>
            /// Direct field writes keep IsChanged false for a fresh instance; the false given to
            /// the bool equals its default anyway.
            /// </summary>
            public TblFieldtype()
            {
                // Initializing string fields
                m_fieldtype_pid = string.Empty;
                m_fieldtypename = string.Empty;
                
                // Initializing numeric fields
                m_applicableonlyforudf = false;
            }
        #endregion
        
        #region | Properties |
              public virtual string FieldtypePid
                {
                    get
                    { return m_fieldtype_pid; } 
                    set 
                    { 
                        // Value comparison on the string key: changing the key after it is set
                        // marks the row changed like any other field. Setting null over
                        // string.Empty also counts as a change.
                        m_isChanged  |=  (m_fieldtype_pid != value);
                        m_fieldtype_pid = value; 
                    }                                        
                }            
              public virtual string Fieldtypename
                {
                    get
                    { return m_fieldtypename; } 
                    set 
                    { 
                        m_isChanged  |=  (m_fieldtypename != value);
                        m_fieldtypename = value; 
                    }                                        
                }            
              public virtual bool ApplicableOnlyForudf
                {
                    get
                    { return m_applicableonlyforudf; } 
                    set 
                    { 
                        // Example: false over false leaves the flag as it was; true over false
                        // sets it, and writing false again afterwards does not clear it.
                        m_isChanged  |=  (m_applicableonlyforudf != value);
                        m_applicableonlyforudf = value; 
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
                
            public virtual void MarkAsDeleted()
            {
                m_isDeleted = true;
                m_isChanged = true;
            }
        #endregion
    }
}
