using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Static extension helpers that read ExistsNotificationMessage values from XmlElement nodes. A
/// null prefix falls back to "ns", and a null manager falls back to the element's default namespace
/// manager.
/// </summary>
public static class ExistsNotificationMessageXmlSerializer
{
    
    #region System.Xml.Serialization

    /// <summary>
    /// Deserialization from element to <see cref="ExistsNotificationMessage"/> if element is not null.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="ExistsNotificationMessage"/> from element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExistsNotificationMessage GetExistsNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager nsmgr = null!)
    {
        // Both fallbacks are resolved here so that the internal constructor always receives a
        // non-null prefix and namespace manager.
        return new ExistsNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Deserialization to element at propertyName to <see cref="ExistsNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="propertyName">The xml node(s) name to search for.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="ExistsNotificationMessage"/> from element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExistsNotificationMessage GetExistsNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager nsmgr = null!)
    {
        // The "ns" and default-manager fallbacks are resolved before GetObjectFromElement looks up
        // propertyName.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetExistsNotificationMessageFromElement);
    }

    /// <summary>
    /// Tries deserialization to element at propertyName to <see cref="ExistsNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="propertyName">The xml node(s) name to search for.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="ExistsNotificationMessage"/> from element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExistsNotificationMessage? TryGetExistsNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager nsmgr = null!)
    {
        // Returns null when TryGetObjectFromElement produces no item for propertyName.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetExistsNotificationMessageFromElement);
    }

    /// <summary>
    /// Deserialization to element at propertyName to <see cref="ExistsNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="propertyName">The xml node(s) name to search for.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="ExistsNotificationMessage"/> from element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ExistsNotificationMessage> GetExistsNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager nsmgr = null!)
    {
        // Each node matched by propertyName is converted with the same resolved prefix and
        // namespace manager.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetExistsNotificationMessageFromElement);
    }

    /// <summary>
    /// Tries deserialization to element at propertyName to <see cref="ExistsNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="propertyName">The xml node(s) name to search for.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="ExistsNotificationMessage"/> from element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ExistsNotificationMessage>? TryGetExistsNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager nsmgr = null!)
    {
        // The nullable result comes from TryGetObjectArrayFromElement, and callers must handle
        // null separately from an empty list.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetExistsNotificationMessageFromElement);
    }
    #endregion
}
