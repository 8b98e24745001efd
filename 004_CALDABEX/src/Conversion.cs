namespace CALDABEX
{
    /// <summary>
    /// The conversions as the module's code names them from inside the CALDABEX namespace
    /// (Conversion.Str, Conversion.C.Int, ...): EasyPay.Conversion, that is Conversion.ValueConverter.
    /// </summary>
    public class Conversion : EasyPay.Conversion
    {
    }
}

namespace CALDABEX
{
    /// <summary>The extension form of the conversions: text.IsBlank() is ValueConverter.IsBlank(text).</summary>
    public static class ValueExtensions
    {
        public static bool IsBlank(this object value)
        {
            return global::Conversion.ValueConverter.IsBlank(value);
        }
    }
}
