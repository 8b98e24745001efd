/*
 * Holds a rounding style entry: a string key, a name and a sort order number. Its setters OR any
 * change into a sticky changed flag, and MarkAsDeleted sets both deleted and changed.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblRoundingstyle
	{
		#region Class Constructor

		public TblRoundingstyle()
		{
			// The key starts as an empty string, not null, so a fresh object reports "" until a
			// key is assigned.
			m_roundingstyle_pid = string.Empty;
			m_roundingstylename = string.Empty;
			m_sortorderno = 0;
		}

		#endregion

		#region Class Properties

		public virtual string RoundingstylePid
		{
			get
			{
				return m_roundingstyle_pid;
			}
			set
			{
				m_isChanged |= (m_roundingstyle_pid != value);
				m_roundingstyle_pid = value;
			}
		}

		public virtual string Roundingstylename
		{
			get
			{
				return m_roundingstylename;
			}
			set
			{
				m_isChanged |= (m_roundingstylename != value);
				m_roundingstylename = value;
			}
		}

		/// <summary>
		/// Sortorderno is only stored; nothing here sorts by it or detects two objects holding the
		/// same number.
		/// </summary>
		public virtual int Sortorderno
		{
			get
			{
				return m_sortorderno;
			}
			set
			{
				m_isChanged |= (m_sortorderno != value);
				m_sortorderno = value;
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

		private string m_roundingstyle_pid;
		private string m_roundingstylename;
		private int m_sortorderno;

		#endregion
	}
}
