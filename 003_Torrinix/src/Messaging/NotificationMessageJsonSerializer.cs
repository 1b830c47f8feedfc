/*
 * Turns a JSON element that carries a string discriminator under the "_rt" property into the
 * matching concrete notification message, returned as the shared NotificationMessage base type.
 * The main method reads that discriminator once, finds the one case label equal to it, and hands
 * the whole, unchanged element to that message type's own static deserializer. A value that
 * matches no label ends in a JsonException. The remaining extension methods only add entry points
 * for a named property, for arrays and for "Try" lookups. Each of them passes the main method as a
 * static lambda to a helper from Torrinix.Text.Json. The class holds no fields, so its calls share
 * no state and need no order.
 */
namespace Torrinix.Messaging;
using System.Text.Json;
using Torrinix.Text.Json;

/// <summary>
/// A static class that only holds extension methods on JsonElement. It has no fields, so nothing
/// here keeps state between calls. Any call can be made at any time from any caller. What a call
/// costs, or how it fails, depends only on the element it is given and on the target deserializer
/// it reaches.
/// </summary>
public static class NotificationMessageJsonSerializer
{
	/// <summary>
	/// Decodes one message object. It reads its "_rt" string and picks the case whose label is
	/// exactly equal to it. It then returns whatever that case's type-specific deserializer builds
	/// from the same element. Example: an element {"_rt": "Graph/Requests/Put", ...} reaches the
	/// Put case, and the Put deserializer receives the full object, including the "_rt" property
	/// itself. The result comes back typed as NotificationMessage, so callers must test or cast it
	/// to reach the concrete type.
	/// </summary>
	public static NotificationMessage GetNotificationMessage(this JsonElement element)
	{
		// A switch on a string compares with ordinary string equality, which is ordinal and
		// case-sensitive. So "graph/requests/put", or a value with a trailing space, matches no
		// label and goes to default. A null discriminator also matches no constant label and lands
		// in default. Every label must be distinct within one switch, so each discriminator string
		// maps to exactly one deserializer.
		switch (element.GetString("_rt"))
		{
			// The label's slash-separated segments mirror the namespace of the deserializer it
			// calls: "Actors/Weather/WeatherProvider/Requests" goes to
			// Actors.Weather.WeatherProvider.Requests. Nothing in the code derives the target from
			// the string, though. Each pairing is spelled out case by case, so a message type that
			// should decode through this method needs its own added case.
			case "Actors/Weather/WeatherProvider/Requests/ResetWeatherProvider":
				return Actors.Weather.WeatherProvider.Requests.ResetWeatherProviderNotificationMessageJsonSerializer.GetResetWeatherProviderNotificationMessage(element);
			// "AddDevice" is also the last segment of the ServicePrincipals and SigningAuthorities
			// labels. Only the full string decides the target, so these three labels reach three
			// different deserializers that share a type name in different namespaces.
			case "Actors/Applications/TorrinixApplications/Requests/AddDevice":
				return Actors.Applications.TorrinixApplications.Requests.AddDeviceNotificationMessageJsonSerializer.GetAddDeviceNotificationMessage(element);
			// This case is one of the "Protocol/OCPP/Requests" labels under Selmelix. Those labels
			// sit apart from the plain "Protocol/Requests" labels, and a value has to name the
			// OCPP segment to land here.
			case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/LogStatusNotification":
				return Actors.Devices.Selmelix.Protocol.OCPP.Requests.LogStatusNotificationNotificationMessageJsonSerializer.GetLogStatusNotificationNotificationMessage(element);
			// Labels that begin with "Principals/Groups" and labels that begin with
			// "Actors/Groups" are separate families. For example,
			// "Principals/Groups/Requests/RemoveMember" and "Actors/Groups/Requests/RemoveGroup"
			// resolve into different namespaces and never into each other.
			case "Principals/Groups/Requests/AddGroupMember":
				return Principals.Groups.Requests.AddGroupMemberNotificationMessageJsonSerializer.GetAddGroupMemberNotificationMessage(element);
			// "SetConfigurationGrain" under Selmelix and
			// "Actors/Devices/Requests/SetConfiguration" differ in both prefix and suffix.
			// Matching is whole-string, so neither value can reach the other's deserializer.
			case "Actors/Devices/Selmelix/Requests/SetConfigurationGrain":
				return Actors.Devices.Selmelix.Requests.SetConfigurationGrainNotificationMessageJsonSerializer.GetSetConfigurationGrainNotificationMessage(element);
			// The position of a case in this list has no effect on which case runs, because every
			// label is a distinct constant and at most one can equal the input. A new case can
			// therefore be placed anywhere before default.
			case "Actors/Devices/ElectricVehicles/Requests/SetElectricVehicleState":
				return Actors.Devices.ElectricVehicles.Requests.SetElectricVehicleStateNotificationMessageJsonSerializer.GetSetElectricVehicleStateNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetVariables":
				return Actors.Devices.Selmelix.Protocol.OCPP.Requests.SetVariablesNotificationMessageJsonSerializer.GetSetVariablesNotificationMessage(element);
			// "Protocol/OCPP/Requests/GetLog" is distinct from "Selmelix/Requests/SelmelixGetLog".
			// The OCPP label never matches a value that only ends in "GetLog", because the match
			// is on the full string and not on the last segment.
			case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetLog":
				return Actors.Devices.Selmelix.Protocol.OCPP.Requests.GetLogNotificationMessageJsonSerializer.GetGetLogNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/SelmelixGetHistoricalData":
				return Actors.Devices.Selmelix.Requests.SelmelixGetHistoricalDataNotificationMessageJsonSerializer.GetSelmelixGetHistoricalDataNotificationMessage(element);
			// Labels under "Actors/CSIP/Requests" route to the Actors.CSIP.Requests deserializers.
			// This family also holds the add, remove and aggregator-reset labels that appear
			// further down.
			case "Actors/CSIP/Requests/UpdateDeviceConfiguration":
				return Actors.CSIP.Requests.UpdateDeviceConfigurationNotificationMessageJsonSerializer.GetUpdateDeviceConfigurationNotificationMessage(element);
			case "Actors/SigningAuthorities/Devices/Selmelix/Requests/AllocateSelmelix":
				return Actors.SigningAuthorities.Devices.Selmelix.Requests.AllocateSelmelixNotificationMessageJsonSerializer.GetAllocateSelmelixNotificationMessage(element);
			case "Actors/Sites/Requests/RemoveEdgeDevice":
				return Actors.Sites.Requests.RemoveEdgeDeviceNotificationMessageJsonSerializer.GetRemoveEdgeDeviceNotificationMessage(element);
			// Labels of the form "Actors/Requests/<Name>" have no middle segment and resolve to
			// Actors.Requests. That namespace is separate from the Actors.Groups, Actors.Tariffs
			// and Actors.Companies.Support namespaces, which carry deserializers with the same
			// short names.
			case "Actors/Requests/GetScopes":
				return Actors.Requests.GetScopesNotificationMessageJsonSerializer.GetGetScopesNotificationMessage(element);
			case "Actors/HesApplications/Requests/RemoveHesApplicationVersion":
				return Actors.HesApplications.Requests.RemoveHesApplicationVersionNotificationMessageJsonSerializer.GetRemoveHesApplicationVersionNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/SelmelixGetTransactions":
				return Actors.Devices.Selmelix.Requests.SelmelixGetTransactionsNotificationMessageJsonSerializer.GetSelmelixGetTransactionsNotificationMessage(element);
			// A HeartbeatNotificationMessageJsonSerializer also exists under
			// Actors.Applications.ClientApplications.Requests. The qualified names in these return
			// statements are what keep the two same-named types apart, so shortening them to bare
			// type names would make them ambiguous.
			case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/Heartbeat":
				return Actors.Devices.Selmelix.Protocol.OCPP.Requests.HeartbeatNotificationMessageJsonSerializer.GetHeartbeatNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/SelmelixActivityLogDelete":
				return Actors.Devices.Selmelix.Requests.SelmelixActivityLogDeleteNotificationMessageJsonSerializer.GetSelmelixActivityLogDeleteNotificationMessage(element);
			// "AddDeviceCertificate" also appears under the TorrinixApplications and
			// ServicePrincipals roots. Each of the three labels calls its own deserializer, and
			// only the full discriminator selects among them.
			case "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDeviceCertificate":
				return Actors.SigningAuthorities.Devices.Selmelix.Requests.AddDeviceCertificateNotificationMessageJsonSerializer.GetAddDeviceCertificateNotificationMessage(element);
			case "Actors/Sites/Requests/RevokeTechnician":
				return Actors.Sites.Requests.RevokeTechnicianNotificationMessageJsonSerializer.GetRevokeTechnicianNotificationMessage(element);
			case "Principals/Users/Requests/UserPushNotificationUnregister":
				return Principals.Users.Requests.UserPushNotificationUnregisterNotificationMessageJsonSerializer.GetUserPushNotificationUnregisterNotificationMessage(element);
			case "Principals/ServicePrincipals/Requests/UpdateUserSelmelixProfile":
				return Principals.ServicePrincipals.Requests.UpdateUserSelmelixProfileNotificationMessageJsonSerializer.GetUpdateUserSelmelixProfileNotificationMessage(element);
			// "PrincipalRoleSynchronization" and the later "RoleSynchronization" in the same
			// ServicePrincipals family are different labels. A value of ".../RoleSynchronization"
			// does not reach this case, because one label merely ending in the other's text is not
			// a match.
			case "Principals/ServicePrincipals/Requests/PrincipalRoleSynchronization":
				return Principals.ServicePrincipals.Requests.PrincipalRoleSynchronizationNotificationMessageJsonSerializer.GetPrincipalRoleSynchronizationNotificationMessage(element);
			case "Actors/Applications/TorrinixApplications/Requests/KeepConnectionAlive":
				return Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveNotificationMessageJsonSerializer.GetKeepConnectionAliveNotificationMessage(element);
			// Under Selmelix, labels without a "Protocol" segment, such as this one, resolve to
			// Actors.Devices.Selmelix.Requests. Labels with "Protocol/Requests" or
			// "Protocol/OCPP/Requests" resolve to deeper namespaces.
			case "Actors/Devices/Selmelix/Requests/DeviceTelemetry":
				return Actors.Devices.Selmelix.Requests.DeviceTelemetryNotificationMessageJsonSerializer.GetDeviceTelemetryNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/AddHomeEnergyMonitor":
				return Actors.Devices.Selmelix.Requests.AddHomeEnergyMonitorNotificationMessageJsonSerializer.GetAddHomeEnergyMonitorNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSyncConfig":
				return Actors.Devices.Selmelix.Protocol.Requests.SelmelixSyncConfigNotificationMessageJsonSerializer.GetSelmelixSyncConfigNotificationMessage(element);
			// "GetDigitalTwinState" here and "AlterDigitalTwinState" elsewhere in the Selmelix
			// family are separate discriminators with separate deserializers.
			case "Actors/Devices/Selmelix/Requests/GetDigitalTwinState":
				return Actors.Devices.Selmelix.Requests.GetDigitalTwinStateNotificationMessageJsonSerializer.GetGetDigitalTwinStateNotificationMessage(element);
			case "Actors/Groups/Requests/RemoveFromRole":
				return Actors.Groups.Requests.RemoveFromRoleNotificationMessageJsonSerializer.GetRemoveFromRoleNotificationMessage(element);
			case "Actors/Applications/TorrinixApplications/Requests/AddClientApplication":
				return Actors.Applications.TorrinixApplications.Requests.AddClientApplicationNotificationMessageJsonSerializer.GetAddClientApplicationNotificationMessage(element);
			// Labels under the "Graph/Requests" root resolve to the Graph.Requests namespace,
			// which sits beside Actors, Principals and Authentication rather than under any of
			// them.
			case "Graph/Requests/Delete":
				return Graph.Requests.DeleteNotificationMessageJsonSerializer.GetDeleteNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/DeviceDetails":
				return Actors.Devices.Selmelix.Requests.DeviceDetailsNotificationMessageJsonSerializer.GetDeviceDetailsNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/UpdateHesAppInstallation":
				return Actors.Devices.Selmelix.Requests.UpdateHesAppInstallationNotificationMessageJsonSerializer.GetUpdateHesAppInstallationNotificationMessage(element);
			// "AddTransaction" and "RemoveTransaction" sit under "Actors/Devices/Requests", not
			// under Selmelix. A Selmelix-prefixed value with the same last segment would match
			// neither.
			case "Actors/Devices/Requests/AddTransaction":
				return Actors.Devices.Requests.AddTransactionNotificationMessageJsonSerializer.GetAddTransactionNotificationMessage(element);
			case "Actors/Requests/SoftDeleteGrain":
				return Actors.Requests.SoftDeleteGrainNotificationMessageJsonSerializer.GetSoftDeleteGrainNotificationMessage(element);
			// "SetOwner" here, "SetDeviceOwner" under TorrinixApplications and
			// "HesApplicationInstallationSetOwner" under HesApplications are three distinct
			// labels. Each one decodes to its own message type.
			case "Actors/Devices/Selmelix/Requests/SetOwner":
				return Actors.Devices.Selmelix.Requests.SetOwnerNotificationMessageJsonSerializer.GetSetOwnerNotificationMessage(element);
			case "Actors/Devices/Requests/RemoveTransaction":
				return Actors.Devices.Requests.RemoveTransactionNotificationMessageJsonSerializer.GetRemoveTransactionNotificationMessage(element);
			case "Actors/Applications/TorrinixApplications/Requests/CreateDeviceForSigningAuthority":
				return Actors.Applications.TorrinixApplications.Requests.CreateDeviceForSigningAuthorityNotificationMessageJsonSerializer.GetCreateDeviceForSigningAuthorityNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/SuspendHesAppInstallation":
				return Actors.Devices.Selmelix.Requests.SuspendHesAppInstallationNotificationMessageJsonSerializer.GetSuspendHesAppInstallationNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/RemoveHesAppInstallation":
				return Actors.Devices.Selmelix.Requests.RemoveHesAppInstallationNotificationMessageJsonSerializer.GetRemoveHesAppInstallationNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/SelmelixGetEvents":
				return Actors.Devices.Selmelix.Requests.SelmelixGetEventsNotificationMessageJsonSerializer.GetSelmelixGetEventsNotificationMessage(element);
			// "SubscribeToStream" and "GetStream" are both Graph labels. Neither is a prefix match
			// for the other, and each value must be sent in full.
			case "Graph/Requests/SubscribeToStream":
				return Graph.Requests.SubscribeToStreamNotificationMessageJsonSerializer.GetSubscribeToStreamNotificationMessage(element);
			case "Actors/Companies/Support/Requests/ReassignSupportCompanyToSelmelix":
				return Actors.Companies.Support.Requests.ReassignSupportCompanyToSelmelixNotificationMessageJsonSerializer.GetReassignSupportCompanyToSelmelixNotificationMessage(element);
			case "Actors/Groups/Requests/UpdateGroup":
				return Actors.Groups.Requests.UpdateGroupNotificationMessageJsonSerializer.GetUpdateGroupNotificationMessage(element);
			// "AddCertificate" appears under three roots: "Actors/Devices",
			// "Actors/Applications/TorrinixApplications" and "Authentication/Certificates". Each
			// calls a same-named deserializer in its own namespace.
			case "Actors/Devices/Requests/AddCertificate":
				return Actors.Devices.Requests.AddCertificateNotificationMessageJsonSerializer.GetAddCertificateNotificationMessage(element);
			// "AddSolarPanel" exists both here under Sites and under
			// "Actors/Devices/Selmelix/Requests". The Sites and Selmelix versions of the Add*
			// labels all route to different deserializers.
			case "Actors/Sites/Requests/AddSolarPanel":
				return Actors.Sites.Requests.AddSolarPanelNotificationMessageJsonSerializer.GetAddSolarPanelNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/OwnerInfo":
				return Actors.Devices.Selmelix.Requests.OwnerInfoNotificationMessageJsonSerializer.GetOwnerInfoNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/UninstallHesAppInstallation":
				return Actors.Devices.Selmelix.Requests.UninstallHesAppInstallationNotificationMessageJsonSerializer.GetUninstallHesAppInstallationNotificationMessage(element);
			// "Graph/Requests/Get" is also a label. A value of "Graph/Requests/GetStream" still
			// lands here and not there, because equality is exact and not a prefix check.
			case "Graph/Requests/GetStream":
				return Graph.Requests.GetStreamNotificationMessageJsonSerializer.GetGetStreamNotificationMessage(element);
			// This is the ServicePrincipals counterpart to the TorrinixApplications and
			// SigningAuthorities "AddDevice" labels, and it resolves into
			// Principals.ServicePrincipals.Requests.
			case "Principals/ServicePrincipals/Requests/AddDevice":
				return Principals.ServicePrincipals.Requests.AddDeviceNotificationMessageJsonSerializer.GetAddDeviceNotificationMessage(element);
			case "Actors/Groups/Requests/AddSelmelix":
				return Actors.Groups.Requests.AddSelmelixNotificationMessageJsonSerializer.GetAddSelmelixNotificationMessage(element);
			case "Principals/Users/Requests/UserPushNotificationRegistration":
				return Principals.Users.Requests.UserPushNotificationRegistrationNotificationMessageJsonSerializer.GetUserPushNotificationRegistrationNotificationMessage(element);
			case "Actors/Applications/TorrinixApplications/Requests/AddCertificate":
				return Actors.Applications.TorrinixApplications.Requests.AddCertificateNotificationMessageJsonSerializer.GetAddCertificateNotificationMessage(element);
			case "Actors/Sites/Requests/RemoveElectricVehicle":
				return Actors.Sites.Requests.RemoveElectricVehicleNotificationMessageJsonSerializer.GetRemoveElectricVehicleNotificationMessage(element);
			// The label is matched character for character. A producer must write
			// "AddAutomaticTranferSwitch" exactly as it appears here, and any other spelling of
			// that segment falls through to the exception in default. The same holds for the
			// Selmelix label that ends the same way.
			case "Actors/Sites/Requests/AddAutomaticTranferSwitch":
				return Actors.Sites.Requests.AddAutomaticTranferSwitchNotificationMessageJsonSerializer.GetAddAutomaticTranferSwitchNotificationMessage(element);
			// Labels under "Actors/Tariffs/Requests" cover this reset, plus update, add, get,
			// decommission and remove operations, and a RemoveFromRole of their own, all resolved
			// into Actors.Tariffs.Requests.
			case "Actors/Tariffs/Requests/ResetTariffManagement":
				return Actors.Tariffs.Requests.ResetTariffManagementNotificationMessageJsonSerializer.GetResetTariffManagementNotificationMessage(element);
			case "Actors/Groups/Requests/RemoveGroup":
				return Actors.Groups.Requests.RemoveGroupNotificationMessageJsonSerializer.GetRemoveGroupNotificationMessage(element);
			case "Actors/Groups/Requests/AddToRole":
				return Actors.Groups.Requests.AddToRoleNotificationMessageJsonSerializer.GetAddToRoleNotificationMessage(element);
			case "Actors/Devices/Requests/DeviceEcho":
				return Actors.Devices.Requests.DeviceEchoNotificationMessageJsonSerializer.GetDeviceEchoNotificationMessage(element);
			case "Actors/HesApplications/Requests/UpdateHesApplication":
				return Actors.HesApplications.Requests.UpdateHesApplicationNotificationMessageJsonSerializer.GetUpdateHesApplicationNotificationMessage(element);
			case "Principals/ServicePrincipals/Requests/RoleSynchronization":
				return Principals.ServicePrincipals.Requests.RoleSynchronizationNotificationMessageJsonSerializer.GetRoleSynchronizationNotificationMessage(element);
			// This OCPP label differs from "Protocol/Requests/SelmelixFirmwareStatusNotification".
			// Both names end in "FirmwareStatusNotification", but they are separate cases with
			// separate deserializers.
			case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/FirmwareStatusNotification":
				return Actors.Devices.Selmelix.Protocol.OCPP.Requests.FirmwareStatusNotificationNotificationMessageJsonSerializer.GetFirmwareStatusNotificationNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixReset":
				return Actors.Devices.Selmelix.Protocol.Requests.SelmelixResetNotificationMessageJsonSerializer.GetSelmelixResetNotificationMessage(element);
			// "UpdateTariff", "AddTariff", "GetTariffs" and "DecommissionTariff" are separate
			// Tariffs labels. Note the plural in "GetTariffs", which must match exactly.
			case "Actors/Tariffs/Requests/UpdateTariff":
				return Actors.Tariffs.Requests.UpdateTariffNotificationMessageJsonSerializer.GetUpdateTariffNotificationMessage(element);
			case "Principals/Users/Requests/UserGrainReset":
				return Principals.Users.Requests.UserGrainResetNotificationMessageJsonSerializer.GetUserGrainResetNotificationMessage(element);
			case "Actors/HesApplications/Requests/HesApplicationSetEnrollmentState":
				return Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateNotificationMessageJsonSerializer.GetHesApplicationSetEnrollmentStateNotificationMessage(element);
			case "Actors/Tariffs/Requests/AddTariff":
				return Actors.Tariffs.Requests.AddTariffNotificationMessageJsonSerializer.GetAddTariffNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStatusUpdate":
				return Actors.Devices.Selmelix.Protocol.Requests.SelmelixStatusUpdateNotificationMessageJsonSerializer.GetSelmelixStatusUpdateNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/FirmwareList":
				return Actors.Devices.Selmelix.Requests.FirmwareListNotificationMessageJsonSerializer.GetFirmwareListNotificationMessage(element);
			case "Principals/ServicePrincipals/Requests/SynchronizeUser":
				return Principals.ServicePrincipals.Requests.SynchronizeUserNotificationMessageJsonSerializer.GetSynchronizeUserNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvent":
				return Actors.Devices.Selmelix.Protocol.Requests.SelmelixEventNotificationMessageJsonSerializer.GetSelmelixEventNotificationMessage(element);
			case "Graph/Requests/Exists":
				return Graph.Requests.ExistsNotificationMessageJsonSerializer.GetExistsNotificationMessage(element);
			// "ChangeAvailabilityGrain" and "ChangeAvailability" are both OCPP labels. The shorter
			// one does not match this longer value, and this one does not match the shorter value.
			case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailabilityGrain":
				return Actors.Devices.Selmelix.Protocol.OCPP.Requests.ChangeAvailabilityGrainNotificationMessageJsonSerializer.GetChangeAvailabilityGrainNotificationMessage(element);
			case "Principals/Groups/Requests/AddUserMember":
				return Principals.Groups.Requests.AddUserMemberNotificationMessageJsonSerializer.GetAddUserMemberNotificationMessage(element);
			// "SelmelixGrainReset" and "Principals/Users/Requests/UserGrainReset" are unrelated
			// labels in different roots despite the shared "GrainReset" ending.
			case "Actors/Devices/Selmelix/Requests/SelmelixGrainReset":
				return Actors.Devices.Selmelix.Requests.SelmelixGrainResetNotificationMessageJsonSerializer.GetSelmelixGrainResetNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvAvailabilityForecastResult":
				return Actors.Devices.Selmelix.Protocol.Requests.SelmelixEvAvailabilityForecastResultNotificationMessageJsonSerializer.GetSelmelixEvAvailabilityForecastResultNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/SelmelixGetLog":
				return Actors.Devices.Selmelix.Requests.SelmelixGetLogNotificationMessageJsonSerializer.GetSelmelixGetLogNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/AddHvacDevice":
				return Actors.Devices.Selmelix.Requests.AddHvacDeviceNotificationMessageJsonSerializer.GetAddHvacDeviceNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/GetHesAppInstallation":
				return Actors.Devices.Selmelix.Requests.GetHesAppInstallationNotificationMessageJsonSerializer.GetGetHesAppInstallationNotificationMessage(element);
			case "Actors/Tariffs/Requests/RemoveTariffManagement":
				return Actors.Tariffs.Requests.RemoveTariffManagementNotificationMessageJsonSerializer.GetRemoveTariffManagementNotificationMessage(element);
			case "Actors/Applications/TorrinixApplications/Requests/SetDeviceOwner":
				return Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerNotificationMessageJsonSerializer.GetSetDeviceOwnerNotificationMessage(element);
			case "Actors/Utilities/Requests/AddUtilityContract":
				return Actors.Utilities.Requests.AddUtilityContractNotificationMessageJsonSerializer.GetAddUtilityContractNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/AddHome":
				return Actors.Devices.Selmelix.Requests.AddHomeNotificationMessageJsonSerializer.GetAddHomeNotificationMessage(element);
			// HesApplications labels that begin with "HesApplication..." still need exact matches.
			// The bare "Actors/HesApplications/Requests/HesApplication" label does not catch this
			// longer value.
			case "Actors/HesApplications/Requests/HesApplicationInstallationReset":
				return Actors.HesApplications.Requests.HesApplicationInstallationResetNotificationMessageJsonSerializer.GetHesApplicationInstallationResetNotificationMessage(element);
			case "Actors/HesApplications/Requests/HesApplicationInstallationSetOwner":
				return Actors.HesApplications.Requests.HesApplicationInstallationSetOwnerNotificationMessageJsonSerializer.GetHesApplicationInstallationSetOwnerNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTransactionEvent":
				return Actors.Devices.Selmelix.Protocol.Requests.SelmelixTransactionEventNotificationMessageJsonSerializer.GetSelmelixTransactionEventNotificationMessage(element);
			case "Actors/Weather/WeatherStation/Requests/ResetWeatherStation":
				return Actors.Weather.WeatherStation.Requests.ResetWeatherStationNotificationMessageJsonSerializer.GetResetWeatherStationNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/AddTransformer":
				return Actors.Devices.Selmelix.Requests.AddTransformerNotificationMessageJsonSerializer.GetAddTransformerNotificationMessage(element);
			case "Actors/HesApplications/Requests/RemoveHesApplication":
				return Actors.HesApplications.Requests.RemoveHesApplicationNotificationMessageJsonSerializer.GetRemoveHesApplicationNotificationMessage(element);
			// This OCPP "UpdateFirmware" label is distinct from
			// "Protocol/Requests/SelmelixUpdateFirmware". Each value decodes only to its own
			// message type.
			case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/UpdateFirmware":
				return Actors.Devices.Selmelix.Protocol.OCPP.Requests.UpdateFirmwareNotificationMessageJsonSerializer.GetUpdateFirmwareNotificationMessage(element);
			// This is the ClientApplications Heartbeat. The Selmelix OCPP Heartbeat is a separate
			// label and a separate type in another namespace.
			case "Actors/Applications/ClientApplications/Requests/Heartbeat":
				return Actors.Applications.ClientApplications.Requests.HeartbeatNotificationMessageJsonSerializer.GetHeartbeatNotificationMessage(element);
			// "SelmelixControlGrain", "SelmelixControl", "SelmelixControlStatus" and
			// "SelmelixControlCleanData" are four distinct Protocol labels. Shared text between
			// them has no effect, because only whole-string equality selects a case.
			case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlGrain":
				return Actors.Devices.Selmelix.Protocol.Requests.SelmelixControlGrainNotificationMessageJsonSerializer.GetSelmelixControlGrainNotificationMessage(element);
			case "Actors/Sites/Requests/AddUninterruptiblePowerSupply":
				return Actors.Sites.Requests.AddUninterruptiblePowerSupplyNotificationMessageJsonSerializer.GetAddUninterruptiblePowerSupplyNotificationMessage(element);
			case "Actors/Applications/TorrinixApplications/Requests/RemoveSigningAuthority":
				return Actors.Applications.TorrinixApplications.Requests.RemoveSigningAuthorityNotificationMessageJsonSerializer.GetRemoveSigningAuthorityNotificationMessage(element);
			case "Actors/Applications/TorrinixApplications/Requests/AddSupportCompany":
				return Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyNotificationMessageJsonSerializer.GetAddSupportCompanyNotificationMessage(element);
			// "Post", "Put", "Patch", "Delete" and "Get" each have their own Graph label. A value
			// must name exactly one of them.
			case "Graph/Requests/Post":
				return Graph.Requests.PostNotificationMessageJsonSerializer.GetPostNotificationMessage(element);
			// A "RemoveFromRole" label exists under Tariffs, Companies/Support, Groups, the bare
			// Actors root and ServicePrincipals. Each resolves to a different deserializer, so the
			// prefix carries the meaning.
			case "Actors/Tariffs/Requests/RemoveFromRole":
				return Actors.Tariffs.Requests.RemoveFromRoleNotificationMessageJsonSerializer.GetRemoveFromRoleNotificationMessage(element);
			case "Actors/Companies/Support/Requests/RemoveFromRole":
				return Actors.Companies.Support.Requests.RemoveFromRoleNotificationMessageJsonSerializer.GetRemoveFromRoleNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixHesApplication":
				return Actors.Devices.Selmelix.Protocol.Requests.SelmelixHesApplicationNotificationMessageJsonSerializer.GetSelmelixHesApplicationNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/AddElectricVehicle":
				return Actors.Devices.Selmelix.Requests.AddElectricVehicleNotificationMessageJsonSerializer.GetAddElectricVehicleNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixLoadForecastResult":
				return Actors.Devices.Selmelix.Protocol.Requests.SelmelixLoadForecastResultNotificationMessageJsonSerializer.GetSelmelixLoadForecastResultNotificationMessage(element);
			case "Actors/Companies/Support/Requests/SupportCompanyDevicesUpdated":
				return Actors.Companies.Support.Requests.SupportCompanyDevicesUpdatedNotificationMessageJsonSerializer.GetSupportCompanyDevicesUpdatedNotificationMessage(element);
			// "AddToRole" labels likewise exist under the bare Actors root, Groups,
			// Companies/Support and ServicePrincipals, each with its own deserializer.
			case "Actors/Requests/AddToRole":
				return Actors.Requests.AddToRoleNotificationMessageJsonSerializer.GetAddToRoleNotificationMessage(element);
			case "Graph/Requests/Patch":
				return Graph.Requests.PatchNotificationMessageJsonSerializer.GetPatchNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopTransaction":
				return Actors.Devices.Selmelix.Protocol.Requests.SelmelixStopTransactionNotificationMessageJsonSerializer.GetSelmelixStopTransactionNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/ControlStatusCallback":
				return Actors.Devices.Selmelix.Requests.ControlStatusCallbackNotificationMessageJsonSerializer.GetControlStatusCallbackNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSolarForecastResult":
				return Actors.Devices.Selmelix.Protocol.Requests.SelmelixSolarForecastResultNotificationMessageJsonSerializer.GetSelmelixSolarForecastResultNotificationMessage(element);
			case "Actors/Tariffs/Requests/GetTariffs":
				return Actors.Tariffs.Requests.GetTariffsNotificationMessageJsonSerializer.GetGetTariffsNotificationMessage(element);
			case "Principals/ServicePrincipals/Requests/AddToRole":
				return Principals.ServicePrincipals.Requests.AddToRoleNotificationMessageJsonSerializer.GetAddToRoleNotificationMessage(element);
			// "AlterDigitalTwinState" is the counterpart label to "GetDigitalTwinState", and it
			// resolves into the same Selmelix Requests namespace.
			case "Actors/Devices/Selmelix/Requests/AlterDigitalTwinState":
				return Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateNotificationMessageJsonSerializer.GetAlterDigitalTwinStateNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetVariables":
				return Actors.Devices.Selmelix.Protocol.OCPP.Requests.GetVariablesNotificationMessageJsonSerializer.GetGetVariablesNotificationMessage(element);
			case "Principals/Users/Requests/GetUserProfile":
				return Principals.Users.Requests.GetUserProfileNotificationMessageJsonSerializer.GetGetUserProfileNotificationMessage(element);
			case "Actors/Companies/Support/Requests/RemoveSupportCompany":
				return Actors.Companies.Support.Requests.RemoveSupportCompanyNotificationMessageJsonSerializer.GetRemoveSupportCompanyNotificationMessage(element);
			// This is the shortest HesApplications label. Values such as
			// ".../HesApplicationSetEnrollmentState" or ".../HesApplicationInstallationReset"
			// never match it, because a label that is a prefix of the input is not equal to it.
			case "Actors/HesApplications/Requests/HesApplication":
				return Actors.HesApplications.Requests.HesApplicationNotificationMessageJsonSerializer.GetHesApplicationNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/SelmelixActivityLogGet":
				return Actors.Devices.Selmelix.Requests.SelmelixActivityLogGetNotificationMessageJsonSerializer.GetSelmelixActivityLogGetNotificationMessage(element);
			case "Principals/Users/Requests/AssociateDevice":
				return Principals.Users.Requests.AssociateDeviceNotificationMessageJsonSerializer.GetAssociateDeviceNotificationMessage(element);
			case "Principals/ServicePrincipals/Requests/AddB2CUser":
				return Principals.ServicePrincipals.Requests.AddB2CUserNotificationMessageJsonSerializer.GetAddB2CUserNotificationMessage(element);
			case "Actors/CSIP/Requests/AddSelmelixDevice":
				return Actors.CSIP.Requests.AddSelmelixDeviceNotificationMessageJsonSerializer.GetAddSelmelixDeviceNotificationMessage(element);
			// "SelmelixGetForecast" and "SelmelixGetForecastData" are separate labels. Only a
			// value ending exactly in "SelmelixGetForecast" reaches this case.
			case "Actors/Devices/Selmelix/Requests/SelmelixGetForecast":
				return Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessageJsonSerializer.GetSelmelixGetForecastNotificationMessage(element);
			case "Principals/Users/Requests/UserPushNotification":
				return Principals.Users.Requests.UserPushNotificationNotificationMessageJsonSerializer.GetUserPushNotificationNotificationMessage(element);
			case "Actors/Sites/Requests/RemoveSolarPanel":
				return Actors.Sites.Requests.RemoveSolarPanelNotificationMessageJsonSerializer.GetRemoveSolarPanelNotificationMessage(element);
			case "Actors/Sites/Requests/ElectricVehicleConfiguration":
				return Actors.Sites.Requests.ElectricVehicleConfigurationNotificationMessageJsonSerializer.GetElectricVehicleConfigurationNotificationMessage(element);
			// This is the only label under the "Authentication" root, and it resolves into
			// Authentication.Certificates.Requests.
			case "Authentication/Certificates/Requests/AddCertificate":
				return Authentication.Certificates.Requests.AddCertificateNotificationMessageJsonSerializer.GetAddCertificateNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/SelmelixActivityLogAdd":
				return Actors.Devices.Selmelix.Requests.SelmelixActivityLogAddNotificationMessageJsonSerializer.GetSelmelixActivityLogAddNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControl":
				return Actors.Devices.Selmelix.Protocol.Requests.SelmelixControlNotificationMessageJsonSerializer.GetSelmelixControlNotificationMessage(element);
			// "RemoveSelmelixDevice" also exists under "Actors/CSIP/Requests". These are two
			// labels with two deserializers, and only the full path chooses between them.
			case "Actors/Weather/WeatherStation/Requests/RemoveSelmelixDevice":
				return Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessageJsonSerializer.GetRemoveSelmelixDeviceNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlStatus":
				return Actors.Devices.Selmelix.Protocol.Requests.SelmelixControlStatusNotificationMessageJsonSerializer.GetSelmelixControlStatusNotificationMessage(element);
			case "Actors/Applications/TorrinixApplications/Requests/GetUsers":
				return Actors.Applications.TorrinixApplications.Requests.GetUsersNotificationMessageJsonSerializer.GetGetUsersNotificationMessage(element);
			case "Principals/ServicePrincipals/Requests/ApplicationSynchronization":
				return Principals.ServicePrincipals.Requests.ApplicationSynchronizationNotificationMessageJsonSerializer.GetApplicationSynchronizationNotificationMessage(element);
			case "Actors/Companies/Support/Requests/AddToRole":
				return Actors.Companies.Support.Requests.AddToRoleNotificationMessageJsonSerializer.GetAddToRoleNotificationMessage(element);
			case "Actors/Devices/Selmelix/Requests/AddEnergyStorageSystem":
				return Actors.Devices.Selmelix.Requests.AddEnergyStorageSystemNotificationMessageJsonSerializer.GetAddEnergyStorageSystemNotificationMessage(element);
			case "Actors/Sites/Requests/AssignTechnician":
				return Actors.Sites.Requests.AssignTechnicianNotificationMessageJsonSerializer.GetAssignTechnicianNotificationMessage(element);
			case "Actors/HesApplications/Requests/AddHesApplicationVersionDependency":
				return Actors.HesApplications.Requests.AddHesApplicationVersionDependencyNotificationMessageJsonSerializer.GetAddHesApplicationVersionDependencyNotificationMessage(element);
			case "Actors/Companies/Support/Requests/ResetSupportCompany":
				return Actors.Companies.Support.Requests.ResetSupportCompanyNotificationMessageJsonSerializer.GetResetSupportCompanyNotificationMessage(element);
			case "Principals/ServicePrincipals/Requests/GetB2CUserProfile":
				return Principals.ServicePrincipals.Requests.GetB2CUserProfileNotificationMessageJsonSerializer.GetGetB2CUserProfileNotificationMessage(element);
			case "Actors/HesApplications/Requests/RemoveHesApplicationVersionDependency":
				return Actors.HesApplications.Requests.RemoveHesApplicationVersionDependencyNotificationMessageJsonSerializer.GetRemoveHesApplicationVersionDependencyNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTriggerMessage":
				return Actors.Devices.Selmelix.Protocol.Requests.SelmelixTriggerMessageNotificationMessageJsonSerializer.GetSelmelixTriggerMessageNotificationMessage(element);
			case "Graph/Requests/Put":
				return Graph.Requests.PutNotificationMessageJsonSerializer.GetPutNotificationMessage(element);
			case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/MeterValues":
				return Actors.Devices.Selmelix.Protocol.OCPP.Requests.MeterValuesNotificationMessageJsonSerializer.GetMeterValuesNotificationMessage(element);
			case "Actors/Applications/TorrinixApplications/Requests/AllocateSigningAuthority":
				return Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessageJsonSerializer.GetAllocateSigningAuthorityNotificationMessage(element);
			case "Principals/Users/Requests/UserPushNotificationConfig":
				return Principals.Users.Requests.UserPushNotificationConfigNotificationMessageJsonSerializer.GetUserPushNotificationConfigNotificationMessage(element);
			// "ResubscribeUserDeviceNotification" and the UserPushNotification labels are all
			// separate Users cases. Each one decodes to its own type.
			case "Principals/Users/Requests/ResubscribeUserDeviceNotification":
				return Principals.Users.Requests.ResubscribeUserDeviceNotificationNotificationMessageJsonSerializer.GetResubscribeUserDeviceNotificationNotificationMessage(element);
            case "Actors/HesApplications/Requests/AddHesApplicationVersion":
                return Actors.HesApplications.Requests.AddHesApplicationVersionNotificationMessageJsonSerializer.GetAddHesApplicationVersionNotificationMessage(element);
            case "Actors/Devices/Selmelix/Requests/ForecastUpdateNotification":
                return Actors.Devices.Selmelix.Requests.ForecastUpdateNotificationNotificationMessageJsonSerializer.GetForecastUpdateNotificationNotificationMessage(element);
            case "Actors/Applications/ClientApplications/Requests/ResetClientApplication":
                return Actors.Applications.ClientApplications.Requests.ResetClientApplicationNotificationMessageJsonSerializer.GetResetClientApplicationNotificationMessage(element);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlCleanData":
                return Actors.Devices.Selmelix.Protocol.Requests.SelmelixControlCleanDataNotificationMessageJsonSerializer.GetSelmelixControlCleanDataNotificationMessage(element);
            case "Actors/Tariffs/Requests/DecommissionTariff":
                return Actors.Tariffs.Requests.DecommissionTariffNotificationMessageJsonSerializer.GetDecommissionTariffNotificationMessage(element);
            case "Principals/Users/Requests/GetUserSelmelixProfile":
                return Principals.Users.Requests.GetUserSelmelixProfileNotificationMessageJsonSerializer.GetGetUserSelmelixProfileNotificationMessage(element);
            case "Actors/Weather/WeatherProvider/Requests/GetWeatherData":
                return Actors.Weather.WeatherProvider.Requests.GetWeatherDataNotificationMessageJsonSerializer.GetGetWeatherDataNotificationMessage(element);
            // This is the counterpart of the "ChangeAvailabilityGrain" label. It has the same
            // prefix and a different full string, so it has its own deserializer.
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailability":
                return Actors.Devices.Selmelix.Protocol.OCPP.Requests.ChangeAvailabilityNotificationMessageJsonSerializer.GetChangeAvailabilityNotificationMessage(element);
            // "AddSelmelixDevice" appears under Sites, CSIP and WeatherStation. All three reach
            // different same-named deserializers in their respective namespaces.
            case "Actors/Sites/Requests/AddSelmelixDevice":
                return Actors.Sites.Requests.AddSelmelixDeviceNotificationMessageJsonSerializer.GetAddSelmelixDeviceNotificationMessage(element);
            case "Actors/Weather/WeatherStation/Requests/AddSelmelixDevice":
				return Actors.Weather.WeatherStation.Requests.AddSelmelixDeviceNotificationMessageJsonSerializer.GetAddSelmelixDeviceNotificationMessage(element);
            case "Graph/Requests/Disconnect":
                return Graph.Requests.DisconnectNotificationMessageJsonSerializer.GetDisconnectNotificationMessage(element);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartPhase":
                return Actors.Devices.Selmelix.Protocol.Requests.SelmelixStartPhaseNotificationMessageJsonSerializer.GetSelmelixStartPhaseNotificationMessage(element);
            case "Actors/Devices/Selmelix/Requests/AddSolarPanel":
				return Actors.Devices.Selmelix.Requests.AddSolarPanelNotificationMessageJsonSerializer.GetAddSolarPanelNotificationMessage(element);
            case "Principals/Users/Requests/UpdateUserProfile":
                return Principals.Users.Requests.UpdateUserProfileNotificationMessageJsonSerializer.GetUpdateUserProfileNotificationMessage(element);
            case "Actors/Devices/Selmelix/Requests/AddUninterruptiblePowerSupply":
				return Actors.Devices.Selmelix.Requests.AddUninterruptiblePowerSupplyNotificationMessageJsonSerializer.GetAddUninterruptiblePowerSupplyNotificationMessage(element);
            case "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDevice":
                return Actors.SigningAuthorities.Devices.Selmelix.Requests.AddDeviceNotificationMessageJsonSerializer.GetAddDeviceNotificationMessage(element);
            case "Actors/Devices/Selmelix/Requests/SelmelixAlterGridState":
                return Actors.Devices.Selmelix.Requests.SelmelixAlterGridStateNotificationMessageJsonSerializer.GetSelmelixAlterGridStateNotificationMessage(element);
            case "Actors/Devices/Selmelix/Requests/SelmelixCompositeSchedule":
                return Actors.Devices.Selmelix.Requests.SelmelixCompositeScheduleNotificationMessageJsonSerializer.GetSelmelixCompositeScheduleNotificationMessage(element);
            case "Actors/Devices/Selmelix/Requests/FirmwareUpload":
                return Actors.Devices.Selmelix.Requests.FirmwareUploadNotificationMessageJsonSerializer.GetFirmwareUploadNotificationMessage(element);
            // "Actors/Sites/Requests/AddSelmelix" is not matched by ".../AddSelmelixDevice", nor
            // by "Actors/Groups/Requests/AddSelmelix". Each of these is its own case.
            case "Actors/Sites/Requests/AddSelmelix":
                return Actors.Sites.Requests.AddSelmelixNotificationMessageJsonSerializer.GetAddSelmelixNotificationMessage(element);
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetDisplayMessage":
                return Actors.Devices.Selmelix.Protocol.OCPP.Requests.SetDisplayMessageNotificationMessageJsonSerializer.GetSetDisplayMessageNotificationMessage(element);
            case "Actors/Utilities/Requests/AddCSIPAggregator":
                return Actors.Utilities.Requests.AddCSIPAggregatorNotificationMessageJsonSerializer.GetAddCSIPAggregatorNotificationMessage(element);
            case "Graph/Requests/Query":
                return Graph.Requests.QueryNotificationMessageJsonSerializer.GetQueryNotificationMessage(element);
            case "Graph/Requests/UpdateVertex":
                return Graph.Requests.UpdateVertexNotificationMessageJsonSerializer.GetUpdateVertexNotificationMessage(element);
            case "Actors/Weather/WeatherProvider/Requests/RemoveWeatherStation":
                return Actors.Weather.WeatherProvider.Requests.RemoveWeatherStationNotificationMessageJsonSerializer.GetRemoveWeatherStationNotificationMessage(element);
            case "Actors/Applications/ClientApplications/Requests/RegisterClientApplication":
                return Actors.Applications.ClientApplications.Requests.RegisterClientApplicationNotificationMessageJsonSerializer.GetRegisterClientApplicationNotificationMessage(element);
            case "Actors/Applications/TorrinixApplications/Requests/AddDeviceCertificate":
                return Actors.Applications.TorrinixApplications.Requests.AddDeviceCertificateNotificationMessageJsonSerializer.GetAddDeviceCertificateNotificationMessage(element);
            // "TimeSeries" is one of the bare "Actors/Requests" labels. It decodes into
            // Actors.Requests beside GetScopes, SoftDeleteGrain and the others in that root.
            case "Actors/Requests/TimeSeries":
                return Actors.Requests.TimeSeriesNotificationMessageJsonSerializer.GetTimeSeriesNotificationMessage(element);
            case "Actors/Weather/WeatherProvider/Requests/AddWeatherStation":
				return Actors.Weather.WeatherProvider.Requests.AddWeatherStationNotificationMessageJsonSerializer.GetAddWeatherStationNotificationMessage(element);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartTransaction":
                return Actors.Devices.Selmelix.Protocol.Requests.SelmelixStartTransactionNotificationMessageJsonSerializer.GetSelmelixStartTransactionNotificationMessage(element);
            case "Actors/Sites/Requests/AddUtilityContract":
                return Actors.Sites.Requests.AddUtilityContractNotificationMessageJsonSerializer.GetAddUtilityContractNotificationMessage(element);
            case "Actors/Applications/TorrinixApplications/Requests/GetSigningAuthorityCertificate":
                return Actors.Applications.TorrinixApplications.Requests.GetSigningAuthorityCertificateNotificationMessageJsonSerializer.GetGetSigningAuthorityCertificateNotificationMessage(element);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixFirmwareStatusNotification":
                return Actors.Devices.Selmelix.Protocol.Requests.SelmelixFirmwareStatusNotificationNotificationMessageJsonSerializer.GetSelmelixFirmwareStatusNotificationNotificationMessage(element);
            case "Actors/Sites/Requests/AddHome":
                return Actors.Sites.Requests.AddHomeNotificationMessageJsonSerializer.GetAddHomeNotificationMessage(element);
            case "Actors/Devices/Selmelix/Requests/SelmelixGetForecastData":
                return Actors.Devices.Selmelix.Requests.SelmelixGetForecastDataNotificationMessageJsonSerializer.GetSelmelixGetForecastDataNotificationMessage(element);
            case "Actors/Sites/Requests/AddHomeEnergyMonitor":
                return Actors.Sites.Requests.AddHomeEnergyMonitorNotificationMessageJsonSerializer.GetAddHomeEnergyMonitorNotificationMessage(element);
            case "Principals/Users/Requests/UpdateUserSelmelixProfile":
                return Principals.Users.Requests.UpdateUserSelmelixProfileNotificationMessageJsonSerializer.GetUpdateUserSelmelixProfileNotificationMessage(element);
            case "Actors/Sites/Requests/AddTransformer":
                return Actors.Sites.Requests.AddTransformerNotificationMessageJsonSerializer.GetAddTransformerNotificationMessage(element);
            case "Actors/Applications/TorrinixApplications/Requests/AddSelmelixGroup":
                return Actors.Applications.TorrinixApplications.Requests.AddSelmelixGroupNotificationMessageJsonSerializer.GetAddSelmelixGroupNotificationMessage(element);
            case "Actors/HesApplications/Requests/AddHesApplication":
                return Actors.HesApplications.Requests.AddHesApplicationNotificationMessageJsonSerializer.GetAddHesApplicationNotificationMessage(element);
            case "Actors/Devices/Selmelix/Requests/FirmwareUpdateInstallationDate":
                return Actors.Devices.Selmelix.Requests.FirmwareUpdateInstallationDateNotificationMessageJsonSerializer.GetFirmwareUpdateInstallationDateNotificationMessage(element);
            case "Actors/Devices/Selmelix/Requests/AddHesAppInstallation":
                return Actors.Devices.Selmelix.Requests.AddHesAppInstallationNotificationMessageJsonSerializer.GetAddHesAppInstallationNotificationMessage(element);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopPhase":
                return Actors.Devices.Selmelix.Protocol.Requests.SelmelixStopPhaseNotificationMessageJsonSerializer.GetSelmelixStopPhaseNotificationMessage(element);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixUpdateFirmware":
                return Actors.Devices.Selmelix.Protocol.Requests.SelmelixUpdateFirmwareNotificationMessageJsonSerializer.GetSelmelixUpdateFirmwareNotificationMessage(element);
            case "Actors/CSIP/Requests/ResetAggregator":
                return Actors.CSIP.Requests.ResetAggregatorNotificationMessageJsonSerializer.GetResetAggregatorNotificationMessage(element);
            // "Actors/Devices/Requests/GetConfiguration" pairs with the SetConfiguration label in
            // the same root. It is unrelated to the Selmelix "SetConfigurationGrain" label.
            case "Actors/Devices/Requests/GetConfiguration":
                return Actors.Devices.Requests.GetConfigurationNotificationMessageJsonSerializer.GetGetConfigurationNotificationMessage(element);
            case "Actors/Sites/Requests/AddEnergyStorageSystem":
                return Actors.Sites.Requests.AddEnergyStorageSystemNotificationMessageJsonSerializer.GetAddEnergyStorageSystemNotificationMessage(element);
            case "Actors/HesApplications/Requests/UpdateHesApplicationVersion":
                return Actors.HesApplications.Requests.UpdateHesApplicationVersionNotificationMessageJsonSerializer.GetUpdateHesApplicationVersionNotificationMessage(element);
            case "Actors/CSIP/Requests/RemoveSelmelixDevice":
                return Actors.CSIP.Requests.RemoveSelmelixDeviceNotificationMessageJsonSerializer.GetRemoveSelmelixDeviceNotificationMessage(element);
            case "Actors/Devices/Requests/SetConfiguration":
                return Actors.Devices.Requests.SetConfigurationNotificationMessageJsonSerializer.GetSetConfigurationNotificationMessage(element);
            case "Actors/Sites/Requests/AddElectricVehicle":
                return Actors.Sites.Requests.AddElectricVehicleNotificationMessageJsonSerializer.GetAddElectricVehicleNotificationMessage(element);
            case "Actors/Sites/Requests/RemoveUtilityContract":
                return Actors.Sites.Requests.RemoveUtilityContractNotificationMessageJsonSerializer.GetRemoveUtilityContractNotificationMessage(element);
            case "Principals/ServicePrincipals/Requests/UpdateB2CUserProfile":
                return Principals.ServicePrincipals.Requests.UpdateB2CUserProfileNotificationMessageJsonSerializer.GetUpdateB2CUserProfileNotificationMessage(element);
            // "CleanGrainResources" and "SoftDeleteGrain" are both bare Actors labels with
            // separate deserializers.
            case "Actors/Requests/CleanGrainResources":
                return Actors.Requests.CleanGrainResourcesNotificationMessageJsonSerializer.GetCleanGrainResourcesNotificationMessage(element);
            case "Actors/Sites/Requests/AddHvacDevice":
                return Actors.Sites.Requests.AddHvacDeviceNotificationMessageJsonSerializer.GetAddHvacDeviceNotificationMessage(element);
            case "Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication":
                return Actors.Applications.ClientApplications.Requests.ReinitializeClientApplicationNotificationMessageJsonSerializer.GetReinitializeClientApplicationNotificationMessage(element);
            // "SelmelixGet" is a label in its own right. Values such as "SelmelixGetLog",
            // "SelmelixGetEvents" or "SelmelixGetTransactions" still reach their own cases,
            // because this shorter label matches only itself.
            case "Actors/Devices/Selmelix/Requests/SelmelixGet":
                return Actors.Devices.Selmelix.Requests.SelmelixGetNotificationMessageJsonSerializer.GetSelmelixGetNotificationMessage(element);
            case "Actors/Requests/RemoveFromRole":
                return Actors.Requests.RemoveFromRoleNotificationMessageJsonSerializer.GetRemoveFromRoleNotificationMessage(element);
            // "GrainEcho" under the Actors root and "DeviceEcho" under "Actors/Devices/Requests"
            // are separate labels with separate message types.
            case "Actors/Requests/GrainEcho":
                return Actors.Requests.GrainEchoNotificationMessageJsonSerializer.GetGrainEchoNotificationMessage(element);
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/NotifyEvent":
                return Actors.Devices.Selmelix.Protocol.OCPP.Requests.NotifyEventNotificationMessageJsonSerializer.GetNotifyEventNotificationMessage(element);
            case "Actors/Devices/Selmelix/Requests/AddAutomaticTranferSwitch":
                return Actors.Devices.Selmelix.Requests.AddAutomaticTranferSwitchNotificationMessageJsonSerializer.GetAddAutomaticTranferSwitchNotificationMessage(element);
            case "Principals/ServicePrincipals/Requests/AddDeviceCertificate":
                return Principals.ServicePrincipals.Requests.AddDeviceCertificateNotificationMessageJsonSerializer.GetAddDeviceCertificateNotificationMessage(element);
            // This is the ServicePrincipals "RemoveFromRole". It is the last of the same-named
            // labels spread across the Actors and Principals roots.
            case "Principals/ServicePrincipals/Requests/RemoveFromRole":
				return Principals.ServicePrincipals.Requests.RemoveFromRoleNotificationMessageJsonSerializer.GetRemoveFromRoleNotificationMessage(element);
			case "Actors/Weather/WeatherProvider/Requests/GetNearestStations":
				return Actors.Weather.WeatherProvider.Requests.GetNearestStationsNotificationMessageJsonSerializer.GetGetNearestStationsNotificationMessage(element);
            case "Principals/Users/Requests/SyncUserSelmelixProfile":
                return Principals.Users.Requests.SyncUserSelmelixProfileNotificationMessageJsonSerializer.GetSyncUserSelmelixProfileNotificationMessage(element);
            case "Principals/Groups/Requests/RemoveMember":
                return Principals.Groups.Requests.RemoveMemberNotificationMessageJsonSerializer.GetRemoveMemberNotificationMessage(element);
            case "Actors/Devices/Selmelix/Requests/SelmelixDataUri":
                return Actors.Devices.Selmelix.Requests.SelmelixDataUriNotificationMessageJsonSerializer.GetSelmelixDataUriNotificationMessage(element);
            // This label equals only "Graph/Requests/Get". Other Graph values that begin with
            // "Get" reach their own cases or default.
            case "Graph/Requests/Get":
                return Graph.Requests.GetNotificationMessageJsonSerializer.GetGetNotificationMessage(element);
            case "Graph/Requests/Connect":
                return Graph.Requests.ConnectNotificationMessageJsonSerializer.GetConnectNotificationMessage(element);
            case "Actors/Groups/Requests/RemoveSelmelix":
                return Actors.Groups.Requests.RemoveSelmelixNotificationMessageJsonSerializer.GetRemoveSelmelixNotificationMessage(element);
            // "SelmelixBootNotification" is a Protocol label under Selmelix and needs the
            // "Protocol" segment to match.
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixBootNotification":
                return Actors.Devices.Selmelix.Protocol.Requests.SelmelixBootNotificationNotificationMessageJsonSerializer.GetSelmelixBootNotificationNotificationMessage(element);
            case "Actors/Applications/TorrinixApplications/Requests/CreateSigningAuthorityForPrincipal":
                return Actors.Applications.TorrinixApplications.Requests.CreateSigningAuthorityForPrincipalNotificationMessageJsonSerializer.GetCreateSigningAuthorityForPrincipalNotificationMessage(element);
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetControls":
                return Actors.Devices.Selmelix.Protocol.OCPP.Requests.GetControlsNotificationMessageJsonSerializer.GetGetControlsNotificationMessage(element);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixWeatherForecast":
                return Actors.Devices.Selmelix.Protocol.Requests.SelmelixWeatherForecastNotificationMessageJsonSerializer.GetSelmelixWeatherForecastNotificationMessage(element);
            // "AddSigningAuthority", "AllocateSigningAuthority", "RemoveSigningAuthority" and
            // "CreateSigningAuthorityForPrincipal" are separate TorrinixApplications labels, each
            // with its own deserializer.
            case "Actors/Applications/TorrinixApplications/Requests/AddSigningAuthority":
                return Actors.Applications.TorrinixApplications.Requests.AddSigningAuthorityNotificationMessageJsonSerializer.GetAddSigningAuthorityNotificationMessage(element);
			// This branch is reached for any discriminator that equals no label. That includes a
			// differently cased or misspelled value, and a null one. The element is not decoded
			// further.
			default:
				// The message reads "_rt" a second time and quotes it. For example, a value of
				// "Graph/Requests/Gett" yields "Invalid virtual discriminator:
				// 'Graph/Requests/Gett'.". A null value shows as '' because string concatenation
				// treats null as empty. The global:: prefix makes the type resolve from the root
				// namespace, so no Torrinix type named System or JsonException can take its place.
				throw new global::System.Text.Json.JsonException("Invalid virtual discriminator: '" + element.GetString("_rt") + "'.");
		}
	}

