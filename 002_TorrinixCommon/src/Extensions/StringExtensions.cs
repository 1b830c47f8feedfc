/*
 * Lowercases only the first character; an empty string throws on value[0].
 */
namespace Torrinix.Common.Extensions;

public static class StringExtensions
{
    public static string ToCamelCase(this string value)
    {
        return char.ToLower(value[0]) + value[1..];
    }
}
