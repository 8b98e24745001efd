/*
 * Holds a target assigned to an employee: the employee object, who gave it, the target date, the
 * target text, a priority object, a finished flag with an optional completion date, and remarks.
 * One changed flag collects every setter's value-inequality test and never resets. MarkAsDeleted
 * sets it together with the deleted flag.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblTarget {

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_target_pid;
        private TblEmployee m_employee_fid;
        /// <summary>
        /// Despite the fid suffix this is a string, starting as string.Empty, so equality on it is
        /// by text rather than by number.
        /// </summary>
        private System.String m_targetgivenby_employee_fid;
        private System.DateTime? m_dateoftarget;
        private System.String m_target;
        private TblPriority m_priority_fid;
        private bool m_isfinished;
        private System.DateTime? m_dateofcompletion;
        private System.String m_target_remarks;
        /// <summary>
        /// Both dates start null and both object links start as new empty instances; IsChanged
        /// stays false until a setter sees a different value.
        /// </summary>
        public TblTarget() {
            m_company_fid = 0;
            m_target_pid = 0;
            m_employee_fid = new TblEmployee();
            m_targetgivenby_employee_fid = string.Empty;
            m_dateoftarget = null;
            m_target = string.Empty;
            m_priority_fid = new TblPriority();
            m_isfinished = false;
            m_dateofcompletion = null;
            m_target_remarks = string.Empty;
        }
        public virtual int CompanyFid {
            get { return m_company_fid; }
            set {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
        public virtual int TargetPid {
            get { return m_target_pid; }
            set {
                m_isChanged |= (m_target_pid != value);
                m_target_pid = value;
            }
        }
        public virtual TblEmployee EmployeeFid {
            get { return m_employee_fid; }
            set {
                // Whether a different TblEmployee counts as a change depends on how != applies to
                // that type, which is defined outside this class.
                m_isChanged |= (m_employee_fid != value);
                m_employee_fid = value;
            }
        }
        public virtual System.String TargetgivenbyEmployeeFid {
            get { return m_targetgivenby_employee_fid; }
            set {
                m_isChanged |= (m_targetgivenby_employee_fid != value);
                m_targetgivenby_employee_fid = value;
            }
        }
        public virtual System.DateTime? Dateoftarget {
            get { return m_dateoftarget; }
            set {
                // Lifted DateTime? comparison: null to null is no change, and any move between
                // null and a date, or between two different dates, is a change.
                m_isChanged |= (m_dateoftarget != value);
                m_dateoftarget = value;
            }
        }
        public virtual System.String Target {
            get { return m_target; }
            set {
                m_isChanged |= (m_target != value);
                m_target = value;
            }
        }
        public virtual TblPriority PriorityFid {
            get { return m_priority_fid; }
            set {
                m_isChanged |= (m_priority_fid != value);
                m_priority_fid = value;
            }
        }
        public virtual bool Isfinished {
            get { return m_isfinished; }
            set {
                // Isfinished and Dateofcompletion are set separately; marking the target finished
                // does not fill the completion date, and setting a date does not set the flag.
                m_isChanged |= (m_isfinished != value);
                m_isfinished = value;
            }
        }
        public virtual System.DateTime? Dateofcompletion {
            get { return m_dateofcompletion; }
            set {
                m_isChanged |= (m_dateofcompletion != value);
                m_dateofcompletion = value;
            }
        }
        public virtual System.String TargetRemarks {
            get { return m_target_remarks; }
            set {
                // Text comparison, like the other string fields; identical remarks leave IsChanged
                // untouched.
                m_isChanged |= (m_target_remarks != value);
                m_target_remarks = value;
            }
        }
        public virtual bool IsChanged { get { return this.m_isChanged; } }
        public virtual bool IsDeleted { get { return this.m_isDeleted; } }
        /// <summary>
        /// Only flags change; the target text and dates remain readable after deletion.
        /// </summary>
        public virtual void MarkAsDeleted() { m_isDeleted = true; m_isChanged = true; }
    }
}
