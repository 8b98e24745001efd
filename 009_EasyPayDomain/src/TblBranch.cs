/*
 * Holds one branch record: address lines, a link to a region, five registration objects, an
 * optional administrator id and an employee code range, each behind a property that records edits.
 * Setters compare old and new values and OR the outcome into one shared change flag, which nothing
 * in the class resets, while MarkAsDeleted sets both the delete and change flags. The constructor
 * assigns fields directly, so a fresh instance reports no change and holds empty strings, zero
 * numbers, a null administrator id and newly created related objects.
 */
using System;
namespace EasyPayDomain
{
    /// <summary>
    /// Serializable means standard serialization carries the private change and delete flags along
    /// with the data.
    /// </summary>
    [Serializable]
    public class TblBranch
    {
        /// <summary>
        /// Defaults to false; once any setter sees a differing value or MarkAsDeleted runs, it
        /// stays true for the object's lifetime.
        /// </summary>
        private bool m_isChanged;
        /// <summary>
        /// Raised only by MarkAsDeleted.
        /// </summary>
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_branch_pid;
        private string m_branchcode;
        /// <summary>
        /// An object reference rather than a number, like the five registration fields below; their
        /// setters track changes by instance identity.
        /// </summary>
        private TblRegion m_region_fid;        
        private string m_branchname;
        private string m_branchaddress1;
        private string m_branchaddress2;
        private string m_branchaddress3;
        private string m_branchaddress4;
        private string m_branchcity;
        private string m_branchpincode;
        private string m_branchstate;
        private string m_branchcountry;
        /// <summary>
        /// A flag plus two bounds; the class stores StartAt and EndAt as given and checks neither
        /// that StartAt is no greater than EndAt nor that the flag is on when they are set.
        /// </summary>
        private Boolean m_bEmployeeCodeSeries;
        private int m_EmployeeCodeSeriesStartAt;
        private int m_EmployeeCodeSeriesEndAt;
        private TblPfregistration m_pfregistration_fid;
        private TblEsicregistration m_esicregistration_fid;
        private TblPtaxregistration m_ptaxregistration_fid;
        private TblLwfregistration m_lwfregistration_fid;
        private TblTanregistration m_tanregistration_fid;
        /// <summary>
        /// Nullable, and the only field that starts null; null here is distinct from 0.
        /// </summary>
        private int? m_branchadmin_employee_fid;
        private int m_profile_fid;

        public TblBranch()
        {
            m_company_fid = 0;
            m_branch_pid = 0;
            m_branchcode = string.Empty;
            // Each related object is created here so its getter returns an instance on a fresh
            // branch; assigning a new one later through the setter raises IsChanged even when its
            // data matches.
            m_region_fid = new TblRegion(); 
            m_branchname = string.Empty;
            m_branchaddress1 = string.Empty;
            m_branchaddress2 = string.Empty;
            m_branchaddress3 = string.Empty;
            m_branchaddress4 = string.Empty;
            m_branchcity = string.Empty;
            m_branchpincode = string.Empty;
            m_branchstate = string.Empty;
            m_branchcountry = string.Empty;
            m_pfregistration_fid = new TblPfregistration(); 
            m_esicregistration_fid = new TblEsicregistration(); 
            m_ptaxregistration_fid = new TblPtaxregistration(); 
            m_lwfregistration_fid = new TblLwfregistration(); 
            m_tanregistration_fid = new TblTanregistration(); 
            m_branchadmin_employee_fid = null;
            m_bEmployeeCodeSeries = false;
            m_EmployeeCodeSeriesStartAt = 0;
            m_EmployeeCodeSeriesEndAt = 0;
            m_profile_fid = 0;
        } 

        public virtual int CompanyFid
        {
            get
            {
                return m_company_fid;
            }
            set
            {
                // Value comparison on int: 0 to 7 raises the flag, while 7 to 7 leaves it as it
                // was.
                m_isChanged |= (m_company_fid != value); m_company_fid = value;
            }
        }
        public virtual int BranchPid
        {
            get
            {
                return m_branch_pid;
            }
            set
            {
                m_isChanged |= (m_branch_pid != value); m_branch_pid = value;
            }
        }
        public virtual string Branchcode
        {
            get
            {
                return m_branchcode;
            }
            set
            {
                m_isChanged |= (m_branchcode != value); m_branchcode = value;
            }
        }
        public virtual TblRegion RegionFid
        {
            get
            {
                return m_region_fid;
            }
            set
            {
                // ReferenceEquals ignores contents: replacing the constructor's TblRegion with
                // another instance flags the change, reassigning the same instance does not, and
                // setting null over an instance flags it.
                m_isChanged |= (!ReferenceEquals(m_region_fid, value)); m_region_fid = value;
            }
        }

