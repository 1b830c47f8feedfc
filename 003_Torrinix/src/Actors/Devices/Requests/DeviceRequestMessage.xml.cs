namespace Torrinix.Actors.Devices.Requests;

using System.Xml;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Messaging;

#if NET462_OR_GREATER || NETSTANDARD2_1_OR_GREATER 
#nullable disable
#else
#nullable enable
#endif

public static class DeviceRequestMessageXmlSerializer
{
    // GetObject

    /// <summary>
    /// Returns a <see cref="DeviceRequestMessage"/> object created from the values contained in the given <see cref="XmlElement"/> instance.
    /// </summary>
    /// <param name="xmlElement">A <see cref="XmlElement"/> instance where the method should start looking for values.</param>
    /// <param name="defaultPrefix">The name of the default prefix where the method should be serialized from, otherwise "ns".</param>    
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use when searching in the given <paramref name="xmlElement"/> for the given namespace.</param>
    public static DeviceRequestMessage GetDeviceRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetStringFromElement ( "_t", defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager ( xmlElement, defaultPrefix ?? "ns" ) ) switch
        {
            "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailability" => xmlElement.GetChangeAvailabilityRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetControls" => xmlElement.GetGetControlsRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetLog" => xmlElement.GetGetLogRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetVariables" => xmlElement.GetGetVariablesRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetDisplayMessage" => xmlElement.GetSetDisplayMessageRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetVariables" => xmlElement.GetSetVariablesRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Protocol/OCPP/Requests/UpdateFirmware" => xmlElement.GetUpdateFirmwareRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControl" => xmlElement.GetSelmelixControlRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Protocol/Requests/SelmelixHesApplication" => xmlElement.GetSelmelixHesApplicationRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Protocol/Requests/SelmelixReset" => xmlElement.GetSelmelixResetRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartPhase" => xmlElement.GetSelmelixStartPhaseRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartTransaction" => xmlElement.GetSelmelixStartTransactionRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopPhase" => xmlElement.GetSelmelixStopPhaseRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopTransaction" => xmlElement.GetSelmelixStopTransactionRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTriggerMessage" => xmlElement.GetSelmelixTriggerMessageRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Requests/AlterDigitalTwinState" => xmlElement.GetAlterDigitalTwinStateRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Requests/SelmelixAlterGridState" => xmlElement.GetSelmelixAlterGridStateRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Requests/SelmelixCompositeSchedule" => xmlElement.GetSelmelixCompositeScheduleRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Selmelix/Requests/GetDigitalTwinState" => xmlElement.GetGetDigitalTwinStateRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            "Actors/Devices/Requests/DeviceEcho" => xmlElement.GetDeviceEchoRequestMessageFromElement ( defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ),
            _ => throw new JsonException ( $"Invalid virtual discriminator: '{xmlElement.GetStringFromElement ( "_t", defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager ( xmlElement, defaultPrefix ?? "ns" ) )}'." )
        };

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static DeviceRequestMessage? GetDeviceRequestMessageFromElement ( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectFromElement ( propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager ( xmlElement ), GetDeviceRequestMessageFromElement );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static DeviceRequestMessage? TryGetDeviceRequestMessageFromElement ( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectFromElement ( propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager ( xmlElement ), GetDeviceRequestMessageFromElement );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<DeviceRequestMessage>? GetDeviceRequestMessageArrayFromElement ( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectArrayFromElement ( propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager ( xmlElement ), GetDeviceRequestMessageFromElement );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<DeviceRequestMessage>? TryGetDeviceRequestMessageArrayFromElement ( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectArrayFromElement ( propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager ( xmlElement ), GetDeviceRequestMessageFromElement );

}
