/*
 * Turns a JSON element that carries a "_t" discriminator into the matching ResponseMessage
 * subtype. It also offers thin wrappers that apply the same dispatch to a named property or to
 * arrays. GetResponseMessage reads the discriminator, picks the type-specific reader for that
 * string and lets it build the object. Every other method here passes that method as the
 * per-object reader to a generic helper from Torrinix.Text.Json. The class holds no state, so the
 * methods need no setup and can be called in any order.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Applications.TorrinixApplications.Responses;
using Torrinix.Actors.Applications.ClientApplications.Responses;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Actors.Devices.Selmelix.Protocol.Responses;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.Devices.ElectricVehicles.Responses;
using Torrinix.Actors.HesApplications.Responses;
using Torrinix.Actors.Responses;
using Torrinix.Actors.SigningAuthorities.Devices.Responses;
using Torrinix.Actors.Tariffs.Responses;
using Torrinix.Actors.Weather.WeatherProvider.Responses;
using Torrinix.Graph.Responses;
using Torrinix.Principals.ServicePrincipals.Responses;
using Torrinix.Principals.Users.Responses;
using Torrinix.Text.Json;

namespace Torrinix.Messaging;

/// <summary>
/// Static extension class, so callers write element.GetResponseMessage() on any JsonElement once
/// the Torrinix.Messaging namespace is in scope.
/// </summary>
public static class ResponseMessageJsonSerializer
{
    /// <summary>
    /// Takes the concrete type from the "_t" property and not from the requested CLR type, so the
    /// caller only needs to expect some ResponseMessage, and the chosen reader parses the remaining
    /// properties. For example, an element whose "_t" is "Actors/Responses/Guid" is handed to
    /// GetGuidResponseMessage, and the result comes back typed as the base ResponseMessage.
    /// </summary>
    public static ResponseMessage GetResponseMessage(this JsonElement element)
    {
        // Matching is on the exact, case-sensitive string, so a discriminator that differs in case
        // or has an extra leading slash falls through to the last arm. The two Heartbeat arms call
        // their readers by full class name because two classes named
        // HeartbeatResponseMessageJsonSerializer are imported, and the extension-call form would
        // be ambiguous. If GetString yields null, the final var arm still catches it and the
        // message shows empty quotes. A new response type needs its own arm here, or reading it
        // throws JsonException.
        return element.GetString("_t") switch
               {
                   "Actors/Applications/TorrinixApplications/Responses/AllocateSigningAuthority" => element.GetAllocateSigningAuthorityResponseMessage(),
                   "Actors/Applications/TorrinixApplications/Responses/TorrinixClientApplication" => element.GetTorrinixClientApplicationResponseMessage(),
                   "Actors/Applications/TorrinixApplications/Responses/CreateSigningAuthorityForPrincipal" => element.GetCreateSigningAuthorityForPrincipalResponseMessage(),
                   "Actors/Applications/TorrinixApplications/Responses/GetSigningAuthorityCertificate" => element.GetGetSigningAuthorityCertificateResponseMessage(),
                   "Actors/Applications/ClientApplications/Responses/Heartbeat" => Torrinix.Actors.Applications.ClientApplications.Responses.HeartbeatResponseMessageJsonSerializer.GetHeartbeatResponseMessage(element),
                   "Actors/Devices/Selmelix/Protocol/OCPP/Responses/BootNotification" => element.GetBootNotificationResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/OCPP/Responses/ChangeAvailability" => element.GetChangeAvailabilityResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/OCPP/Responses/FirmwareStatusNotification" => element.GetFirmwareStatusNotificationResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/OCPP/Responses/GetControls" => element.GetGetControlsResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/OCPP/Responses/GetLog" => element.GetGetLogResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/OCPP/Responses/GetVariables" => element.GetGetVariablesResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/OCPP/Responses/Heartbeat" => Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.HeartbeatResponseMessageJsonSerializer.GetHeartbeatResponseMessage(element),
                   "Actors/Devices/Selmelix/Protocol/OCPP/Responses/LogStatusNotification" => element.GetLogStatusNotificationResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/OCPP/Responses/MeterValues" => element.GetMeterValuesResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/OCPP/Responses/NotifyEvent" => element.GetNotifyEventResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/OCPP/Responses/RequestStartTransaction" => element.GetRequestStartTransactionResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/OCPP/Responses/RequestStopTransaction" => element.GetRequestStopTransactionResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/OCPP/Responses/SetDisplayMessage" => element.GetSetDisplayMessageResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/OCPP/Responses/SetVariables" => element.GetSetVariablesResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/OCPP/Responses/UpdateFirmware" => element.GetUpdateFirmwareResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/Responses/SelmelixControl" => element.GetSelmelixControlResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/Responses/SelmelixControlStatus" => element.GetSelmelixControlStatusResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/Responses/SelmelixEvAvailabilityForecastResult" => element.GetSelmelixEvAvailabilityForecastResultResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/Responses/SelmelixHesApplication" => element.GetSelmelixHesApplicationResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/Responses/SelmelixLoadForecastResult" => element.GetSelmelixLoadForecastResultResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/Responses/SelmelixReset" => element.GetSelmelixResetResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/Responses/SelmelixSolarForecastResult" => element.GetSelmelixSolarForecastResultResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/Responses/SelmelixStartPhase" => element.GetSelmelixStartPhaseResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/Responses/SelmelixStopPhase" => element.GetSelmelixStopPhaseResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/Responses/SelmelixTransactionEvent" => element.GetSelmelixTransactionEventResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/Responses/SelmelixTriggerMessage" => element.GetSelmelixTriggerMessageResponseMessage(),
                   "Actors/Devices/Selmelix/Protocol/Responses/SelmelixWeatherForecast" => element.GetSelmelixWeatherForecastResponseMessage(),
                   "Actors/Devices/Selmelix/Responses/AddEdgeDevice" => element.GetAddEdgeDeviceResponseMessage(),
                   "Actors/Devices/Selmelix/Responses/AddHesAppInstallation" => element.GetAddHesAppInstallationResponseMessage(),
                   "Actors/Devices/Selmelix/Responses/BlobLocation" => element.GetBlobLocationResponseMessage(),
                   "Actors/Devices/Selmelix/Responses/SelmelixCompositeSchedule" => element.GetSelmelixCompositeScheduleResponseMessage(),
                   "Actors/Devices/Selmelix/Responses/SelmelixDataUri" => element.GetSelmelixDataUriResponseMessage(),
                   "Actors/Devices/Selmelix/Responses/SelmelixStatusUpdate" => element.GetSelmelixStatusUpdateResponseMessage(),
                   "Actors/Devices/Selmelix/Responses/DeviceDetails" => element.GetDeviceDetailsResponseMessage(),
                   "Actors/Devices/Selmelix/Responses/DigitalTwinState" => element.GetDigitalTwinStateResponseMessage(),
                   "Actors/Devices/Selmelix/Responses/FirmwareList" => element.GetFirmwareListResponseMessage(),
                   "Actors/Devices/Selmelix/Responses/OwnerInfo" => element.GetOwnerInfoResponseMessage(),
                   "Actors/Devices/Selmelix/Responses/SetConfigurationGrain" => element.GetSetConfigurationGrainResponseMessage(),
                   "Actors/Devices/Selmelix/Responses/UninstallHesAppInstallation" => element.GetUninstallHesAppInstallationResponseMessage(),
                   "Actors/Devices/Selmelix/Responses/UpdateHesAppInstallation" => element.GetUpdateHesAppInstallationResponseMessage(),
                   "Actors/Devices/ElectricVehicles/Responses/ElectricVehicleState" => element.GetElectricVehicleStateResponseMessage(),
                   "Actors/HesApplications/Responses/AddHesApplicationVersion" => element.GetAddHesApplicationVersionResponseMessage(),
                   "Actors/HesApplications/Responses/HesApplicationInstallation" => element.GetHesApplicationInstallationResponseMessage(),
                   "Actors/HesApplications/Responses/HesApplication" => element.GetHesApplicationResponseMessage(),
                   "Actors/Responses/Boolean" => element.GetBooleanResponseMessage(),
                   "Actors/Responses/Disconnected" => element.GetDisconnectedResponseMessage(),
                   "Actors/Responses/Guid" => element.GetGuidResponseMessage(),
                   "Actors/Responses/String" => element.GetStringResponseMessage(),
                   "Actors/Responses/Uri" => element.GetUriResponseMessage(),
                   "Actors/SigningAuthorities/Devices/Responses/AddDeviceCertificate" => element.GetAddDeviceCertificateResponseMessage(),
                   "Actors/SigningAuthorities/Devices/Responses/AddDevice" => element.GetAddDeviceResponseMessage(),
                   "Actors/SigningAuthorities/Devices/Responses/AllocateDevice" => element.GetAllocateDeviceResponseMessage(),
                   "Actors/Tariffs/Responses/AddTariff" => element.GetAddTariffResponseMessage(),
                   "Actors/Tariffs/Responses/Tariff" => element.GetTariffResponseMessage(),
                   "Actors/Tariffs/Responses/Tariffs" => element.GetTariffsResponseMessage(),
                   "Actors/Weather/WeatherProvider/Responses/GetNearestStations" => element.GetGetNearestStationsResponseMessage(),
                   "Actors/Weather/WeatherProvider/Responses/GetWeatherData" => element.GetGetWeatherDataResponseMessage(),
                   "Graph/Responses/Connected" => element.GetConnectedResponseMessage(),
                   "Graph/Responses/ResourceToken" => element.GetResourceTokenResponseMessage(),
                   "Messaging/Error" => element.GetErrorResponseMessage(),
                   "Principals/ServicePrincipals/Responses/GetB2CUserProfile" => element.GetGetB2CUserProfileResponseMessage(),
                   "Principals/Users/Responses/GetUserProfile" => element.GetGetUserProfileResponseMessage(),
                   "Principals/Users/Responses/SyncUserSelmelixProfile" => element.GetSyncUserSelmelixProfileResponseMessage(),
                   var disciminator => throw new JsonException($"Invalid virtual discriminator: '{disciminator}'.")
               };
    }

    /// <summary>
    /// Reads one response message stored under propertyName. Lookup is delegated to GetObject, and
    /// the one-argument GetResponseMessage is supplied as the reader for the found object.
    /// AggressiveInlining asks the JIT to inline these one-line wrappers, so they cost about the
    /// same as calling the helper directly.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResponseMessage? GetResponseMessage(this JsonElement element, string propertyName)
    {
        // Passing the method group lets overload resolution pick the one-parameter
        // GetResponseMessage rather than this two-parameter overload, so there is no
        // self-recursion here.
        return element.GetObject(propertyName, GetResponseMessage);
    }

    /// <summary>
    /// Same shape as the method above but routed through TryGetObject, so any difference in how an
    /// absent or unsuitable property is handled comes from that helper, not from code in this
    /// class.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResponseMessage? TryGetResponseMessage(this JsonElement element, string propertyName)
    {
        // The per-object reader is the same dispatch, so a present value with an unknown "_t"
        // still ends in the JsonException thrown by the switch.
        return element.TryGetObject(propertyName, GetResponseMessage);
    }

    /// <summary>
    /// Reads the element itself as an array and applies GetResponseMessage to each item. A single
    /// list can therefore mix different response subtypes, each identified by its own "_t".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResponseMessage>? GetResponseMessageArray(this JsonElement element)
    {
        // Each item goes through the full discriminator switch on its own, so one item's type has
        // no effect on how the next is read.
        return element.GetObjectArray(GetResponseMessage);
    }

    /// <summary>
    /// Array variant for a named property: looks up propertyName and reads every item through the
    /// same dispatch as the other array reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResponseMessage>? GetResponseMessageArray(this JsonElement element, string propertyName)
    {
        // Shares the reader delegate with the element-level array method, so both produce
        // identical subtypes for identical items.
        return element.GetObjectArray(propertyName, GetResponseMessage);
    }

    /// <summary>
    /// Try counterpart of the named-property array reader, using TryGetObjectArray with the same
    /// per-item dispatch.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResponseMessage>? TryGetResponseMessageArray(this JsonElement element, string propertyName)
    {
        // Only the helper differs from the non-Try array reader; the per-item reading, and its
        // exception on an unknown discriminator, stay the same.
        return element.TryGetObjectArray(propertyName, GetResponseMessage);
    }
}
