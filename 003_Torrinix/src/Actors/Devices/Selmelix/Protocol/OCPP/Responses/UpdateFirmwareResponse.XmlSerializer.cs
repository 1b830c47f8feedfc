using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

using Text;

#region XmlSerializer

/// <summary>
/// XmlSerializer for <see cref="UpdateFirmwareResponseMessage"/>.
/// </summary>
public static class UpdateFirmwareResponseMessageXmlSerializer
{
    /// <summary>
    /// Parses <see cref="UpdateFirmwareResponseMessage"/> from a <see cref="XmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareResponseMessage GetUpdateFirmwareResponseMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => new UpdateFirmwareResponseMessage(xmlElement
            , (defaultPrefix ?? "ns")
            , (nsmgr ?? xmlElement.DefaultNamespaceManager()));

    /// <summary>
    /// Parses <see cref="UpdateFirmwareResponseMessage"/> from a <see cref="XmlElement"/>.
    /// </summary>/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareResponseMessage GetUpdateFirmwareResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectFromElement<UpdateFirmwareResponseMessage>(propertyName
            , (defaultPrefix ?? "ns")
            , (nsmgr ?? xmlElement.DefaultNamespaceManager())
            , GetUpdateFirmwareResponseMessageFromElement);

    /// <summary>
    /// Tries to a <see cref="UpdateFirmwareResponseMessage"/> from a <see cref="XmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareResponseMessage? TryGetUpdateFirmwareResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName
            , (defaultPrefix ?? "ns")
            , (nsmgr ?? xmlElement.DefaultNamespaceManager())
            , GetUpdateFirmwareResponseMessageFromElement);

    /// <summary>
    /// Parses <see cref="UpdateFirmwareResponseMessage"/> from a <see cref="XmlElement"/>.
    /// </summary>/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareResponseMessage> GetUpdateFirmwareResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName
            , (defaultPrefix ?? "ns")
            , (nsmgr ?? xmlElement.DefaultNamespaceManager())
            , GetUpdateFirmwareResponseMessageFromElement);
    /// <summary>
    /// Tries to a <see cref="UpdateFirmwareResponseMessage"/> from a <see cref="XmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareResponseMessage>? TryGetUpdateFirmwareResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName
            , (defaultPrefix ?? "ns")
            , (nsmgr ?? xmlElement.DefaultNamespaceManager())
            , GetUpdateFirmwareResponseMessageFromElement);
}
#endregion
