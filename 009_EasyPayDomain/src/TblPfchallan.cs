/*
 * Holds one challan row for a month and a PF registration. It carries payment instrument details,
 * the challan date, and a long run of double values grouped by name: subscribers, wages, employer,
 * employee, Adm, Ins, Penal, Misc, two totals, and last-month, new and left subscriber figures.
 * Many of these groups are split into epf, eps and edli variants. Like the other rows, every
 * setter ORs an inequality test into a shared changed flag, and MarkAsDeleted sets both flags. The
 * class stores each figure as given and derives none of them; no member sums or cross-checks the
 * groups.
 */
namespace EasyPayDomain
{
    #region | Using |
        using System;
    #endregion
    
    /// <summary>
    /// Serializable lets the runtime serializer carry the month and registration objects, every
    /// amount and both tracking flags together.
    /// </summary>
    [Serializable]
    public class TblPfchallan
    {
        #region | Declarations |
            private bool m_isChanged;
            private bool m_isDeleted;
            private int m_company_fid;
            private int m_pfchallan_pid;
            /// <summary>
            /// Month and registration are held as objects and tracked by reference. The employer
            /// bank information link below is an int id and the payment mode link is a string, and
            /// both of those are tracked by value.
            /// </summary>
            private TblMonth m_month_fid;
            private TblPfregistration m_pfregistration_fid;
            private int m_employerbankinformation_fid;
            private string m_paymentmode_fid;
            private string m_instrumentno;
            /// <summary>
            /// One of two nullable dates, with m_dateofpfchallan below; each stays null until
            /// assigned.
            /// </summary>
            private DateTime? m_instrumentdated;
            private string m_instrumentpayableat;
            private string m_otherinstrumentinfo;
            private DateTime? m_dateofpfchallan;
            /// <summary>
            /// Current subscriber values in the three-way epf, eps and edli split. The LastMonth,
            /// New and Left groups further down use the same split, and nothing here checks that
            /// last month plus new minus left matches the current figure.
            /// </summary>
            private double m_subscribersepf;
            private double m_subscriberseps;
            private double m_subscribersedli;
            /// <summary>
            /// The wage group keeps its own three-way split; no member relates these wages to the
            /// employer or employee amounts that follow.
            /// </summary>
            private double m_wagesepf;
            private double m_wageseps;
            private double m_wagesedli;
            /// <summary>
            /// Employer and employee groups each carry epf, eps and edli values side by side,
            /// stored independently with no shared total.
            /// </summary>
            private double m_employerepf;
            private double m_employereps;
            private double m_employeredli;
            private double m_employeeepf;
            private double m_employeeeps;
            private double m_employeeedli;
            /// <summary>
            /// The Adm, Ins and Misc prefixes each pair a pfadmin value with an edliadmin value.
            /// The Penal prefix carries epf, pfadmin, eps, edli and edliadmin.
            /// </summary>
            private double m_admpfadmin;
            private double m_admedliadmin;
            private double m_inspfadmin;
            private double m_insedliadmin;
            private double m_penalepf;
            private double m_penalpfadmin;
            private double m_penaleps;
            private double m_penaledli;
            private double m_penaledliadmin;
            private double m_miscpfadmin;
            private double m_miscedliadmin;
            /// <summary>
            /// TotalContract and TotalRest are plain stored values; no member computes them from
            /// the other amounts.
            /// </summary>
            private double m_totalcontract;
            private double m_totalrest;
            private double m_subscribersepflastmonth;
            private double m_subscribersepslastmonth;
            private double m_subscribersedlilastmonth;
            private double m_newsubscribersepf;
            private double m_newsubscriberseps;
            private double m_newsubscribersedli;
            private double m_leftsubscribersepf;
            private double m_leftsubscriberseps;
            private double m_leftsubscribersedli;
        #endregion
        
