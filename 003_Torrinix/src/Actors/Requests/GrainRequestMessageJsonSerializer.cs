/*
 * Turns a JSON element into the right concrete GrainRequestMessage subtype by reading its "_t"
 * string discriminator and handing the element to the matching per-type reader from the imported
 * request namespaces. The core reader does the dispatch, and every other method reuses it as a
 * delegate passed to the Torrinix.Text.Json helpers: first locating a named property, making that
 * lookup optional in the Try forms, or applying it to each item of an array. A discriminator with
 * no matching case always ends in a JsonException, so any caller that reaches the core reader
 * fails on an unknown type rather than getting a base instance.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System.Text.Json;
using Torrinix.Actors.Applications.ClientApplications.Requests;
using Torrinix.Actors.Companies.Support.Requests;
using Torrinix.Actors.CSIP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.Tariffs.Requests;
using Torrinix.Actors.Weather.WeatherProvider.Requests;
using Torrinix.Actors.Weather.WeatherStation.Requests;
using Torrinix.Principals.Users.Requests;

namespace Torrinix.Actors.Requests
{
  /// <summary>
  /// Represents a static class to provide JSON serialization of <see cref="GrainRequestMessage"/> instances.
  /// </summary>
  public static class GrainRequestMessageJsonSerializer
  {

    /// <summary>
    /// Deserialize an object from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <returns>Returns the object.</returns>
    /// <exception cref="JsonException">Thrown when the type discriminator is unknown.</exception>
    public static GrainRequestMessage GetGrainRequestMessage(this JsonElement element)
    {
      // The switch compares strings exactly, so letter case must match, and each new request
      // subtype needs its own case here or it will be rejected. For example, "_t" set to
      // "Actors/Requests/GrainEcho" is passed to GetGrainEchoRequestMessage. The two Heartbeat
      // cases call their serializers by class name because both of their namespaces are imported
      // and each one defines GetHeartbeatRequestMessage, so the extension-call form would be
      // ambiguous. The default case reads "_t" a second time only to quote the rejected value in
      // the exception message.
      return element.GetString("_t") switch
      {
      "Actors/Applications/ClientApplications/Requests/Heartbeat" => Applications.ClientApplications.Requests.HeartbeatRequestMessageJsonSerializer.GetHeartbeatRequestMessage(element), "Actors/Applications/ClientApplications/Requests/RegisterClientApplication" => element.GetRegisterClientApplicationRequestMessage(), "Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication" => element.GetReinitializeClientApplicationRequestMessage(), "Actors/Applications/ClientApplications/Requests/ResetClientApplication" => element.GetResetClientApplicationRequestMessage(), "Actors/Companies/Support/Requests/RemoveSupportCompany" => element.GetRemoveSupportCompanyRequestMessage(), "Actors/Companies/Support/Requests/ResetSupportCompany" => element.GetResetSupportCompanyRequestMessage(), "Actors/CSIP/Requests/ResetAggregator" => element.GetResetAggregatorRequestMessage(), "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailabilityGrain" => element.GetChangeAvailabilityGrainRequestMessage(), "Actors/Devices/Selmelix/Protocol/OCPP/Requests/FirmwareStatusNotification" => element.GetFirmwareStatusNotificationRequestMessage(), "Actors/Devices/Selmelix/Protocol/OCPP/Requests/Heartbeat" => Devices.Selmelix.Protocol.OCPP.Requests.HeartbeatRequestMessageJsonSerializer.GetHeartbeatRequestMessage(element), "Actors/Devices/Selmelix/Protocol/OCPP/Requests/LogStatusNotification" => element.GetLogStatusNotificationRequestMessage(), "Actors/Devices/Selmelix/Protocol/OCPP/Requests/MeterValues" => element.GetMeterValuesRequestMessage(), "Actors/Devices/Selmelix/Protocol/OCPP/Requests/NotifyEvent" => element.GetNotifyEventRequestMessage(), "Actors/Devices/Selmelix/Protocol/Requests/SelmelixBootNotification" => element.GetSelmelixBootNotificationRequestMessage(), "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlCleanData" => element.GetSelmelixControlCleanDataRequestMessage(), "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlGrain" => element.GetSelmelixControlGrainRequestMessage(), "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlStatus" => element.GetSelmelixControlStatusRequestMessage(), "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvAvailabilityForecastResult" => element.GetSelmelixEvAvailabilityForecastResultRequestMessage(), "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvent" => element.GetSelmelixEventRequestMessage(), "Actors/Devices/Selmelix/Protocol/Requests/SelmelixFirmwareStatusNotification" => element.GetSelmelixFirmwareStatusNotificationRequestMessage(), "Actors/Devices/Selmelix/Protocol/Requests/SelmelixLoadForecastResult" => element.GetSelmelixLoadForecastResultRequestMessage(), "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSolarForecastResult" => element.GetSelmelixSolarForecastResultRequestMessage(), "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStatusUpdate" => element.GetSelmelixStatusUpdateRequestMessage(), "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSyncConfig" => element.GetSelmelixSyncConfigRequestMessage(), "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTransactionEvent" => element.GetSelmelixTransactionEventRequestMessage(), "Actors/Devices/Selmelix/Protocol/Requests/SelmelixUpdateFirmware" => element.GetSelmelixUpdateFirmwareRequestMessage(), "Actors/Devices/Selmelix/Protocol/Requests/SelmelixWeatherForecast" => element.GetSelmelixWeatherForecastRequestMessage(), "Actors/Devices/Selmelix/Requests/SelmelixActivityLogAdd" => element.GetSelmelixActivityLogAddRequestMessage(), "Actors/Devices/Selmelix/Requests/SelmelixActivityLogDelete" => element.GetSelmelixActivityLogDeleteRequestMessage(), "Actors/Devices/Selmelix/Requests/SelmelixActivityLogGet" => element.GetSelmelixActivityLogGetRequestMessage(), "Actors/Devices/Selmelix/Requests/SelmelixDataUri" => element.GetSelmelixDataUriRequestMessage(), "Actors/Devices/Selmelix/Requests/SelmelixGetEvents" => element.GetSelmelixGetEventsRequestMessage(), "Actors/Devices/Selmelix/Requests/SelmelixGetForecastData" => element.GetSelmelixGetForecastDataRequestMessage(), "Actors/Devices/Selmelix/Requests/SelmelixGetHistoricalData" => element.GetSelmelixGetHistoricalDataRequestMessage(), "Actors/Devices/Selmelix/Requests/SelmelixGetLog" => element.GetSelmelixGetLogRequestMessage(), "Actors/Devices/Selmelix/Requests/SelmelixGetTransactions" => element.GetSelmelixGetTransactionsRequestMessage(), "Actors/Devices/Selmelix/Requests/SelmelixGrainReset" => element.GetSelmelixGrainResetRequestMessage(), "Actors/Devices/Selmelix/Requests/DeviceDetails" => element.GetDeviceDetailsRequestMessage(), "Actors/Devices/Selmelix/Requests/DeviceTelemetry" => element.GetDeviceTelemetryRequestMessage(), "Actors/Devices/Selmelix/Requests/FirmwareUpdateInstallationDate" => element.GetFirmwareUpdateInstallationDateRequestMessage(), "Actors/Devices/Selmelix/Requests/ForecastUpdateNotification" => element.GetForecastUpdateNotificationRequestMessage(), "Actors/Devices/Selmelix/Requests/OwnerInfo" => element.GetOwnerInfoRequestMessage(), "Actors/Devices/Selmelix/Requests/SetConfigurationGrain" => element.GetSetConfigurationGrainRequestMessage(), "Actors/Devices/Selmelix/Requests/SetOwner" => element.GetSetOwnerRequestMessage(), "Actors/HesApplications/Requests/HesApplicationInstallationReset" => element.GetHesApplicationInstallationResetRequestMessage(), "Actors/HesApplications/Requests/HesApplicationInstallationSetOwner" => element.GetHesApplicationInstallationSetOwnerRequestMessage(), "Actors/HesApplications/Requests/HesApplication" => element.GetHesApplicationRequestMessage(), "Actors/HesApplications/Requests/HesApplicationSetEnrollmentState" => element.GetHesApplicationSetEnrollmentStateRequestMessage(), "Actors/Requests/CleanGrainResources" => element.GetCleanGrainResourcesRequestMessage(), "Actors/Requests/GrainEcho" => element.GetGrainEchoRequestMessage(), "Actors/Requests/SoftDeleteGrain" => element.GetSoftDeleteGrainRequestMessage(), "Actors/Tariffs/Requests/ResetTariffManagement" => element.GetResetTariffManagementRequestMessage(), "Actors/Weather/WeatherProvider/Requests/GetNearestStations" => element.GetGetNearestStationsRequestMessage(), "Actors/Weather/WeatherProvider/Requests/GetWeatherData" => element.GetGetWeatherDataRequestMessage(), "Actors/Weather/WeatherProvider/Requests/ResetWeatherProvider" => element.GetResetWeatherProviderRequestMessage(), "Actors/Weather/WeatherStation/Requests/ResetWeatherStation" => element.GetResetWeatherStationRequestMessage(), "Principals/Users/Requests/AssociateDevice" => element.GetAssociateDeviceRequestMessage(), "Principals/Users/Requests/ResubscribeUserDeviceNotification" => element.GetResubscribeUserDeviceNotificationRequestMessage(), "Principals/Users/Requests/SyncUserSelmelixProfile" => element.GetSyncUserSelmelixProfileRequestMessage(), "Principals/Users/Requests/UserGrainReset" => element.GetUserGrainResetRequestMessage(), "Principals/Users/Requests/UserPushNotificationConfig" => element.GetUserPushNotificationConfigRequestMessage(), "Principals/Users/Requests/UserPushNotificationRegistration" => element.GetUserPushNotificationRegistrationRequestMessage(), "Principals/Users/Requests/UserPushNotification" => element.GetUserPushNotificationRequestMessage(), "Principals/Users/Requests/UserPushNotificationUnregister" => element.GetUserPushNotificationUnregisterRequestMessage(),
        _ => throw new JsonException($"Invalid virtual discriminator: '{element.GetString("_t")}'."),
      };
    }

    /// <summary>
    /// Deserialize an object from a JSON element with a property name.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The property name to query.</param>
    /// <returns>Returns the object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GrainRequestMessage GetGrainRequestMessage(this JsonElement element, string propertyName)
      => element.GetObject(propertyName, element => element.GetGrainRequestMessage());

    /// <summary>
    /// Deserialize an object from a JSON element with a property name.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The property name to query.</param>
    /// <returns>Returns the object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GrainRequestMessage? TryGetGrainRequestMessage(this JsonElement element, string propertyName)
      => element.TryGetObject(propertyName, element => element.GetGrainRequestMessage());

    /// <summary>
    /// Deserializes an array of <see cref="GrainRequestMessage"/> instances from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element to deserialize.</param>
    /// <returns>Returns an array of deserialized objects.</returns>
    /// <exception cref="JsonException">Thrown when the JSON element is invalid.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GrainRequestMessage>? GetGrainRequestMessageArray(this JsonElement element)
      => element.GetObjectArray(element => element.GetGrainRequestMessage());

    /// <summary>
    /// Deserializes an array of <see cref="GrainRequestMessage"/> instances from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element to deserialize.</param>
    /// <param name="propertyName">The name of the JSON property to deserialize.</param>
    /// <returns>Returns an array of deserialized objects.</returns>
    /// <exception cref="JsonException">Thrown when the JSON element is invalid.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GrainRequestMessage>? GetGrainRequestMessageArray(this JsonElement element, string propertyName)
      => element.GetObjectArray(propertyName, element => element.GetGrainRequestMessage());

    /// <summary>
    /// Tries to deserialize an array of <see cref="GrainRequestMessage"/> instances from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element to deserialize.</param>
    /// <param name="propertyName">The name of the JSON property to deserialize.</param>
    /// <returns>Returns an array of deserialized objects.</returns>
    /// <exception cref="JsonException">Thrown when the JSON element is invalid.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GrainRequestMessage>? TryGetGrainRequestMessageArray(this JsonElement element, string propertyName)
      => element.TryGetObjectArray(propertyName, element => element.GetGrainRequestMessage());
  }

}
