/*
 * Defines the five data value types a push notification parameter can carry, with values 0 to 4,
 * and two sets of extension methods that read the enum from JSON and from XML elements or
 * attributes. Every reader is a one-line forward to a generic string-enum helper with this enum as
 * its type argument. The XmlEnum names equal the member names, so XML text "Float" corresponds to
 * value 2. PushNotificationDataParam's JSON and XML constructors call the property-name overloads
 * with "actionType" to fill ActionType.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Text.Json;
namespace Torrinix.Providers.PushNotification;

/// <summary>
/// The type of a data value attached to a push notification.
/// </summary>
public enum PushNotificationDataParamType
{
    /// <summary>
    /// A Boolean value is being provided
    /// </summary>
    [XmlEnum("Boolean")]
    Boolean = 0,
    /// <summary>
    /// A string value is being provided
    /// </summary>
    [XmlEnum("String")]
    String = 1,
    /// <summary>
    /// A float value is being provided
    /// </summary>
    [XmlEnum("Float")]
    Float = 2,
    /// <summary>
    /// A double value is being provided
    /// </summary>
    [XmlEnum("Double")]
    Double = 3,
    /// <summary>
    /// An int value is being provided
    /// </summary>
    [XmlEnum("Int")]
    Int = 4,
}

/// <summary>
/// JSON readers for the enum, pairing single values, nullable lookups and arrays with or without a
/// property name.
/// </summary>
public static class PushNotificationDataParamTypeJsonSerializer
{
    /// <summary>
    /// Reads the element itself as the value, with no property lookup, so it suits an array item or
    /// an element the caller has already reached.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDataParamType GetPushNotificationDataParamType(this JsonElement element) =>
        element.GetStringEnum<PushNotificationDataParamType>();

    /// <summary>
    /// Looks up propertyName on the element first; PushNotificationDataParam(JsonElement) calls
    /// this with "actionType".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDataParamType GetPushNotificationDataParamType(this JsonElement element,
        string propertyName) =>
        element.GetStringEnum<PushNotificationDataParamType>(propertyName);

    /// <summary>
    /// The nullable return lets a caller tell no result apart from Boolean, which is 0 and so the
    /// enum's default value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDataParamType? TryGetPushNotificationDataParamType(this JsonElement element,
        string propertyName) =>
        element.TryGetStringEnum<PushNotificationDataParamType>(propertyName);

    /// <summary>
    /// Treats the element itself as the array, with no property lookup first.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDataParamType> GetPushNotificationDataParamTypeArray(
        this JsonElement element) =>
        element.GetStringEnumArray<PushNotificationDataParamType>();

    /// <summary>
    /// Reads the array held under propertyName on the element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDataParamType> GetPushNotificationDataParamTypeArray(
        this JsonElement element, string propertyName) =>
        element.GetStringEnumArray<PushNotificationDataParamType>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDataParamType> TryGetPushNotificationDataParamTypeArray(
        this JsonElement element, string propertyName) =>
        element.TryGetStringEnumArray<PushNotificationDataParamType>(propertyName);
}

/// <summary>
/// XML readers for the enum. Every overload with a prefix replaces a null defaultPrefix with "ns"
/// but passes nsmgr through unchanged, unlike the PushNotification XML readers, which also build a
/// default namespace manager when none is given.
/// </summary>
public static class PushNotificationDataParamTypeXmlSerializer
{
    /// <summary>
    /// Reads the enum from this element's own content; it takes no prefix or namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDataParamType GetPushNotificationDataParamTypeFromElement(
        this global::System.Xml.XmlElement element) =>
        element.GetStringEnumFromElement<PushNotificationDataParamType>();

    /// <summary>
    /// Finds the child element named propertyName through defaultPrefix and nsmgr;
    /// PushNotificationDataParam's XML constructor calls this with "actionType".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDataParamType GetPushNotificationDataParamTypeFromElement(
        this global::System.Xml.XmlElement element, 
        string propertyName, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr)  =>
        element.GetStringEnumFromElement<PushNotificationDataParamType>(propertyName, defaultPrefix ?? "ns", nsmgr);
    
    /// <summary>
    /// Nullable like its JSON counterpart, so no result stays distinct from Boolean (0).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDataParamType? TryGetPushNotificationDataParamTypeFromElement(
        this global::System.Xml.XmlElement element,
        string propertyName, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr)  =>
        element.TryGetStringEnumFromElement<PushNotificationDataParamType>(propertyName, defaultPrefix ?? "ns", nsmgr);
    
    /// <summary>
    /// Array form of the child-element lookup, using the same prefix and namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDataParamType> GetPushNotificationDataParamTypeArrayFromElement(
        this global::System.Xml.XmlElement element,
        string propertyName, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr)  =>
        element.GetStringEnumArrayFromElement<PushNotificationDataParamType>(propertyName, defaultPrefix ?? "ns", nsmgr);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDataParamType> TryGetPushNotificationDataParamTypeArrayFromElement(
        this global::System.Xml.XmlElement element,
        string propertyName, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr)  =>
        element.TryGetStringEnumArrayFromElement<PushNotificationDataParamType>(propertyName, defaultPrefix ?? "ns", nsmgr);


    /// <summary>
    /// Attribute variants read an attribute named propertyName on the element instead of a child
    /// element, with the same prefix fallback.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDataParamType GetPushNotificationDataParamTypeFromAttribute(
        this global::System.Xml.XmlElement element, 
        string propertyName, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr)  =>
        element.GetStringEnumFromAttribute<PushNotificationDataParamType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Nullable form of the attribute read, keeping no result distinct from Boolean (0).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDataParamType? TryGetPushNotificationDataParamTypeFromAttribute(
        this global::System.Xml.XmlElement element,
        string propertyName, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr)  =>
        element.TryGetStringEnumFromAttribute<PushNotificationDataParamType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        
    /// <summary>
    /// Array form of the attribute read.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDataParamType> GetPushNotificationDataParamTypeArrayFromAttribute(
        this global::System.Xml.XmlElement element,
        string propertyName, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr)  =>
        element.GetStringEnumArrayFromAttribute<PushNotificationDataParamType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Try form of the array attribute read; its return type is not nullable, unlike the
    /// single-value Try methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDataParamType> TryGetPushNotificationDataParamTypeArrayFromAttribute(
        this global::System.Xml.XmlElement element,
        string propertyName, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr)  =>
        element.TryGetStringEnumArrayFromAttribute<PushNotificationDataParamType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
