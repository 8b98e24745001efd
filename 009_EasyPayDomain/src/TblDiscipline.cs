/*
 * Represents one discipline record that links an employee, an offence and an action, each held as
 * an object reference, together with an optional offence date and several free-text fields. The
 * constructor creates a new empty TblEmployee, TblOffence and TblAction, so those properties are
 * not null on a new instance, though the setters accept null. Every setter raises a shared change
 * flag when the new value differs from the stored one. MarkAsDeleted raises that flag together
 * with the delete flag, and neither is lowered anywhere in this class.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblDiscipline
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        private Int32 m_company_fid;
        private Int32 m_discipline_pid;
        private TblEmployee m_employee_fid;
        /// <summary>
        /// Nullable, and the constructor starts it at null, so a null value means no date has been
        /// recorded.
        /// </summary>
        private DateTime? m_dateofoffence;
        private TblOffence m_offence_fid;
        private String m_offenceindetail;
        private String m_explanationbyemployee;
        private TblAction m_action_fid;
        private String m_discipline_remarks;
        // --------------
        public TblDiscipline()
        {
            m_company_fid = 0;
            m_discipline_pid = 0;
            // Creating the nested objects here means that reading EmployeeFid, OffenceFid or
            // ActionFid on a new instance returns an object rather than null.
            m_employee_fid = new TblEmployee();
            m_dateofoffence = null;
            m_offence_fid = new TblOffence();
            m_offenceindetail = string.Empty;
            m_explanationbyemployee = string.Empty;
            m_action_fid = new TblAction();
            m_discipline_remarks = string.Empty;
        }
        // ----------


        // ----------
        public virtual Int32 CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged = m_isChanged || m_company_fid != value;
                m_company_fid = value;
            }
        }

        public virtual Int32 DisciplinePid
        {
            get { return m_discipline_pid; }
            set
            {
                m_isChanged = m_isChanged || m_discipline_pid != value;
                m_discipline_pid = value;
            }
        }

        public virtual TblEmployee EmployeeFid
        {
            get { return m_employee_fid; }
            set
            {
                // For object-valued properties the comparison uses the type's != operator; when
                // that operator compares references, assigning a different instance with identical
                // contents still counts as a change.
                m_isChanged = m_isChanged || m_employee_fid != value;
                m_employee_fid = value;
            }
        }

        public virtual DateTime? Dateofoffence
        {
            get { return m_dateofoffence; }
            set
            {
                // The lifted != on DateTime? treats null and null as equal and treats null against
                // any date as different, so assigning null to an unset date does not mark the
                // object changed.
                m_isChanged = m_isChanged || m_dateofoffence != value;
                m_dateofoffence = value;
            }
        }

        public virtual TblOffence OffenceFid
        {
            get { return m_offence_fid; }
            set
            {
                m_isChanged = m_isChanged || m_offence_fid != value;
                m_offence_fid = value;
            }
        }

        public virtual String Offenceindetail
        {
            get { return m_offenceindetail; }
            set
            {
                m_isChanged = m_isChanged || m_offenceindetail != value;
                m_offenceindetail = value;
            }
        }

        public virtual String Explanationbyemployee
        {
            get { return m_explanationbyemployee; }
            set
            {
                m_isChanged = m_isChanged || m_explanationbyemployee != value;
                m_explanationbyemployee = value;
            }
        }

        public virtual TblAction ActionFid
        {
            get { return m_action_fid; }
            set
            {
                m_isChanged = m_isChanged || m_action_fid != value;
                m_action_fid = value;
            }
        }

        public virtual String DisciplineRemarks
        {
            get { return m_discipline_remarks; }
            set
            {
                m_isChanged = m_isChanged || m_discipline_remarks != value;
                m_discipline_remarks = value;
            }
        }




        // -----------

        public virtual Boolean IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual Boolean IsDeleted
        {
            get { return m_isDeleted; }
        }

        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
