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
