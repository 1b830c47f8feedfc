using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// SelmelixTriggerMessageResponse XML serializer.
/// </summary>
public static class SelmelixTriggerMessageResponseXmlSerializer
{
    /// <summary>
    /// Gets the SELMELIX trigger message response from XML element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
    /// <param name="defaultPrefix">The default <see cref="string"/>.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>The <see cref="SelmelixTriggerMessageResponse"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTriggerMessageResponse GetSelmelixTriggerMessageResponseFromElement(this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // A null prefix falls back to "ns" and a null manager to one built from the element
        // itself, so callers may omit both.
        return new SelmelixTriggerMessageResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Gets the SELMELIX trigger message response from XML element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">The property <see cref="string"/>.</param>
    /// <param name="defaultPrefix">The default <see cref="string"/>.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>The <see cref="SelmelixTriggerMessageResponse"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTriggerMessageResponse GetSelmelixTriggerMessageResponseFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // The reader it passes receives the already-resolved prefix and manager, so the nested
        // element sees the same namespace context as this call.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixTriggerMessageResponseFromElement);
    }

    /// <summary>
    /// Safely gets the SELMELIX trigger message response from XML element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">The property <see cref="string"/>.</param>
    /// <param name="defaultPrefix">The default <see cref="string"/>.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>The <see cref="SelmelixTriggerMessageResponse"/> or the default value.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTriggerMessageResponse? TryGetSelmelixTriggerMessageResponseFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // Applies the same "ns" and element-derived manager defaults as the non-try overload, so
        // both resolve names identically.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixTriggerMessageResponseFromElement);
    }

    /// <summary>
    /// Gets the SELMELIX trigger message response array from XML element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">The property <see cref="string"/>.</param>
    /// <param name="defaultPrefix">The default <see cref="string"/>.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>The <see cref="IReadOnlyList&lt;SelmelixTriggerMessageResponse&gt;"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTriggerMessageResponse> GetSelmelixTriggerMessageResponseArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // Every array entry is read with the resolved prefix and manager, not with fresh defaults
        // per item.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixTriggerMessageResponseFromElement);
    }

    /// <summary>
    /// Gets the SELMELIX trigger message response array from XML element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">The property <see cref="string"/>.</param>
    /// <param name="defaultPrefix">The default <see cref="string"/>.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>The <see cref="IReadOnlyList&lt;SelmelixTriggerMessageResponse&gt;"/> or <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTriggerMessageResponse>? TryGetSelmelixTriggerMessageResponseArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // A null result means the property was absent, which differs from an empty list; callers
        // must handle both.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixTriggerMessageResponseFromElement);
    }
}
