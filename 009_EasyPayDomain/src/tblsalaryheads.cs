/*
 * Holds one salary head record: keys, a code and name, four related lookup objects, and settings
 * for CTC inclusion, reimbursement years, bonus, gratuity and leave encashment. The constructor
 * writes straight to the fields, so a new object has IsChanged false, empty strings, zero numbers,
 * false flags and a fresh default instance for each lookup. Each setter stores a value only when
 * it differs from the current one and then raises the shared change flag. MarkAsDeleted raises
 * both the deleted and change flags. Formulas, rates and day counts are only stored here, never
 * evaluated.
 */
#region Using

using System;

#endregion Using

namespace EasyPayDomain
{
	/// <summary>
	/// This is the representation of the SALARYHEADS entity in the database 
	/// </summary>
	[Serializable]
	public class TblSalaryheads
	{
		#region Constructors
		/// <summary>
		/// Assigning fields rather than properties keeps IsChanged false even though most fields
		/// receive values here.
		/// </summary>
		public TblSalaryheads()
		{
			m_company_fid = 0;
			m_salaryhead_pid = 0;
			m_salaryheadcode = string.Empty;
			m_salaryheadname = string.Empty;
			// Each lookup field gets its own new instance, so HeadtypeFid, HeadnatureFid,
			// HeadtreatmentFid and SettingfieldtypeFid are non-null from the start, and two
			// default-built objects do not share one.
			m_headtype_fid = new TblHeadtype();
			m_headnature_fid = new TblHeadnature();
			m_headtreatment_fid = new TblHeadtreatment();
			m_settingcombolistitem = string.Empty;
			m_settingfieldtype_fid = new TblFieldtype();
			m_enableincrementslab = false;
			m_partofmonthlyinput = false;
			m_carriedforward = false;
			m_ctcincludesalaryheadinctc = false;
			// Reimbursement year settings start as empty text and, for the month span, 0; nothing
			// here checks one against another.
			m_reimbursementyeardefinition = string.Empty;
			m_customisedreimbursementyearstartmonth = string.Empty;
			// The month span is a plain int with no range check, so a negative or very large span
			// is stored as given.
			m_customisedreimbursementyearendmonthspan = 0;
			m_ctcincludereimbursementaccrualprovisioninctc = false;
			m_bonusformula = string.Empty;
			m_ctcincludebonusprovisioninctc = false;
			m_ctcincludebonusonpercentage = false;
			// Bonus and gratuity rates are doubles starting at 0; a value such as 8.33 is stored
			// as given, with no rounding.
			m_ctcincludebonusnormalrate = 0;
			m_gratuityformula = string.Empty;
			// Gratuity day counts, maximum amount and minimum years of service are doubles, so
			// fractional values such as 26.5 days are kept as given.
			m_gratuitytotaldays = 0;
			m_gratuityworkingdays = 0;
			m_gratuitymaximumamount = 0;
			m_gratuityminimumyearofservice = 0;
			m_ctcincludegratuityprovisioninctc = false;
			m_ctcincludegratuitynormalrate = 0;
			m_leaveencashmentformula = string.Empty;
			m_leaveencashmenttotaldays = 0;
		} // Constructor
		
		#endregion Constructors
		
		#region Public Properties
		public virtual int CompanyFid
		{
			get{ return m_company_fid; }
			set
			{
				if(m_company_fid != value)
				{
					m_isChanged = true;	
					m_company_fid = value;
				}
			}
		}

		public virtual int SalaryheadPid
		{
			get{ return m_salaryhead_pid; }
			set
			{
				if(m_salaryhead_pid != value)
				{
					m_isChanged = true;	
					m_salaryhead_pid = value;
				}
			}
		}

		public virtual string Salaryheadcode
		{
			get{ return m_salaryheadcode; }
			set
			{
				// String != compares contents: an equal code is no change, while null over ""
				// counts as one, and the getter then returns null.
				if(m_salaryheadcode != value)
				{
					m_isChanged = true;	
					m_salaryheadcode = value;
				}
			}
		}

		public virtual string Salaryheadname
		{
			get{ return m_salaryheadname; }
			set
			{
				if(m_salaryheadname != value)
				{
					m_isChanged = true;	
					m_salaryheadname = value;
				}
			}
		}

		public virtual TblHeadtype HeadtypeFid
		{
			get{ return m_headtype_fid; }
			set
			{
				// For the lookup objects, assigning the very same instance back is no change. A
				// different instance counts as a change unless the lookup type's own != operator
				// treats the two as equal. Assigning null over the default instance also counts,
				// and the getter then returns null.
				if(m_headtype_fid != value)
				{
					m_isChanged = true;	
					m_headtype_fid = value;
				}
			}
		}

