/*
 * Holds a payment mode keyed by a string rather than an int, plus a name. Both setters feed the
 * changed flag, and MarkAsDeleted sets the deleted and changed flags together.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblPaymentmode
	{
		#region Class Constructor

		public TblPaymentmode()
		{
			m_paymentmode_pid = string.Empty;
			m_paymentmodename = string.Empty;
		}

		#endregion

		#region Class Properties

		public virtual string PaymentmodePid
		{
			get
			{
				return m_paymentmode_pid;
			}
			set
			{
				// Both fields start as empty strings. Assigning "" leaves IsChanged false, while
				// assigning null counts as a change because null != "" is true.
				m_isChanged |= (m_paymentmode_pid != value);
				m_paymentmode_pid = value;
			}
		}

		public virtual string Paymentmodename
		{
			get
			{
				return m_paymentmodename;
			}
			set
			{
				m_isChanged |= (m_paymentmodename != value);
				m_paymentmodename = value;
			}
		}

		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}

		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}

		#endregion

		#region Class Public Methods

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}

		#endregion

		#region Class Members

		private bool m_isChanged;
		private bool m_isDeleted;

		private string m_paymentmode_pid;
		private string m_paymentmodename;

		#endregion
	}
}
