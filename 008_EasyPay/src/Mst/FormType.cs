/*
 * Form kind codes written in camel case, unlike the upper-case codes in most sibling structs.
 */
namespace EasyPay.Mst
{
    public struct FormType
    {
        public const string KRAFORM = "kraForm";
        public const string SKILLFORM = "skillForm";
        public const string QAFORM = "qaForm";
        public const string COMPETENCYFORM = "competencyForm";
        public const string GOALSHEET = "goalSheet";
    }
}
