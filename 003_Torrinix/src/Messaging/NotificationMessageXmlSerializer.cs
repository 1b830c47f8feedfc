/*
 * Turns an XML element holding a polymorphic NotificationMessage into the concrete message it
 * names. The core method reads the element's "_rt" child as a path-like type key and uses a string
 * switch to pick the matching per-type reader. Those readers are extension methods or static
 * methods in the request namespaces imported above. The four thin wrappers at the end read a named
 * child property, or a list of them, through generic element helpers and hand this dispatcher in
 * as the per-object reader, so every nested NotificationMessage goes through the same "_rt"
 * dispatch.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Applications.ClientApplications.Requests;
using Torrinix.Actors.CSIP.Requests;
using Torrinix.Actors.Companies.Support.Requests;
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
using Torrinix.Principals.Groups.Requests;
using Torrinix.Principals.ServicePrincipals.Requests;
using Torrinix.Principals.Users.Requests;
using Torrinix.Graph.Requests;

namespace Torrinix.Messaging;

/// <summary>
/// Provides XML deserialization functionality for NotificationMessage and its serialized variants.  Handles the conversion from XML elements to the
/// corresponding NotificationMessage objects, selected by their virtual discriminator.
/// </summary>
public static class NotificationMessageXmlSerializer
{
    /// <summary>
    /// Extension entry point that builds one NotificationMessage from an element already positioned
    /// on the message itself, not on a parent. Both optional arguments may be null: a null
    /// defaultPrefix is read as "ns" everywhere in the method. A null nsmgr is replaced by a
    /// manager built from that prefix only for reading the discriminator. The per-type readers
    /// still receive the caller's original nsmgr, which may be null, so each of them resolves its
    /// own fallback. The result comes back typed as the base NotificationMessage, and callers
    /// downcast or pattern-match to reach the concrete request.
    /// </summary>
    public static NotificationMessage GetNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {

      // The "_rt" child is read once and compared by exact, case-sensitive ordinal string
      // equality, as string constants in a switch expression are. For example, with defaultPrefix
      // null, a "_rt" of "Graph/Requests/Get" selects
      // GetGetNotificationMessageFromElement(xmlElement, "ns", nsmgr). The full path is the key,
      // so "Actors/Groups/Requests/RemoveFromRole" and "Actors/Tariffs/Requests/RemoveFromRole"
      // reach different readers. Readers whose short name occurs in more than one imported
      // namespace (AddDevice, AddToRole, Heartbeat, AddCertificate and others) are called through
      // their fully qualified class, because an unqualified extension call would be ambiguous with
      // all these namespaces in scope. If the lookup yields null or any unlisted text, no arm
      // matches and the discard arm throws. Arm order does not matter here, since every key is
      // distinct.
      return
        xmlElement.GetStringFromElement("_rt", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) switch
        {
          "Actors/Weather/WeatherProvider/Requests/ResetWeatherProvider" => xmlElement.GetResetWeatherProviderNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/TorrinixApplications/Requests/AddDevice" => Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceNotificationMessageXmlSerializer.GetAddDeviceNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/OCPP/Requests/LogStatusNotification" => xmlElement.GetLogStatusNotificationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/Groups/Requests/AddGroupMember" => xmlElement.GetAddGroupMemberNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SetConfigurationGrain" => xmlElement.GetSetConfigurationGrainNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/ElectricVehicles/Requests/SetElectricVehicleState" => xmlElement.GetSetElectricVehicleStateNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetVariables" => xmlElement.GetSetVariablesNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetLog" => xmlElement.GetGetLogNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SelmelixGetHistoricalData" => xmlElement.GetSelmelixGetHistoricalDataNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/CSIP/Requests/UpdateDeviceConfiguration" => xmlElement.GetUpdateDeviceConfigurationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/SigningAuthorities/Devices/Selmelix/Requests/AllocateSelmelix" => xmlElement.GetAllocateSelmelixNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/RemoveEdgeDevice" => xmlElement.GetRemoveEdgeDeviceNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Requests/GetScopes" => xmlElement.GetGetScopesNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/HesApplications/Requests/RemoveHesApplicationVersion" => xmlElement.GetRemoveHesApplicationVersionNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SelmelixGetTransactions" => xmlElement.GetSelmelixGetTransactionsNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/OCPP/Requests/Heartbeat" => Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.HeartbeatNotificationMessageXmlSerializer.GetHeartbeatNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SelmelixActivityLogDelete" => xmlElement.GetSelmelixActivityLogDeleteNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDeviceCertificate" => Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.AddDeviceCertificateNotificationMessageXmlSerializer.GetAddDeviceCertificateNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/RevokeTechnician" => xmlElement.GetRevokeTechnicianNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/Users/Requests/UserPushNotificationUnregister" => xmlElement.GetUserPushNotificationUnregisterNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/ServicePrincipals/Requests/UpdateUserSelmelixProfile" => Torrinix.Principals.ServicePrincipals.Requests.UpdateUserSelmelixProfileNotificationMessageXmlSerializer.GetUpdateUserSelmelixProfileNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Principals/ServicePrincipals/Requests/PrincipalRoleSynchronization" => xmlElement.GetPrincipalRoleSynchronizationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/TorrinixApplications/Requests/KeepConnectionAlive" => xmlElement.GetKeepConnectionAliveNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/DeviceTelemetry" => xmlElement.GetDeviceTelemetryNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/AddHomeEnergyMonitor" => Torrinix.Actors.Devices.Selmelix.Requests.AddHomeEnergyMonitorNotificationMessageXmlSerializer.GetAddHomeEnergyMonitorNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSyncConfig" => xmlElement.GetSelmelixSyncConfigNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/GetDigitalTwinState" => xmlElement.GetGetDigitalTwinStateNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Groups/Requests/RemoveFromRole" => Torrinix.Actors.Groups.Requests.RemoveFromRoleNotificationMessageXmlSerializer.GetRemoveFromRoleNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/TorrinixApplications/Requests/AddClientApplication" => xmlElement.GetAddClientApplicationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Graph/Requests/Delete" => xmlElement.GetDeleteNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/DeviceDetails" => xmlElement.GetDeviceDetailsNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/UpdateHesAppInstallation" => xmlElement.GetUpdateHesAppInstallationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Requests/AddTransaction" => xmlElement.GetAddTransactionNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Requests/SoftDeleteGrain" => xmlElement.GetSoftDeleteGrainNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SetOwner" => xmlElement.GetSetOwnerNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Requests/RemoveTransaction" => xmlElement.GetRemoveTransactionNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/TorrinixApplications/Requests/CreateDeviceForSigningAuthority" => xmlElement.GetCreateDeviceForSigningAuthorityNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SuspendHesAppInstallation" => xmlElement.GetSuspendHesAppInstallationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/RemoveHesAppInstallation" => xmlElement.GetRemoveHesAppInstallationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SelmelixGetEvents" => xmlElement.GetSelmelixGetEventsNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Graph/Requests/SubscribeToStream" => xmlElement.GetSubscribeToStreamNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Companies/Support/Requests/ReassignSupportCompanyToSelmelix" => xmlElement.GetReassignSupportCompanyToSelmelixNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Groups/Requests/UpdateGroup" => xmlElement.GetUpdateGroupNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Requests/AddCertificate" => Torrinix.Actors.Devices.Requests.AddCertificateNotificationMessageXmlSerializer.GetAddCertificateNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/AddSolarPanel" => Torrinix.Actors.Sites.Requests.AddSolarPanelNotificationMessageXmlSerializer.GetAddSolarPanelNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/OwnerInfo" => xmlElement.GetOwnerInfoNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/UninstallHesAppInstallation" => xmlElement.GetUninstallHesAppInstallationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Graph/Requests/GetStream" => xmlElement.GetGetStreamNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/ServicePrincipals/Requests/AddDevice" => Torrinix.Principals.ServicePrincipals.Requests.AddDeviceNotificationMessageXmlSerializer.GetAddDeviceNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Groups/Requests/AddSelmelix" => Torrinix.Actors.Groups.Requests.AddSelmelixNotificationMessageXmlSerializer.GetAddSelmelixNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Principals/Users/Requests/UserPushNotificationRegistration" => xmlElement.GetUserPushNotificationRegistrationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/TorrinixApplications/Requests/AddCertificate" => Torrinix.Actors.Applications.TorrinixApplications.Requests.AddCertificateNotificationMessageXmlSerializer.GetAddCertificateNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/RemoveElectricVehicle" => xmlElement.GetRemoveElectricVehicleNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/AddAutomaticTranferSwitch" => Torrinix.Actors.Sites.Requests.AddAutomaticTranferSwitchNotificationMessageXmlSerializer.GetAddAutomaticTranferSwitchNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Tariffs/Requests/ResetTariffManagement" => xmlElement.GetResetTariffManagementNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Groups/Requests/RemoveGroup" => xmlElement.GetRemoveGroupNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Groups/Requests/AddToRole" => Torrinix.Actors.Groups.Requests.AddToRoleNotificationMessageXmlSerializer.GetAddToRoleNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Requests/DeviceEcho" => xmlElement.GetDeviceEchoNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/HesApplications/Requests/UpdateHesApplication" => xmlElement.GetUpdateHesApplicationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/ServicePrincipals/Requests/RoleSynchronization" => xmlElement.GetRoleSynchronizationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/OCPP/Requests/FirmwareStatusNotification" => xmlElement.GetFirmwareStatusNotificationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixReset" => xmlElement.GetSelmelixResetNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Tariffs/Requests/UpdateTariff" => xmlElement.GetUpdateTariffNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/Users/Requests/UserGrainReset" => xmlElement.GetUserGrainResetNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/HesApplications/Requests/HesApplicationSetEnrollmentState" => xmlElement.GetHesApplicationSetEnrollmentStateNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Tariffs/Requests/AddTariff" => xmlElement.GetAddTariffNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStatusUpdate" => xmlElement.GetSelmelixStatusUpdateNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/FirmwareList" => xmlElement.GetFirmwareListNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/ServicePrincipals/Requests/SynchronizeUser" => xmlElement.GetSynchronizeUserNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvent" => xmlElement.GetSelmelixEventNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Graph/Requests/Exists" => xmlElement.GetExistsNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailabilityGrain" => xmlElement.GetChangeAvailabilityGrainNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/Groups/Requests/AddUserMember" => xmlElement.GetAddUserMemberNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SelmelixGrainReset" => xmlElement.GetSelmelixGrainResetNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvAvailabilityForecastResult" => xmlElement.GetSelmelixEvAvailabilityForecastResultNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SelmelixGetLog" => xmlElement.GetSelmelixGetLogNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/AddHvacDevice" => Torrinix.Actors.Devices.Selmelix.Requests.AddHvacDeviceNotificationMessageXmlSerializer.GetAddHvacDeviceNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/GetHesAppInstallation" => xmlElement.GetGetHesAppInstallationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Tariffs/Requests/RemoveTariffManagement" => xmlElement.GetRemoveTariffManagementNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/TorrinixApplications/Requests/SetDeviceOwner" => xmlElement.GetSetDeviceOwnerNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Utilities/Requests/AddUtilityContract" => Torrinix.Actors.Utilities.Requests.AddUtilityContractNotificationMessageXmlSerializer.GetAddUtilityContractNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/AddHome" => Torrinix.Actors.Devices.Selmelix.Requests.AddHomeNotificationMessageXmlSerializer.GetAddHomeNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/HesApplications/Requests/HesApplicationInstallationReset" => xmlElement.GetHesApplicationInstallationResetNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/HesApplications/Requests/HesApplicationInstallationSetOwner" => xmlElement.GetHesApplicationInstallationSetOwnerNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTransactionEvent" => xmlElement.GetSelmelixTransactionEventNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Weather/WeatherStation/Requests/ResetWeatherStation" => xmlElement.GetResetWeatherStationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/AddTransformer" => Torrinix.Actors.Devices.Selmelix.Requests.AddTransformerNotificationMessageXmlSerializer.GetAddTransformerNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/HesApplications/Requests/RemoveHesApplication" => xmlElement.GetRemoveHesApplicationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/OCPP/Requests/UpdateFirmware" => xmlElement.GetUpdateFirmwareNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/ClientApplications/Requests/Heartbeat" => Torrinix.Actors.Applications.ClientApplications.Requests.HeartbeatNotificationMessageXmlSerializer.GetHeartbeatNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlGrain" => xmlElement.GetSelmelixControlGrainNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/AddUninterruptiblePowerSupply" => Torrinix.Actors.Sites.Requests.AddUninterruptiblePowerSupplyNotificationMessageXmlSerializer.GetAddUninterruptiblePowerSupplyNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/TorrinixApplications/Requests/RemoveSigningAuthority" => xmlElement.GetRemoveSigningAuthorityNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/TorrinixApplications/Requests/AddSupportCompany" => xmlElement.GetAddSupportCompanyNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Graph/Requests/Post" => xmlElement.GetPostNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Tariffs/Requests/RemoveFromRole" => Torrinix.Actors.Tariffs.Requests.RemoveFromRoleNotificationMessageXmlSerializer.GetRemoveFromRoleNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Companies/Support/Requests/RemoveFromRole" => Torrinix.Actors.Companies.Support.Requests.RemoveFromRoleNotificationMessageXmlSerializer.GetRemoveFromRoleNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixHesApplication" => xmlElement.GetSelmelixHesApplicationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/AddElectricVehicle" => Torrinix.Actors.Devices.Selmelix.Requests.AddElectricVehicleNotificationMessageXmlSerializer.GetAddElectricVehicleNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixLoadForecastResult" => xmlElement.GetSelmelixLoadForecastResultNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Companies/Support/Requests/SupportCompanyDevicesUpdated" => xmlElement.GetSupportCompanyDevicesUpdatedNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Requests/AddToRole" => Torrinix.Actors.Requests.AddToRoleNotificationMessageXmlSerializer.GetAddToRoleNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Graph/Requests/Patch" => xmlElement.GetPatchNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopTransaction" => xmlElement.GetSelmelixStopTransactionNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/ControlStatusCallback" => xmlElement.GetControlStatusCallbackNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSolarForecastResult" => xmlElement.GetSelmelixSolarForecastResultNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Tariffs/Requests/GetTariffs" => xmlElement.GetGetTariffsNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/ServicePrincipals/Requests/AddToRole" => Torrinix.Principals.ServicePrincipals.Requests.AddToRoleNotificationMessageXmlSerializer.GetAddToRoleNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/AlterDigitalTwinState" => xmlElement.GetAlterDigitalTwinStateNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetVariables" => xmlElement.GetGetVariablesNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/Users/Requests/GetUserProfile" => xmlElement.GetGetUserProfileNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Companies/Support/Requests/RemoveSupportCompany" => xmlElement.GetRemoveSupportCompanyNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/HesApplications/Requests/HesApplication" => xmlElement.GetHesApplicationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SelmelixActivityLogGet" => xmlElement.GetSelmelixActivityLogGetNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/Users/Requests/AssociateDevice" => xmlElement.GetAssociateDeviceNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/ServicePrincipals/Requests/AddB2CUser" => xmlElement.GetAddB2CUserNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/CSIP/Requests/AddSelmelixDevice" => Torrinix.Actors.CSIP.Requests.AddSelmelixDeviceNotificationMessageXmlSerializer.GetAddSelmelixDeviceNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SelmelixGetForecast" => xmlElement.GetSelmelixGetForecastNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/Users/Requests/UserPushNotification" => xmlElement.GetUserPushNotificationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/RemoveSolarPanel" => xmlElement.GetRemoveSolarPanelNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/ElectricVehicleConfiguration" => xmlElement.GetElectricVehicleConfigurationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Authentication/Certificates/Requests/AddCertificate" => Torrinix.Authentication.Certificates.Requests.AddCertificateNotificationMessageXmlSerializer.GetAddCertificateNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SelmelixActivityLogAdd" => xmlElement.GetSelmelixActivityLogAddNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControl" => xmlElement.GetSelmelixControlNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Weather/WeatherStation/Requests/RemoveSelmelixDevice" => Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessageXmlSerializer.GetRemoveSelmelixDeviceNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlStatus" => xmlElement.GetSelmelixControlStatusNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/TorrinixApplications/Requests/GetUsers" => xmlElement.GetGetUsersNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/ServicePrincipals/Requests/ApplicationSynchronization" => xmlElement.GetApplicationSynchronizationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Companies/Support/Requests/AddToRole" => Torrinix.Actors.Companies.Support.Requests.AddToRoleNotificationMessageXmlSerializer.GetAddToRoleNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/AddEnergyStorageSystem" => Torrinix.Actors.Devices.Selmelix.Requests.AddEnergyStorageSystemNotificationMessageXmlSerializer.GetAddEnergyStorageSystemNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/AssignTechnician" => xmlElement.GetAssignTechnicianNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/HesApplications/Requests/AddHesApplicationVersionDependency" => xmlElement.GetAddHesApplicationVersionDependencyNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Companies/Support/Requests/ResetSupportCompany" => xmlElement.GetResetSupportCompanyNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/ServicePrincipals/Requests/GetB2CUserProfile" => xmlElement.GetGetB2CUserProfileNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/HesApplications/Requests/RemoveHesApplicationVersionDependency" => xmlElement.GetRemoveHesApplicationVersionDependencyNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTriggerMessage" => xmlElement.GetSelmelixTriggerMessageNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Graph/Requests/Put" => xmlElement.GetPutNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/OCPP/Requests/MeterValues" => xmlElement.GetMeterValuesNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/TorrinixApplications/Requests/AllocateSigningAuthority" => xmlElement.GetAllocateSigningAuthorityNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/Users/Requests/UserPushNotificationConfig" => xmlElement.GetUserPushNotificationConfigNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/Users/Requests/ResubscribeUserDeviceNotification" => xmlElement.GetResubscribeUserDeviceNotificationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/HesApplications/Requests/AddHesApplicationVersion" => xmlElement.GetAddHesApplicationVersionNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/ForecastUpdateNotification" => xmlElement.GetForecastUpdateNotificationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/ClientApplications/Requests/ResetClientApplication" => xmlElement.GetResetClientApplicationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlCleanData" => xmlElement.GetSelmelixControlCleanDataNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Tariffs/Requests/DecommissionTariff" => xmlElement.GetDecommissionTariffNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/Users/Requests/GetUserSelmelixProfile" => xmlElement.GetGetUserSelmelixProfileNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Weather/WeatherProvider/Requests/GetWeatherData" => xmlElement.GetGetWeatherDataNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailability" => xmlElement.GetChangeAvailabilityNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/AddSelmelixDevice" => Torrinix.Actors.Sites.Requests.AddSelmelixDeviceNotificationMessageXmlSerializer.GetAddSelmelixDeviceNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Weather/WeatherStation/Requests/AddSelmelixDevice" => Torrinix.Actors.Weather.WeatherStation.Requests.AddSelmelixDeviceNotificationMessageXmlSerializer.GetAddSelmelixDeviceNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Graph/Requests/Disconnect" => xmlElement.GetDisconnectNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartPhase" => xmlElement.GetSelmelixStartPhaseNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/AddSolarPanel" => Torrinix.Actors.Devices.Selmelix.Requests.AddSolarPanelNotificationMessageXmlSerializer.GetAddSolarPanelNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Principals/Users/Requests/UpdateUserProfile" => xmlElement.GetUpdateUserProfileNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/AddUninterruptiblePowerSupply" => Torrinix.Actors.Devices.Selmelix.Requests.AddUninterruptiblePowerSupplyNotificationMessageXmlSerializer.GetAddUninterruptiblePowerSupplyNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDevice" => Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.AddDeviceNotificationMessageXmlSerializer.GetAddDeviceNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SelmelixAlterGridState" => xmlElement.GetSelmelixAlterGridStateNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SelmelixCompositeSchedule" => xmlElement.GetSelmelixCompositeScheduleNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/FirmwareUpload" => xmlElement.GetFirmwareUploadNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/AddSelmelix" => Torrinix.Actors.Sites.Requests.AddSelmelixNotificationMessageXmlSerializer.GetAddSelmelixNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetDisplayMessage" => xmlElement.GetSetDisplayMessageNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Utilities/Requests/AddCSIPAggregator" => xmlElement.GetAddCSIPAggregatorNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Graph/Requests/Query" => xmlElement.GetQueryNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Graph/Requests/UpdateVertex" => xmlElement.GetUpdateVertexNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Weather/WeatherProvider/Requests/RemoveWeatherStation" => xmlElement.GetRemoveWeatherStationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/ClientApplications/Requests/RegisterClientApplication" => xmlElement.GetRegisterClientApplicationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/TorrinixApplications/Requests/AddDeviceCertificate" => Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceCertificateNotificationMessageXmlSerializer.GetAddDeviceCertificateNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Requests/TimeSeries" => xmlElement.GetTimeSeriesNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Weather/WeatherProvider/Requests/AddWeatherStation" => xmlElement.GetAddWeatherStationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartTransaction" => xmlElement.GetSelmelixStartTransactionNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/AddUtilityContract" => Torrinix.Actors.Sites.Requests.AddUtilityContractNotificationMessageXmlSerializer.GetAddUtilityContractNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/TorrinixApplications/Requests/GetSigningAuthorityCertificate" => xmlElement.GetGetSigningAuthorityCertificateNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixFirmwareStatusNotification" => xmlElement.GetSelmelixFirmwareStatusNotificationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/AddHome" => Torrinix.Actors.Sites.Requests.AddHomeNotificationMessageXmlSerializer.GetAddHomeNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SelmelixGetForecastData" => xmlElement.GetSelmelixGetForecastDataNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/AddHomeEnergyMonitor" => Torrinix.Actors.Sites.Requests.AddHomeEnergyMonitorNotificationMessageXmlSerializer.GetAddHomeEnergyMonitorNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Principals/Users/Requests/UpdateUserSelmelixProfile" => Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileNotificationMessageXmlSerializer.GetUpdateUserSelmelixProfileNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/AddTransformer" => Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessageXmlSerializer.GetAddTransformerNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/TorrinixApplications/Requests/AddSelmelixGroup" => xmlElement.GetAddSelmelixGroupNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/HesApplications/Requests/AddHesApplication" => xmlElement.GetAddHesApplicationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/FirmwareUpdateInstallationDate" => xmlElement.GetFirmwareUpdateInstallationDateNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/AddHesAppInstallation" => xmlElement.GetAddHesAppInstallationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopPhase" => xmlElement.GetSelmelixStopPhaseNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixUpdateFirmware" => xmlElement.GetSelmelixUpdateFirmwareNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/CSIP/Requests/ResetAggregator" => xmlElement.GetResetAggregatorNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Requests/GetConfiguration" => xmlElement.GetGetConfigurationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/AddEnergyStorageSystem" => Torrinix.Actors.Sites.Requests.AddEnergyStorageSystemNotificationMessageXmlSerializer.GetAddEnergyStorageSystemNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/HesApplications/Requests/UpdateHesApplicationVersion" => xmlElement.GetUpdateHesApplicationVersionNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/CSIP/Requests/RemoveSelmelixDevice" => Torrinix.Actors.CSIP.Requests.RemoveSelmelixDeviceNotificationMessageXmlSerializer.GetRemoveSelmelixDeviceNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Requests/SetConfiguration" => xmlElement.GetSetConfigurationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/AddElectricVehicle" => Torrinix.Actors.Sites.Requests.AddElectricVehicleNotificationMessageXmlSerializer.GetAddElectricVehicleNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/RemoveUtilityContract" => xmlElement.GetRemoveUtilityContractNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/ServicePrincipals/Requests/UpdateB2CUserProfile" => xmlElement.GetUpdateB2CUserProfileNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Requests/CleanGrainResources" => xmlElement.GetCleanGrainResourcesNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Sites/Requests/AddHvacDevice" => Torrinix.Actors.Sites.Requests.AddHvacDeviceNotificationMessageXmlSerializer.GetAddHvacDeviceNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication" => xmlElement.GetReinitializeClientApplicationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SelmelixGet" => xmlElement.GetSelmelixGetNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Requests/RemoveFromRole" => Torrinix.Actors.Requests.RemoveFromRoleNotificationMessageXmlSerializer.GetRemoveFromRoleNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Requests/GrainEcho" => xmlElement.GetGrainEchoNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/OCPP/Requests/NotifyEvent" => xmlElement.GetNotifyEventNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/AddAutomaticTranferSwitch" => Torrinix.Actors.Devices.Selmelix.Requests.AddAutomaticTranferSwitchNotificationMessageXmlSerializer.GetAddAutomaticTranferSwitchNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Principals/ServicePrincipals/Requests/AddDeviceCertificate" => Torrinix.Principals.ServicePrincipals.Requests.AddDeviceCertificateNotificationMessageXmlSerializer.GetAddDeviceCertificateNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Principals/ServicePrincipals/Requests/RemoveFromRole" => Torrinix.Principals.ServicePrincipals.Requests.RemoveFromRoleNotificationMessageXmlSerializer.GetRemoveFromRoleNotificationMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
          "Actors/Weather/WeatherProvider/Requests/GetNearestStations" => xmlElement.GetGetNearestStationsNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/Users/Requests/SyncUserSelmelixProfile" => xmlElement.GetSyncUserSelmelixProfileNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Principals/Groups/Requests/RemoveMember" => xmlElement.GetRemoveMemberNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Requests/SelmelixDataUri" => xmlElement.GetSelmelixDataUriNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Graph/Requests/Get" => xmlElement.GetGetNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Graph/Requests/Connect" => xmlElement.GetConnectNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Groups/Requests/RemoveSelmelix" => xmlElement.GetRemoveSelmelixNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixBootNotification" => xmlElement.GetSelmelixBootNotificationNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/TorrinixApplications/Requests/CreateSigningAuthorityForPrincipal" => xmlElement.GetCreateSigningAuthorityForPrincipalNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetControls" => xmlElement.GetGetControlsNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Devices/Selmelix/Protocol/Requests/SelmelixWeatherForecast" => xmlElement.GetSelmelixWeatherForecastNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          "Actors/Applications/TorrinixApplications/Requests/AddSigningAuthority" => xmlElement.GetAddSigningAuthorityNotificationMessageFromElement(defaultPrefix ?? "ns", nsmgr),
          _ => throw new JsonException($"Invalid virtual discriminator: '{xmlElement.GetStringFromElement("_rt", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'.")
        };
    }

    /// <summary>
    /// Reads one NotificationMessage stored under the child property propertyName of this element.
    /// Selecting and locating that child is left to GetObjectFromElement; this method only supplies
    /// the prefix, the namespace manager and the dispatcher as the reader for the found element.
    /// AggressiveInlining asks the JIT to inline the call, since the body is a single forwarding
    /// call. The return type is nullable, unlike the core dispatcher, so a null result is possible
    /// from the helper and callers handle it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static NotificationMessage? GetNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
       // When no nsmgr is given, the fallback manager is built with the fixed prefix "ns" bound to
       // the namespace URI "urn:ieee:std:2030.5:ns". The prefix is "ns" here even if defaultPrefix
       // is something else. So with defaultPrefix "p" and nsmgr null, the helper receives prefix
       // "p" alongside a manager whose explicit binding is for "ns".
       // GetNotificationMessageFromElement is passed as a method group, and the helper calls it to
       // materialise the child through the "_rt" dispatch above.
       return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotificationMessageFromElement);
    }

    /// <summary>
    /// Same contract shape as the single-property reader above. The difference is that it delegates
    /// to TryGetObjectFromElement instead of GetObjectFromElement. Whatever distinguishes a Try
    /// read from a plain read, such as how an absent property is reported, is decided entirely by
    /// that helper. This wrapper adds no checks of its own and returns the helper's result
    /// unchanged, including null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static NotificationMessage? TryGetNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
       // Uses the same fallback manager as the plain reader: prefix "ns" bound to
       // "urn:ieee:std:2030.5:ns", built fresh on each call when nsmgr is null. That prefix is
       // fixed regardless of defaultPrefix. Passing a prebuilt nsmgr avoids constructing a new
       // manager on every call when many properties are read from the same document.
       return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotificationMessageFromElement);
    }

    /// <summary>
    /// Reads a sequence of NotificationMessage values under propertyName and returns them as a
    /// read-only list. Both the list and its items are declared nullable, so an absent property and
    /// individual null entries are both representable in the result. Each item is still decoded by
    /// the "_rt" dispatcher, so one list may mix different concrete message types, for instance a
    /// Graph Get next to a tariff update.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<NotificationMessage?>? GetNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
       // Delegates to GetObjectArrayFromElement with the same prefix and fallback manager rules as
       // the single-value readers: defaultPrefix or "ns", and a manager binding "ns" to the 2030.5
       // URI when nsmgr is null. The dispatcher is passed once and applied by the helper to each
       // item it finds. An item whose "_rt" is unknown makes the dispatcher throw JsonException
       // for that item.
       return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotificationMessageFromElement);
    }

    /// <summary>
    /// Try counterpart of the array reader. It differs only in calling
    /// TryGetObjectArrayFromElement, and it returns that helper's result unchanged. The nullable
    /// list and nullable item types are the same as in GetNotificationMessageArrayFromElement, so
    /// callers see one shape from either method.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<NotificationMessage?>? TryGetNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
       // The argument resolution is identical to the other three wrappers. Keeping the four
       // wrappers in step matters: if the fallback namespace URI or the default prefix is changed
       // in one of them, the others would read the same XML with a different namespace setup.
       return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetNotificationMessageFromElement);
    }
}
