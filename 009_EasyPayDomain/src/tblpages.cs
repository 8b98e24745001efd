/*
 * Holds one record of page settings: numeric keys, display text, link parts, numeric flag fields
 * and boolean module switches, each behind a property that tracks changes. The constructor writes
 * the backing fields directly, giving empty strings, zero numbers and false booleans while
 * IsChanged stays false. Any setter that receives a value different from the stored one raises the
 * shared change flag. MarkAsDeleted raises both the deleted flag and the change flag. No member
 * derives one property from another, and none lowers a flag once it is raised.
 */
#region Using

using System;

#endregion Using

namespace EasyPayDomain
{
	/// <summary>
	/// This is the representation of the PAGES entity in the database 
	/// </summary>
	[Serializable]
	public class TblPages
	{
		#region Constructors
		/// <summary>
		/// Every string starts as "" and every number as 0, so reading an unset property yields a
		/// value rather than null; the literal 0 converts implicitly to the short and double
		/// fields.
		/// </summary>
		public TblPages()
		{
			m_page_id = 0;
			m_elemtype = string.Empty;
			m_title = string.Empty;
			// Isroot and Isparent are short, not bool, so any 16-bit value is stored as given,
			// with no check that it is 0 or 1.
			m_isroot = 0;
			m_isparent = 0;
			m_parentid = 0;
			m_menuindex = 0;
			m_prefix = string.Empty;
			m_url = string.Empty;
			m_pagetype = string.Empty;
			m_querystring = string.Empty;
			m_suffix = string.Empty;
			m_img = string.Empty;
			m_tip = string.Empty;
			m_tgt = string.Empty;
			m_usertype = string.Empty;
			m_moduleep = false;
			m_moduleess = false;
			m_modulemss = false;
			m_toolbaritem = false;
			m_relatedmenuid = 0;
			m_isnotapplicable = 0;
			m_tag = string.Empty;
		} // Constructor
		
		#endregion Constructors
		
		#region Public Properties
		public virtual int PageId
		{
			get{ return m_page_id; }
			set
			{
				// Writing back the stored number, such as 0 over 0 on a new object, changes
				// nothing and leaves IsChanged false.
				if(m_page_id != value)
				{
					m_isChanged = true;	
					m_page_id = value;
				}
			}
		}

		public virtual string Elemtype
		{
			get{ return m_elemtype; }
			set
			{
				if(m_elemtype != value)
				{
					m_isChanged = true;	
					m_elemtype = value;
				}
			}
		}

		public virtual string Title
		{
			get{ return m_title; }
			set
			{
				if(m_title != value)
				{
					m_isChanged = true;	
					m_title = value;
				}
			}
		}

		public virtual short Isroot
		{
			get{ return m_isroot; }
			set
			{
				if(m_isroot != value)
				{
					m_isChanged = true;	
					m_isroot = value;
				}
			}
		}

		public virtual short Isparent
		{
			get{ return m_isparent; }
			set
			{
				if(m_isparent != value)
				{
					m_isChanged = true;	
					m_isparent = value;
				}
			}
		}

		public virtual int Parentid
		{
			get{ return m_parentid; }
			set
			{
				if(m_parentid != value)
				{
					m_isChanged = true;	
					m_parentid = value;
				}
			}
		}

		public virtual double Menuindex
		{
			get{ return m_menuindex; }
			set
			{
				// Menuindex is a double compared with !=, so 1.5 over 1.5 is no change. NaN never
				// equals itself, though, so every assignment of NaN raises IsChanged again.
				if(m_menuindex != value)
				{
					m_isChanged = true;	
					m_menuindex = value;
				}
			}
		}

		public virtual string Prefix
		{
			get{ return m_prefix; }
			set
			{
				// As with each string here, != compares contents: an equal string is no change,
				// while null over "" counts as one, and the getter then returns null.
				if(m_prefix != value)
				{
					m_isChanged = true;	
					m_prefix = value;
				}
			}
		}

		public virtual string Url
		{
			get{ return m_url; }
			set
			{
				if(m_url != value)
				{
					m_isChanged = true;	
					m_url = value;
				}
			}
		}

		public virtual string Pagetype
		{
			get{ return m_pagetype; }
			set
			{
				if(m_pagetype != value)
				{
					m_isChanged = true;	
					m_pagetype = value;
				}
			}
		}

		public virtual string Querystring
		{
			get{ return m_querystring; }
			set
			{
				if(m_querystring != value)
				{
					m_isChanged = true;	
					m_querystring = value;
				}
			}
		}

