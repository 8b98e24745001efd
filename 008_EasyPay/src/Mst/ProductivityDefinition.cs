/*
 * Productivity definition codes; NONE is one of the four values, each equal to its name.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct ProductivityDefinition
    {
        public const string NONE = "NONE";
        public const string RATEFIELD = "RATEFIELD";
        public const string OUTPUTFIELD = "OUTPUTFIELD";
        public const string RATECONNECTED = "RATECONNECTED";
    }
}