		public virtual TblHeadnature HeadnatureFid
		{
			get{ return m_headnature_fid; }
			set
			{
				if(m_headnature_fid != value)
				{
					m_isChanged = true;	
					m_headnature_fid = value;
				}
			}
		}

		public virtual TblHeadtreatment HeadtreatmentFid
		{
			get{ return m_headtreatment_fid; }
			set
			{
				if(m_headtreatment_fid != value)
				{
					m_isChanged = true;	
					m_headtreatment_fid = value;
				}
			}
		}

		public virtual string Settingcombolistitem
		{
			get{ return m_settingcombolistitem; }
			set
			{
				if(m_settingcombolistitem != value)
				{
					m_isChanged = true;	
					m_settingcombolistitem = value;
				}
			}
		}

		public virtual TblFieldtype SettingfieldtypeFid
		{
			get{ return m_settingfieldtype_fid; }
			set
			{
				if(m_settingfieldtype_fid != value)
				{
					m_isChanged = true;	
					m_settingfieldtype_fid = value;
				}
			}
		}

		public virtual bool Enableincrementslab
		{
			get{ return m_enableincrementslab; }
			set
			{
				// Assigning a flag its current value, such as false on a fresh object, leaves
				// IsChanged false.
				if(m_enableincrementslab != value)
				{
					m_isChanged = true;	
					m_enableincrementslab = value;
				}
			}
		}

		public virtual bool Partofmonthlyinput
		{
			get{ return m_partofmonthlyinput; }
			set
			{
				if(m_partofmonthlyinput != value)
				{
					m_isChanged = true;	
					m_partofmonthlyinput = value;
				}
			}
		}

		public virtual bool Carriedforward
		{
			get{ return m_carriedforward; }
			set
			{
				if(m_carriedforward != value)
				{
					m_isChanged = true;	
					m_carriedforward = value;
				}
			}
		}

		public virtual bool CtcIncludeSalaryHeadInctc
		{
			get{ return m_ctcincludesalaryheadinctc; }
			set
			{
				if(m_ctcincludesalaryheadinctc != value)
				{
					m_isChanged = true;	
					m_ctcincludesalaryheadinctc = value;
				}
			}
		}

		public virtual string ReimbursementYearDefinition
		{
			get{ return m_reimbursementyeardefinition; }
			set
			{
				if(m_reimbursementyeardefinition != value)
				{
					m_isChanged = true;	
					m_reimbursementyeardefinition = value;
				}
			}
		}

		public virtual string CustomisedReimbursementYearStartMonth
		{
			get{ return m_customisedreimbursementyearstartmonth; }
			set
			{
				if(m_customisedreimbursementyearstartmonth != value)
				{
					m_isChanged = true;	
					m_customisedreimbursementyearstartmonth = value;
				}
			}
		}

		public virtual int CustomisedReimbursementYearEndMonthSpan
		{
			get{ return m_customisedreimbursementyearendmonthspan; }
			set
			{
				// Writing the same span back, such as 12 over 12, is no change; any different int
				// raises IsChanged.
				if(m_customisedreimbursementyearendmonthspan != value)
				{
					m_isChanged = true;	
					m_customisedreimbursementyearendmonthspan = value;
				}
			}
		}

		public virtual bool CtcIncludeReimbursementAccrualProvisionInctc
		{
			get{ return m_ctcincludereimbursementaccrualprovisioninctc; }
			set
			{
				if(m_ctcincludereimbursementaccrualprovisioninctc != value)
				{
					m_isChanged = true;	
					m_ctcincludereimbursementaccrualprovisioninctc = value;
				}
			}
		}

		public virtual string Bonusformula
		{
			get{ return m_bonusformula; }
			set
			{
				// The formula text is stored verbatim; no parsing or validation happens in this
				// class.
				if(m_bonusformula != value)
				{
					m_isChanged = true;	
					m_bonusformula = value;
				}
			}
		}

		public virtual bool CtcIncludeBonusProvisionInctc
		{
			get{ return m_ctcincludebonusprovisioninctc; }
			set
			{
				if(m_ctcincludebonusprovisioninctc != value)
				{
					m_isChanged = true;	
					m_ctcincludebonusprovisioninctc = value;
				}
			}
		}

		public virtual bool CtcIncludeBonusOnPercentage
		{
			get{ return m_ctcincludebonusonpercentage; }
			set
			{
				if(m_ctcincludebonusonpercentage != value)
				{
					m_isChanged = true;	
					m_ctcincludebonusonpercentage = value;
				}
			}
		}

		public virtual double CtcIncludeBonusNormalRate
		{
			get{ return m_ctcincludebonusnormalrate; }
			set
			{
				// Doubles compared with != treat 0.5 over 0.5 as no change, but NaN never equals
				// itself, so each assignment of NaN raises IsChanged again.
				if(m_ctcincludebonusnormalrate != value)
				{
					m_isChanged = true;	
					m_ctcincludebonusnormalrate = value;
				}
			}
		}

