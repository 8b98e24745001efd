using System;

namespace EasyPayMobile
{
    /// <summary>
    /// Extension forms of Conversion.C used by the services (value.C_Str() is C.Str(value)).
    /// </summary>
    public static class ConversionExtensions
    {
        public static string C_Str(this object value)
        {
            return Conversion.C.Str(value);
        }

        public static int C_Int(this object value)
        {
            return Conversion.C.Int(value);
        }

        public static bool C_Bool(this object value)
        {
            return Conversion.C.Bool(value);
        }

        public static double C_Dbl(this object value)
        {
            return Conversion.C.Dbl(value);
        }

        public static float C_Flt(this object value)
        {
            return Conversion.C.Flt(value);
        }

        public static DateTime C_Date(this object value)
        {
            return Conversion.C.Date(value);
        }

        public static bool C_IsBlank(this object value)
        {
            return Conversion.C.IsBlank(value);
        }
    }
}
