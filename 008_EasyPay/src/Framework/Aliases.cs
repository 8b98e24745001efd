namespace EasyPay
{
    /// <summary>
    /// Conversion.ValueConverter under the EasyPay namespace, where the payroll code uses it
    /// without importing Conversion (its static members are inherited).
    /// </summary>
    public class ValueConverter : Conversion.ValueConverter
    {
    }
}

namespace EasyPay
{
    /// <summary>The conversions under the short name CF (CF.Str, CF.Int, ...).</summary>
    public class CF : global::Conversion.ValueConverter
    {
    }
}

namespace EasyPay
{
    /// <summary>
    /// The conversions as the payroll code names them from inside the EasyPay namespace:
    /// Conversion.Str(...), Conversion.C.Str(...), Conversion.ValueConverter.Str(...) and
    /// EasyPay.Conversion.C.Str(...) all reach Conversion.ValueConverter.
    /// </summary>
    public class Conversion : global::Conversion.ValueConverter
    {
        public class C : global::Conversion.C { }
        public class ValueConverter : global::Conversion.ValueConverter { }
    }
}

namespace EasyPay.Utils
{
    /// <summary>The conversions as reached through EasyPay.Utils.ConversionHelper.Conversion.</summary>
    public class ConversionHelper
    {
        public class Conversion : global::Conversion.ValueConverter { }
    }
}

namespace EasyPay
{
    /// <summary>Extension forms used by the payroll code: text.IsEmpty() is ValueConverter.IsEmpty(text).</summary>
    public static class ValueExtensions
    {
        public static bool IsEmpty(this object value)
        {
            return global::Conversion.ValueConverter.IsEmpty(value);
        }
    }
}

namespace EasyPay.Core
{
    /// <summary>The rights checks of the pages and the login: EasyPay.Core.Security under the name its callers use.</summary>
    public class UtilityRights : Security
    {
    }
}
