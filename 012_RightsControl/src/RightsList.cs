using System;
using System.Collections;
using System.Web.UI;

namespace RightsControl
{
	//	*********************  RightsList Class  *********************
	// This class implements a simple collection for RightsProps objects 
	// which exposes to the designer a design-time editor for 
	// adding items right on the page (screen).
	public class RightsList:CollectionBase
	{
		// declare a reference to the hosting control.
		// this is needed to set the property hostCtl in Onvalidate.
		RightsManager rights;
		/// <summary>
		/// The hosting control is kept so every item reached through this list can be pointed back
		/// at it for designer notification.
		/// </summary>
		public RightsList(RightsManager control)
		{
			rights = control;
		}

		//indexer 
		public  RightsProps this[int index]
		{
			get
			{
				return((RightsProps)InnerList[index]);
			}
			set
			{
				InnerList [index] = value;
			}
		}
		
		/// <summary>
		/// Returns the first item whose ControlId matches, or null when none does. HostingControl
		/// is set here because Add, AddAt and the int indexer write to InnerList directly, which
		/// bypasses OnValidate.
		/// </summary>
		public  RightsProps this[string ControlId]
		{
			get
			{
				int i = 0;
				foreach(RightsProps aRight in InnerList)
				{
					if (aRight.ControlId == ControlId)
					{
						aRight.HostingControl = rights;
						return (RightsProps) InnerList[i];
					}
					i++;
				}
				return null;
			}
		}
		   
		//  Called during validation processing 
		protected override void OnValidate(Object value)
		{
			(value as RightsProps).HostingControl = rights;
		}
		
		// Add one or more RightsProps to this list 
		//
		public void Add(RightsProps rightsProps)
		{
			InnerList.Add(rightsProps);
		}

		// Add the control at the particular location
		//
		public void AddAt(int index, RightsProps rightsProps)
		{
			InnerList.Insert(index,rightsProps);
		}

	}
}
