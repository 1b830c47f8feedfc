using System.Text.Json;
using Torrinix.AdminPortal.Models;

namespace Torrinix.AdminPortal.Utils.Extensions;

/// <summary>
/// Copies and comparisons of view models (to tell edited data from the original).
/// </summary>
public static class DataExtensions
{
    /// <summary>A deep copy made by a JSON round trip of the public properties.</summary>
    public static T DeepCopy<T>(this T source) =>
        source is null ? source : JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(source))!;

    /// <summary>A deep copy as <paramref name="type"/> (the runtime type of an interface-typed value).</summary>
    public static object? DeepCopy(this object source, Type type) =>
        source is null ? null : JsonSerializer.Deserialize(JsonSerializer.Serialize(source, type), type);

    /// <summary>Value equality of the group fields the user edits.</summary>
    public static bool Equals(Group? a, Group? b)
    {
        if (a is null || b is null)
        {
            return ReferenceEquals(a, b);
        }

        return a.Id == b.Id && a.Name == b.Name && a.Description == b.Description &&
               a.IsDefault == b.IsDefault && a.OwnerId == b.OwnerId && a.CreationDate == b.CreationDate;
    }
}
