/*
 * Turns a dotted type name into a slash-separated discriminator path, and caches the result per
 * Type in a concurrent dictionary. Both Type-based overloads compute the string from FullName
 * before calling GetOrAdd, so the first string stored for a type is the one returned from then on.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;

namespace Torrinix.Graph;

public static class GraphTypeExtensions
{
    /// <summary>
    /// Keyed by Type, and only filled through the generic and extension overloads; the string
    /// overload reads and writes nothing here.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, string> Cache = new();

    public static string DiscriminatorForType<T>()
        => Cache.GetOrAdd(typeof(T), DiscriminatorForType(typeof(T).FullName!));

    public static string DiscriminatorForType(this Type value)
        => Cache.GetOrAdd(value, DiscriminatorForType(value.FullName!));

    /// <summary>
    /// Drops a leading "Torrinix" segment (case-insensitive), a leading 'I' and one known suffix,
    /// then joins with '/'. For example, "Torrinix.Users.Edges.IUserRequest" gives "Users/User".
    /// </summary>
    public static string DiscriminatorForType(string value)
    {
        var split = value.Split('.');
        // Only the first segment is tested, and the test ignores case, so "torrinix.Foo" also
        // loses its prefix.
        if (string.Compare(split[0], nameof(Torrinix), true) == 0)
            split = split[1..];

        var lastName = split[^1];
        // One leading 'I' is removed whatever follows it; an empty last segment makes lastName[0]
        // throw.
        if (lastName[0] == 'I') lastName = lastName[1..];
        if (lastName.EndsWith("Request")) lastName = lastName[..^7];
        else if (lastName.EndsWith("Controller")) lastName = lastName[..^10];
        else if (lastName.EndsWith("Response")) lastName = lastName[..^8];
        else if (lastName.EndsWith("RequestMessage")) lastName = lastName[..^14];
        else if (lastName.EndsWith("ResponseMessage")) lastName = lastName[..^15];
        else if (lastName.EndsWith("Message")) lastName = lastName[..^7];

        if (split.Length > 1 && split[^2] == "Edges") return string.Join("/", split[..^2].Concat([lastName]));
        
        // With no Edges segment, only the last segment changes: "Torrinix.Orders.IOrderController"
        // becomes [Orders, OrderController], then [Orders, Order], and finally "Orders/Order".
        split[^1] = lastName;

        return string.Join("/", split);
    }
}
