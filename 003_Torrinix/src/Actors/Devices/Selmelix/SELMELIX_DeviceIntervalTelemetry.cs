/*
 * Turns JSON and XML into SelmelixDeviceIntervalTelemetry objects through extension methods on
 * JsonElement and XmlElement. Each overload either calls a telemetry constructor directly or
 * passes one of these constructor-calling methods, as a delegate, to a shared helper that finds a
 * named property or array and applies it. On the XML side, an omitted prefix becomes "ns" and an
 * omitted namespace manager is taken from the element itself, before any helper or constructor
 * runs.
 */
using Torrinix.Graph;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System.Xml.Serialization;
using System.Xml;
namespace Torrinix.Actors.Devices.Selmelix;
/// <summary>
/// Each reader feeds GetSelmelixDeviceIntervalTelemetry into the shared JsonElement helpers, so every
/// lookup, single or array, builds objects through the same constructor.
/// </summary>
public static class SelmelixDeviceIntervalTelemetryJsonSerializer
{
    /// <summary>
    /// Base case: the element itself is the telemetry object, so it goes straight to the
    /// constructor; the other JSON overloads pass this method as their factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceIntervalTelemetry GetSelmelixDeviceIntervalTelemetry(this System.Text.Json.JsonElement element)
        => new SelmelixDeviceIntervalTelemetry(element);
    /// <summary>
    /// Looks up propertyName through GetObject and builds the result from that child with the
    /// one-argument overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceIntervalTelemetry GetSelmelixDeviceIntervalTelemetry(this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetSelmelixDeviceIntervalTelemetry);
    /// <summary>
    /// Same lookup as the overload above, but routed through TryGetObject, so a missing property is
    /// handled however that helper handles it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceIntervalTelemetry TryGetSelmelixDeviceIntervalTelemetry(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetSelmelixDeviceIntervalTelemetry);
    /// <summary>
    /// The element itself is passed to GetObjectArray as the array, with the single-object factory
    /// applied to its entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixDeviceIntervalTelemetry> GetSelmelixDeviceIntervalTelemetryArray(this System.Text.Json.JsonElement element)
        => element.GetObjectArray(GetSelmelixDeviceIntervalTelemetry);
    /// <summary>
    /// Named-array form: GetObjectArray receives propertyName as well as the factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixDeviceIntervalTelemetry> GetSelmelixDeviceIntervalTelemetryArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetSelmelixDeviceIntervalTelemetry);
    /// <summary>
    /// Try variant of the named-array lookup, through TryGetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixDeviceIntervalTelemetry> TryGetSelmelixDeviceIntervalTelemetryArray(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSelmelixDeviceIntervalTelemetry);
}
/// <summary>
/// XML counterpart of the JSON readers; each member passes
/// GetSelmelixDeviceIntervalTelemetryFromElement as its factory.
/// </summary>
public static class SelmelixDeviceIntervalTelemetryXmlSerializer
{
    /// <summary>
    /// The constructor is never given a null prefix, because a missing one becomes "ns"; a missing
    /// manager is replaced by xmlElement.DefaultNamespaceManager().
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceIntervalTelemetry GetSelmelixDeviceIntervalTelemetryFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new SelmelixDeviceIntervalTelemetry(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    /// <summary>
    /// The defaults are resolved before GetObjectFromElement is called, so the helper receives
    /// concrete values; calling with only propertyName uses prefix "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceIntervalTelemetry GetSelmelixDeviceIntervalTelemetryFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDeviceIntervalTelemetryFromElement);
    /// <summary>
    /// Try variant of the named lookup, with the same default resolution.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceIntervalTelemetry TryGetSelmelixDeviceIntervalTelemetryFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDeviceIntervalTelemetryFromElement);
    /// <summary>
    /// Named-array lookup; prefix and manager are defaulted exactly as in the single-object
    /// overloads.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixDeviceIntervalTelemetry> GetSelmelixDeviceIntervalTelemetryArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDeviceIntervalTelemetryFromElement);
    /// <summary>
    /// Try variant of the array lookup, through TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixDeviceIntervalTelemetry> TryGetSelmelixDeviceIntervalTelemetryArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDeviceIntervalTelemetryFromElement);
}
