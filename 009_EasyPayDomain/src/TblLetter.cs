/*
 * Holds one letter record's fields (ids, text values and three booleans), each behind a virtual
 * property whose setter ORs a change test into a shared flag. The flag starts false, rises on the
 * first setter that receives a different value, and then stays raised; MarkAsDeleted sets it
 * together with the deleted flag. Readers check IsChanged and IsDeleted to see what happened since
 * construction or deserialization, because [Serializable] carries both private flags along with
 * the data.
 */
using System;

namespace EasyPayDomain
{
	[Serializable()]
	public class TblLetter 
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid  = 0;
		private int m_letter_pid  = 0;
		private string m_lettercode  = string.Empty;
		private string m_lettername  = string.Empty;
		private string m_letterdesigntext  = string.Empty;
		private string m_lettertype_fid  = string.Empty;
		/// <summary>
		/// Boolean fields start false, so assigning false to a fresh instance does not count as a
		/// change, while assigning true does.
		/// </summary>
		private bool m_issuedonce  = false;
		private bool m_contentisdynamic  = false;
		private string m_lettersubject  = string.Empty;
		private bool m_protected  = false;
		private string m_protection  = string.Empty;
		
		public TblLetter() {}
		
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
			
		}
		
		public virtual int LetterPid
		{
			get { return m_letter_pid; }
			set
			{
				m_isChanged |= (m_letter_pid != value);
				m_letter_pid = value;
			}
			
		}
		
		public virtual string Lettercode
		{
			get { return m_lettercode; }
			set
			{
				// Null and the initial empty string compare unequal, so assigning null to a fresh
				// instance raises the flag.
				m_isChanged |= (m_lettercode != value);
				m_lettercode = value;
			}
			
		}
		
		public virtual string Lettername
		{
			get { return m_lettername; }
			set
			{
				m_isChanged |= (m_lettername != value);
				m_lettername = value;
			}
			
		}
		
		public virtual string Letterdesigntext
		{
			get { return m_letterdesigntext; }
			set
			{
				m_isChanged |= (m_letterdesigntext != value);
				m_letterdesigntext = value;
			}
			
		}
		
		public virtual string LettertypeFid
		{
			get { return m_lettertype_fid; }
			set
			{
				m_isChanged |= (m_lettertype_fid != value);
				m_lettertype_fid = value;
			}
			
		}
		
		public virtual string LetterSubject
		{
			get { return m_lettersubject; }
			set
			{
				m_isChanged |= (m_lettersubject != value);
				m_lettersubject = value;
			}
			
		}

        public virtual string LetterProtection
        {
            get { return m_protection; }
            set
            {
                m_isChanged |= (m_protection != value);
                m_protection = value;
            }
        }

        public virtual bool LetterProtected
        {
            get { return m_protected; }
            set
            {
                m_isChanged |= (m_protected != value);
                m_protected = value;
            }
        }

		public virtual bool Issuedonce
		{
			get { return m_issuedonce; }
			set
			{
				m_isChanged |= (m_issuedonce != value);
				m_issuedonce = value;
			}
			
		}
		
		public virtual bool Contentisdynamic
		{
			get { return m_contentisdynamic; }
			set
			{
				m_isChanged |= (m_contentisdynamic != value);
				m_contentisdynamic = value;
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
		
		/// <summary>
		/// Deleting clears no field values; the object keeps its data and only reports IsDeleted as
		/// true.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
