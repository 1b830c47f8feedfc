/*
 * Provides JSON and XML extension methods that build Device values, with the same names, overloads
 * and "ns" defaults as the helpers in Torrinix.Actors.Edges. Here Device is resolved within
 * Torrinix.Actors.Groups.Edges and its imports, which do not include Torrinix.Actors.Edges.
 * Because the two files use different namespaces, the matching static class names do not clash.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Groups.Edges;

using Graph;
using Text.Json;

/// <summary>
/// Each JSON path builds through GetDevice(element); the other overloads pass it as a static
/// allocator, and the Try forms return nullable results.
/// </summary>
public static class DeviceJsonSerializer {
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static Device GetDevice(this JsonElement element) => new(json: element);
    
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static Device GetDevice(this JsonElement element, string propertyName) 
        => element.GetObject(propertyName: propertyName, allocator: static e => e.GetDevice());

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static Device? TryGetDevice(this JsonElement element, string propertyName) 
        => element.TryGetObject(propertyName: propertyName, allocator: static e => e.GetDevice());

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element) 
        => element.GetObjectArray(allocator: static e => e.GetDevice());
    
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element, string propertyName) 
        => element.GetObjectArray(propertyName: propertyName, allocator: static e => e.GetDevice());

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Device>? TryGetDeviceArray(this JsonElement element, string propertyName) 
        => element.TryGetObjectArray(propertyName: propertyName, allocator: static e => e.GetDevice());
}

/// <summary>
/// Every overload except the first passes GetDeviceFromElement as the per-element factory, after
/// resolving the defaults.
/// </summary>
public static class DeviceXmlSerializer {
    /// <summary>
    /// With no prefix or manager given, this uses "ns" and a manager from
    /// DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns").
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static Device GetDeviceFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static Device GetDeviceFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetDeviceFromElement);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static Device? TryGetDeviceFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetDeviceFromElement);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Device> GetDeviceArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetDeviceFromElement);

    /// <summary>
    /// The array Try form returns a nullable list instead of a list; the ?? defaults are evaluated
    /// before the helper runs, as in the other overloads.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Device>? TryGetDeviceArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetDeviceFromElement);
}
