namespace Torrinix.Actors.HesApplications;

using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// The XML serializer for <see cref="RateLimits"/>.
/// </summary>
public static class RateLimitsXmlSerializer
{
    /// <summary>
    /// Tries to get <see cref="RateLimits"/> value from <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The encording source.</param>
    /// <param name="defaultPrefix">The default prefix value., ns is default.</param>
    /// <param name="nsmgr">The XmlnamespaceManager.</param>
    /// <returns>Returns <see cref="RateLimits"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RateLimits GetRateLimitsFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(
            xmlElement
            , defaultPrefix ?? "ns"
            , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
        );

    /// <summary>
    /// Tries to get <see cref="RateLimits"/> value from <see cref="XmlElement"/> with given property name.
    /// </summary>
    /// <param name="xmlElement">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix value.</param>
    /// <param name="nsmgr">The XmlnamespaceManager.</param>
    /// <returns>Returns <see cref="RateLimits"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RateLimits GetRateLimitsFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(
            propertyName
            , defaultPrefix ?? "ns"
            , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
            , GetRateLimitsFromElement
        );

    /// <summary>
    /// Tries to get <see cref="RateLimits"/> value from <see cref="XmlElement"/> with given property name.
    /// </summary>
    /// <param name="xmlElement">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix value.</param>
    /// <param name="nsmgr">The XmlnamespaceManager.</param>
    /// <returns>Returns <see cref="RateLimits"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RateLimits? TryGetRateLimitsFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(
            propertyName
            , defaultPrefix ?? "ns"
            , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
            , GetRateLimitsFromElement
        );

    /// <summary>
    /// Tries to get <see cref="RateLimits"/> array value from <see cref="XmlElement"/> with given property name.
    /// </summary>
    /// <param name="xmlElement">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix value.</param>
    /// <param name="nsmgr">The XmlnamespaceManager.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RateLimits> GetRateLimitsArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(
            propertyName
            , defaultPrefix ?? "ns"
            , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
            , GetRateLimitsFromElement
        )!;

    /// <summary>
    /// Tries to get <see cref="RateLimits"/> array value from <see cref="XmlElement"/> with given property name.
    /// </summary>
    /// <param name="xmlElement">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix value.</param>
    /// <param name="nsmgr">The XmlnamespaceManager.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RateLimits>? TryGetRateLimitsArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(
            propertyName
            , defaultPrefix ?? "ns"
            , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
            , GetRateLimitsFromElement
        )!;
}
