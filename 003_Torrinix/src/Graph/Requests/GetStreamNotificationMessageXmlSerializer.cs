using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph.Requests;

#nullable enable

/// <summary>
/// Represents an Xml Deserializer for GetStreamNotificationMessage objects
/// </summary>
public static class GetStreamNotificationMessageXmlSerializer
{
    /// <summary>
    ///     Returns a strongly typed object from an XML element. <br />
    ///     The XML element is expected to adhere the XSD specifications at https://standards.ieee.org/ieee/2030.5/7472/.
    /// </summary>
    /// <param name="xmlElement">source xml element</param>
    /// <param name="defaultPrefix">(optional) default namespace prefix</param>
    /// <param name="nsmgr">(optional) namespace registration manager</param>
    /// <returns>
    ///     A <seealso cref="GetStreamNotificationMessage">GetStreamNotificationMessage</seealso>
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetStreamNotificationMessage GetGetStreamNotificationMessageFromElement
    (
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => new
        (
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager()
        );


    /// <summary>
    ///     Returns a strongly typed object from an XML element  <br />
    ///     The XML element is expected to adhere the XSD specifications at https://standards.ieee.org/ieee/2030.5/7472/.
    /// </summary>
    /// <param name="xmlElement">source xml element</param>
    /// <param name="propertyName">property name of source xml element</param>
    /// <param name="defaultPrefix">(optional) default namespace prefix</param>
    /// <param name="nsmgr">(optional) XML namespace registration manager</param>
    /// <returns>
    ///     <see cref="GetStreamNotificationMessage">GetStreamNotificationMessage properency value</see>
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetStreamNotificationMessage GetGetStreamNotificationMessageFromElement
    (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.GetObjectFromElement
        (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetGetStreamNotificationMessageFromElement
        );


    /// <summary>
    ///     Tries to return the value of an element from an xml element.
    /// </summary>
    /// <param name="xmlElement">source xml element</param>
    /// <param name="propertyName">property name of source xml element</param>
    /// <param name="defaultPrefix">(optional) default namespace prefix</param>
    /// <param name="nsmgr">(optional) XML namespace registration manager</param>
    /// <returns>
    ///     <seealso cref="GetStreamNotificationMessage">GetStreamNotificationMessage properency value</seealso>
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetStreamNotificationMessage? TryGetGetStreamNotificationMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        )
        => xmlElement.TryGetObjectFromElement
        (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetGetStreamNotificationMessageFromElement
        );


    /// <summary>
    ///     Returns an <see cref="IReadOnlyList{T}">IReadOnlyList</see> of
    ///     <see cref="GetStreamNotificationMessage"> GetStreamNotificationMessage</see>
    ///     from an xml element.  <br />
    ///     The XML element is expected to adhere the XSD specifications at https://standards.ieee.org/ieee/2030.5/7472/.
    /// </summary>
    /// <param name="xmlElement">source xml element</param>
    /// <param name="propertyName">property name of element</param>
    /// <param name="defaultPrefix">(optional) default namespace prefix</param>
    /// <param name="nsmgr">(optional) XML namespace manager</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetStreamNotificationMessage> GetGetStreamNotificationMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null
        )
        => xmlElement.GetObjectArrayFromElement
        (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetGetStreamNotificationMessageFromElement
        );


    /// <summary>
    ///     Attempts to return an array of <see cref="GetStreamNotificationMessage">GetStreamNotificationMessage</see>.
    ///     <br />
    ///     The XML element is expected to adhere the XSD specifications at https://standards.ieee.org/ieee/2030.5/7472/.
    /// </summary>
    /// <param name="xmlElement">source xml element</param>
    /// <param name="propertyName">property name of element</param>
    /// <param name="defaultPrefix">(optional) default namespace prefix</param>
    /// <param name="nsmgr">(optional) XML namespace manager</param>
    /// <returns>
    ///     List of <see cref="GetStreamNotificationMessage">GetStreamNotificationMessage</see>
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetStreamNotificationMessage>? TryGetGetStreamNotificationMessageArrayFromElement
    (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    )
    => xmlElement.TryGetObjectArrayFromElement
    (
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetGetStreamNotificationMessageFromElement
    );
}
