/*
 * Holds one employee image as raw bytes with a link to its employee and a default flag, plus
 * change and delete tracking that setters raise and MarkAsDeleted sets.
 */
using System;
namespace EasyPayDomain
{
    [Serializable]
    public class TblEmployeeImage
    {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_employeeimage_pid;
        private TblEmployee m_employee_fid;
        /// <summary>
        /// Starts as a zero-length array, so it is not null on a fresh object.
        /// </summary>
        private byte[] m_employeeimage;
        private bool m_employeeimagedefault;

        public TblEmployeeImage()
        {
            m_company_fid = 0;
            m_employeeimage_pid = 0;
            // A new TblEmployee is created so EmployeeFid is non-null before anything is assigned.
            m_employee_fid = new TblEmployee(); 
            m_employeeimage = new byte[0];
            m_employeeimagedefault = false;
        } 

        public virtual int CompanyFid
        {
            get
            {
                return m_company_fid;
            }
            set
            {
                m_isChanged |= (m_company_fid != value); m_company_fid = value;
            }
        }
        public virtual int EmployeeimagePid
        {
            get
            {
                return m_employeeimage_pid;
            }
            set
            {
                m_isChanged |= (m_employeeimage_pid != value); m_employeeimage_pid = value;
            }
        }
        public virtual TblEmployee EmployeeFid
        {
            get
            {
                return m_employee_fid;
            }
            set
            {
                m_isChanged |= (!ReferenceEquals(m_employee_fid, value)); m_employee_fid = value;
            }
        }
        public virtual byte[] Employeeimage
        {
            get
            {
                // Returns the stored array itself, so writing into it changes the image without
                // raising IsChanged.
                return m_employeeimage;
            }
            set
            {
                // Array != compares references, not bytes: assigning a new array with identical
                // content marks the record changed, and assigning the same array back does not.
                m_isChanged |= (m_employeeimage != value); m_employeeimage = value;
            }
        }
        public virtual bool Employeeimagedefault
        {
            get
            {
                return m_employeeimagedefault;
            }
            set
            {
                // Plain bool comparison; toggling true and then back to false still leaves
                // IsChanged true because of the OR.
                m_isChanged |= (m_employeeimagedefault != value); m_employeeimagedefault = value;
            }
        }
        public virtual bool IsChanged
        {
            get
            {
                return m_isChanged;
            }
        }

        public virtual bool IsDeleted
        {
            get
            {
                return m_isDeleted;
            }
        }

        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
