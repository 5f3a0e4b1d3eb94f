/*
 * Renders any value as text, mapping null to an empty string.
 */
namespace DllShare
{
    public static class CFunction
    {
        //値の文字列 (nullは空文字)
        public static string ObjectToString(object Value)
        {
            return Value == null ? "" : Value.ToString();
        }
    }
}
