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
