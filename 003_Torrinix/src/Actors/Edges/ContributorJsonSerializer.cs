/*
 * Builds Contributor records from JSON, each path ending in the internal Contributor(JsonElement)
 * constructor, which this public class makes reachable to other callers. The ActorRole dispatcher
 * calls GetContributor once "r" matches "Actors/Contributor". The property and array overloads
 * reuse the same constructor through the generic helpers of Torrinix.Text.Json.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Edges;

public static class ContributorJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Contributor GetContributor(this JsonElement element)
    {
        return new(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Contributor GetContributor(this JsonElement element,
        string propertyName)
    {
        // The lambda is static, so it captures nothing and needs no closure allocation per call.
        return element.GetObject(propertyName,
            static element => new Contributor(element));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Contributor? TryGetContributor(this JsonElement element,
        string propertyName)
    {
        return element.TryGetObject(propertyName,
            static element => new Contributor(element));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Contributor> GetContributorArray(this JsonElement
            element)
    {
        return element.GetObjectArray(static element => new Contributor(element));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Contributor> GetContributorArray(this JsonElement
            element,
        string propertyName)
    {
        return element.GetObjectArray(propertyName,
            static element => new Contributor(element));
    }

    /// <summary>
    /// Declared nullable, unlike GetContributorArray, so its result needs a null check before use.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Contributor>? TryGetContributorArray(this
        JsonElement element,
        string propertyName)
    {
        return element.TryGetObjectArray(propertyName,
            static element => new Contributor(element));
    }
}
