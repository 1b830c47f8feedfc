using Torrinix.Actors.Devices.HVACs;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Messaging;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class AddUninterruptiblePowerSupplyRequestMessageXmlSerializer
{

    /// <summary>
    /// Deserializes an instance of type <see cref="AddUninterruptiblePowerSupplyRequestMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUninterruptiblePowerSupplyRequestMessage
        GetAddUninterruptiblePowerSupplyRequestMessageFromElement(this XmlElement xmlElement,
                                                                 string? defaultPrefix = null,
                                                                 XmlNamespaceManager? nsmgr = null)
        => new AddUninterruptiblePowerSupplyRequestMessage(xmlElement,
                                                  defaultPrefix ?? "ns",
                                                  nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Deserializes an instance of type <see cref="AddUninterruptiblePowerSupplyRequestMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUninterruptiblePowerSupplyRequestMessage
        GetAddUninterruptiblePowerSupplyRequestMessageFromElement(this XmlElement xmlElement,
                                                                 string? propertyName,
                                                                 string? defaultPrefix = null,
                                                                 XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement<AddUninterruptiblePowerSupplyRequestMessage>(propertyName,
                                                                              defaultPrefix ?? "ns",
                                                                              nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                                              GetAddUninterruptiblePowerSupplyRequestMessageFromElement);

    /// <summary>
    /// Try to deserializes an instance of type <see cref="AddUninterruptiblePowerSupplyRequestMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUninterruptiblePowerSupplyRequestMessage?
        TryGetAddUninterruptiblePowerSupplyRequestMessageFromElement(this XmlElement xmlElement,
                                                                    string? propertyName,
                                                                    string? defaultPrefix = null,
                                                                    XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement<AddUninterruptiblePowerSupplyRequestMessage>(propertyName,
                                                                                 defaultPrefix ?? "ns",
                                                                                 nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                                                 GetAddUninterruptiblePowerSupplyRequestMessageFromElement);

    /// <summary>
    /// Deserializes an array of type <see cref="AddUninterruptiblePowerSupplyRequestMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUninterruptiblePowerSupplyRequestMessage>
        GetAddUninterruptiblePowerSupplyRequestMessageArrayFromElement(this XmlElement xmlElement,
                                                                      string? propertyName,
                                                                      string? defaultPrefix = null,
                                                                      XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement<AddUninterruptiblePowerSupplyRequestMessage>(propertyName,
                                                                                   defaultPrefix ?? "ns",
                                                                                   nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                                                   GetAddUninterruptiblePowerSupplyRequestMessageFromElement);

    /// <summary>
    /// Try to deserializes an array of type <see cref="AddUninterruptiblePowerSupplyRequestMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUninterruptiblePowerSupplyRequestMessage>?
        TryGetAddUninterruptiblePowerSupplyRequestMessageArrayFromElement(this XmlElement xmlElement,
                                                                         string? propertyName,
                                                                         string? defaultPrefix = null,
                                                                         XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement<AddUninterruptiblePowerSupplyRequestMessage>(propertyName,
                                                                                      defaultPrefix ?? "ns",
                                                                                      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                                                      GetAddUninterruptiblePowerSupplyRequestMessageFromElement);

}
