using System.Linq;
using System.Web;

namespace IXTARIX.Mst
{
    /// <summary>
    /// Common Functions
    /// </summary>
    public static class CommonFunctions
    {
        /// <summary>The aggregate expression the monthly counts are computed with (its own name: the text is not in this source).</summary>
        public const string ConvertDataType = "ConvertDataType";
        /// <summary>
        /// Check Value argument is Zero or Negative.
        /// </summary>
        /// <param name="ChkValue">Value.</param>
        /// <returns></returns>
        public static double CheckNegative(double ChkValue)
        {
            // Negative values become 0, while zero and positive values pass through, e.g. -5 gives
            // 0 and 7.5 gives 7.5. NaN is returned unchanged.
            if (ChkValue < 0)
            {
                return 0f;
            }
            else
            {
                return ChkValue;
            }
           
        }
        /// <summary>
        /// GetMinimum values from list.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static double GetMinimum(params double[] args)
        {
            // At least one argument is required. An empty call throws IndexOutOfRangeException.
            double dblMinimum = args[0];
            for (int i = 1; i < args.Length; i++)
            {
                if (dblMinimum > args[i])
                    dblMinimum = args[i];
            }
            return dblMinimum;
        }
    }
}
