using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace RightsControl
{
	/// <summary>
	/// Lets the property grid expand each item to edit its sub-properties in place.
	/// </summary>
	[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	public class RightsProps
	{

        public enum DisplayType { Hidden, Disabled};


        string controlId = "";  
		bool applyRights = false;
		string description = "";
		string controlName = "";
		string controlType = "";
        /// <summary>
        /// A new item is hidden, not disabled, unless set otherwise.
        /// </summary>
        DisplayType controlVisibility = DisplayType.Hidden;

        /// <summary>
        /// Stays null until the item is validated through the list or fetched by the string
        /// indexer, so edits made before that notify nobody.
        /// </summary>
        RightsManager rights = null;  // referece to the hostingcontrol.


        // Each of the properties exposed below cannot be edited at 
        // design-time w/o the ability to get notified automatically when 
        // any of the sub-properties ( fields) is edited. The HostingControl property
		// helps in communicating the change happened to an object nested within
		// to notify the designer.
		internal RightsManager HostingControl
		{

			get
			{
				return rights;
			}

			set
			{
				rights = value;

			}
		}


        /// <summary>
        /// Hidden from the property grid. Unlike the other setters, it does not notify the
        /// designer.
        /// </summary>
        [Browsable(false)]
        public string ControlId
        {
            get
            {
                return controlId;
            }
            set
            {
                controlId = value;
            }
        }

        [Description("Description of control")]
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
                NotifyDesigner();
            }
        }

        [Description("Name of control")]
        public string ControlName
        {
            get
            {
                return controlName;
            }
            set
            {
                controlName = value;
                NotifyDesigner();
            }
        }

        [Description("Apply rights to this control")]
        public bool ApplyRights
        {
            get
            {
                return applyRights;
            }
            set
            {
                applyRights = value;
                NotifyDesigner();
            }
        }


        [Description("Whether control is disabled or invisible after rights are applied")]
        public DisplayType ControlVisibility
        {
            get
            {
                return controlVisibility;
            }
            set
            {
                controlVisibility = value;
                NotifyDesigner();
            }

        }

		// call notify designer on the hosting control
		private void NotifyDesigner()
		{
			// The null check allows items that are created or edited before they are attached to a
			// manager.
			if ( rights != null)
				rights.NotifyDesigner();
		}

        /// <summary>
        /// Depth-first, pre-order search that returns the first control whose ID equals Id,
        /// including Root itself. Root must not be null. Recursion depth equals the depth of the
        /// control tree.
        /// </summary>
        public static Control FindControlRecursive(Control Root, string Id)
        {
            if (Root.ID == Id)
                return Root;

            foreach (Control Ctl in Root.Controls)
            {
                Control FoundCtl = FindControlRecursive(Ctl, Id);
                if (FoundCtl != null)
                    return FoundCtl;
            }

            return null;
        }
	}
}
