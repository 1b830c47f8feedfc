using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// SelmelixLoadForecastResultRequest XML serializer.
/// </summary>
public static class SelmelixLoadForecastResultRequestXmlSerializer
{
    /// <summary>
    /// Gets the SELMELIX load forecast result request from XML element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
    /// <param name="defaultPrefix">The default <see cref="string"/>.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>The <see cref="SelmelixLoadForecastResultRequest"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultRequest GetSelmelixLoadForecastResultRequestFromElement(this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // A null prefix falls back to "ns" and a null manager to one built from the element, so
        // both parameters are optional.
        return new SelmelixLoadForecastResultRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Gets the SELMELIX load forecast result request from XML element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">The property <see cref="string"/>.</param>
    /// <param name="defaultPrefix">The default <see cref="string"/>.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>The <see cref="SelmelixLoadForecastResultRequest"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultRequest GetSelmelixLoadForecastResultRequestFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // The nested reader receives the resolved prefix and manager rather than re-applying its
        // own defaults.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixLoadForecastResultRequestFromElement);
    }

    /// <summary>
    /// Safely gets the SELMELIX load forecast result request from XML element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">The property <see cref="string"/>.</param>
    /// <param name="defaultPrefix">The default <see cref="string"/>.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>The <see cref="SelmelixLoadForecastResultRequest"/> or the default value.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultRequest? TryGetSelmelixLoadForecastResultRequestFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // Applies the same defaults as the non-try overload, so a present element parses the same
        // either way.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixLoadForecastResultRequestFromElement);
    }

    /// <summary>
    /// Gets the SELMELIX load forecast result request array from XML element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">The property <see cref="string"/>.</param>
    /// <param name="defaultPrefix">The default <see cref="string"/>.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>The <see cref="IReadOnlyList&lt;SelmelixLoadForecastResultRequest&gt;"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixLoadForecastResultRequest> GetSelmelixLoadForecastResultRequestArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // All array items share one resolved prefix and namespace manager.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixLoadForecastResultRequestFromElement);
    }

    /// <summary>
    /// Gets the SELMELIX load forecast result request array from XML element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">The property <see cref="string"/>.</param>
    /// <param name="defaultPrefix">The default <see cref="string"/>.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>The <see cref="IReadOnlyList&lt;SelmelixLoadForecastResultRequest&gt;"/> or <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixLoadForecastResultRequest>? TryGetSelmelixLoadForecastResultRequestArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // A null result marks an absent property, which is distinct from an empty list.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixLoadForecastResultRequestFromElement);
    }
}
