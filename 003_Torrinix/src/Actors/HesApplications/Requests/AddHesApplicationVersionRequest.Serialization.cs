/*
 * Provides extension methods that turn JSON and XML elements into AddHesApplicationVersionRequest
 * objects, either singly, by property name, or as lists. Every overload funnels into one
 * element-level reader, the request's JsonElement or XmlElement constructor. The property and
 * array helpers pass that reader as a delegate to the shared GetObject and TryGetObject families,
 * so the parsing logic lives in one place. The Get and TryGet pairs differ only in that the TryGet
 * forms are declared with nullable results. On the XML side a missing prefix becomes "ns", and a
 * missing namespace manager becomes one bound to the IEEE 2030.5 namespace.
 */
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Messaging;
using System.Text.Json;
using System.Xml;
using System.Collections.Immutable;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests;

[JsonGenerateSerializer]
public static partial class AddHesApplicationVersionRequestJsonSerializer
{
    /// <summary>
    /// Treats the element itself as the request object; the other JSON helpers pass this method as
    /// their per-object converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionRequest GetAddHesApplicationVersionRequest(this JsonElement element)
        => new AddHesApplicationVersionRequest(element);

    /// <summary>
    /// Looks up propertyName on the element and converts the object found there with the
    /// single-element reader above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionRequest GetAddHesApplicationVersionRequest(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetAddHesApplicationVersionRequest);

    /// <summary>
    /// Same lookup as the previous method, but declared with a nullable result for properties that
    /// may be absent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionRequest? TryGetAddHesApplicationVersionRequest(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetAddHesApplicationVersionRequest);

    /// <summary>
    /// Treats the element itself as an array and converts each item with the single-element reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHesApplicationVersionRequest> GetAddHesApplicationVersionRequestArray(this JsonElement element)
        => element.GetObjectArray(GetAddHesApplicationVersionRequest);

    /// <summary>
    /// Takes the array from the named property, converting every entry with the single-element
    /// reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHesApplicationVersionRequest> GetAddHesApplicationVersionRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetAddHesApplicationVersionRequest);

    /// <summary>
    /// Nullable-result form of the named-array reader, for an optional array property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHesApplicationVersionRequest>? TryGetAddHesApplicationVersionRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetAddHesApplicationVersionRequest);
}

[XmlGenerateSerializer]
public static partial class AddHesApplicationVersionRequestXmlSerializer
{
    /// <summary>
    /// The defaults are built only when the caller passes null. For example, a call with no
    /// optional arguments reads with prefix "ns" mapped to the 2030.5 URN.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionRequest GetAddHesApplicationVersionRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new AddHesApplicationVersionRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Resolves the same defaults first, then hands propertyName and the single-element reader to
    /// GetObjectFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionRequest GetAddHesApplicationVersionRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement<AddHesApplicationVersionRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionRequestFromElement);

    /// <summary>
    /// Same as the previous overload but with a nullable result, for an optional child element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionRequest? TryGetAddHesApplicationVersionRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement<AddHesApplicationVersionRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionRequestFromElement);

    /// <summary>
    /// Collects the named elements into a list, converting each with the single-element reader and
    /// the resolved defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHesApplicationVersionRequest> GetAddHesApplicationVersionRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement<AddHesApplicationVersionRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionRequestFromElement);

    /// <summary>
    /// Nullable-result form of the list reader, for an optional repeated element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHesApplicationVersionRequest>? TryGetAddHesApplicationVersionRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement<AddHesApplicationVersionRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionRequestFromElement);
}
