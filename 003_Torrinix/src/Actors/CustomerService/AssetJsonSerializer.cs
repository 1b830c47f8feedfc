/*
 * Extension methods that turn a JsonElement into an Asset or a list of Assets. The plain GetAsset
 * calls the Asset JSON constructor directly. The other methods pass that overload as the factory
 * to the shared Torrinix object and array helpers, which find the named property. The Try variants
 * return a nullable result, while the Get variants return a non-nullable one.
 */
using Torrinix.Text.Json;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.CustomerService;

public static class AssetJsonSerializer
{
    /// <summary>
    /// Reads the element itself as an Asset; this is the factory that every other method here hands
    /// to the helpers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Asset GetAsset(this JsonElement element) => new Asset(element);

    /// <summary>
    /// Finds the named property and builds an Asset from it through the GetAsset factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Asset GetAsset(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAsset);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Asset? TryGetAsset(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAsset);

    /// <summary>
    /// Reads the element itself as an array, building one Asset per item with GetAsset.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Asset> GetAssetArray(this JsonElement element) => element.GetObjectArray(GetAsset);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Asset> GetAssetArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAsset);

    /// <summary>
    /// The nullable form of the named-array read; the result type allows null where GetAssetArray's
    /// does not.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Asset>? TryGetAssetArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAsset);
}
