namespace TDS1617.Mst
{
    /// <summary>
    /// The amount checks of the 2016-17 tax rules (TDS1617.Mst.CommonFunctions in TDSFunctions).
    /// Not static, so the later years' CommonFunctions can be this class under their own name.
    /// </summary>
    public class CommonFunctions
    {
        /// <summary>A negative amount counts as zero.</summary>
        public static double CheckNegative(double value)
        {
            return value < 0 ? 0 : value;
        }

        /// <summary>The least of the amounts (at least one must be given).</summary>
        public static double GetMinimum(params double[] values)
        {
            double minimum = values[0];
            for (int i = 1; i < values.Length; i++)
            {
                if (values[i] < minimum) minimum = values[i];
            }
            return minimum;
        }
    }
}
