using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblTdsheadlist object for NHibernate mapped table 'tbl_tdsheadlist'.
	/// </summary>
	[Serializable]
	public class TblTdsheadlist
	{
		#region Private Members
		private bool m_isChanged;
		private bool m_isDeleted;
		private string m_tdsheadlist_pid;
		private string m_tdsheadlistname;
		private string m_tdsheadlisttype;
		private string m_tdsheadlistgroup;
		private int m_tdsheadlistsortorderno;
		private int m_tdsheadlistapplicablefrom_monthval;
		private int m_tdsheadlistapplicableto_monthval;
		private bool m_tdsheadlistdisabled;
		#endregion
		#region Constructors
		/// <summary>
		/// Unlike the other entities here, the key is a string, defaulting to empty rather than 0,
		/// and there is no company field.
		/// </summary>
		public TblTdsheadlist()
		{
			this.m_tdsheadlist_pid = string.Empty;
			this.m_tdsheadlistname = string.Empty;
			this.m_tdsheadlisttype = string.Empty;
			this.m_tdsheadlistgroup = string.Empty;
			this.m_tdsheadlistsortorderno = 0;
			this.m_tdsheadlistapplicablefrom_monthval = 0;
			// Both month bounds default to 0. No range or ordering between them is checked here.
			this.m_tdsheadlistapplicableto_monthval = 0;
			this.m_tdsheadlistdisabled = false;
		}
		#endregion
		#region Public Properties
		public virtual string TdsheadlistPid
		{
			get { return m_tdsheadlist_pid; }
			set
			{
				// Because the key is a string, a change is detected by comparing content, not by
				// numeric value.
				m_isChanged |= (m_tdsheadlist_pid != value);
				m_tdsheadlist_pid = value;
			}
		}
		public virtual string Tdsheadlistname
		{
			get { return m_tdsheadlistname; }
			set
			{
				m_isChanged |= (m_tdsheadlistname != value);
				m_tdsheadlistname = value;
			}
		}
		public virtual string Tdsheadlisttype
		{
			get { return m_tdsheadlisttype; }
			set
			{
				m_isChanged |= (m_tdsheadlisttype != value);
				m_tdsheadlisttype = value;
			}
		}
		public virtual string Tdsheadlistgroup
		{
			get { return m_tdsheadlistgroup; }
			set
			{
				m_isChanged |= (m_tdsheadlistgroup != value);
				m_tdsheadlistgroup = value;
			}
		}
		public virtual int Tdsheadlistsortorderno
		{
			get { return m_tdsheadlistsortorderno; }
			set
			{
				// Any differing value marks the object changed, and the flag stays set even if the
				// old value is restored.
				m_isChanged |= (m_tdsheadlistsortorderno != value);
				m_tdsheadlistsortorderno = value;
			}
		}
		public virtual int TdsheadlistapplicablefromMonthval
		{
			get { return m_tdsheadlistapplicablefrom_monthval; }
			set
			{
				m_isChanged |= (m_tdsheadlistapplicablefrom_monthval != value);
				m_tdsheadlistapplicablefrom_monthval = value;
			}
		}
		public virtual int TdsheadlistapplicabletoMonthval
		{
			get { return m_tdsheadlistapplicableto_monthval; }
			set
			{
				m_isChanged |= (m_tdsheadlistapplicableto_monthval != value);
				m_tdsheadlistapplicableto_monthval = value;
			}
		}
		public virtual bool Tdsheadlistdisabled
		{
			get { return m_tdsheadlistdisabled; }
			set
			{
				// Marks a change only when the flag actually flips.
				m_isChanged |= (m_tdsheadlistdisabled != value);
				m_tdsheadlistdisabled = value;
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
			// Deletion also sets the changed flag, so change-driven persistence includes it.
			// Neither flag is ever cleared here.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	} // class TblTdsheadlist
} // namespace EasyPayDomain