		public virtual string Gratuityformula
		{
			get{ return m_gratuityformula; }
			set
			{
				if(m_gratuityformula != value)
				{
					m_isChanged = true;	
					m_gratuityformula = value;
				}
			}
		}

		public virtual double Gratuitytotaldays
		{
			get{ return m_gratuitytotaldays; }
			set
			{
				if(m_gratuitytotaldays != value)
				{
					m_isChanged = true;	
					m_gratuitytotaldays = value;
				}
			}
		}

		public virtual double Gratuityworkingdays
		{
			get{ return m_gratuityworkingdays; }
			set
			{
				if(m_gratuityworkingdays != value)
				{
					m_isChanged = true;	
					m_gratuityworkingdays = value;
				}
			}
		}

		public virtual double Gratuitymaximumamount
		{
			get{ return m_gratuitymaximumamount; }
			set
			{
				if(m_gratuitymaximumamount != value)
				{
					m_isChanged = true;	
					m_gratuitymaximumamount = value;
				}
			}
		}

		public virtual double Gratuityminimumyearofservice
		{
			get{ return m_gratuityminimumyearofservice; }
			set
			{
				if(m_gratuityminimumyearofservice != value)
				{
					m_isChanged = true;	
					m_gratuityminimumyearofservice = value;
				}
			}
		}

		public virtual bool CtcIncludeGratuityProvisionInctc
		{
			get{ return m_ctcincludegratuityprovisioninctc; }
			set
			{
				if(m_ctcincludegratuityprovisioninctc != value)
				{
					m_isChanged = true;	
					m_ctcincludegratuityprovisioninctc = value;
				}
			}
		}

		public virtual double CtcIncludeGratuityNormalRate
		{
			get{ return m_ctcincludegratuitynormalrate; }
			set
			{
				if(m_ctcincludegratuitynormalrate != value)
				{
					m_isChanged = true;	
					m_ctcincludegratuitynormalrate = value;
				}
			}
		}

		public virtual string Leaveencashmentformula
		{
			get{ return m_leaveencashmentformula; }
			set
			{
				if(m_leaveencashmentformula != value)
				{
					m_isChanged = true;	
					m_leaveencashmentformula = value;
				}
			}
		}

		public virtual double Leaveencashmenttotaldays
		{
			get{ return m_leaveencashmenttotaldays; }
			set
			{
				if(m_leaveencashmenttotaldays != value)
				{
					m_isChanged = true;	
					m_leaveencashmenttotaldays = value;
				}
			}
		}

		/// <summary>
		/// Read-only and never reset here: once any differing setter or MarkAsDeleted has run, it
		/// stays true for this object.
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
			// Deletion also counts as a change, so a save step that checks only IsChanged still
			// handles a deleted head.
			m_isChanged = true;
		}
		#endregion Public Methods
		#region Private Data Member
		/// <summary>
		/// Both flags default to false; under [Serializable] they are serialized along with the
		/// data fields, so a copied object keeps its pending state.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		
		private int m_company_fid;
		private int m_salaryhead_pid;
		private string m_salaryheadcode;
		private string m_salaryheadname;
		/// <summary>
		/// These four fields hold object references rather than numeric keys, so the record refers
		/// to whole lookup objects.
		/// </summary>
		private TblHeadtype m_headtype_fid;
		private TblHeadnature m_headnature_fid;
		private TblHeadtreatment m_headtreatment_fid;
		private string m_settingcombolistitem;
		private TblFieldtype m_settingfieldtype_fid;
		private bool m_enableincrementslab;
		private bool m_partofmonthlyinput;
		private bool m_carriedforward;
		private bool m_ctcincludesalaryheadinctc;
		private string m_reimbursementyeardefinition;
		private string m_customisedreimbursementyearstartmonth;
		private int m_customisedreimbursementyearendmonthspan;
		private bool m_ctcincludereimbursementaccrualprovisioninctc;
		private string m_bonusformula;
		private bool m_ctcincludebonusprovisioninctc;
		private bool m_ctcincludebonusonpercentage;
		private double m_ctcincludebonusnormalrate;
		private string m_gratuityformula;
		private double m_gratuitytotaldays;
		private double m_gratuityworkingdays;
		private double m_gratuitymaximumamount;
		private double m_gratuityminimumyearofservice;
		private bool m_ctcincludegratuityprovisioninctc;
		private double m_ctcincludegratuitynormalrate;
		private string m_leaveencashmentformula;
		/// <summary>
		/// Like the other numeric settings, this starts at 0 from the constructor and is changed
		/// only through its property setter.
		/// </summary>
		private double m_leaveencashmenttotaldays;
		#endregion Private Data Member
	} // Class:TblSalaryheads
} // Namespace:
