// StringResolver hides the module's own strings behind numbers; their table is not part of this source
// and is not rebuilt. This is a lookup without a table: each number resolves to its own digits,
// so a key written and read under the same number still meets.
namespace CALDABEX
{
    public static class StringResolver
    {
        public static string ResolveString(int id)
        {
            return id.ToString();
        }
    }
}