		public virtual string Suffix
		{
			get{ return m_suffix; }
			set
			{
				if(m_suffix != value)
				{
					m_isChanged = true;	
					m_suffix = value;
				}
			}
		}

		public virtual string Img
		{
			get{ return m_img; }
			set
			{
				if(m_img != value)
				{
					m_isChanged = true;	
					m_img = value;
				}
			}
		}

		public virtual string Tip
		{
			get{ return m_tip; }
			set
			{
				if(m_tip != value)
				{
					m_isChanged = true;	
					m_tip = value;
				}
			}
		}

		public virtual string Tgt
		{
			get{ return m_tgt; }
			set
			{
				if(m_tgt != value)
				{
					m_isChanged = true;	
					m_tgt = value;
				}
			}
		}

		public virtual string Usertype
		{
			get{ return m_usertype; }
			set
			{
				if(m_usertype != value)
				{
					m_isChanged = true;	
					m_usertype = value;
				}
			}
		}

		public virtual bool Moduleep
		{
			get{ return m_moduleep; }
			set
			{
				// Assigning a switch its current value, such as false on a fresh object, does not
				// mark the record as changed.
				if(m_moduleep != value)
				{
					m_isChanged = true;	
					m_moduleep = value;
				}
			}
		}

		public virtual bool Moduleess
		{
			get{ return m_moduleess; }
			set
			{
				if(m_moduleess != value)
				{
					m_isChanged = true;	
					m_moduleess = value;
				}
			}
		}

		public virtual bool Modulemss
		{
			get{ return m_modulemss; }
			set
			{
				if(m_modulemss != value)
				{
					m_isChanged = true;	
					m_modulemss = value;
				}
			}
		}

		public virtual bool Toolbaritem
		{
			get{ return m_toolbaritem; }
			set
			{
				if(m_toolbaritem != value)
				{
					m_isChanged = true;	
					m_toolbaritem = value;
				}
			}
		}

		public virtual int Relatedmenuid
		{
			get{ return m_relatedmenuid; }
			set
			{
				if(m_relatedmenuid != value)
				{
					m_isChanged = true;	
					m_relatedmenuid = value;
				}
			}
		}

		/// <summary>
		/// Unlike Isroot and Isparent this flag-like value is an int; any int is kept, with no
		/// range check.
		/// </summary>
		public virtual int Isnotapplicable
		{
			get{ return m_isnotapplicable; }
			set
			{
				if(m_isnotapplicable != value)
				{
					m_isChanged = true;	
					m_isnotapplicable = value;
				}
			}
		}

		public virtual string Tag
		{
			get{ return m_tag; }
			set
			{
				if(m_tag != value)
				{
					m_isChanged = true;	
					m_tag = value;
				}
			}
		}

		/// <summary>
		/// Read-only: it becomes true through any differing setter or MarkAsDeleted, and nothing
		/// here sets it back.
		/// </summary>
		public virtual bool IsChanged
		{
			get{ return m_isChanged; }
		}

		public virtual bool IsDeleted
		{
			get{ return m_isDeleted; }
		}
		#endregion Public Properties
		#region Public Methods

		/// <summary>
		/// Call this method to mark the object as deleted
		/// </summary>
		/// <remarks>
		/// This will mark the object as deleted and will also mark the object as 
		/// being changed.
		/// </remarks>
		public virtual void MarkAsDeleted()
		{
			// NOTE:
			// If the object has been deleted, it must also be marked as being changed
			m_isDeleted = true;
			// A deleted record is also a changed record, so a save step that filters on IsChanged
			// alone will not skip it.
			m_isChanged = true;
		}
		#endregion Public Methods
		#region Private Data Member
		/// <summary>
		/// Both flags default to false; because the type is [Serializable], they are serialized
		/// with the data fields, so a copy carries its pending state.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		
		/// <summary>
		/// Each of these fields backs exactly one property above, and is written only by the
		/// constructor or by that property's setter.
		/// </summary>
		private int m_page_id;
		private string m_elemtype;
		private string m_title;
		private short m_isroot;
		private short m_isparent;
		private int m_parentid;
		private double m_menuindex;
		private string m_prefix;
		private string m_url;
		private string m_pagetype;
		private string m_querystring;
		private string m_suffix;
		private string m_img;
		private string m_tip;
		private string m_tgt;
		private string m_usertype;
		private bool m_moduleep;
		private bool m_moduleess;
		private bool m_modulemss;
		private bool m_toolbaritem;
		private int m_relatedmenuid;
		private int m_isnotapplicable;
		private string m_tag;
		#endregion Private Data Member
	} // Class:TblPages
} // Namespace:
