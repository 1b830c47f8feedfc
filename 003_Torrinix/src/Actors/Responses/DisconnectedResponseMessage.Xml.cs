namespace Torrinix.Actors.Responses;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Extension methods for serializing and deserializing <see cref="DisconnectedResponseMessage"/> instances.
/// </summary>
public static class DisconnectedResponseMessageXmlSerializer
{
    /// <summary>
    /// Deserializes the provided XML element into a <see cref="DisconnectedResponseMessage"/> instance.
    /// </summary>
    /// <param name="xmlElement">The XML element to serialize.</param>
    /// <param name="defaultPrefix">The default XML namespace qualified name prefix; the default value is: 'ns'.</param>
    /// <param name="nsmgr">An XML namespace manager, that includes a mapping of 'ns' to the IEEE 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
    /// <returns>The <see cref="DisconnectedResponseMessage"/> instance.</returns>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static DisconnectedResponseMessage GetDisconnectedResponseMessageFromElement (this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // A null prefix falls back to "ns", and a null manager to the element's default one, so
        // callers may omit both as long as the element uses that prefix for the namespace.
        return new DisconnectedResponseMessage (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager ());
    }
    /// <summary>
    /// Deserializes the provided XML element into a <see cref="DisconnectedResponseMessage"/> instance.
    /// </summary>
    /// <param name="xmlElement">The XML element to serialize.</param>
    /// <param name="propertyName">The XML element logical name.</param>
    /// <param name="defaultPrefix">The default XML namespace qualified name prefix; the default value is: 'ns'.</param>
    /// <param name="nsmgr">An XML namespace manager, that includes a mapping of 'ns' to the IEEE 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
    /// <returns>The <see cref="DisconnectedResponseMessage"/> instance.</returns>
    /// <exception cref="InvalidOperationException">If required Child Element members are missing,</exception>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static DisconnectedResponseMessage GetDisconnectedResponseMessageFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are resolved here, before delegating, so the nested lookup and the
        // per-element converter both see the same prefix and manager.
        return xmlElement.GetObjectFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetDisconnectedResponseMessageFromElement);
    }
    /// <summary>
    /// Deserializes the provided XML element into a <see cref="DisconnectedResponseMessage"/> instance.
    /// </summary>
    /// <param name="xmlElement">The XML element to serialize.</param>
    /// <param name="propertyName">The XML element logical name.</param>
    /// <param name="defaultPrefix">The default XML namespace qualified name prefix; the default value is: 'ns'.</param>
    /// <param name="nsmgr">An XML namespace manager, that includes a mapping of 'ns' to the IEEE 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
    /// <returns>The <see cref="DisconnectedResponseMessage"/> instance, or null.</returns>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static DisconnectedResponseMessage? TryGetDisconnectedResponseMessageFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The converter is the overload that takes no property name; with non-null arguments, it
        // will not apply its own defaults a second time.
        return xmlElement.TryGetObjectFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetDisconnectedResponseMessageFromElement);
    }
    /// <summary>
    /// Deserializes the provided XML element into a <see cref="DisconnectedResponseMessage"/> instance.
    /// </summary>
    /// <param name="xmlElement">The XML element to serialize.</param>
    /// <param name="propertyName">The XML element logical name.</param>
    /// <param name="defaultPrefix">The default XML namespace qualified name prefix; the default value is: 'ns'.</param>
    /// <param name="nsmgr">An XML namespace manager, that includes a mapping of 'ns' to the IEEE 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
    /// <returns>The <see cref="DisconnectedResponseMessage"/> instance, or null.</returns>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DisconnectedResponseMessage> GetDisconnectedResponseMessageArrayFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The per-element converter is shared with the single-object overloads, so each child is
        // parsed in the same way as a lone element.
        return xmlElement.GetObjectArrayFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetDisconnectedResponseMessageFromElement);
    }
    /// <summary>
    /// Deserializes the provided XML element into a <see cref="DisconnectedResponseMessage"/> instance.
    /// </summary>
    /// <param name="xmlElement">The XML element to serialize.</param>
    /// <param name="propertyName">The XML element logical name.</param>
    /// <param name="defaultPrefix">The default XML namespace qualified name prefix; the default value is: 'ns'.</param>
    /// <param name="nsmgr">An XML namespace manager, that includes a mapping of 'ns' to the IEEE 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
    /// <returns>The <see cref="DisconnectedResponseMessage"/> instance, or null.</returns>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DisconnectedResponseMessage>? TryGetDisconnectedResponseMessageArrayFromElement (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The result may be null, depending on TryGetObjectArrayFromElement; the prefix and
        // manager defaults match the other overloads.
        return xmlElement.TryGetObjectArrayFromElement (propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager (), GetDisconnectedResponseMessageFromElement);
    }
}
