/*
 * Turns a JSON object into the matching RequestMessage subtype by reading its "_t" string
 * discriminator and handing the whole element to that subtype's own reader. The discriminator is a
 * slash-separated path that mirrors the request's namespace without the leading Torrinix segment,
 * followed by a short request name. The central switch is the only place that maps discriminators
 * to readers. The other extension methods wrap it for a named property, an optional property and
 * arrays, passing it as a converter to the shared JSON helpers from Torrinix.Text.Json. No state
 * is kept between calls, so each method works on its element independently of the others.
 */
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Applications.ClientApplications.Requests;
using Torrinix.Actors.Companies.Support.Requests;
using Torrinix.Actors.CSIP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.ElectricVehicles.Requests;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Actors.Groups.Requests;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.Requests;
using Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;
using Torrinix.Actors.Sites.Requests;
using Torrinix.Actors.Tariffs.Requests;
using Torrinix.Actors.Utilities.Requests;
using Torrinix.Actors.Weather.WeatherProvider.Requests;
using Torrinix.Actors.Weather.WeatherStation.Requests;
using Torrinix.Authentication.Certificates.Requests;
using Torrinix.Graph.Requests;
using Torrinix.Principals.Groups.Requests;
using Torrinix.Principals.ServicePrincipals.Requests;
using Torrinix.Principals.Users.Requests;
using Torrinix.Text.Json;

namespace Torrinix.Messaging;

