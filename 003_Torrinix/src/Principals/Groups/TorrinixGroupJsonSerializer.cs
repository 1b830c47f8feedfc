/*
 * Turns JsonElement values into TorrinixGroup instances, singly or as lists.
 * GetTorrinixGroup(element) calls the internal constructor. The named-property, Try and array
 * methods pass that reader as a delegate to the shared GetObject, TryGetObject, GetObjectArray and
 * TryGetObjectArray helpers. One internal method also builds a TorrinixGroupController from an
 * element.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Groups;

/// <summary>
/// These are extension readers that build TorrinixGroup from JsonElement values. They are the entry
/// points that reach the internal JSON constructor.
/// </summary>
[SuppressMessage("ReSharper", "InconsistentNaming")]
public static  class TorrinixGroupJsonSerializer
{

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixGroup GetTorrinixGroup(this JsonElement element ) => new TorrinixGroup(element);
    /// <summary>
    /// The value under propertyName reaches the constructor, not element itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixGroup GetTorrinixGroup(this JsonElement element, string  propertyName  ) => element.GetObject(propertyName, GetTorrinixGroup);
    /// <summary>
    /// Same lookup as the method above, with a nullable result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixGroup? TryGetTorrinixGroup(this JsonElement element, string  propertyName) => element.TryGetObject(propertyName,GetTorrinixGroup);

    /// <summary>
    /// Element itself is treated as the array, with no property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixGroup> GetTorrinixGroupArray(this JsonElement element ) => element.GetObjectArray( GetTorrinixGroup);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixGroup> GetTorrinixGroupArray(this JsonElement element, string  propertyName  ) => element.GetObjectArray( propertyName, GetTorrinixGroup);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixGroup>? TryGetTorrinixGroupArray(this JsonElement element, string  propertyName) => element.TryGetObjectArray(propertyName, GetTorrinixGroup);

    /// <summary>
    /// The method is internal, so only code in the same assembly can build a controller from JSON
    /// this way.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining)]
    internal static TorrinixGroupController GetTorrinixGroupController(this JsonElement element ) => new TorrinixGroupController(element);
}
