using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// XML serializers for <see cref="SelmelixDeviceTelemetry"/>.
/// </summary>
public static class SelmelixDeviceTelemetryXmlSerializer
{
    /// <summary>
    /// Deserializing a <see cref="SelmelixDeviceTelemetry"/> object and sets its properties from an XML element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceTelemetry GetSelmelixDeviceTelemetryFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => new SelmelixDeviceTelemetry(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// Deserializing a <see cref="SelmelixDeviceTelemetry"/> object and sets its properties from an XML element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceTelemetry GetSelmelixDeviceTelemetryFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement<SelmelixDeviceTelemetry>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceTelemetryFromElement);
    /// <summary>
    /// Deserializing a <see cref="SelmelixDeviceTelemetry"/> object and sets its properties from an XML element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceTelemetry? TryGetSelmelixDeviceTelemetryFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement<SelmelixDeviceTelemetry>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceTelemetryFromElement);
    /// <summary>
    /// Deserializing a XML element array as array of <see cref="SelmelixDeviceTelemetry"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDeviceTelemetry> GetSelmelixDeviceTelemetryArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement<SelmelixDeviceTelemetry>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceTelemetryFromElement);
    /// <summary>
    /// Deserializing a XML element array as array of <see cref="SelmelixDeviceTelemetry"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDeviceTelemetry>? TryGetSelmelixDeviceTelemetryArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement<SelmelixDeviceTelemetry>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceTelemetryFromElement);
}