	/// <summary>
	/// Decodes the message held under a named property. The lookup is left to GetObject, and the
	/// lambda runs the switch above on the element it is given. The static modifier lets the lambda
	/// capture nothing. Its parameter shadows the outer element, so decoding applies to the element
	/// the helper passes in, not to the receiver. AggressiveInlining asks the JIT to inline this
	/// thin wrapper.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static NotificationMessage GetNotificationMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, static element => element.GetNotificationMessage());

	/// <summary>
	/// Uses the same decoder as the property overload above. Only the helper differs, so any
	/// difference in how a missing or unusable property is handled comes from TryGetObject, not
	/// from this class.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static NotificationMessage TryGetNotificationMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, static element => element.GetNotificationMessage());

	/// <summary>
	/// Decodes an array held directly in the receiver, through GetObjectArray. The lambda decodes
	/// each element it is applied to by that element's own "_rt" value, so the elements can carry
	/// different message types. An element with an unknown discriminator throws from the switch.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static global::System.Collections.Generic.IReadOnlyList<NotificationMessage> GetNotificationMessageArray(this JsonElement element)
		=> element.GetObjectArray(static element => element.GetNotificationMessage());

	/// <summary>
	/// The same array decoding as the receiver overload, but the array is taken from the named
	/// property. Finding that property is left to GetObjectArray.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static global::System.Collections.Generic.IReadOnlyList<NotificationMessage> GetNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, static element => element.GetNotificationMessage());

	/// <summary>
	/// The "Try" array variant for a named property. It uses the same per-element decoder as the
	/// others, and any lenience comes only from TryGetObjectArray.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static global::System.Collections.Generic.IReadOnlyList<NotificationMessage> TryGetNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, static element => element.GetNotificationMessage());
}
