using System.Collections.Generic;
using Torrinix.Graph;

using Torrinix.Messaging;

using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Tariffs.Requests;

/// <summary>
/// Extension methods that turn JSON into RemoveTariffManagementNotificationMessage. Every overload
/// funnels into the single-element method, so any change to how one message is built from JSON
/// belongs there alone.
/// </summary>
public static class RemoveTariffManagementNotificationMessageJsonSerializer
{
    /// <summary>
    /// This is the canonical method called to convert a <see cref="JsonElement"/> into a
    /// <see cref="RemoveTariffManagementNotificationMessage"/>.  Please do not duplicate
    /// this method.
    /// 
    /// This method is marked with <see cref="MethodImplOptions.AggressiveInlining"/> to ensure
    /// that it is inlined into the caller.  Please do
    /// not remove the <see cref="MethodImplOptions.AggressiveInlining"/> attribute. We want
    /// all of these methods to be inlined to keep boundary objects as light weight as possible.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveTariffManagementNotificationMessage GetRemoveTariffManagementNotificationMessage(this JsonElement element)
    {
        return new RemoveTariffManagementNotificationMessage(element);
    }
    /// <summary>
    /// Reads the named property through GetObject and hands it to the single-element overload. What
    /// happens when the property is absent is decided by GetObject, not here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveTariffManagementNotificationMessage GetRemoveTariffManagementNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetRemoveTariffManagementNotificationMessage);
    }
    /// <summary>
    /// Same as the named-property overload, but goes through TryGetObject. Callers that tolerate a
    /// missing property should use this one, not the required form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveTariffManagementNotificationMessage TryGetRemoveTariffManagementNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetRemoveTariffManagementNotificationMessage);
    }
    /// <summary>
    /// Treats the element itself as the array and builds one message per item with the
    /// single-element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveTariffManagementNotificationMessage> GetRemoveTariffManagementNotificationMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(GetRemoveTariffManagementNotificationMessage);
    }
    /// <summary>
    /// Reads an array held under propertyName. Each entry is built with the same single-element
    /// method, so every entry follows the same rules.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveTariffManagementNotificationMessage> GetRemoveTariffManagementNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetRemoveTariffManagementNotificationMessage);
    }
    /// <summary>
    /// Optional counterpart of the array overload above. How a missing property is handled comes
    /// from TryGetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveTariffManagementNotificationMessage> TryGetRemoveTariffManagementNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetRemoveTariffManagementNotificationMessage);
    }
}


/// <summary>
/// XML counterpart of the JSON serializer. Each overload resolves a null prefix to "ns" and a null
/// manager to the element's default manager before parsing, so callers may pass neither.
/// </summary>
public static class RemoveTariffManagementNotificationMessageXmlSerializer
{
    /// <summary>
    /// This is the canonical method called to convert an XML element into a
    /// <see cref="RemoveTariffManagementNotificationMessage"/>.
    /// 
    /// If <paramref name="defaultPrefix"/> is null then 'ns' is used. If <paramref name="nsmgr"/> is null then <see cref="XmlSerializationExtensions.DefaultNamespaceManager(System.Xml.XmlNode, string, string)"/> is used.
    /// 
    /// This method is marked with <see cref="MethodImplOptions.AggressiveInlining"/> to ensure
    /// that it is inlined into the caller.  Please do
    /// not remove the <see cref="MethodImplOptions.AggressiveInlining"/> attribute. We want
    /// all of these methods to be inlined to keep boundary objects as light weight as possible.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveTariffManagementNotificationMessage GetRemoveTariffManagementNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are applied here and not in the constructor, because the constructor
        // requires a non-null prefix and manager.
        return new RemoveTariffManagementNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveTariffManagementNotificationMessage GetRemoveTariffManagementNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The same resolved prefix and manager go to GetObjectFromElement and on to the child
        // element, so the parent and child are read with one namespace context.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveTariffManagementNotificationMessageFromElement);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveTariffManagementNotificationMessage TryGetRemoveTariffManagementNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Optional form of the named-child overload. Behaviour when the child is missing comes
        // from TryGetObjectFromElement.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveTariffManagementNotificationMessageFromElement);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveTariffManagementNotificationMessage> GetRemoveTariffManagementNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Builds one message per matching child element, passing the same resolved prefix and
        // manager to each.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveTariffManagementNotificationMessageFromElement);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveTariffManagementNotificationMessage> TryGetRemoveTariffManagementNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveTariffManagementNotificationMessageFromElement);
    }
}
