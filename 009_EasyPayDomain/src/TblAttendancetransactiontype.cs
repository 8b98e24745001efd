/*
 * Holds an attendance transaction type keyed by a string rather than a number. Setters raise a
 * sticky change flag when a value differs, and MarkAsDeleted sets both the delete and change
 * flags.
 */
using System;
namespace EasyPayDomain
{
	[Serializable]
	public class TblAttendancetransactiontype
	{
		public TblAttendancetransactiontype()
		{
			this.m_attendancetransactiontype_pid = string.Empty;
			this.m_attendancetransactiontypename = string.Empty;
		}

		public virtual string AttendancetransactiontypePid
		{
			get { return this.m_attendancetransactiontype_pid; }
			set
			{
				// Strings compare by value, and null differs from empty, so assigning null over
				// the default empty key marks a change.
				this.m_isChanged |= (this.m_attendancetransactiontype_pid != value); 
				this.m_attendancetransactiontype_pid = value;
			}
		}

		public virtual string Attendancetransactiontypename
		{
			get { return this.m_attendancetransactiontypename; }
			set
			{
				this.m_isChanged |= (this.m_attendancetransactiontypename != value); 
				this.m_attendancetransactiontypename = value;
			}
		}

		public virtual bool IsChanged
		{
			get { return this.m_isChanged; }
		}

		public virtual bool IsDeleted
		{
			get { return this.m_isDeleted; }
		}

		public virtual void MarkAsDeleted()
		{
			this.m_isDeleted = true;
			this.m_isChanged = true;
		}

		private bool m_isChanged;
		private bool m_isDeleted;
		private string m_attendancetransactiontype_pid;
		private string m_attendancetransactiontypename;
	}
}