        public virtual int? BranchAdminEmployeeFid
        {
            get
            {
                return m_branchadmin_employee_fid;
            }
            set
            {
                // Lifted comparison on int?: null to null is no change, null to 12 is a change,
                // and 12 to null is a change.
                m_isChanged |= (m_branchadmin_employee_fid != value); m_branchadmin_employee_fid = value;
            }
        }
        public virtual string Branchname
        {
            get
            {
                return m_branchname;
            }
            set
            {
                // Strings compare by value, so the same text from a different source does not
                // count as a change.
                m_isChanged |= (m_branchname != value); m_branchname = value;
            }
        }
        public virtual string Branchaddress1
        {
            get
            {
                return m_branchaddress1;
            }
            set
            {
                m_isChanged |= (m_branchaddress1 != value); m_branchaddress1 = value;
            }
        }
        public virtual string Branchaddress2
        {
            get
            {
                return m_branchaddress2;
            }
            set
            {
                m_isChanged |= (m_branchaddress2 != value); m_branchaddress2 = value;
            }
        }
        public virtual string Branchaddress3
        {
            get
            {
                return m_branchaddress3;
            }
            set
            {
                m_isChanged |= (m_branchaddress3 != value); m_branchaddress3 = value;
            }
        }
        public virtual string Branchaddress4
        {
            get
            {
                return m_branchaddress4;
            }
            set
            {
                m_isChanged |= (m_branchaddress4 != value); m_branchaddress4 = value;
            }
        }
        public virtual string Branchcity
        {
            get
            {
                return m_branchcity;
            }
            set
            {
                m_isChanged |= (m_branchcity != value); m_branchcity = value;
            }
        }
        public virtual string Branchpincode
        {
            get
            {
                return m_branchpincode;
            }
            set
            {
                m_isChanged |= (m_branchpincode != value); m_branchpincode = value;
            }
        }
        public virtual string Branchstate
        {
            get
            {
                return m_branchstate;
            }
            set
            {
                m_isChanged |= (m_branchstate != value); m_branchstate = value;
            }
        }
        public virtual string Branchcountry
        {
            get
            {
                return m_branchcountry;
            }
            set
            {
                m_isChanged |= (m_branchcountry != value); m_branchcountry = value;
            }
        }
        public virtual TblPfregistration PfregistrationFid
        {
            get
            {
                return m_pfregistration_fid;
            }
            set
            {
                // Same identity check as the other registration setters; editing properties on the
                // held object does not touch this branch's flag, only replacing the instance does.
                m_isChanged |= (!ReferenceEquals(m_pfregistration_fid, value)); m_pfregistration_fid = value;
            }
        }
        public virtual TblEsicregistration EsicregistrationFid
        {
            get
            {
                return m_esicregistration_fid;
            }
            set
            {
                m_isChanged |= (!ReferenceEquals(m_esicregistration_fid, value)); m_esicregistration_fid = value;
            }
        }
        public virtual TblPtaxregistration PtaxregistrationFid
        {
            get
            {
                return m_ptaxregistration_fid;
            }
            set
            {
                m_isChanged |= (!ReferenceEquals(m_ptaxregistration_fid, value)); m_ptaxregistration_fid = value;
            }
        }
        public virtual TblLwfregistration LwfregistrationFid
        {
            get
            {
                return m_lwfregistration_fid;
            }
            set
            {
                m_isChanged |= (!ReferenceEquals(m_lwfregistration_fid, value)); m_lwfregistration_fid = value;
            }
        }
        public virtual TblTanregistration TanregistrationFid
        {
            get
            {
                return m_tanregistration_fid;
            }
            set
            {
                m_isChanged |= (!ReferenceEquals(m_tanregistration_fid, value)); m_tanregistration_fid = value;
            }
        }
        /// <summary>
        /// Reads the one accumulated flag; it does not tell which property changed.
        /// </summary>
        public virtual bool IsChanged
        {
            get
            {
                return m_isChanged;
            }
        }

        public virtual int ProfileFid
        {
            get
            {
                return m_profile_fid;
            }
            set
            {
                m_isChanged |= (m_profile_fid != value); m_profile_fid = value;
            }
        }

        public virtual bool IsDeleted
        {
            get
            {
                return m_isDeleted;
            }
        }

        public virtual Boolean EmployeeCodeSeries
        {
            get
            {
                return m_bEmployeeCodeSeries;
            }
            set
            {
                // Turning the series on or off alone marks the branch changed, independent of the
                // two bounds.
                m_isChanged |= (m_bEmployeeCodeSeries != value); m_bEmployeeCodeSeries = value;
            }
        }

        public virtual int EmployeeCodeSeriesStartAt
        {
            get
            {
                return m_EmployeeCodeSeriesStartAt;
            }
            set
            {
                // Example: StartAt 100 and then EndAt 50 are both stored and both raise the flag,
                // since no bound check is made here.
                m_isChanged |= (m_EmployeeCodeSeriesStartAt != value); m_EmployeeCodeSeriesStartAt = value;
            }
        }
        public virtual int EmployeeCodeSeriesEndAt
        {
            get
            {
                return m_EmployeeCodeSeriesEndAt;
            }
            set
            {
                m_isChanged |= (m_EmployeeCodeSeriesEndAt != value); m_EmployeeCodeSeriesEndAt = value;
            }
        }

        public virtual void MarkAsDeleted()
        {
            // Sets both flags without clearing any field, so a deleted branch still exposes its
            // data and reports IsChanged true.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
