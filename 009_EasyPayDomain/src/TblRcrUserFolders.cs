/*
 * Holds a folder record with a parent folder id, name, description, related ids and a global flag.
 * All relations are plain ints rather than object references, and each defaults to 0. Setters OR
 * an inequality test into one change flag, and MarkAsDeleted sets both flags.
 */
using System;
namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrUserFolders
	{
		public TblRcrUserFolders()
		{
			this.m_folder_pid = 0;
			// 0 is the default parent id; nothing checks it against an existing folder or stops a
			// folder from naming itself as its parent.
			this.m_parentfolder_fid = 0;
			this.m_foldername = string.Empty;
			this.m_description = string.Empty;
			this.m_vacancy_fid = 0;
			this.m_jobtitle_fid = 0;
			this.m_user_fid = 0;
			// Starts false through the field, so setting IsGlobalFolder to false on a new instance
			// does not mark a change, while setting it to true does.
			this.m_isglobalfolder = false;
			this.m_company_fid = 0;
		}

		public virtual int FolderPid
		{
			get { return this.m_folder_pid; }
			set
			{
				// Sticky OR: going from 3 to 4 and back to 3 still leaves IsChanged true.
				this.m_isChanged |= (this.m_folder_pid != value); 
				this.m_folder_pid = value;
			}
		}

		public virtual int ParentfolderFid
		{
			get { return this.m_parentfolder_fid; }
			set
			{
				this.m_isChanged |= (this.m_parentfolder_fid != value); 
				this.m_parentfolder_fid = value;
			}
		}

		public virtual string Foldername
		{
			get { return this.m_foldername; }
			set
			{
				this.m_isChanged |= (this.m_foldername != value); 
				this.m_foldername = value;
			}
		}

		public virtual string Description
		{
			get { return this.m_description; }
			set
			{
				this.m_isChanged |= (this.m_description != value); 
				this.m_description = value;
			}
		}

		public virtual int VacancyFid
		{
			get { return this.m_vacancy_fid; }
			set
			{
				this.m_isChanged |= (this.m_vacancy_fid != value); 
				this.m_vacancy_fid = value;
			}
		}

		public virtual int JobtitleFid
		{
			get { return this.m_jobtitle_fid; }
			set
			{
				this.m_isChanged |= (this.m_jobtitle_fid != value); 
				this.m_jobtitle_fid = value;
			}
		}

		public virtual int UserFid
		{
			get { return this.m_user_fid; }
			set
			{
				this.m_isChanged |= (this.m_user_fid != value); 
				this.m_user_fid = value;
			}
		}

		public virtual bool IsGlobalFolder
		{
			get { return this.m_isglobalfolder; }
			set
			{
				this.m_isChanged |= (this.m_isglobalfolder != value); 
				this.m_isglobalfolder = value;
			}
		}

		public virtual int CompanyFid
		{
			get { return this.m_company_fid; }
			set
			{
				this.m_isChanged |= (this.m_company_fid != value); 
				this.m_company_fid = value;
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

		/// <summary>
		/// There is no undo: both flags stay true for the rest of the object's lifetime.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			this.m_isDeleted = true;
			this.m_isChanged = true;
		}

		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_folder_pid;
		private int m_parentfolder_fid;
		private string m_foldername;
		private string m_description;
		private int m_vacancy_fid;
		private int m_jobtitle_fid;
		private int m_user_fid;
		private bool m_isglobalfolder;
		private int m_company_fid;
	}
}
