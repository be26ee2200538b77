// Stand-in for the Z.ExtensionMethods package (not served here): the one extension the code calls.
namespace Z.ExtensionMethods
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string text)
        {
            return string.IsNullOrEmpty(text);
        }
    }
}
