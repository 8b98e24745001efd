/*
 * Holds one rights row: company and own ids, a name and a type string, then eleven pairs of a
 * boolean and a string, one pair each for branches, grades, departments, designations, projects,
 * employees, divisions, units, employee categories, modules and users. Each property setter ORs a
 * value-differs test into one shared changed flag, and MarkAsDeleted raises it together with the
 * deleted flag; nothing lowers either. The class only stores the pairs: it neither parses the
 * strings nor applies the booleans to them, so their format and meaning come from callers.
 */
using System;

namespace EasyPayDomain
{
	[Serializable()]
	public class TblUtilityrights 
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid  = 0;
		private int m_rights_pid  = 0;
		private string m_rightsname  = string.Empty;
		private string m_rightstype  = string.Empty;
		/// <summary>
		/// Each boolean sits next to the string it is named after, but they are separate fields
		/// with separate setters, so setting one never touches the other.
		/// </summary>
		private bool m_excludebranch  = false;
		/// <summary>
		/// Strings start empty rather than null, so reading any of the eleven list strings on a new
		/// instance returns an empty string.
		/// </summary>
		private string m_branches  = string.Empty;
		private bool m_excludegrade  = false;
		private string m_grades  = string.Empty;
		private bool m_excludedepartment  = false;
		private string m_departments  = string.Empty;
		private bool m_excludedesignation  = false;
		private string m_designations  = string.Empty;
		private bool m_excludeproject  = false;
		private string m_projects  = string.Empty;
		private bool m_excludeemployee  = false;
		private string m_employees  = string.Empty;
		private bool m_excludedivision  = false;
		private string m_divisions  = string.Empty;
		private bool m_excludeunit  = false;
		private string m_units  = string.Empty;
		private bool m_excludeemployeecategory  = false;
		private string m_employeecategories  = string.Empty;
		private bool m_excludemodule  = false;
		private string m_modules  = string.Empty;
		private bool m_excludeuser  = false;
		private string m_users  = string.Empty;
		
		public TblUtilityrights() {}
		
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
			
		}
		
		public virtual int RightsPid
		{
			get { return m_rights_pid; }
			set
			{
				// Setting RightsPid from 0 to 12 raises the flag; setting it back to 0 does not
				// lower it.
				m_isChanged |= (m_rights_pid != value);
				m_rights_pid = value;
			}
			
		}
		
		public virtual string Rightsname
		{
			get { return m_rightsname; }
			set
			{
				m_isChanged |= (m_rightsname != value);
				m_rightsname = value;
			}
			
		}
		
		public virtual string Rightstype
		{
			get { return m_rightstype; }
			set
			{
				// Rightstype is compared ordinally, so a change of letter case alone, such as "A"
				// to "a", counts as a change.
				m_isChanged |= (m_rightstype != value);
				m_rightstype = value;
			}
			
		}
		
		public virtual bool Excludebranch
		{
			get { return m_excludebranch; }
			set
			{
				m_isChanged |= (m_excludebranch != value);
				m_excludebranch = value;
			}
			
		}
		
		public virtual string Branches
		{
			get { return m_branches; }
			set
			{
				// Branches is compared as a whole string, so reordering its contents, such as
				// "1,2" to "2,1", raises the flag.
				m_isChanged |= (m_branches != value);
				m_branches = value;
			}
			
		}
		
		public virtual bool Excludegrade
		{
			get { return m_excludegrade; }
			set
			{
				m_isChanged |= (m_excludegrade != value);
				m_excludegrade = value;
			}
			
		}
		
		public virtual string Grades
		{
			get { return m_grades; }
			set
			{
				m_isChanged |= (m_grades != value);
				m_grades = value;
			}
			
		}
		
		public virtual bool Excludedepartment
		{
			get { return m_excludedepartment; }
			set
			{
				m_isChanged |= (m_excludedepartment != value);
				m_excludedepartment = value;
			}
			
		}
		
		public virtual string Departments
		{
			get { return m_departments; }
			set
			{
				m_isChanged |= (m_departments != value);
				m_departments = value;
			}
			
		}
		
		public virtual bool Excludedesignation
		{
			get { return m_excludedesignation; }
			set
			{
				m_isChanged |= (m_excludedesignation != value);
				m_excludedesignation = value;
			}
			
		}
		
		public virtual string Designations
		{
			get { return m_designations; }
			set
			{
				m_isChanged |= (m_designations != value);
				m_designations = value;
			}
			
		}
		
		public virtual bool Excludeproject
		{
			get { return m_excludeproject; }
			set
			{
				m_isChanged |= (m_excludeproject != value);
				m_excludeproject = value;
			}
			
		}
		
		public virtual string Projects
		{
			get { return m_projects; }
			set
			{
				m_isChanged |= (m_projects != value);
				m_projects = value;
			}
			
		}
		
		public virtual bool Excludeemployee
		{
			get { return m_excludeemployee; }
			set
			{
				m_isChanged |= (m_excludeemployee != value);
				// Toggling Excludeemployee to true and back to false leaves IsChanged true, since
				// the flag only accumulates.
				m_excludeemployee = value;
			}
			
		}
		
		public virtual string Employees
		{
			get { return m_employees; }
			set
			{
				m_isChanged |= (m_employees != value);
				m_employees = value;
			}
			
		}
		
		public virtual bool Excludedivision
		{
			get { return m_excludedivision; }
			set
			{
				m_isChanged |= (m_excludedivision != value);
				m_excludedivision = value;
			}
			
		}
		
		public virtual string Divisions
		{
			get { return m_divisions; }
			set
			{
				m_isChanged |= (m_divisions != value);
				m_divisions = value;
			}
			
		}
		
		public virtual bool Excludeunit
		{
			get { return m_excludeunit; }
			set
			{
				m_isChanged |= (m_excludeunit != value);
				m_excludeunit = value;
			}
			
		}
		
		public virtual string Units
		{
			get { return m_units; }
			set
			{
				m_isChanged |= (m_units != value);
				m_units = value;
			}
			
		}
		
		public virtual bool Excludeemployeecategory
		{
			get { return m_excludeemployeecategory; }
			set
			{
				m_isChanged |= (m_excludeemployeecategory != value);
				m_excludeemployeecategory = value;
			}
			
		}
		
		public virtual string Employeecategories
		{
			get { return m_employeecategories; }
			set
			{
				m_isChanged |= (m_employeecategories != value);
				m_employeecategories = value;
			}
			
		}
		
		public virtual bool Excludemodule
		{
			get { return m_excludemodule; }
			set
			{
				m_isChanged |= (m_excludemodule != value);
				m_excludemodule = value;
			}
			
		}
		
		public virtual string Modules
		{
			get { return m_modules; }
			set
			{
				m_isChanged |= (m_modules != value);
				m_modules = value;
			}
			
		}
		
		public virtual bool Excludeuser
		{
			get { return m_excludeuser; }
			set
			{
				m_isChanged |= (m_excludeuser != value);
				m_excludeuser = value;
			}
			
		}
		
		public virtual string Users
		{
			get { return m_users; }
			set
			{
				m_isChanged |= (m_users != value);
				// As with every string setter here, assigning null over the initial empty string
				// counts as a change.
				m_users = value;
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
		/// Marks only this row; the eleven booleans and strings keep their values after deletion.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