/// <summary>
/// Static class of extension methods on System.Text.Json.JsonElement with no fields, so it holds no
/// state. Every public member eventually routes through the single-argument GetRequestMessage.
/// Callers in any file that imports Torrinix.Messaging can therefore write
/// element.GetRequestMessage() rather than naming the class.
/// </summary>
public static class RequestMessageJsonSerializer
{
    /// <summary>
    /// Dispatches on the exact, case-sensitive text of "_t" and passes the same element on, so each
    /// subtype reader sees the discriminator alongside its own fields. For example,
    /// "Graph/Requests/Get" goes to GetGetRequestMessage, while "Graph/Requests/get" matches no arm
    /// and throws JsonException. Matching is whole-string, so "SelmelixGet" never catches
    /// "SelmelixGetLog". Some arms use fully qualified static calls because the same reader name,
    /// such as GetAddCertificateRequestMessage, exists in several imported namespaces, and
    /// extension syntax would be ambiguous there. A new request type needs its own arm here.
    /// Repeating an existing key is a compile error, and leaving the arm out throws at runtime. The
    /// fallback reads "_t" a second time only to put it in the message.
    /// </summary>
    public static RequestMessage GetRequestMessage(this System.Text.Json.JsonElement element) => element.GetString("_t") switch
    {
        "Actors/Applications/TorrinixApplications/Requests/AddCertificate" => Torrinix.Actors.Applications.TorrinixApplications.Requests.AddCertificateRequestMessageJsonSerializer.GetAddCertificateRequestMessage(element),
        "Actors/Applications/TorrinixApplications/Requests/AddClientApplication" => element.GetAddClientApplicationRequestMessage(),
        "Actors/Applications/TorrinixApplications/Requests/AddSelmelixGroup" => element.GetAddSelmelixGroupRequestMessage(),
        "Actors/Applications/TorrinixApplications/Requests/AddDeviceCertificate" => Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceCertificateRequestMessageJsonSerializer.GetAddDeviceCertificateRequestMessage(element),
        "Actors/Applications/TorrinixApplications/Requests/AddDevice" => Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequestMessageJsonSerializer.GetAddDeviceRequestMessage(element),
        "Actors/Applications/TorrinixApplications/Requests/AddSigningAuthority" => element.GetAddSigningAuthorityRequestMessage(),
        "Actors/Applications/TorrinixApplications/Requests/AddSupportCompany" => element.GetAddSupportCompanyRequestMessage(),
        "Actors/Applications/TorrinixApplications/Requests/AllocateSigningAuthority" => element.GetAllocateSigningAuthorityRequestMessage(),
        "Actors/Applications/TorrinixApplications/Requests/CreateDeviceForSigningAuthority" => element.GetCreateDeviceForSigningAuthorityRequestMessage(),
        "Actors/Applications/TorrinixApplications/Requests/CreateSigningAuthorityForPrincipal" => element.GetCreateSigningAuthorityForPrincipalRequestMessage(),
        "Actors/Applications/TorrinixApplications/Requests/GetSigningAuthorityCertificate" => element.GetGetSigningAuthorityCertificateRequestMessage(),
        "Actors/Applications/TorrinixApplications/Requests/GetUsers" => element.GetGetUsersRequestMessage(),
        "Actors/Applications/TorrinixApplications/Requests/KeepConnectionAlive" => element.GetKeepConnectionAliveRequestMessage(),
        "Actors/Applications/TorrinixApplications/Requests/RemoveSigningAuthority" => element.GetRemoveSigningAuthorityRequestMessage(),
        "Actors/Applications/TorrinixApplications/Requests/SetDeviceOwner" => element.GetSetDeviceOwnerRequestMessage(),
        "Actors/Applications/ClientApplications/Requests/Heartbeat" => Torrinix.Actors.Applications.ClientApplications.Requests.HeartbeatRequestMessageJsonSerializer.GetHeartbeatRequestMessage(element),
        "Actors/Applications/ClientApplications/Requests/RegisterClientApplication" => element.GetRegisterClientApplicationRequestMessage(),
        "Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication" => element.GetReinitializeClientApplicationRequestMessage(),
        "Actors/Applications/ClientApplications/Requests/ResetClientApplication" => element.GetResetClientApplicationRequestMessage(),
        "Actors/Companies/Support/Requests/AddToRole" => Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessageJsonSerializer.GetAddToRoleRequestMessage(element),
        "Actors/Companies/Support/Requests/ReassignSupportCompanyToSelmelix" => element.GetReassignSupportCompanyToSelmelixRequestMessage(),
        "Actors/Companies/Support/Requests/RemoveFromRole" => Torrinix.Actors.Companies.Support.Requests.RemoveFromRoleRequestMessageJsonSerializer.GetRemoveFromRoleRequestMessage(element),
        "Actors/Companies/Support/Requests/RemoveSupportCompany" => element.GetRemoveSupportCompanyRequestMessage(),
        "Actors/Companies/Support/Requests/ResetSupportCompany" => element.GetResetSupportCompanyRequestMessage(),
        "Actors/Companies/Support/Requests/SupportCompanyDevicesUpdated" => element.GetSupportCompanyDevicesUpdatedRequestMessage(),
        "Actors/CSIP/Requests/AddSelmelixDevice" => Torrinix.Actors.CSIP.Requests.AddSelmelixDeviceRequestMessageJsonSerializer.GetAddSelmelixDeviceRequestMessage(element),
        "Actors/CSIP/Requests/RemoveSelmelixDevice" => Torrinix.Actors.CSIP.Requests.RemoveSelmelixDeviceRequestMessageJsonSerializer.GetRemoveSelmelixDeviceRequestMessage(element),
        "Actors/CSIP/Requests/ResetAggregator" => element.GetResetAggregatorRequestMessage(),
        "Actors/CSIP/Requests/UpdateDeviceConfiguration" => element.GetUpdateDeviceConfigurationRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailabilityGrain" => element.GetChangeAvailabilityGrainRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailability" => element.GetChangeAvailabilityRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/OCPP/Requests/FirmwareStatusNotification" => element.GetFirmwareStatusNotificationRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetControls" => element.GetGetControlsRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetLog" => element.GetGetLogRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetVariables" => element.GetGetVariablesRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/OCPP/Requests/Heartbeat" => Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.HeartbeatRequestMessageJsonSerializer.GetHeartbeatRequestMessage(element),
        "Actors/Devices/Selmelix/Protocol/OCPP/Requests/LogStatusNotification" => element.GetLogStatusNotificationRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/OCPP/Requests/MeterValues" => element.GetMeterValuesRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/OCPP/Requests/NotifyEvent" => element.GetNotifyEventRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetDisplayMessage" => element.GetSetDisplayMessageRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetVariables" => element.GetSetVariablesRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/OCPP/Requests/UpdateFirmware" => element.GetUpdateFirmwareRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixBootNotification" => element.GetSelmelixBootNotificationRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlCleanData" => element.GetSelmelixControlCleanDataRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlGrain" => element.GetSelmelixControlGrainRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControl" => element.GetSelmelixControlRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlStatus" => element.GetSelmelixControlStatusRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvAvailabilityForecastResult" => element.GetSelmelixEvAvailabilityForecastResultRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvent" => element.GetSelmelixEventRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixFirmwareStatusNotification" => element.GetSelmelixFirmwareStatusNotificationRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixHesApplication" => element.GetSelmelixHesApplicationRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixLoadForecastResult" => element.GetSelmelixLoadForecastResultRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixReset" => element.GetSelmelixResetRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSolarForecastResult" => element.GetSelmelixSolarForecastResultRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartPhase" => element.GetSelmelixStartPhaseRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartTransaction" => element.GetSelmelixStartTransactionRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStatusUpdate" => element.GetSelmelixStatusUpdateRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopPhase" => element.GetSelmelixStopPhaseRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopTransaction" => element.GetSelmelixStopTransactionRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSyncConfig" => element.GetSelmelixSyncConfigRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTransactionEvent" => element.GetSelmelixTransactionEventRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTriggerMessage" => element.GetSelmelixTriggerMessageRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixUpdateFirmware" => element.GetSelmelixUpdateFirmwareRequestMessage(),
        "Actors/Devices/Selmelix/Protocol/Requests/SelmelixWeatherForecast" => element.GetSelmelixWeatherForecastRequestMessage(),
        "Actors/Devices/Selmelix/Requests/AddAutomaticTranferSwitch" => Torrinix.Actors.Devices.Selmelix.Requests.AddAutomaticTranferSwitchRequestMessageJsonSerializer.GetAddAutomaticTranferSwitchRequestMessage(element),
        "Actors/Devices/Selmelix/Requests/AddElectricVehicle" => Torrinix.Actors.Devices.Selmelix.Requests.AddElectricVehicleRequestMessageJsonSerializer.GetAddElectricVehicleRequestMessage(element),
        "Actors/Devices/Selmelix/Requests/AddEnergyStorageSystem" => Torrinix.Actors.Devices.Selmelix.Requests.AddEnergyStorageSystemRequestMessageJsonSerializer.GetAddEnergyStorageSystemRequestMessage(element),
        "Actors/Devices/Selmelix/Requests/AddHesAppInstallation" => element.GetAddHesAppInstallationRequestMessage(),
        "Actors/Devices/Selmelix/Requests/AddHomeEnergyMonitor" => Torrinix.Actors.Devices.Selmelix.Requests.AddHomeEnergyMonitorRequestMessageJsonSerializer.GetAddHomeEnergyMonitorRequestMessage(element),
        "Actors/Devices/Selmelix/Requests/AddHome" => Torrinix.Actors.Devices.Selmelix.Requests.AddHomeRequestMessageJsonSerializer.GetAddHomeRequestMessage(element),
        "Actors/Devices/Selmelix/Requests/AddHvacDevice" => Torrinix.Actors.Devices.Selmelix.Requests.AddHvacDeviceRequestMessageJsonSerializer.GetAddHvacDeviceRequestMessage(element),
        "Actors/Devices/Selmelix/Requests/AddSolarPanel" => Torrinix.Actors.Devices.Selmelix.Requests.AddSolarPanelRequestMessageJsonSerializer.GetAddSolarPanelRequestMessage(element),
        "Actors/Devices/Selmelix/Requests/AddTransformer" => Torrinix.Actors.Devices.Selmelix.Requests.AddTransformerRequestMessageJsonSerializer.GetAddTransformerRequestMessage(element),
        "Actors/Devices/Selmelix/Requests/AddUninterruptiblePowerSupply" => Torrinix.Actors.Devices.Selmelix.Requests.AddUninterruptiblePowerSupplyRequestMessageJsonSerializer.GetAddUninterruptiblePowerSupplyRequestMessage(element),
        "Actors/Devices/Selmelix/Requests/AlterDigitalTwinState" => element.GetAlterDigitalTwinStateRequestMessage(),
        "Actors/Devices/Selmelix/Requests/ControlStatusCallback" => element.GetControlStatusCallbackRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SelmelixActivityLogAdd" => element.GetSelmelixActivityLogAddRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SelmelixActivityLogDelete" => element.GetSelmelixActivityLogDeleteRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SelmelixActivityLogGet" => element.GetSelmelixActivityLogGetRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SelmelixAlterGridState" => element.GetSelmelixAlterGridStateRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SelmelixCompositeSchedule" => element.GetSelmelixCompositeScheduleRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SelmelixDataUri" => element.GetSelmelixDataUriRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SelmelixGetEvents" => element.GetSelmelixGetEventsRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SelmelixGetForecastData" => element.GetSelmelixGetForecastDataRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SelmelixGetForecast" => element.GetSelmelixGetForecastRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SelmelixGetHistoricalData" => element.GetSelmelixGetHistoricalDataRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SelmelixGetLog" => element.GetSelmelixGetLogRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SelmelixGet" => element.GetSelmelixGetRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SelmelixGetTransactions" => element.GetSelmelixGetTransactionsRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SelmelixGrainReset" => element.GetSelmelixGrainResetRequestMessage(),
        "Actors/Devices/Selmelix/Requests/DeviceDetails" => element.GetDeviceDetailsRequestMessage(),
        "Actors/Devices/Selmelix/Requests/DeviceTelemetry" => element.GetDeviceTelemetryRequestMessage(),
        "Actors/Devices/Selmelix/Requests/FirmwareList" => element.GetFirmwareListRequestMessage(),
        "Actors/Devices/Selmelix/Requests/FirmwareUpdateInstallationDate" => element.GetFirmwareUpdateInstallationDateRequestMessage(),
        "Actors/Devices/Selmelix/Requests/FirmwareUpload" => element.GetFirmwareUploadRequestMessage(),
        "Actors/Devices/Selmelix/Requests/ForecastUpdateNotification" => element.GetForecastUpdateNotificationRequestMessage(),
        "Actors/Devices/Selmelix/Requests/GetDigitalTwinState" => element.GetGetDigitalTwinStateRequestMessage(),
        "Actors/Devices/Selmelix/Requests/GetHesAppInstallation" => element.GetGetHesAppInstallationRequestMessage(),
        "Actors/Devices/Selmelix/Requests/OwnerInfo" => element.GetOwnerInfoRequestMessage(),
        "Actors/Devices/Selmelix/Requests/RemoveHesAppInstallation" => element.GetRemoveHesAppInstallationRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SetConfigurationGrain" => element.GetSetConfigurationGrainRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SetOwner" => element.GetSetOwnerRequestMessage(),
        "Actors/Devices/Selmelix/Requests/SuspendHesAppInstallation" => element.GetSuspendHesAppInstallationRequestMessage(),
        "Actors/Devices/Selmelix/Requests/UninstallHesAppInstallation" => element.GetUninstallHesAppInstallationRequestMessage(),
        "Actors/Devices/Selmelix/Requests/UpdateHesAppInstallation" => element.GetUpdateHesAppInstallationRequestMessage(),
        "Actors/Devices/ElectricVehicles/Requests/SetElectricVehicleState" => element.GetSetElectricVehicleStateRequestMessage(),
        "Actors/Devices/Requests/AddCertificate" => Torrinix.Actors.Devices.Requests.AddCertificateRequestMessageJsonSerializer.GetAddCertificateRequestMessage(element),
        "Actors/Devices/Requests/AddTransaction" => element.GetAddTransactionRequestMessage(),
        "Actors/Devices/Requests/DeviceEcho" => element.GetDeviceEchoRequestMessage(),
        "Actors/Devices/Requests/GetConfiguration" => element.GetGetConfigurationRequestMessage(),
        "Actors/Devices/Requests/RemoveTransaction" => element.GetRemoveTransactionRequestMessage(),
        "Actors/Devices/Requests/SetConfiguration" => element.GetSetConfigurationRequestMessage(),
        "Actors/Groups/Requests/AddSelmelix" => Torrinix.Actors.Groups.Requests.AddSelmelixRequestMessageJsonSerializer.GetAddSelmelixRequestMessage(element),
        "Actors/Groups/Requests/AddToRole" => Torrinix.Actors.Groups.Requests.AddToRoleRequestMessageJsonSerializer.GetAddToRoleRequestMessage(element),
        "Actors/Groups/Requests/RemoveSelmelix" => element.GetRemoveSelmelixRequestMessage(),
        "Actors/Groups/Requests/RemoveFromRole" => Torrinix.Actors.Groups.Requests.RemoveFromRoleRequestMessageJsonSerializer.GetRemoveFromRoleRequestMessage(element),
        "Actors/Groups/Requests/RemoveGroup" => element.GetRemoveGroupRequestMessage(),
        "Actors/Groups/Requests/UpdateGroup" => element.GetUpdateGroupRequestMessage(),
        "Actors/HesApplications/Requests/AddHesApplication" => element.GetAddHesApplicationRequestMessage(),
        "Actors/HesApplications/Requests/AddHesApplicationVersionDependency" => element.GetAddHesApplicationVersionDependencyRequestMessage(),
        "Actors/HesApplications/Requests/AddHesApplicationVersion" => element.GetAddHesApplicationVersionRequestMessage(),
        "Actors/HesApplications/Requests/HesApplicationInstallationReset" => element.GetHesApplicationInstallationResetRequestMessage(),
        "Actors/HesApplications/Requests/HesApplicationInstallationSetOwner" => element.GetHesApplicationInstallationSetOwnerRequestMessage(),
        "Actors/HesApplications/Requests/HesApplication" => element.GetHesApplicationRequestMessage(),
        "Actors/HesApplications/Requests/HesApplicationSetEnrollmentState" => element.GetHesApplicationSetEnrollmentStateRequestMessage(),
        "Actors/HesApplications/Requests/RemoveHesApplication" => element.GetRemoveHesApplicationRequestMessage(),
        "Actors/HesApplications/Requests/RemoveHesApplicationVersionDependency" => element.GetRemoveHesApplicationVersionDependencyRequestMessage(),
        "Actors/HesApplications/Requests/RemoveHesApplicationVersion" => element.GetRemoveHesApplicationVersionRequestMessage(),
        "Actors/HesApplications/Requests/UpdateHesApplication" => element.GetUpdateHesApplicationRequestMessage(),
        "Actors/HesApplications/Requests/UpdateHesApplicationVersion" => element.GetUpdateHesApplicationVersionRequestMessage(),
        "Actors/Requests/AddToRole" => Torrinix.Actors.Requests.AddToRoleRequestMessageJsonSerializer.GetAddToRoleRequestMessage(element),
        "Actors/Requests/CleanGrainResources" => element.GetCleanGrainResourcesRequestMessage(),
        "Actors/Requests/GetScopes" => element.GetGetScopesRequestMessage(),
        "Actors/Requests/GrainEcho" => element.GetGrainEchoRequestMessage(),
        "Actors/Requests/RemoveFromRole" => Torrinix.Actors.Requests.RemoveFromRoleRequestMessageJsonSerializer.GetRemoveFromRoleRequestMessage(element),
        "Actors/Requests/SoftDeleteGrain" => element.GetSoftDeleteGrainRequestMessage(),
        "Actors/Requests/TimeSeries" => element.GetTimeSeriesRequestMessage(),
        "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDeviceCertificate" => Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.AddDeviceCertificateRequestMessageJsonSerializer.GetAddDeviceCertificateRequestMessage(element),
        "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDevice" => Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.AddDeviceRequestMessageJsonSerializer.GetAddDeviceRequestMessage(element),
        "Actors/SigningAuthorities/Devices/Selmelix/Requests/AllocateSelmelix" => element.GetAllocateSelmelixRequestMessage(),
        "Actors/Sites/Requests/AddAutomaticTranferSwitch" => Torrinix.Actors.Sites.Requests.AddAutomaticTranferSwitchRequestMessageJsonSerializer.GetAddAutomaticTranferSwitchRequestMessage(element),
        "Actors/Sites/Requests/AddSelmelixDevice" => Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequestMessageJsonSerializer.GetAddSelmelixDeviceRequestMessage(element),
        "Actors/Sites/Requests/AddSelmelix" => Torrinix.Actors.Sites.Requests.AddSelmelixRequestMessageJsonSerializer.GetAddSelmelixRequestMessage(element),
        "Actors/Sites/Requests/AddElectricVehicle" => Torrinix.Actors.Sites.Requests.AddElectricVehicleRequestMessageJsonSerializer.GetAddElectricVehicleRequestMessage(element),
        "Actors/Sites/Requests/AddEnergyStorageSystem" => Torrinix.Actors.Sites.Requests.AddEnergyStorageSystemRequestMessageJsonSerializer.GetAddEnergyStorageSystemRequestMessage(element),
        "Actors/Sites/Requests/AddHomeEnergyMonitor" => Torrinix.Actors.Sites.Requests.AddHomeEnergyMonitorRequestMessageJsonSerializer.GetAddHomeEnergyMonitorRequestMessage(element),
        "Actors/Sites/Requests/AddHome" => Torrinix.Actors.Sites.Requests.AddHomeRequestMessageJsonSerializer.GetAddHomeRequestMessage(element),
        "Actors/Sites/Requests/AddHvacDevice" => Torrinix.Actors.Sites.Requests.AddHvacDeviceRequestMessageJsonSerializer.GetAddHvacDeviceRequestMessage(element),
        "Actors/Sites/Requests/AddSolarPanel" => Torrinix.Actors.Sites.Requests.AddSolarPanelRequestMessageJsonSerializer.GetAddSolarPanelRequestMessage(element),
        "Actors/Sites/Requests/AddTransformer" => Torrinix.Actors.Sites.Requests.AddTransformerRequestMessageJsonSerializer.GetAddTransformerRequestMessage(element),
        "Actors/Sites/Requests/AddUninterruptiblePowerSupply" => Torrinix.Actors.Sites.Requests.AddUninterruptiblePowerSupplyRequestMessageJsonSerializer.GetAddUninterruptiblePowerSupplyRequestMessage(element),
        "Actors/Sites/Requests/AddUtilityContract" => Torrinix.Actors.Sites.Requests.AddUtilityContractRequestMessageJsonSerializer.GetAddUtilityContractRequestMessage(element),
        "Actors/Sites/Requests/AssignTechnician" => element.GetAssignTechnicianRequestMessage(),
        "Actors/Sites/Requests/ElectricVehicleConfiguration" => element.GetElectricVehicleConfigurationRequestMessage(),
        "Actors/Sites/Requests/RemoveEdgeDevice" => element.GetRemoveEdgeDeviceRequestMessage(),
        "Actors/Sites/Requests/RemoveElectricVehicle" => element.GetRemoveElectricVehicleRequestMessage(),
        "Actors/Sites/Requests/RemoveSolarPanel" => element.GetRemoveSolarPanelRequestMessage(),
        "Actors/Sites/Requests/RemoveUtilityContract" => element.GetRemoveUtilityContractRequestMessage(),
        "Actors/Sites/Requests/RevokeTechnician" => element.GetRevokeTechnicianRequestMessage(),
        "Actors/Tariffs/Requests/AddTariff" => element.GetAddTariffRequestMessage(),
        "Actors/Tariffs/Requests/DecommissionTariff" => element.GetDecommissionTariffRequestMessage(),
        "Actors/Tariffs/Requests/GetTariffs" => element.GetGetTariffsRequestMessage(),
        "Actors/Tariffs/Requests/RemoveFromRole" => Torrinix.Actors.Tariffs.Requests.RemoveFromRoleRequestMessageJsonSerializer.GetRemoveFromRoleRequestMessage(element),
        "Actors/Tariffs/Requests/RemoveTariffManagement" => element.GetRemoveTariffManagementRequestMessage(),
        "Actors/Tariffs/Requests/ResetTariffManagement" => element.GetResetTariffManagementRequestMessage(),
        "Actors/Tariffs/Requests/UpdateTariff" => element.GetUpdateTariffRequestMessage(),
        "Actors/Utilities/Requests/AddCSIPAggregator" => element.GetAddCSIPAggregatorRequestMessage(),
        "Actors/Utilities/Requests/AddUtilityContract" => Torrinix.Actors.Utilities.Requests.AddUtilityContractRequestMessageJsonSerializer.GetAddUtilityContractRequestMessage(element),
        "Actors/Weather/WeatherProvider/Requests/AddWeatherStation" => element.GetAddWeatherStationRequestMessage(),
        "Actors/Weather/WeatherProvider/Requests/GetNearestStations" => element.GetGetNearestStationsRequestMessage(),
        "Actors/Weather/WeatherProvider/Requests/GetWeatherData" => element.GetGetWeatherDataRequestMessage(),
        "Actors/Weather/WeatherProvider/Requests/RemoveWeatherStation" => element.GetRemoveWeatherStationRequestMessage(),
        "Actors/Weather/WeatherProvider/Requests/ResetWeatherProvider" => element.GetResetWeatherProviderRequestMessage(),
        "Actors/Weather/WeatherStation/Requests/AddSelmelixDevice" => Torrinix.Actors.Weather.WeatherStation.Requests.AddSelmelixDeviceRequestMessageJsonSerializer.GetAddSelmelixDeviceRequestMessage(element),
        "Actors/Weather/WeatherStation/Requests/RemoveSelmelixDevice" => Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessageJsonSerializer.GetRemoveSelmelixDeviceRequestMessage(element),
        "Actors/Weather/WeatherStation/Requests/ResetWeatherStation" => element.GetResetWeatherStationRequestMessage(),
        "Authentication/Certificates/Requests/AddCertificate" => Torrinix.Authentication.Certificates.Requests.AddCertificateRequestMessageJsonSerializer.GetAddCertificateRequestMessage(element),
        "Graph/Requests/Connect" => element.GetConnectRequestMessage(),
        "Graph/Requests/Delete" => element.GetDeleteRequestMessage(),
        "Graph/Requests/Disconnect" => element.GetDisconnectRequestMessage(),
        "Graph/Requests/Exists" => element.GetExistsRequestMessage(),
        "Graph/Requests/Get" => element.GetGetRequestMessage(),
        "Graph/Requests/GetStream" => element.GetGetStreamRequestMessage(),
        "Graph/Requests/Patch" => element.GetPatchRequestMessage(),
        "Graph/Requests/Post" => element.GetPostRequestMessage(),
        "Graph/Requests/Put" => element.GetPutRequestMessage(),
        "Graph/Requests/Query" => element.GetQueryRequestMessage(),
        "Graph/Requests/SubscribeToStream" => element.GetSubscribeToStreamRequestMessage(),
        "Graph/Requests/UpdateVertex" => element.GetUpdateVertexRequestMessage(),
        "Principals/Groups/Requests/AddGroupMember" => element.GetAddGroupMemberRequestMessage(),
        "Principals/Groups/Requests/AddUserMember" => element.GetAddUserMemberRequestMessage(),
        "Principals/Groups/Requests/RemoveMember" => element.GetRemoveMemberRequestMessage(),
        "Principals/ServicePrincipals/Requests/AddB2CUser" => element.GetAddB2CUserRequestMessage(),
        "Principals/ServicePrincipals/Requests/AddDeviceCertificate" => Torrinix.Principals.ServicePrincipals.Requests.AddDeviceCertificateRequestMessageJsonSerializer.GetAddDeviceCertificateRequestMessage(element),
        "Principals/ServicePrincipals/Requests/AddDevice" => Torrinix.Principals.ServicePrincipals.Requests.AddDeviceRequestMessageJsonSerializer.GetAddDeviceRequestMessage(element),
        "Principals/ServicePrincipals/Requests/AddToRole" => Torrinix.Principals.ServicePrincipals.Requests.AddToRoleRequestMessageJsonSerializer.GetAddToRoleRequestMessage(element),
        "Principals/ServicePrincipals/Requests/ApplicationSynchronization" => element.GetApplicationSynchronizationRequestMessage(),
        "Principals/ServicePrincipals/Requests/GetB2CUserProfile" => element.GetGetB2CUserProfileRequestMessage(),
        "Principals/ServicePrincipals/Requests/PrincipalRoleSynchronization" => element.GetPrincipalRoleSynchronizationRequestMessage(),
        "Principals/ServicePrincipals/Requests/RemoveFromRole" => Torrinix.Principals.ServicePrincipals.Requests.RemoveFromRoleRequestMessageJsonSerializer.GetRemoveFromRoleRequestMessage(element),
        "Principals/ServicePrincipals/Requests/RoleSynchronization" => element.GetRoleSynchronizationRequestMessage(),
        "Principals/ServicePrincipals/Requests/SynchronizeUser" => element.GetSynchronizeUserRequestMessage(),
        "Principals/ServicePrincipals/Requests/UpdateB2CUserProfile" => element.GetUpdateB2CUserProfileRequestMessage(),
        "Principals/ServicePrincipals/Requests/UpdateUserSelmelixProfile" => Torrinix.Principals.ServicePrincipals.Requests.UpdateUserSelmelixProfileRequestMessageJsonSerializer.GetUpdateUserSelmelixProfileRequestMessage(element),
        "Principals/Users/Requests/AssociateDevice" => element.GetAssociateDeviceRequestMessage(),
        "Principals/Users/Requests/GetUserSelmelixProfile" => element.GetGetUserSelmelixProfileRequestMessage(),
        "Principals/Users/Requests/GetUserProfile" => element.GetGetUserProfileRequestMessage(),
        "Principals/Users/Requests/ResubscribeUserDeviceNotification" => element.GetResubscribeUserDeviceNotificationRequestMessage(),
        "Principals/Users/Requests/SyncUserSelmelixProfile" => element.GetSyncUserSelmelixProfileRequestMessage(),
        "Principals/Users/Requests/UpdateUserSelmelixProfile" => Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessageJsonSerializer.GetUpdateUserSelmelixProfileRequestMessage(element),
        "Principals/Users/Requests/UpdateUserProfile" => element.GetUpdateUserProfileRequestMessage(),
        "Principals/Users/Requests/UserGrainReset" => element.GetUserGrainResetRequestMessage(),
        "Principals/Users/Requests/UserPushNotificationConfig" => element.GetUserPushNotificationConfigRequestMessage(),
        "Principals/Users/Requests/UserPushNotificationRegistration" => element.GetUserPushNotificationRegistrationRequestMessage(),
        "Principals/Users/Requests/UserPushNotification" => element.GetUserPushNotificationRequestMessage(),
        "Principals/Users/Requests/UserPushNotificationUnregister" => element.GetUserPushNotificationUnregisterRequestMessage(),
        _ => throw new System.Text.Json.JsonException($"Invalid virtual discriminator: '{element.GetString("_t")}'."),
    };

