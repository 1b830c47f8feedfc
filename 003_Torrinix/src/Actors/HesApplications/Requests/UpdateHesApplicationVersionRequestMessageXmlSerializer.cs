/*
 * Extension methods that read UpdateHesApplicationVersionRequestMessage records from DOM
 * XmlElement nodes. A null prefix defaults to "ns", and a null namespace manager is built from the
 * element with "ns" bound to the 2030.5 URN. The element-only method calls the record's internal
 * XML constructor, which reads the nested "request" payload first. The other methods resolve those
 * defaults once per call and give them, with that method as the factory, to shared helpers that
 * read named child elements singly or as lists, in Get and Try forms.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Requests;


public static class UpdateHesApplicationVersionRequestMessageXmlSerializer
{
    /// <summary>
    /// Default prefix; DefaultNamespaceManager binds it to _namespace, so the two values go
    /// together.
    /// </summary>
    private const string _prefix = "ns";
    /// <summary>
    /// The same URN used in the record's XmlType attribute and in the start element written by
    /// ToXmlAsync.
    /// </summary>
    private const string _namespace = "urn:ieee:std:2030.5:ns";

    #region Get Nested Xml Methods

    /// <summary>
    /// Parses xmlElement as the request message itself. Example: called with no optional arguments,
    /// the constructor gets prefix "ns" and a new manager mapping "ns" to _namespace.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationVersionRequestMessage GetUpdateHesApplicationVersionRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new UpdateHesApplicationVersionRequestMessage(xmlElement, defaultPrefix ?? _prefix, nsmgr ?? xmlElement.DefaultNamespaceManager(_prefix, _namespace));

    /// <summary>
    /// Finds the child named propertyName through GetObjectFromElement, passing the resolved prefix
    /// and manager and the overload above as factory; the result type is nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationVersionRequestMessage? GetUpdateHesApplicationVersionRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement
            .GetObjectFromElement(
                propertyName,
                defaultPrefix ?? _prefix,
                nsmgr ?? xmlElement.DefaultNamespaceManager(_prefix, _namespace),
                GetUpdateHesApplicationVersionRequestMessageFromElement);

    /// <summary>
    /// TryGetObjectFromElement counterpart with the same defaults and factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationVersionRequestMessage? TryGetUpdateHesApplicationVersionRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement
            .TryGetObjectFromElement(
                propertyName,
                defaultPrefix ?? _prefix,
                nsmgr ?? xmlElement.DefaultNamespaceManager(_prefix, _namespace),
                GetUpdateHesApplicationVersionRequestMessageFromElement);

    /// <summary>
    /// Reads a list of request messages under propertyName; the item type is nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesApplicationVersionRequestMessage?> GetUpdateHesApplicationVersionRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement
            .GetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? _prefix,
                nsmgr ?? xmlElement.DefaultNamespaceManager(_prefix, _namespace),
                GetUpdateHesApplicationVersionRequestMessageFromElement);

    /// <summary>
    /// Try counterpart of the list reader, with the same defaults and factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesApplicationVersionRequestMessage?> TryGetUpdateHesApplicationVersionRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement
            .TryGetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? _prefix,
                nsmgr ?? xmlElement.DefaultNamespaceManager(_prefix, _namespace),
                GetUpdateHesApplicationVersionRequestMessageFromElement);
    #endregion
}
