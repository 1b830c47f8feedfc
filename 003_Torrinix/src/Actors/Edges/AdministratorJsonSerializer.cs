/*
 * Builds Administrator records from JSON, each path ending in the internal
 * Administrator(JsonElement) constructor, which this public class makes reachable to other
 * callers. The ActorRole dispatcher calls GetAdministrator once "r" has matched
 * "Actors/Administrator". The property and array overloads reuse the same constructor through the
 * generic helpers.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Edges;

public static class AdministratorJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Administrator GetAdministrator(this JsonElement element)
    {
        return new(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Administrator GetAdministrator(this JsonElement element,
        string propertyName)
    {
        // The lambda is static, so it captures nothing and needs no closure allocation per call.
        return element.GetObject(propertyName,
            static element => new Administrator(element));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Administrator? TryGetAdministrator(this JsonElement element,
        string propertyName)
    {
        return element.TryGetObject(propertyName,
            static element => new Administrator(element));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Administrator> GetAdministratorArray(this JsonElement
            element)
    {
        return element.GetObjectArray(static element => new Administrator(element));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Administrator> GetAdministratorArray(this JsonElement
            element,
        string propertyName)
    {
        return element.GetObjectArray(propertyName,
            static element => new Administrator(element));
    }

    /// <summary>
    /// Only the Try forms declare a nullable list, so a caller must null-check their result but not
    /// that of GetAdministratorArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Administrator>? TryGetAdministratorArray(this
        JsonElement element,
        string propertyName)
    {
        return element.TryGetObjectArray(propertyName,
            static element => new Administrator(element));
    }
}
