namespace IXTARIX
{
    /// <summary>
    /// The conversions as the module's code names them from inside the IXTARIX namespace:
    /// Conversion.Str(...), Conversion.C.Str(...) and Conversion.Convert.Str(...) all reach
    /// Conversion.ValueConverter (through EasyPay.Conversion).
    /// </summary>
    public class Conversion : EasyPay.Conversion
    {
        public class Convert : global::Conversion.ValueConverter { }
    }
}

namespace IXTARIX.Model
{
    /// <summary>
    /// The string lookup of the print, mail, payment, certificate and challan models: du[key]
    /// gives the key itself (the keys are written as plain text), and du.C is the conversions.
    /// </summary>
    public class du
    {
        public string this[string key] { get { return key; } }

        public class C : global::Conversion.C { }
    }
}
