/*
 * Two string codes for flat-file layouts: fixed width or delimited.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct FlatFileConfigurationFileType
    {
        public const string FixedWidth = "FixedWidth";
        public const string Delimited = "Delimited";
    }
}
