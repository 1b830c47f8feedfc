using System.Runtime.CompilerServices;
using System.Xml;
// ReSharper disable once RedundantUsingDirective
using Torrinix.Messaging;
using System.Xml.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Sites.Requests;

/* Auto-generated for XML */
public static class AddSolarPanelNotificationMessageXmlSerializer
{

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelNotificationMessage" />
    /// </summary>
    /// <param name="xmlElement"> </param>
    /// <param name="defaultPrefix">Defaults to "ns", if missing</param>
    /// <param name="nsmgr">Optional XmlNamespaceManager, if missing will be derived</param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSolarPanelNotificationMessage GetAddSolarPanelNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // A supplied manager is used as given. Otherwise one is derived with "ns" bound to the
        // 2030.5 namespace, which the base constructor's lookups rely on.
        return new AddSolarPanelNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelNotificationMessage" />
    /// </summary>
    /// <param name="xmlElement"> </param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix">Defaults to "ns", if missing</param>
    /// <param name="nsmgr">Optional XmlNamespaceManager, if missing will be derived</param>
    /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSolarPanelNotificationMessage GetAddSolarPanelNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The manager is resolved once and reused for the child element, so prefixes resolve the
        // same way for the parent and the child.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSolarPanelNotificationMessageFromElement);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelNotificationMessage" />
    /// </summary>
    /// <param name="xmlElement"> </param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix">Defaults to "ns", if missing</param>
    /// <param name="nsmgr">Optional XmlNamespaceManager, if missing will be derived</param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSolarPanelNotificationMessage? TryGetAddSolarPanelNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Absence of the named element yields null rather than a notification.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSolarPanelNotificationMessageFromElement);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelNotificationMessage" />[]
    /// </summary>
    /// <param name="xmlElement"> </param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix">Defaults to "ns", if missing</param>
    /// <param name="nsmgr">Optional XmlNamespaceManager, if missing will be derived</param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSolarPanelNotificationMessage> GetAddSolarPanelNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // All matching children share the prefix and the manager resolved here.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSolarPanelNotificationMessageFromElement);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelNotificationMessage" />[]
    /// </summary>
    /// <param name="xmlElement"> </param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix">Defaults to "ns", if missing</param>
    /// <param name="nsmgr">Optional XmlNamespaceManager, if missing will be derived</param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSolarPanelNotificationMessage>? TryGetAddSolarPanelNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Null signals that the named element is absent.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSolarPanelNotificationMessageFromElement);
    }

}
