using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Static extension helpers that read ExistsRequestMessage values from XmlElement nodes. When no
/// prefix is given they fall back to the "ns" prefix, and when no namespace manager is given they
/// use the element's own default manager.
/// </summary>
public static class ExistsRequestMessageXmlSerializer
{
    
    #region System.Xml.Serialization

    /// <summary>
    /// Deserialization from element to <see cref="ExistsRequestMessage"/> if element is not null.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="ExistsRequestMessage"/> from element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExistsRequestMessage GetExistsRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager nsmgr = null!)
    {
        // A null prefix becomes "ns" and a null manager becomes the element's default, so callers
        // can leave both arguments out.
        return new ExistsRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Deserialization to element at propertyName to <see cref="ExistsRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="propertyName">The xml node(s) name to search for.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="ExistsRequestMessage"/> from element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExistsRequestMessage GetExistsRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager nsmgr = null!)
    {
        // The same "ns" and default-manager fallbacks are applied here, before the shared helper
        // searches for propertyName.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetExistsRequestMessageFromElement);
    }

    /// <summary>
    /// Tries deserialization to element at propertyName to <see cref="ExistsRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="propertyName">The xml node(s) name to search for.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="ExistsRequestMessage"/> from element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExistsRequestMessage? TryGetExistsRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager nsmgr = null!)
    {
        // Returns null when TryGetObjectFromElement produces no item for propertyName, while the
        // Get overload hands back whatever GetObjectFromElement returns.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetExistsRequestMessageFromElement);
    }

    /// <summary>
    /// Deserialization to element at propertyName to <see cref="ExistsRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="propertyName">The xml node(s) name to search for.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="ExistsRequestMessage"/> from element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ExistsRequestMessage> GetExistsRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager nsmgr = null!)
    {
        // Every node that GetObjectArrayFromElement matches is converted with the same prefix and
        // namespace manager.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetExistsRequestMessageFromElement);
    }

    /// <summary>
    /// Tries deserialization to element at propertyName to <see cref="ExistsRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="propertyName">The xml node(s) name to search for.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="ExistsRequestMessage"/> from element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ExistsRequestMessage>? TryGetExistsRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager nsmgr = null!)
    {
        // This form of the array reader can return null, where
        // GetExistsRequestMessageArrayFromElement returns a list.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetExistsRequestMessageFromElement);
    }
    #endregion
}