    /// <summary>
    /// Reads the object stored under propertyName by calling GetObject and supplies the
    /// discriminator dispatch as the method group that converts the value found. Because of that, a
    /// nested request is subject to the same "_t" rules and the same JsonException on an unknown
    /// discriminator. AggressiveInlining only asks the JIT to fold this one-line wrapper into its
    /// caller.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RequestMessage GetRequestMessage(this System.Text.Json.JsonElement element, string propertyName) => element.GetObject(propertyName, GetRequestMessage);

    /// <summary>
    /// Optional form of the property reader: it delegates to TryGetObject with the same dispatch.
    /// The nullable return type lets callers receive null when TryGetObject yields no object. A
    /// present value with an unknown "_t" still goes through the dispatch above, where the fallback
    /// arm throws.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RequestMessage? TryGetRequestMessage(this System.Text.Json.JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetRequestMessage);

    /// <summary>
    /// Treats the element itself as the array and lets GetObjectArray apply the dispatch to its
    /// items. Each item therefore needs its own "_t", so one array can mix different request
    /// subtypes. The result is exposed only as a read-only list.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<RequestMessage> GetRequestMessageArray(this System.Text.Json.JsonElement element) => element.GetObjectArray(GetRequestMessage);

    /// <summary>
    /// Same as the array overload above, but the array is first looked up under propertyName on the
    /// element through GetObjectArray. Each item is still dispatched individually by its own "_t"
    /// discriminator.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<RequestMessage> GetRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetRequestMessage);

    /// <summary>
    /// Nullable counterpart of the named-array reader, built on TryGetObjectArray with the same
    /// per-item dispatch. Callers must handle a null list as well as an empty one. Any item whose
    /// discriminator has no arm still reaches the switch's fallback and throws JsonException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<RequestMessage>? TryGetRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetRequestMessage);
}
