/*
 * Lookup row for a loan transaction type, keyed by a string id with a name. Both setters compare
 * by string value and OR the result into a shared changed flag. MarkAsDeleted sets both the
 * deleted and changed flags.
 */
namespace EasyPayDomain
{
    #region | Using |
        using System;
    #endregion
    
    [Serializable]
    public class TblLoantransactiontype
    {
        #region | Declarations |
            private bool m_isChanged;
            private bool m_isDeleted;
            private string m_loantransactiontype_pid;
            private string m_loantransactiontypename;
        #endregion
        
        #region | Constructor |
            /// <summary>
            /// Both strings start as string.Empty and are written directly, so a new type reports
            /// IsChanged false. Assigning null later counts as a change, because null differs from
            /// string.Empty.
            /// </summary>
            public TblLoantransactiontype()
            {
                // Initializing string fields
                m_loantransactiontype_pid = string.Empty;
                m_loantransactiontypename = string.Empty;
            }
        #endregion
        
        #region | Properties |
              public virtual string LoantransactiontypePid
                {
                    get
                    { return m_loantransactiontype_pid; } 
                    set 
                    { 
                        // The key is tracked like ordinary data: rewriting it with different text
                        // marks the row changed, and equal text does not.
                        m_isChanged  |=  (m_loantransactiontype_pid != value);
                        m_loantransactiontype_pid = value; 
                    }                                        
                }            
              public virtual string Loantransactiontypename
                {
                    get
                    { return m_loantransactiontypename; } 
                    set 
                    { 
                        m_isChanged  |=  (m_loantransactiontypename != value);
                        m_loantransactiontypename = value; 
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
            /// No member clears either flag once set, so a deleted instance stays both deleted and
            /// changed.
            /// </summary>
            public virtual void MarkAsDeleted()
            {
                m_isDeleted = true;
                m_isChanged = true;
            }
        #endregion
    }
}
