/*
 * Numeric helpers: CheckNegative turns any value below zero into 0.0, and GetMinimum returns its
 * smallest argument, for example (5, 2, 9) gives 2; GetMinimum needs at least one argument.
 */
namespace CALDABEX.Mst
{
    public static class CommonFunctions
    {
        public static double CheckNegative(double ChkValue)
        {
            return ((ChkValue < 0.0) ? 0.0 : ChkValue);
        }

        public static double GetMinimum(params double[] args)
        {
            double num = args[0];
            for (int i = 1; i < args.Length; i++)
            {
                if (num > args[i])
                {
                    num = args[i];
                }
            }
            return num;
        }
    }
}
