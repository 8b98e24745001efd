/*
 * Holds one zone key, a state name written in capitals.
 */
namespace IXTARIX.Mst
{
    public struct PTaxZones
    {
        public const string PT_Maharashtra = "MAHARASHTRA";
    }
}
