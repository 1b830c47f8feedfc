using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

using Text;

#region XmlSerializer

/// <summary>
/// XmlSerializer for <see cref="ChangeAvailabilityResponseMessage"/>.
/// </summary>
public static class ChangeAvailabilityResponseMessageXmlSerializer
{
    /// <summary>
    /// Parses <see cref="ChangeAvailabilityResponseMessage"/> from a <see cref="XmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityResponseMessage GetChangeAvailabilityResponseMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => new(xmlElement
            , (defaultPrefix ?? "ns")
            , (nsmgr ?? xmlElement.DefaultNamespaceManager()));

    /// <summary>
    /// Parses <see cref="ChangeAvailabilityResponseMessage"/> from a <see cref="XmlElement"/>.
    /// </summary>/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityResponseMessage GetChangeAvailabilityResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectFromElement<ChangeAvailabilityResponseMessage>(propertyName
            , (defaultPrefix ?? "ns")
            , (nsmgr ?? xmlElement.DefaultNamespaceManager())
            , GetChangeAvailabilityResponseMessageFromElement);

    /// <summary>
    /// Tries to a <see cref="ChangeAvailabilityResponseMessage"/> from a <see cref="XmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityResponseMessage? TryGetChangeAvailabilityResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName
            , (defaultPrefix ?? "ns")
            , (nsmgr ?? xmlElement.DefaultNamespaceManager())
            , GetChangeAvailabilityResponseMessageFromElement);

    /// <summary>
    /// Parses <see cref="ChangeAvailabilityResponseMessage"/> from a <see cref="XmlElement"/>.
    /// </summary>/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeAvailabilityResponseMessage> GetChangeAvailabilityResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName
            , (defaultPrefix ?? "ns")
            , (nsmgr ?? xmlElement.DefaultNamespaceManager())
            , GetChangeAvailabilityResponseMessageFromElement);
    /// <summary>
    /// Tries to a <see cref="ChangeAvailabilityResponseMessage"/> from a <see cref="XmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeAvailabilityResponseMessage>? TryGetChangeAvailabilityResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName
            , (defaultPrefix ?? "ns")
            , (nsmgr ?? xmlElement.DefaultNamespaceManager())
            , GetChangeAvailabilityResponseMessageFromElement);
}
#endregion
