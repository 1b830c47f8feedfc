using Torrinix.Actors.Devices.HVACs;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Messaging;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class AddUninterruptiblePowerSupplyNotificationMessageXmlSerializer
{

    /// <summary>
    /// Deserializes an instance of type <see cref="AddUninterruptiblePowerSupplyNotificationMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUninterruptiblePowerSupplyNotificationMessage
        GetAddUninterruptiblePowerSupplyNotificationMessageFromElement(this XmlElement xmlElement,
                                                                 string? defaultPrefix = null,
                                                                 XmlNamespaceManager? nsmgr = null)
        => new AddUninterruptiblePowerSupplyNotificationMessage(xmlElement,
                                                  defaultPrefix ?? "ns",
                                                  nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Deserializes an instance of type <see cref="AddUninterruptiblePowerSupplyNotificationMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUninterruptiblePowerSupplyNotificationMessage
        GetAddUninterruptiblePowerSupplyNotificationMessageFromElement(this XmlElement xmlElement,
                                                                 string? propertyName,
                                                                 string? defaultPrefix = null,
                                                                 XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement<AddUninterruptiblePowerSupplyNotificationMessage>(propertyName,
                                                                              defaultPrefix ?? "ns",
                                                                              nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                                              GetAddUninterruptiblePowerSupplyNotificationMessageFromElement);

    /// <summary>
    /// Try to deserializes an instance of type <see cref="AddUninterruptiblePowerSupplyNotificationMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUninterruptiblePowerSupplyNotificationMessage?
        TryGetAddUninterruptiblePowerSupplyNotificationMessageFromElement(this XmlElement xmlElement,
                                                                    string? propertyName,
                                                                    string? defaultPrefix = null,
                                                                    XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement<AddUninterruptiblePowerSupplyNotificationMessage>(propertyName,
                                                                                 defaultPrefix ?? "ns",
                                                                                 nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                                                 GetAddUninterruptiblePowerSupplyNotificationMessageFromElement);

    /// <summary>
    /// Deserializes an array of type <see cref="AddUninterruptiblePowerSupplyNotificationMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUninterruptiblePowerSupplyNotificationMessage>
        GetAddUninterruptiblePowerSupplyNotificationMessageArrayFromElement(this XmlElement xmlElement,
                                                                      string? propertyName,
                                                                      string? defaultPrefix = null,
                                                                      XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement<AddUninterruptiblePowerSupplyNotificationMessage>(propertyName,
                                                                                   defaultPrefix ?? "ns",
                                                                                   nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                                                   GetAddUninterruptiblePowerSupplyNotificationMessageFromElement);

    /// <summary>
    /// Try to deserializes an array of type <see cref="AddUninterruptiblePowerSupplyNotificationMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUninterruptiblePowerSupplyNotificationMessage>?
        TryGetAddUninterruptiblePowerSupplyNotificationMessageArrayFromElement(this XmlElement xmlElement,
                                                                         string? propertyName,
                                                                         string? defaultPrefix = null,
                                                                         XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement<AddUninterruptiblePowerSupplyNotificationMessage>(propertyName,
                                                                                      defaultPrefix ?? "ns",
                                                                                      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                                                      GetAddUninterruptiblePowerSupplyNotificationMessageFromElement);

}
