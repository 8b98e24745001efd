/*
 * Five upper-case string codes naming field kinds, each spelled the same as its constant name.
 */
namespace EasyPay.Mst
{
    public struct FieldType
    {
        public const string DATE = "DATE";
        public const string LIST = "LIST";
        public const string NUM = "NUM";
        public const string NUMDEC = "NUMDEC";
        public const string STRING = "STRING";
    }
}
