using System;
using System.Collections;

namespace SuperGrid
{
    // The GridProps items of a GridExtender, filled from the page's inner markup
    // (ParseChildren "Grids") or by GetAdvancedProperties.
    public class GridCollection : CollectionBase
    {
        GridExtender extender;

        public GridCollection(GridExtender control)
        {
            extender = control;
        }

        public GridProps this[int index]
        {
            get { return (GridProps)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        // The first grid whose GridId matches, or null when none does.
        public GridProps this[string gridId]
        {
            get
            {
                foreach (GridProps grid in InnerList)
                {
                    if (grid.GridId == gridId)
                    {
                        grid.HostingControl = extender;
                        return grid;
                    }
                }
                return null;
            }
        }

        protected override void OnValidate(Object value)
        {
            (value as GridProps).HostingControl = extender;
        }

        public void Add(GridProps grid)
        {
            InnerList.Add(grid);
        }
    }
}
