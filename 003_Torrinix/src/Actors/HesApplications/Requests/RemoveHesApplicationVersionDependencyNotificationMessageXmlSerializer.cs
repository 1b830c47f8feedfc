/*
 * Extension methods that read RemoveHesApplicationVersionDependencyNotificationMessage records
 * from DOM XmlElement nodes. Every method fills missing arguments the same way: a null prefix
 * becomes "ns", and a null namespace manager is built from the element with "ns" bound to the
 * 2030.5 namespace URN. The element-only method calls the record's internal XML constructor. The
 * others pass the resolved prefix, the manager and that method to shared helpers that find named
 * child elements, singly or as lists, in Get and Try forms.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Requests;


public static class RemoveHesApplicationVersionDependencyNotificationMessageXmlSerializer
{
    /// <summary>
    /// Prefix used when the caller gives none; DefaultNamespaceManager binds it to _namespace, so
    /// the two values travel together.
    /// </summary>
    private const string _prefix = "ns";
    /// <summary>
    /// The same URN that the message records below declare in XmlType and write in ToXmlAsync.
    /// </summary>
    private const string _namespace = "urn:ieee:std:2030.5:ns";

    #region Get Nested Xml Methods

    /// <summary>
    /// Parses xmlElement as the message itself. Example: with both optional arguments omitted, the
    /// constructor receives prefix "ns" and a manager created from xmlElement through
    /// DefaultNamespaceManager("ns", _namespace).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionDependencyNotificationMessage GetRemoveHesApplicationVersionDependencyNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new RemoveHesApplicationVersionDependencyNotificationMessage(xmlElement, defaultPrefix ?? _prefix, nsmgr ?? xmlElement.DefaultNamespaceManager(_prefix, _namespace));

    /// <summary>
    /// Finds the child named propertyName through GetObjectFromElement; the prefix and manager are
    /// resolved once in this call and handed to the helper along with the element overload above as
    /// factory, and the result type is nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionDependencyNotificationMessage? GetRemoveHesApplicationVersionDependencyNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement
            .GetObjectFromElement(
                propertyName,
                defaultPrefix ?? _prefix,
                nsmgr ?? xmlElement.DefaultNamespaceManager(_prefix, _namespace),
                GetRemoveHesApplicationVersionDependencyNotificationMessageFromElement);

    /// <summary>
    /// TryGetObjectFromElement counterpart of the previous method, using the same defaults and
    /// factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionDependencyNotificationMessage? TryGetRemoveHesApplicationVersionDependencyNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement
            .TryGetObjectFromElement(
                propertyName,
                defaultPrefix ?? _prefix,
                nsmgr ?? xmlElement.DefaultNamespaceManager(_prefix, _namespace),
                GetRemoveHesApplicationVersionDependencyNotificationMessageFromElement);

    /// <summary>
    /// Reads a list of child objects under propertyName; the list's item type is nullable, so null
    /// entries are allowed by the signature.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveHesApplicationVersionDependencyNotificationMessage?> GetRemoveHesApplicationVersionDependencyNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement
            .GetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? _prefix,
                nsmgr ?? xmlElement.DefaultNamespaceManager(_prefix, _namespace),
                GetRemoveHesApplicationVersionDependencyNotificationMessageFromElement);

    /// <summary>
    /// Try counterpart of the list reader, with the same defaults and factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveHesApplicationVersionDependencyNotificationMessage?> TryGetRemoveHesApplicationVersionDependencyNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement
            .TryGetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? _prefix,
                nsmgr ?? xmlElement.DefaultNamespaceManager(_prefix, _namespace),
                GetRemoveHesApplicationVersionDependencyNotificationMessageFromElement);
    #endregion
}
