/*
 * Provides extension readers that rebuild PrincipalRoleSynchronizationNotificationMessage
 * instances from JSON and XML. The JSON reader without a property name calls the type's
 * JsonElement constructor directly. The JSON property and array readers wrap that call in a static
 * lambda and pass it to the generic GetObject, TryGetObject, GetObjectArray and TryGetObjectArray
 * helpers. The XML readers do the same with the XmlElement constructor, after replacing a null
 * prefix with "ns" and a null namespace manager with one built for the fixed namespace URI.
 */
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using JetBrains.Annotations;
using static System.Xml.XmlSerializationExtensions;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// The Try overloads differ from the Get overloads only in which generic helper they call. How a
/// missing property is handled is left to that helper.
/// </summary>
public static class PrincipalRoleSynchronizationNotificationMessageJsonSerializer
{
    /// <summary>
    /// This is the single construction point for JSON. Every other overload in this class ends up
    /// here for each object it reads.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static PrincipalRoleSynchronizationNotificationMessage GetPrincipalRoleSynchronizationNotificationMessage(
        this System.Text.Json.JsonElement element)
        => new(element);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static PrincipalRoleSynchronizationNotificationMessage GetPrincipalRoleSynchronizationNotificationMessage(
        this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObject(propertyName, static e => e.GetPrincipalRoleSynchronizationNotificationMessage());

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static PrincipalRoleSynchronizationNotificationMessage TryGetPrincipalRoleSynchronizationNotificationMessage(
        this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static e => e.GetPrincipalRoleSynchronizationNotificationMessage());

    /// <summary>
    /// With no property name, the element itself is handed to GetObjectArray, and each item is
    /// built through the element-only reader.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<PrincipalRoleSynchronizationNotificationMessage> GetPrincipalRoleSynchronizationNotificationMessageArray(
        this System.Text.Json.JsonElement element)
        => element.GetObjectArray(static e => e.GetPrincipalRoleSynchronizationNotificationMessage());

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<PrincipalRoleSynchronizationNotificationMessage> GetPrincipalRoleSynchronizationNotificationMessageArray(
        this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static e => e.GetPrincipalRoleSynchronizationNotificationMessage());

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<PrincipalRoleSynchronizationNotificationMessage> TryGetPrincipalRoleSynchronizationNotificationMessageArray(
        this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static e => e.GetPrincipalRoleSynchronizationNotificationMessage());
}

/// <summary>
/// Each overload resolves the prefix and namespace manager defaults before delegating, so the
/// generic helpers always receive non-null values.
/// </summary>
public static class PrincipalRoleSynchronizationNotificationMessageXmlSerializer
{
    /// <summary>
    /// A null defaultPrefix becomes "ns". A null nsmgr becomes a manager built from "ns" and the
    /// namespace URI, whatever prefix was passed, so a caller using another prefix should supply a
    /// matching manager.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static PrincipalRoleSynchronizationNotificationMessage GetPrincipalRoleSynchronizationNotificationMessageFromElement(
        this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The element-only reader above is passed as a method group, so each element that
    /// GetObjectFromElement finds is built with the resolved prefix and manager.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static PrincipalRoleSynchronizationNotificationMessage GetPrincipalRoleSynchronizationNotificationMessageFromElement(
        this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetPrincipalRoleSynchronizationNotificationMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static PrincipalRoleSynchronizationNotificationMessage TryGetPrincipalRoleSynchronizationNotificationMessageFromElement(
        this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetPrincipalRoleSynchronizationNotificationMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<PrincipalRoleSynchronizationNotificationMessage> GetPrincipalRoleSynchronizationNotificationMessageArrayFromElement(
        this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetPrincipalRoleSynchronizationNotificationMessageFromElement);

    /// <summary>
    /// This is the array counterpart of the Try overload above, and it builds each element with the
    /// same element-only reader.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<PrincipalRoleSynchronizationNotificationMessage> TryGetPrincipalRoleSynchronizationNotificationMessageArrayFromElement(
        this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetPrincipalRoleSynchronizationNotificationMessageFromElement);
}
