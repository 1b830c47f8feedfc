/*
 * Extension methods that turn JSON elements and XML elements into
 * UserPushNotificationConfigRequest values, one at a time or as lists. The single-element
 * overloads call the type's constructors directly. The named-property and array overloads hand
 * those single-element overloads to shared helpers as factories. On the XML side, null arguments
 * default to prefix "ns" and a namespace manager that binds "ns" to urn:ieee:std:2030.5:ns.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Principals.Users;

public static class UserPushNotificationConfigRequestJsonSerializer
{
    /// <summary>
    /// Reads the whole element through the type's JsonElement constructor, with no property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationConfigRequest GetUserPushNotificationConfigRequest(this JsonElement element) => new(element);

    /// <summary>
    /// GetObject finds the named property and passes it to the overload above as the factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationConfigRequest GetUserPushNotificationConfigRequest(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetUserPushNotificationConfigRequest);

    /// <summary>
    /// Non-nullable return type. Missing-property behaviour comes from TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationConfigRequest TryGetUserPushNotificationConfigRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetUserPushNotificationConfigRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationConfigRequest> GetUserPushNotificationConfigRequestArray(this JsonElement element) => element.GetObjectArray(GetUserPushNotificationConfigRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationConfigRequest> GetUserPushNotificationConfigRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetUserPushNotificationConfigRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationConfigRequest> TryGetUserPushNotificationConfigRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetUserPushNotificationConfigRequest);
}

public static class UserPushNotificationConfigRequestXmlSerializer
{
    /// <summary>
    /// The fallback manager binds "ns" to urn:ieee:std:2030.5:ns explicitly, so the default prefix
    /// "ns" resolves to that namespace when looking up child elements. A caller who supplies its
    /// own prefix should also supply a manager that defines that prefix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationConfigRequest GetUserPushNotificationConfigRequestFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement,
            defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The resolved prefix and manager are passed to GetObjectFromElement together with the
    /// single-element overload, so the found element is read with the same namespace setup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationConfigRequest GetUserPushNotificationConfigRequestFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetUserPushNotificationConfigRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationConfigRequest TryGetUserPushNotificationConfigRequestFromElement(
        this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetUserPushNotificationConfigRequestFromElement);

    /// <summary>
    /// Array form of the named lookup. Each item goes through
    /// GetUserPushNotificationConfigRequestFromElement with the same defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationConfigRequest> GetUserPushNotificationConfigRequestArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName,
        defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetUserPushNotificationConfigRequestFromElement);

    /// <summary>
    /// Tolerant array form. What it returns when the property is absent is decided by
    /// TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationConfigRequest>
        TryGetUserPushNotificationConfigRequestArrayFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetUserPushNotificationConfigRequestFromElement);
}
