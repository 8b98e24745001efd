using System;
using System.Collections.Generic;
using System.Globalization;

namespace EasyPay.Core
{
    /// <summary>
    /// The countries for the pages' country and nationality lists, taken from the framework's
    /// region data (English names, sorted). The nationality list holds the same country names.
    /// </summary>
    public class CountryList
    {
        public string[] GetCountryList()
        {
            SortedSet<string> names = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                try
                {
                    names.Add(new RegionInfo(culture.Name).EnglishName);
                }
                catch (ArgumentException)
                {
                }
            }
            return new List<string>(names).ToArray();
        }

        public string[] GetNationality()
        {
            return GetCountryList();
        }
    }
}