        #region | Constructor |
            /// <summary>
            /// Fields are written directly, not through the setters, so a fresh challan reports
            /// IsChanged false even though every field is assigned here.
            /// </summary>
            public TblPfchallan()
            {
                // Initializing numeric fields
                m_company_fid = 0;
                m_pfchallan_pid = 0;
                
                // Initializing Foreign Objects with empty objects
                m_month_fid = new TblMonth();
                // Empty month and registration objects mean MonthFid and PfregistrationFid are
                // non-null on a new challan until a caller assigns null.
                m_pfregistration_fid = new TblPfregistration();
                // Although it sits with the object links, this is an int id that starts at 0 and
                // is compared by value.
                m_employerbankinformation_fid = 0;
                
                // Initializing string fields
                m_paymentmode_fid = string.Empty;
                // Payment mode and instrument number are strings starting as string.Empty, so an
                // unassigned value reads as empty rather than null.
                m_instrumentno = string.Empty;
                
                // Initializing date fields
                m_instrumentdated = null;
                // Payable-at and other-info are strings and start empty; only the two DateTime?
                // fields start null.
                m_instrumentpayableat = string.Empty;
                m_otherinstrumentinfo = string.Empty;
                m_dateofpfchallan = null;
                
                // Initializing numeric fields
                m_subscribersepf = 0;
                // Every amount starts at 0, which also equals the double default. A value of 0 can
                // therefore mean either never set or deliberately set to zero, and the flag cannot
                // tell these apart either.
                m_subscriberseps = 0;
                m_subscribersedli = 0;
                m_wagesepf = 0;
                m_wageseps = 0;
                m_wagesedli = 0;
                m_employerepf = 0;
                m_employereps = 0;
                m_employeredli = 0;
                m_employeeepf = 0;
                m_employeeeps = 0;
                m_employeeedli = 0;
                m_admpfadmin = 0;
                m_admedliadmin = 0;
                m_inspfadmin = 0;
                m_insedliadmin = 0;
                m_penalepf = 0;
                m_penalpfadmin = 0;
                m_penaleps = 0;
                m_penaledli = 0;
                m_penaledliadmin = 0;
                m_miscpfadmin = 0;
                m_miscedliadmin = 0;
                m_totalcontract = 0;
                m_totalrest = 0;
                m_subscribersepflastmonth = 0;
                m_subscribersepslastmonth = 0;
                m_subscribersedlilastmonth = 0;
                m_newsubscribersepf = 0;
                m_newsubscriberseps = 0;
                m_newsubscribersedli = 0;
                m_leftsubscribersepf = 0;
                m_leftsubscriberseps = 0;
                m_leftsubscribersedli = 0;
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
              public virtual int PfchallanPid
                {
                    get
                    { return m_pfchallan_pid; } 
                    set 
                    { 
                        m_isChanged  |=  (m_pfchallan_pid != value);
                        m_pfchallan_pid = value; 
                    }                                            
                }
            public virtual TblMonth MonthFid
                {
                    get
                    { return m_month_fid; }                                          
                    set                                         
                    { 
                        // Example: assigning a freshly loaded TblMonth for the same month still
                        // sets the flag, since ReferenceEquals sees two instances; reassigning the
                        // object already held does not.
                        m_isChanged |= (!Object.ReferenceEquals(m_month_fid, value));
                        m_month_fid = value; 
                    }                        
                }
            public virtual TblPfregistration PfregistrationFid
                {
                    get
                    { return m_pfregistration_fid; }                                          
                    set                                         
                    { 
                        m_isChanged |= (!Object.ReferenceEquals(m_pfregistration_fid, value));
                        m_pfregistration_fid = value; 
                    }                        
                }
              public virtual int EmployerbankinformationFid
                {
                    get
                    { return m_employerbankinformation_fid; } 
                    set 
                    { 
                        // Example: changing EmployerbankinformationFid from 0 to 3 sets the flag;
                        // because it is compared by value, reassigning 3 has no further effect.
                        m_isChanged  |=  (m_employerbankinformation_fid != value);
                        m_employerbankinformation_fid = value; 
                    }                                            
                }
              public virtual string PaymentmodeFid
                {
                    get
                    { return m_paymentmode_fid; } 
                    set 
                    { 
                        // String equality is ordinal and case-sensitive, so a payment mode id that
                        // differs only in letter case counts as a change.
                        m_isChanged  |=  (m_paymentmode_fid != value);
                        m_paymentmode_fid = value; 
                    }                                        
                }            
              public virtual string Instrumentno
                {
                    get
                    { return m_instrumentno; } 
                    set 
                    { 
                        m_isChanged  |=  (m_instrumentno != value);
                        m_instrumentno = value; 
                    }                                        
                }            
              public virtual DateTime? Instrumentdated
                {
                    get
                    { return m_instrumentdated; }                                          
                    set 
                    { 
                        // Lifted comparison on DateTime?: null over null is unchanged, and any
                        // move between null and a date sets the flag. Two dates are equal only if
                        // their ticks match exactly.
                        m_isChanged  |=  (m_instrumentdated != value); 
                        m_instrumentdated = value; 
                    }                        
                }            
              public virtual string Instrumentpayableat
                {
                    get
                    { return m_instrumentpayableat; } 
                    set 
                    { 
                        m_isChanged  |=  (m_instrumentpayableat != value);
                        m_instrumentpayableat = value; 
                    }                                        
                }            
              public virtual string Otherinstrumentinfo
                {
                    get
                    { return m_otherinstrumentinfo; } 
                    set 
                    { 
                        m_isChanged  |=  (m_otherinstrumentinfo != value);
                        m_otherinstrumentinfo = value; 
                    }                                        
                }            
              public virtual DateTime? Dateofpfchallan
                {
                    get
                    { return m_dateofpfchallan; }                                          
                    set 
                    { 
                        // The challan date is stored on its own; nothing here checks it against
                        // the month held in MonthFid.
                        m_isChanged  |=  (m_dateofpfchallan != value); 
                        m_dateofpfchallan = value; 
                    }                        
                }            
            public virtual double Subscribersepf
                {
                    get
                    { return m_subscribersepf; } 
                    set 
                    { 
                        // Exact double comparison. Assigning NaN always sets the flag because NaN
                        // never equals itself, while writing the same finite value again leaves
                        // the flag as it was.
                        m_isChanged  |=  (m_subscribersepf != value);
                        m_subscribersepf = value; 
                    }                                            
                }
            public virtual double Subscriberseps
                {
                    get
                    { return m_subscriberseps; } 
                    set 
                    { 
                        m_isChanged  |=  (m_subscriberseps != value);
                        m_subscriberseps = value; 
                    }                                            
                }
            public virtual double Subscribersedli
                {
                    get
                    { return m_subscribersedli; } 
                    set 
                    { 
                        m_isChanged  |=  (m_subscribersedli != value);
                        m_subscribersedli = value; 
                    }                                            
                }
            public virtual double Wagesepf
                {
                    get
                    { return m_wagesepf; } 
                    set 
                    { 
                        // No range check: negative or fractional wage values are accepted and
                        // flagged like any other change.
                        m_isChanged  |=  (m_wagesepf != value);
                        m_wagesepf = value; 
                    }                                            
                }
            public virtual double Wageseps
                {
                    get
                    { return m_wageseps; } 
                    set 
                    { 
                        m_isChanged  |=  (m_wageseps != value);
                        m_wageseps = value; 
                    }                                            
                }
            public virtual double Wagesedli
                {
                    get
                    { return m_wagesedli; } 
                    set 
                    { 
                        m_isChanged  |=  (m_wagesedli != value);
                        m_wagesedli = value; 
                    }                                            
                }
            public virtual double Employerepf
                {
                    get
                    { return m_employerepf; } 
                    set 
                    { 
                        // Equality is exact, so a recomputed value that only prints the same can
                        // still raise the flag. Example: 0.1 + 0.2 evaluates to
                        // 0.30000000000000004, which is unequal to a stored 0.3.
                        m_isChanged  |=  (m_employerepf != value);
                        m_employerepf = value; 
                    }                                            
                }
            public virtual double Employereps
                {
                    get
                    { return m_employereps; } 
                    set 
                    { 
                        m_isChanged  |=  (m_employereps != value);
                        m_employereps = value; 
                    }                                            
                }
            public virtual double Employeredli
                {
                    get
                    { return m_employeredli; } 
                    set 
                    { 
                        m_isChanged  |=  (m_employeredli != value);
                        m_employeredli = value; 
                    }                                            
                }
            public virtual double Employeeepf
                {
                    get
                    { return m_employeeepf; } 
                    set 
                    { 
                        // Employee epf is tracked on its own; setting it never touches the
                        // matching employer or wages fields.
                        m_isChanged  |=  (m_employeeepf != value);
                        m_employeeepf = value; 
                    }                                            
                }
            public virtual double Employeeeps
                {
                    get
                    { return m_employeeeps; } 
                    set 
                    { 
                        m_isChanged  |=  (m_employeeeps != value);
                        m_employeeeps = value; 
                    }                                            
                }
            public virtual double Employeeedli
                {
                    get
                    { return m_employeeedli; } 
                    set 
                    { 
                        m_isChanged  |=  (m_employeeedli != value);
                        m_employeeedli = value; 
                    }                                            
                }
            public virtual double AdmpFadmin
                {
                    get
                    { return m_admpfadmin; } 
                    set 
                    { 
                        // Setting 0.0 over -0.0, or the reverse, counts as unchanged, since the
                        // two compare equal as doubles.
                        m_isChanged  |=  (m_admpfadmin != value);
                        m_admpfadmin = value; 
                    }                                            
                }
            public virtual double AdmedlIadmin
                {
                    get
                    { return m_admedliadmin; } 
                    set 
                    { 
                        m_isChanged  |=  (m_admedliadmin != value);
                        m_admedliadmin = value; 
                    }                                            
                }
            public virtual double InspFadmin
                {
                    get
                    { return m_inspfadmin; } 
                    set 
                    { 
                        m_isChanged  |=  (m_inspfadmin != value);
                        m_inspfadmin = value; 
                    }                                            
                }
            public virtual double InsedlIadmin
                {
                    get
                    { return m_insedliadmin; } 
                    set 
                    { 
                        m_isChanged  |=  (m_insedliadmin != value);
                        m_insedliadmin = value; 
                    }                                            
                }
            public virtual double Penalepf
                {
                    get
                    { return m_penalepf; } 
                    set 
                    { 
                        // The Penal group holds five separate values; setting one never adjusts
                        // the others or any total.
                        m_isChanged  |=  (m_penalepf != value);
                        m_penalepf = value; 
                    }                                            
                }
            public virtual double PenalpFadmin
                {
                    get
                    { return m_penalpfadmin; } 
                    set 
                    { 
                        m_isChanged  |=  (m_penalpfadmin != value);
                        m_penalpfadmin = value; 
                    }                                            
                }
            public virtual double Penaleps
                {
                    get
                    { return m_penaleps; } 
                    set 
                    { 
                        m_isChanged  |=  (m_penaleps != value);
                        m_penaleps = value; 
                    }                                            
                }
            public virtual double Penaledli
                {
                    get
                    { return m_penaledli; } 
                    set 
                    { 
                        m_isChanged  |=  (m_penaledli != value);
                        m_penaledli = value; 
                    }                                            
                }
            public virtual double PenaledliAdmin
                {
                    get
                    { return m_penaledliadmin; } 
                    set 
                    { 
                        // Like every amount setter, a single differing write is enough to leave
                        // IsChanged true for the rest of the instance's life.
                        m_isChanged  |=  (m_penaledliadmin != value);
                        m_penaledliadmin = value; 
                    }                                            
                }
            public virtual double MiscpfAdmin
                {
                    get
                    { return m_miscpfadmin; } 
                    set 
                    { 
                        m_isChanged  |=  (m_miscpfadmin != value);
                        m_miscpfadmin = value; 
                    }                                            
                }
            public virtual double MiscedliAdmin
                {
                    get
                    { return m_miscedliadmin; } 
                    set 
                    { 
                        m_isChanged  |=  (m_miscedliadmin != value);
                        m_miscedliadmin = value; 
                    }                                            
                }
            public virtual double TotalContract
                {
                    get
                    { return m_totalcontract; } 
                    set 
                    { 
                        // Example: TotalContract 0 to 2500.5 sets the flag. Writing 2500.5 again
                        // leaves the flag as it was, and no other field moves with it.
                        m_isChanged  |=  (m_totalcontract != value);
                        m_totalcontract = value; 
                    }                                            
                }
            public virtual double TotalRest
                {
                    get
                    { return m_totalrest; } 
                    set 
                    { 
                        m_isChanged  |=  (m_totalrest != value);
                        m_totalrest = value; 
                    }                                            
                }
            public virtual double SubscribersepfLastMonth
                {
                    get
                    { return m_subscribersepflastmonth; } 
                    set 
                    { 
                        // Last-month values are stored, not looked up from an earlier challan;
                        // callers must supply them.
                        m_isChanged  |=  (m_subscribersepflastmonth != value);
                        m_subscribersepflastmonth = value; 
                    }                                            
                }
            public virtual double SubscribersepsLastMonth
                {
                    get
                    { return m_subscribersepslastmonth; } 
                    set 
                    { 
                        m_isChanged  |=  (m_subscribersepslastmonth != value);
                        m_subscribersepslastmonth = value; 
                    }                                            
                }
            public virtual double SubscribersedliLastMonth
                {
                    get
                    { return m_subscribersedlilastmonth; } 
                    set 
                    { 
                        m_isChanged  |=  (m_subscribersedlilastmonth != value);
                        m_subscribersedlilastmonth = value; 
                    }                                            
                }
            public virtual double NewSubscribersepf
                {
                    get
                    { return m_newsubscribersepf; } 
                    set 
                    { 
                        // New subscriber values follow the same three-way split and are tracked
                        // independently of the current totals.
                        m_isChanged  |=  (m_newsubscribersepf != value);
                        m_newsubscribersepf = value; 
                    }                                            
                }
            public virtual double NewSubscriberseps
                {
                    get
                    { return m_newsubscriberseps; } 
                    set 
                    { 
                        m_isChanged  |=  (m_newsubscriberseps != value);
                        m_newsubscriberseps = value; 
                    }                                            
                }
            public virtual double NewSubscribersedli
                {
                    get
                    { return m_newsubscribersedli; } 
                    set 
                    { 
                        m_isChanged  |=  (m_newsubscribersedli != value);
                        m_newsubscribersedli = value; 
                    }                                            
                }
            public virtual double LeftSubscribersepf
                {
                    get
                    { return m_leftsubscribersepf; } 
                    set 
                    { 
                        // Left subscriber values are stored as given; nothing subtracts them from
                        // any other group.
                        m_isChanged  |=  (m_leftsubscribersepf != value);
                        m_leftsubscribersepf = value; 
                    }                                            
                }
            public virtual double LeftSubscriberseps
                {
                    get
                    { return m_leftsubscriberseps; } 
                    set 
                    { 
                        m_isChanged  |=  (m_leftsubscriberseps != value);
                        m_leftsubscriberseps = value; 
                    }                                            
                }
            public virtual double LeftSubscribersedli
                {
                    get
                    { return m_leftsubscribersedli; } 
                    set 
                    { 
                        m_isChanged  |=  (m_leftsubscribersedli != value);
                        m_leftsubscribersedli = value; 
                    }                                            
                }
            /// <summary>
            /// Read-only: IsChanged is raised by the setters and MarkAsDeleted, and no member
            /// resets it.
            /// </summary>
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
            /// Sets both flags, so a deleted challan also reports IsChanged true; IsDeleted has no
            /// setter, making this the only path to the deleted state.
            /// </summary>
            public virtual void MarkAsDeleted()
            {
                m_isDeleted = true;
                m_isChanged = true;
            }
        #endregion
    }
}
