using System.Resources;

namespace CALDABEX.Utils
{
	#region Enumerated types
	/// <summary>
	/// Specifies the interval to use when calculating the difference between two date values.
	/// </summary>
	public enum DateInterval
	{
		/// <summary>Year interval.</summary>
		Year,

		/// <summary>Month interval.</summary>
		Month,

		/// <summary>Weekday interval.</summary>
		Weekday,

		/// <summary>Day interval.</summary>
		Day,

		/// <summary>Hour interval.</summary>
		Hour,

		/// <summary>Minute interval.</summary>
		Minute,

		/// <summary>Second interval.</summary>
		Second
	}
	#endregion
}
