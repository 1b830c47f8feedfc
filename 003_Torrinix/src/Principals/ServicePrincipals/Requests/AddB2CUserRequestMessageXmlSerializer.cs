/*
 * Extension methods on XmlElement that build AddB2CUserRequestMessage values from the element,
 * from a named child, or as lists. Each overload replaces a null defaultPrefix with "ns" and a
 * null nsmgr with xmlElement.DefaultNamespaceManager() before doing anything else. It then either
 * calls the internal XML constructor, which reads the "request" child under that prefix, or passes
 * the first overload as the callback to GetObjectFromElement or one of its Try and array variants.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.ServicePrincipals.Requests;

public static class AddB2CUserRequestMessageXmlSerializer
{
    /// <summary>
    /// For example, calling this with only an element gives the constructor prefix "ns" and the
    /// element's DefaultNamespaceManager(). A call with prefix "x" and no manager gives "x" and
    /// that same default manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserRequestMessage GetAddB2CUserRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => new global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// The defaults are resolved before the helper call, so GetObjectFromElement receives a
    /// non-null prefix and manager even when the caller passes neither.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserRequestMessage GetAddB2CUserRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddB2CUserRequestMessageFromElement);

    /// <summary>
    /// This matches the overload above except that it calls TryGetObjectFromElement. The prefix and
    /// manager defaults are the same.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserRequestMessage TryGetAddB2CUserRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddB2CUserRequestMessageFromElement);

    /// <summary>
    /// Every array overload in this class requires propertyName, and none of them reads the element
    /// itself as the array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserRequestMessage> GetAddB2CUserRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddB2CUserRequestMessageFromElement);

    /// <summary>
    /// This is the Try counterpart of the array reader, with the same "ns" and
    /// DefaultNamespaceManager fallbacks and the same per-item callback.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<global::Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserRequestMessage> TryGetAddB2CUserRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddB2CUserRequestMessageFromElement);
}
