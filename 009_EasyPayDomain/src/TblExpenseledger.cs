/*
 * Holds one expense claim record: the claim date, the period with its days, rate and amount, and a
 * separate sanctioned amount, date, approver id and remarks. It also references expense, month,
 * employee, customer and customer-location objects. Every setter compares old and new values and
 * ORs the result into one shared changed flag, which only ever turns true. MarkAsDeleted sets both
 * flags, and nothing in the class clears either one.
 */
using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblExpenseledger object for NHibernate mapped table 'tbl_expenseledger'.
	/// </summary>
	[Serializable]
	public class TblExpenseledger
	{
		#region Private Members
		/// <summary>
		/// Starts false by default. The only writers are the setters and MarkAsDeleted, and they
		/// only ever set it to true.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_expenseledger_pid;
		/// <summary>
		/// The constructor fills these reference fields with new empty instances rather than null,
		/// so a fresh object's getters return non-null values until a caller assigns null.
		/// </summary>
		private TblExpense m_expense_fid;
		private TblMonth m_month_fid;
		private TblEmployee m_employee_fid;
		private System.DateTime? m_expenseclaimdate;
		private TblExpensecustomer m_expensecustomer_fid;
		private TblExpensecustomerlocation m_expensecustomerlocation_fid;
		private System.DateTime? m_expensefromdate;
		private System.DateTime? m_expensetodate;
		/// <summary>
		/// Days, rate and amount are stored independently; nothing here derives the amount from
		/// days times rate, so callers must keep the three consistent.
		/// </summary>
		private double m_expensenoofdays;
		private double m_expenserateperday;
		private double m_expenseamount;
		private string m_expenseremarks;
		private double m_expensesanctionedamount;
		private System.DateTime? m_expensesantioneddate;
		/// <summary>
		/// The sanctioning employee is kept as a plain int id, unlike m_employee_fid, which holds
		/// an object.
		/// </summary>
		private int m_expensesantionedby_employee_fid;
		private string m_expensesantioneremarks;
		#endregion
		#region Constructors
		public TblExpenseledger()
		{
			this.m_company_fid = 0;
			this.m_expenseledger_pid = 0;
			// These assignments write fields directly instead of going through the setters, so a
			// newly constructed object reports IsChanged as false.
			this.m_expense_fid = new TblExpense();
			this.m_month_fid = new TblMonth();
			this.m_employee_fid = new TblEmployee();
			this.m_expenseclaimdate = null;
			this.m_expensecustomer_fid = new TblExpensecustomer();
			this.m_expensecustomerlocation_fid = new TblExpensecustomerlocation();
			this.m_expensefromdate = null;
			this.m_expensetodate = null;
			this.m_expensenoofdays = 0;
			this.m_expenserateperday = 0;
			this.m_expenseamount = 0;
			this.m_expenseremarks = string.Empty;
			this.m_expensesanctionedamount = 0;
			this.m_expensesantioneddate = null;
			this.m_expensesantionedby_employee_fid = 0;
			this.m_expensesantioneremarks = string.Empty;
		}
		#endregion
		#region Public Properties
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				// The OR-assignment makes the flag sticky: setting 5 over 0 sets it true, and
				// setting 0 back afterwards leaves it true.
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}
		public virtual int ExpenseledgerPid
		{
			get { return m_expenseledger_pid; }
			set
			{
				m_isChanged |= (m_expenseledger_pid != value);
				m_expenseledger_pid = value;
			}
		}
		public virtual TblExpense ExpenseFid
		{
			get { return m_expense_fid; }
			set
			{
				// This uses TblExpense's != operator; without an overload that means reference
				// identity, so assigning a different but identical instance still counts as a
				// change.
				m_isChanged |= (m_expense_fid != value);
				m_expense_fid = value;
			}
		}
		public virtual TblMonth MonthFid
		{
			get { return m_month_fid; }
			set
			{
				m_isChanged |= (m_month_fid != value);
				m_month_fid = value;
			}
		}
		public virtual TblEmployee EmployeeFid
		{
			get { return m_employee_fid; }
			set
			{
				m_isChanged |= (m_employee_fid != value);
				m_employee_fid = value;
			}
		}
		public virtual System.DateTime? Expenseclaimdate
		{
			get { return m_expenseclaimdate; }
			set
			{
				// The lifted nullable comparison treats null and null as equal, so assigning null
				// over null changes nothing, while clearing a set date marks the object changed.
				m_isChanged |= (m_expenseclaimdate != value);
				m_expenseclaimdate = value;
			}
		}
		public virtual TblExpensecustomer ExpensecustomerFid
		{
			get { return m_expensecustomer_fid; }
			set
			{
				m_isChanged |= (m_expensecustomer_fid != value);
				m_expensecustomer_fid = value;
			}
		}
		public virtual TblExpensecustomerlocation ExpensecustomerlocationFid
		{
			get { return m_expensecustomerlocation_fid; }
			set
			{
				m_isChanged |= (m_expensecustomerlocation_fid != value);
				m_expensecustomerlocation_fid = value;
			}
		}
		public virtual System.DateTime? Expensefromdate
		{
			get { return m_expensefromdate; }
			set
			{
				m_isChanged |= (m_expensefromdate != value);
				m_expensefromdate = value;
			}
		}
		public virtual System.DateTime? Expensetodate
		{
			get { return m_expensetodate; }
			set
			{
				m_isChanged |= (m_expensetodate != value);
				m_expensetodate = value;
			}
		}
		public virtual double Expensenoofdays
		{
			get { return m_expensenoofdays; }
			set
			{
				// Double comparison is exact, so 0.1 + 0.2 assigned over a stored 0.3 counts as a
				// change.
				m_isChanged |= (m_expensenoofdays != value);
				m_expensenoofdays = value;
			}
		}
		public virtual double Expenserateperday
		{
			get { return m_expenserateperday; }
			set
			{
				m_isChanged |= (m_expenserateperday != value);
				m_expenserateperday = value;
			}
		}
		public virtual double Expenseamount
		{
			get { return m_expenseamount; }
			set
			{
				m_isChanged |= (m_expenseamount != value);
				m_expenseamount = value;
			}
		}
		public virtual string Expenseremarks
		{
			get { return m_expenseremarks; }
			set
			{
				// String != compares contents, so an equal string from another source is not a
				// change, but null versus string.Empty is.
				m_isChanged |= (m_expenseremarks != value);
				m_expenseremarks = value;
			}
		}
		public virtual double Expensesanctionedamount
		{
			get { return m_expensesanctionedamount; }
			set
			{
				m_isChanged |= (m_expensesanctionedamount != value);
				m_expensesanctionedamount = value;
			}
		}
		public virtual System.DateTime? Expensesantioneddate
		{
			get { return m_expensesantioneddate; }
			set
			{
				m_isChanged |= (m_expensesantioneddate != value);
				m_expensesantioneddate = value;
			}
		}
		public virtual int ExpensesantionedbyEmployeeFid
		{
			get { return m_expensesantionedby_employee_fid; }
			set
			{
				m_isChanged |= (m_expensesantionedby_employee_fid != value);
				m_expensesantionedby_employee_fid = value;
			}
		}
		public virtual string Expensesantioneremarks
		{
			get { return m_expensesantioneremarks; }
			set
			{
				m_isChanged |= (m_expensesantioneremarks != value);
				m_expensesantioneremarks = value;
			}
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Property indicating if the object was changed. This is available to
		/// the application code so that the object can be updated only when
		/// it is changed.
		/// </summary>
		///	<value>boolean</value>
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}

		/// <summary>
		/// Property indicating if the object was deleted. This is available to
		/// the application code so that the object can be deleted only when
		/// it is changed.
		/// </summary>
		///	<value>boolean</value>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
		#endregion
		#region Public Behaviors
		/// <summary>
		/// Mark the object as deleted.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// After this call both flags are true, and no member of the class resets them.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	} // class TblExpenseledger
} // namespace EasyPayDomain
