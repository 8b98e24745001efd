// The encryption that the declaration pages apply to their query values: the project's own
// ValueConverter.Encrypt under the name these callers use.
namespace Encryption
{
    public static class CxEncryption
    {
        public static string Encrypt(string input)
        {
            return Conversion.ValueConverter.Encrypt(input);
        }
    }
}
