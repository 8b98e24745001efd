/*
 * Holds one loan transaction: its date, amount and remarks, plus a bool named Temp. It links to a
 * loan distribution, a transaction type and a pay-details row held as objects, and to a paymaster
 * by a plain int id. Every setter folds an inequality test into one shared changed flag that no
 * member clears. MarkAsDeleted sets both the deleted and changed flags. The three object links are
 * compared by reference; the int, double, bool, date and string fields are compared by value.
 */
namespace EasyPayDomain
{
    #region | Using |
        using System;
    #endregion
    
    [Serializable]
    public class TblLoantransaction
    {
        #region | Declarations |
            private bool m_isChanged;
            private bool m_isDeleted;
            private int m_company_fid;
            private int m_loantransaction_pid;
            private TblLoandistribution m_loandistribution_fid;
            private DateTime? m_loantransaction_date;
            private TblLoantransactiontype m_loantransactiontype_fid;
            private TblPaydetails m_paydetails_fid;
            /// <summary>
            /// The paymaster link is only an int id starting at 0, not an object, so the reference
            /// checks used for the other links do not apply to it.
            /// </summary>
            private int m_paymaster_fid;
            /// <summary>
            /// Temp is stored and tracked like any other bool; nothing in this class reads it.
            /// </summary>
            private bool m_temp;
            private double m_loantransactionamount;
            private string m_loantransactionremarks;
        #endregion
        
        #region | Constructor |
            /// <summary>
            /// The constructor assigns fields directly, bypassing the setters, so a new transaction
            /// reports IsChanged false.
            /// </summary>
            public TblLoantransaction()
            {
                // Initializing numeric fields
                m_company_fid = 0;
                m_loantransaction_pid = 0;
                
                // Initializing Foreign Objects with empty objects
                m_loandistribution_fid = new TblLoandistribution();
                // Three empty related objects are built for each new instance, so
                // LoandistributionFid, LoantransactiontypeFid and PaydetailsFid all return
                // non-null until a caller assigns null.
                m_loantransactiontype_fid = new TblLoantransactiontype();
                m_paydetails_fid = new TblPaydetails();
                
                // Initializing numeric fields
                m_paymaster_fid = 0;
                
                // Initializing date fields
                m_loantransaction_date = null;
                
                // Initializing numeric fields
                m_temp = false;
                m_loantransactionamount = 0;
                
                // Initializing string fields
                m_loantransactionremarks = string.Empty;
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
              public virtual int LoantransactionPid
                {
                    get
                    { return m_loantransaction_pid; } 
                    set 
                    { 
                        m_isChanged  |=  (m_loantransaction_pid != value);
                        m_loantransaction_pid = value; 
                    }                                            
                }
            public virtual TblLoandistribution LoandistributionFid
                {
                    get
                    { return m_loandistribution_fid; }                                          
                    set                                         
                    { 
                        // Identity check: another TblLoandistribution holding the same data still
                        // sets the flag.
                        m_isChanged |= (!Object.ReferenceEquals(m_loandistribution_fid, value));
                        m_loandistribution_fid = value; 
                    }                        
                }
              public virtual DateTime? LoantransactionDate
                {
                    get
                    { return m_loantransaction_date; }                                          
                    set 
                    { 
                        // Lifted comparison on DateTime?: null over null is unchanged, and any
                        // move between null and a date counts as a change.
                        m_isChanged  |=  (m_loantransaction_date != value); 
                        m_loantransaction_date = value; 
                    }                        
                }            
            public virtual TblLoantransactiontype LoantransactiontypeFid
                {
                    get
                    { return m_loantransactiontype_fid; }                                          
                    set                                         
                    { 
                        m_isChanged |= (!Object.ReferenceEquals(m_loantransactiontype_fid, value));
                        m_loantransactiontype_fid = value; 
                    }                        
                }
            public virtual TblPaydetails PaydetailsFid
                {
                    get
                    { return m_paydetails_fid; }                                          
                    set                                         
                    { 
                        // Swapping in a separately built TblPaydetails with the same data still
                        // sets the changed flag, since identity rather than content is compared.
                        m_isChanged |= (!Object.ReferenceEquals(m_paydetails_fid, value));
                        m_paydetails_fid = value; 
                    }                        
                }
              public virtual int PaymasterFid
                {
                    get
                    { return m_paymaster_fid; } 
                    set 
                    { 
                        m_isChanged  |=  (m_paymaster_fid != value);
                        m_paymaster_fid = value; 
                    }                                            
                }            
              public virtual bool Temp
                {
                    get
                    { return m_temp; } 
                    set 
                    { 
                        m_isChanged  |=  (m_temp != value);
                        m_temp = value; 
                    }                                            
                }            
              public virtual double Loantransactionamount
                {
                    get
                    { return m_loantransactionamount; } 
                    set 
                    { 
                        // No sign or range check on the amount. Example: setting 1500.0 and then
                        // 1500.0 again raises the flag only on the first write if the old value
                        // differed, while NaN always compares unequal and raises it.
                        m_isChanged  |=  (m_loantransactionamount != value);
                        m_loantransactionamount = value; 
                    }                                            
                }            
              public virtual string Loantransactionremarks
                {
                    get
                    { return m_loantransactionremarks; } 
                    set 
                    { 
                        // Ordinal string comparison: equal text leaves the flag alone, but null
                        // over the initial string.Empty counts as a change.
                        m_isChanged  |=  (m_loantransactionremarks != value);
                        m_loantransactionremarks = value; 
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
            /// Raising m_isChanged as well lets callers that check only IsChanged pick up the
            /// deletion.
            /// </summary>
            public virtual void MarkAsDeleted()
            {
                m_isDeleted = true;
                m_isChanged = true;
            }
        #endregion
    }
}
