namespace Torrinix.Actors.HesApplications;

using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// The XML serializer for <see cref="HesApplicationEchoResponse"/>.
/// </summary>
public static class HesApplicationEchoResponseXmlSerializer
{
    /// <summary>
    /// Tries to get <see cref="HesApplicationEchoResponse"/> value from <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The encording source.</param>
    /// <param name="defaultPrefix">The default prefix value.</param>
    /// <param name="nsmgr">The XmlnamespaceManager.</param>
    /// <returns>Returns <see cref="HesApplicationEchoResponse"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static HesApplicationEchoResponse GetHesApplicationEchoResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(
            xmlElement
            , defaultPrefix ?? "ns"
            , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
        );

    /// <summary>
    /// Tries to get <see cref="HesApplicationEchoResponse"/> value from <see cref="XmlElement"/> with given property name.
    /// </summary>
    /// <param name="xmlElement">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix value.</param>
    /// <param name="nsmgr">The XmlnamespaceManager.</param>
    /// <returns>Returns <see cref="HesApplicationEchoResponse"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static HesApplicationEchoResponse GetHesApplicationEchoResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(
            propertyName
            , defaultPrefix ?? "ns"
            , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
            , GetHesApplicationEchoResponseFromElement
        );

    /// <summary>
    /// Tries to get <see cref="HesApplicationEchoResponse"/> value from <see cref="XmlElement"/> with given property name.
    /// </summary>
    /// <param name="xmlElement">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix value.</param>
    /// <param name="nsmgr">The XmlnamespaceManager.</param>
    /// <returns>Returns <see cref="HesApplicationEchoResponse"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static HesApplicationEchoResponse? TryGetHesApplicationEchoResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(
            propertyName
            , defaultPrefix ?? "ns"
            , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
            , GetHesApplicationEchoResponseFromElement
        );

    /// <summary>
    /// Tries to get <see cref="HesApplicationEchoResponse"/> array value from <see cref="XmlElement"/> with given property name.
    /// </summary>
    /// <param name="xmlElement">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix value.</param>
    /// <param name="nsmgr">The XmlnamespaceManager.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationEchoResponse> GetHesApplicationEchoResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(
            propertyName
            , defaultPrefix ?? "ns"
            , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
            , GetHesApplicationEchoResponseFromElement
        )!;

    /// <summary>
    /// Tries to get <see cref="HesApplicationEchoResponse"/> array value from <see cref="XmlElement"/> with given property name.
    /// </summary>
    /// <param name="xmlElement">The encording source.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix value.</param>
    /// <param name="nsmgr">The XmlnamespaceManager.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationEchoResponse>? TryGetHesApplicationEchoResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(
            propertyName
            , defaultPrefix ?? "ns"
            , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
            , GetHesApplicationEchoResponseFromElement
        )!;
}
