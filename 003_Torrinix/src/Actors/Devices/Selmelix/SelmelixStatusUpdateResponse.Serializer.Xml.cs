using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// XML serializers for <see cref="SelmelixStatusUpdateResponse"/>.
/// </summary>
public static class SelmelixStatusUpdateResponseXmlSerializer
{
    /// <summary>
    /// Deserializing a <see cref="SelmelixStatusUpdateResponse"/> object and sets its properties from an XML element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStatusUpdateResponse GetSelmelixStatusUpdateResponseFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => new SelmelixStatusUpdateResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// Deserializing a <see cref="SelmelixStatusUpdateResponse"/> object and sets its properties from an XML element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStatusUpdateResponse GetSelmelixStatusUpdateResponseFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement<SelmelixStatusUpdateResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateResponseFromElement);
    /// <summary>
    /// Deserializing a <see cref="SelmelixStatusUpdateResponse"/> object and sets its properties from an XML element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStatusUpdateResponse? TryGetSelmelixStatusUpdateResponseFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement<SelmelixStatusUpdateResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateResponseFromElement);
    /// <summary>
    /// Deserializing a XML element array as array of <see cref="SelmelixStatusUpdateResponse"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStatusUpdateResponse> GetSelmelixStatusUpdateResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement<SelmelixStatusUpdateResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateResponseFromElement);
    /// <summary>
    /// Deserializing a XML element array as array of <see cref="SelmelixStatusUpdateResponse"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStatusUpdateResponse>? TryGetSelmelixStatusUpdateResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement<SelmelixStatusUpdateResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateResponseFromElement);
}
