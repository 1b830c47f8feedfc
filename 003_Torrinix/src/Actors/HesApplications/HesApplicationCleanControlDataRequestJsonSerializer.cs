using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Json serializer for <see cref="HesApplicationCleanControlDataRequest"/>.
/// </summary>
public static class HesApplicationCleanControlDataRequestJsonSerializer
{
    /// <summary>
    /// Gets <see cref="HesApplicationCleanControlDataRequest"/> from json element.
    /// </summary>
    /// <param name="element">Element to extract value from.</param>
    /// <remarks>WARNING: when using this method manually, make sure you pass all the required parameters.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationCleanControlDataRequest GetHesApplicationCleanControlDataRequest(this System.Text.Json.JsonElement element)
    {
        // Reads the element itself, not a named child; the element must already be the request
        // object.
        return new HesApplicationCleanControlDataRequest(element);
    }

    /// <summary>
    /// Gets <see cref="HesApplicationCleanControlDataRequest"/> from json element.
    /// </summary>
    /// <param name="element">Element to extract value from.</param>
    /// <param name="propertyName">Name of property.</param>
    /// <remarks>WARNING: when using this method manually, make sure you pass all the required parameters.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationCleanControlDataRequest GetHesApplicationCleanControlDataRequest(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Same request read from the property with this name inside the element; the Get form is
        // for a property the caller expects to be there.
        return element.GetObject(propertyName, static (System.Text.Json.JsonElement x) => x.GetHesApplicationCleanControlDataRequest());
    }

    /// <summary>
    /// Gets <see cref="HesApplicationCleanControlDataRequest"/> from json element.
    /// </summary>
    /// <param name="element">Element to extract value from.</param>
    /// <param name="propertyName">Name of property.</param>
    /// <remarks>WARNING: when using this method manually, make sure you pass all the required parameters.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationCleanControlDataRequest? TryGetHesApplicationCleanControlDataRequest(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Try form of the named-property read; it returns null instead of a request when nothing
        // is found.
        return element.TryGetObject(propertyName, static (System.Text.Json.JsonElement x) => x.GetHesApplicationCleanControlDataRequest());
    }

    /// <summary>
    /// Gets array of <see cref="HesApplicationCleanControlDataRequest"/> from json element.
    /// </summary>
    /// <param name="element">Element to extract value from.</param>
    /// <remarks>WARNING: when using this method manually, make sure you pass all the required parameters.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationCleanControlDataRequest> GetHesApplicationCleanControlDataRequestArray(this System.Text.Json.JsonElement element)
    {
        // Each array item goes through the same single-object reader, so items have the same
        // "data" handling as one request.
        return element.GetObjectArray(static (System.Text.Json.JsonElement x) => x.GetHesApplicationCleanControlDataRequest());
    }

    /// <summary>
    /// Gets array of <see cref="HesApplicationCleanControlDataRequest"/> from json element.
    /// </summary>
    /// <param name="element">Element to extract value from.</param>
    /// <param name="propertyName">Name of property.</param>
    /// <remarks>WARNING: when using this method manually, make sure you pass all the required parameters.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationCleanControlDataRequest> GetHesApplicationCleanControlDataRequestArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Reads the array from the named property, converting every item with the single-object
        // reader.
        return element.GetObjectArray(propertyName, static (System.Text.Json.JsonElement x) => x.GetHesApplicationCleanControlDataRequest());
    }

    /// <summary>
    /// Gets array of <see cref="HesApplicationCleanControlDataRequest"/> from json element.
    /// </summary>
    /// <param name="element">Element to extract value from.</param>
    /// <param name="propertyName">Name of property.</param>
    /// <remarks>WARNING: when using this method manually, make sure you pass all the required parameters.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationCleanControlDataRequest>? TryGetHesApplicationCleanControlDataRequestArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Try form of the array read; it returns null rather than a list when nothing is found.
        return element.TryGetObjectArray(propertyName, static (System.Text.Json.JsonElement x) => x.GetHesApplicationCleanControlDataRequest());
    }
}
