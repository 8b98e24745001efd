/*
 * Holds one note attached to an activity record: a company id, its own id, an optional note date
 * and the note text. Each setter compares the incoming value with the stored one and ORs the
 * result into one shared changed flag. The flag therefore turns true on the first real change, and
 * no member here turns it back to false. MarkAsDeleted raises both the deleted and changed flags,
 * so a caller reading IsChanged and IsDeleted can tell how the instance was touched.
 */
namespace EasyPayDomain
{
    #region | Using |
        using System;
    #endregion
    
    /// <summary>
    /// Serializable lets the runtime serializer copy every field, the two private tracking flags
    /// included, so a deserialized copy keeps its pending-change and deleted state.
    /// </summary>
    [Serializable]
    public class TblActivityrecordnote
    {
        #region | Declarations |
            /// <summary>
            /// Sticky flag that setters only OR into. Example: a new note reads false; setting
            /// CompanyFid to 0 keeps it false because 0 equals 0; setting it to 7 and then back to
            /// 0 leaves it true.
            /// </summary>
            private bool m_isChanged;
            private bool m_isDeleted;
            private int m_company_fid;
            private int m_activityrecordnote_pid;
            private TblActivityrecord m_activityrecord_fid;
            private DateTime? m_dateofnote;
            private string m_activityrecordnotes;
        #endregion
        
        #region | Constructor |
            /// <summary>
            /// Fields are written directly rather than through the setters, so a fresh note reports
            /// IsChanged false. The empty related object also means ActivityrecordFid starts
            /// non-null, though its setter still accepts null.
            /// </summary>
            public TblActivityrecordnote()
            {
                // Initializing numeric fields
                m_company_fid = 0;
                m_activityrecordnote_pid = 0;
                
                // Initializing Foreign Objects with empty objects
                m_activityrecord_fid = new TblActivityrecord();
                
                // Initializing date fields
                m_dateofnote = null;
                
                // Initializing string fields
                m_activityrecordnotes = string.Empty;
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
              public virtual int ActivityrecordnotePid
                {
                    get
                    { return m_activityrecordnote_pid; } 
                    set 
                    { 
                        m_isChanged  |=  (m_activityrecordnote_pid != value);
                        m_activityrecordnote_pid = value; 
                    }                                            
                }
            public virtual TblActivityrecord ActivityrecordFid
                {
                    get
                    { return m_activityrecord_fid; }                                          
                    set                                         
                    { 
                        // Reference comparison: assigning another TblActivityrecord with identical
                        // contents still marks the note changed, while reassigning the same
                        // instance does not.
                        m_isChanged |= (!Object.ReferenceEquals(m_activityrecord_fid, value));
                        m_activityrecord_fid = value; 
                    }                        
                }
              public virtual DateTime? Dateofnote
                {
                    get
                    { return m_dateofnote; }                                          
                    set 
                    { 
                        // Lifted comparison on the nullable date: null over null counts as
                        // unchanged, while null over any date, or any date over null, counts as a
                        // change.
                        m_isChanged  |=  (m_dateofnote != value); 
                        m_dateofnote = value; 
                    }                        
                }            
              public virtual string Activityrecordnotes
                {
                    get
                    { return m_activityrecordnotes; } 
                    set 
                    { 
                        m_isChanged  |=  (m_activityrecordnotes != value);
                        m_activityrecordnotes = value; 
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
