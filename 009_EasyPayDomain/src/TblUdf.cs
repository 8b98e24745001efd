/*
 * Holds one Udf definition: code, name, a deactivated flag, a field type, the combo list item text
 * and the entity definition it applies to, plus change and delete tracking. Setters turn on the
 * shared m_isChanged flag only when the new value differs from the stored one. MarkAsDeleted turns
 * on both m_isChanged and m_isDeleted.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblUdf
	{
		public TblUdf()
		{
			m_companyFid = 0;
			m_udfPid = 0;
			m_udfcode = string.Empty;
			m_udfname = string.Empty;
			m_udfdeactivated = false;
			// Field type and entity definition start as fresh default objects, not null, so a new
			// definition has something to read until a caller assigns null.
			m_fieldtypeFid = new TblFieldtype();
			// Combo list items are held as one string; nothing here splits it or checks it against
			// the field type.
			m_combolistitem = string.Empty;
			m_applicabletoentitydefinitionFid =
				new TblEntitydefinition();
		}

		#region Public Properties

		public virtual int CompanyFid
		{
			get
			{
				return m_companyFid;
			}
			set
			{
				m_isChanged |= (m_companyFid != value);
				m_companyFid = value;
			}
		}

		public virtual int UdfPid
		{
			get
			{
				return m_udfPid;
			}
			set
			{
				m_isChanged |= (m_udfPid != value);
				m_udfPid = value;
			}
		}

		public virtual string Udfcode
		{
			get
			{
				return m_udfcode;
			}
			set
			{
				m_isChanged |= (m_udfcode != value);
				m_udfcode = value;
			}
		}

		public virtual string Udfname
		{
			get
			{
				return m_udfname;
			}
			set
			{
				m_isChanged |= (m_udfname != value);
				m_udfname = value;
			}
		}

		public virtual bool Udfdeactivated
		{
			get
			{
				return m_udfdeactivated;
			}
			set
			{
				// Deactivating does not mark the object deleted; Udfdeactivated and IsDeleted are
				// separate flags.
				m_isChanged |=
					(m_udfdeactivated != value);
				m_udfdeactivated = value;
			}
		}

		public virtual TblFieldtype FieldtypeFid
		{
			get
			{
				return m_fieldtypeFid;
			}
			set
			{
				m_isChanged |= (m_fieldtypeFid != value);
				m_fieldtypeFid = value;
			}
		}

		public virtual string Combolistitem
		{
			get
			{
				return m_combolistitem;
			}
			set
			{
				m_isChanged |=
					(m_combolistitem != value);
				m_combolistitem = value;
			}
		}

		public virtual TblEntitydefinition
			ApplicabletoentitydefinitionFid
		{
			get
			{
				return m_applicabletoentitydefinitionFid;
			}
			set
			{
				// The comparison uses the != operator of TblEntitydefinition, which is reference
				// identity unless that type overloads it.
				m_isChanged |= (m_applicabletoentitydefinitionFid != value);
				m_applicabletoentitydefinitionFid = value;
			}
		}

		/// <summary>
		/// Returns "true" if the object has been modified.
		/// </summary>
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}

		/// <summary>
		/// Returns "true" if the object has been marked as deleted.
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
        #endregion

		#region Protected Members

		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_companyFid;
		private int m_udfPid;
		private string m_udfcode;
		private string m_udfname;
		private bool m_udfdeactivated;
		private TblFieldtype m_fieldtypeFid;
		private string m_combolistitem;
		private TblEntitydefinition
			m_applicabletoentitydefinitionFid;

        #endregion
		/// <summary>
		/// Marks the object as deleted.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
    }
}
