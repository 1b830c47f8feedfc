/*
 * Extension methods that read request errors from XML elements. The first overload builds a
 * RequestError directly from an element, and the property-name overloads pass it as the factory to
 * the generic element helpers for required, optional and array lookups.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph;

public static class RequestErrorXmlSerializer
{
    /// <summary>
    /// When nsmgr is null, a default namespace manager is made for the prefix, falling back to
    /// "ns". For example, a null prefix yields a manager for "ns" while RequestError still receives
    /// null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IRequestError GetRequestErrorFromElement(this XmlElement xmlElement, string propertyPrefix = "ns",
        XmlNamespaceManager nsmgr = null) =>
        new RequestError(xmlElement, propertyPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(propertyPrefix ?? "ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IRequestError GetRequestErrorFromElement(this XmlElement xmlElement, string propertyName, string propertyPrefix,
        XmlNamespaceManager nsmgr) =>
        xmlElement.GetObjectFromElement(propertyName, propertyPrefix, nsmgr, GetRequestErrorFromElement);

    /// <summary>
    /// Same lookup as the required form above, but typed to return a nullable result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IRequestError? TryGetRequestErrorFromElement(this XmlElement xmlElement, string propertyName, string propertyPrefix,
        XmlNamespaceManager nsmgr) =>
        xmlElement.TryGetObjectFromElement(propertyName, propertyPrefix, nsmgr, GetRequestErrorFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ImmutableArray<IRequestError> GetRequestErrorArrayFromElement(this XmlElement xmlElement, string propertyName,
        string propertyPrefix, XmlNamespaceManager nsmgr) =>
        xmlElement.GetObjectArrayFromElement(propertyName, propertyPrefix, nsmgr, GetRequestErrorFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ImmutableArray<IRequestError>? TryGetRequestErrorArrayFromElement(this XmlElement xmlElement, string propertyName,
        string defaultNamespace,
        XmlNamespaceManager nsmgr) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultNamespace, nsmgr, GetRequestErrorFromElement);
}
