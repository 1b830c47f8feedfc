/*
 * Rebuilds a concrete grain request message from an XML element by reading its "_t" tag and
 * dispatching on it. The main reader reads that tag once and matches it against a fixed table of
 * type paths. It then hands the whole element, not a child of it, to the per-type reader in the
 * matching message's own serializer class. The four property-level helpers give a property name
 * and the main reader, as a callback, to the generic object and array helpers, so every
 * polymorphic read of this base type ends in the same dispatch. Whenever no prefix is supplied,
 * the prefix "ns" is used.
 */
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Torrinix.Actors.Requests;

/// <summary>
/// A static holder of XmlElement extension methods. In this class, the switch in the main reader is
/// the only place that maps tags to types. Supporting a new message in XML therefore needs a new
/// arm whose string equals the Type value that message writes into "_t". For example,
/// TimeSeriesRequestMessage in this document writes "Actors/Requests/TimeSeries", which matches no
/// arm, so an element carrying that tag ends in the throwing arm. Arm order does not change the
/// result, because every arm is an exact constant and no two are equal.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "9.0.12.65903")]
public static class GrainRequestMessageXmlSerializer
{
	/// <summary>
	/// Matching uses C# string equality, so it is ordinal and case-sensitive and does no trimming.
	/// "Actors/Requests/GrainEcho" goes to the GrainEcho reader, but "actors/requests/GrainEcho",
	/// or the same tag with a trailing space, falls to the throwing arm. The chosen reader receives
	/// the same xmlElement and a prefix that is never null, and builds the message from that
	/// element. Its result is returned typed as the GrainRequestMessage base. Anything that reader
	/// throws passes through unchanged, so a known tag with bad content surfaces as that reader's
	/// exception, not as the JsonException raised for unknown tags.
	/// </summary>
	public static GrainRequestMessage GetGrainRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
	{
		// The tag is read with the resolved prefix and a namespace manager built for it when none
		// is supplied. Each branch receives the caller's nsmgr as given, possibly null, so the
		// reader it calls resolves its own default. Each tag is the message's namespace path under
		// Torrinix, with '.' replaced by '/' and the "RequestMessage" suffix dropped. For example,
		// "Actors/Requests/GrainEcho" maps to Torrinix.Actors.Requests.GrainEchoRequestMessage. Some
		// tags share a last segment, such as the two "Heartbeat" entries, and only the full path
		// tells them apart. An unmatched tag, including one that is absent or empty, falls to the
		// last arm. That arm reads "_t" a second time for the message and throws
		// System.Text.Json.JsonException, even though the input is XML. Callers catching failures
		// must therefore catch JsonException here.
		return xmlElement.GetStringFromElement("_t", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) switch
	{
		"Actors/Applications/ClientApplications/Requests/Heartbeat" => global::Torrinix.Actors.Applications.ClientApplications.Requests.HeartbeatRequestMessageXmlSerializer.GetHeartbeatRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Applications/ClientApplications/Requests/RegisterClientApplication" => global::Torrinix.Actors.Applications.ClientApplications.Requests.RegisterClientApplicationRequestMessageXmlSerializer.GetRegisterClientApplicationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication" => global::Torrinix.Actors.Applications.ClientApplications.Requests.ReinitializeClientApplicationRequestMessageXmlSerializer.GetReinitializeClientApplicationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Applications/ClientApplications/Requests/ResetClientApplication" => global::Torrinix.Actors.Applications.ClientApplications.Requests.ResetClientApplicationRequestMessageXmlSerializer.GetResetClientApplicationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Companies/Support/Requests/RemoveSupportCompany" => global::Torrinix.Actors.Companies.Support.Requests.RemoveSupportCompanyRequestMessageXmlSerializer.GetRemoveSupportCompanyRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Companies/Support/Requests/ResetSupportCompany" => global::Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessageXmlSerializer.GetResetSupportCompanyRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/CSIP/Requests/ResetAggregator" => global::Torrinix.Actors.CSIP.Requests.ResetAggregatorRequestMessageXmlSerializer.GetResetAggregatorRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailabilityGrain" => global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.ChangeAvailabilityGrainRequestMessageXmlSerializer.GetChangeAvailabilityGrainRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/OCPP/Requests/FirmwareStatusNotification" => global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.FirmwareStatusNotificationRequestMessageXmlSerializer.GetFirmwareStatusNotificationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/OCPP/Requests/Heartbeat" => global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.HeartbeatRequestMessageXmlSerializer.GetHeartbeatRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/OCPP/Requests/LogStatusNotification" => global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.LogStatusNotificationRequestMessageXmlSerializer.GetLogStatusNotificationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/OCPP/Requests/MeterValues" => global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.MeterValuesRequestMessageXmlSerializer.GetMeterValuesRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/OCPP/Requests/NotifyEvent" => global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.NotifyEventRequestMessageXmlSerializer.GetNotifyEventRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/Requests/SelmelixBootNotification" => global::Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixBootNotificationRequestMessageXmlSerializer.GetSelmelixBootNotificationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlCleanData" => global::Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixControlCleanDataRequestMessageXmlSerializer.GetSelmelixControlCleanDataRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlGrain" => global::Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixControlGrainRequestMessageXmlSerializer.GetSelmelixControlGrainRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlStatus" => global::Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixControlStatusRequestMessageXmlSerializer.GetSelmelixControlStatusRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvAvailabilityForecastResult" => global::Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixEvAvailabilityForecastResultRequestMessageXmlSerializer.GetSelmelixEvAvailabilityForecastResultRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvent" => global::Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixEventRequestMessageXmlSerializer.GetSelmelixEventRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/Requests/SelmelixFirmwareStatusNotification" => global::Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixFirmwareStatusNotificationRequestMessageXmlSerializer.GetSelmelixFirmwareStatusNotificationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/Requests/SelmelixLoadForecastResult" => global::Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixLoadForecastResultRequestMessageXmlSerializer.GetSelmelixLoadForecastResultRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/Requests/SelmelixSolarForecastResult" => global::Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixSolarForecastResultRequestMessageXmlSerializer.GetSelmelixSolarForecastResultRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/Requests/SelmelixStatusUpdate" => global::Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixStatusUpdateRequestMessageXmlSerializer.GetSelmelixStatusUpdateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/Requests/SelmelixSyncConfig" => global::Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixSyncConfigRequestMessageXmlSerializer.GetSelmelixSyncConfigRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/Requests/SelmelixTransactionEvent" => global::Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixTransactionEventRequestMessageXmlSerializer.GetSelmelixTransactionEventRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/Requests/SelmelixUpdateFirmware" => global::Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixUpdateFirmwareRequestMessageXmlSerializer.GetSelmelixUpdateFirmwareRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Protocol/Requests/SelmelixWeatherForecast" => global::Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixWeatherForecastRequestMessageXmlSerializer.GetSelmelixWeatherForecastRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/SelmelixActivityLogAdd" => global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixActivityLogAddRequestMessageXmlSerializer.GetSelmelixActivityLogAddRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/SelmelixActivityLogDelete" => global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixActivityLogDeleteRequestMessageXmlSerializer.GetSelmelixActivityLogDeleteRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/SelmelixActivityLogGet" => global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixActivityLogGetRequestMessageXmlSerializer.GetSelmelixActivityLogGetRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/SelmelixDataUri" => global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixDataUriRequestMessageXmlSerializer.GetSelmelixDataUriRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/SelmelixGetEvents" => global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetEventsRequestMessageXmlSerializer.GetSelmelixGetEventsRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/SelmelixGetForecastData" => global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastDataRequestMessageXmlSerializer.GetSelmelixGetForecastDataRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/SelmelixGetHistoricalData" => global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetHistoricalDataRequestMessageXmlSerializer.GetSelmelixGetHistoricalDataRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/SelmelixGetLog" => global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetLogRequestMessageXmlSerializer.GetSelmelixGetLogRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/SelmelixGetTransactions" => global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetTransactionsRequestMessageXmlSerializer.GetSelmelixGetTransactionsRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/SelmelixGrainReset" => global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGrainResetRequestMessageXmlSerializer.GetSelmelixGrainResetRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/DeviceDetails" => global::Torrinix.Actors.Devices.Selmelix.Requests.DeviceDetailsRequestMessageXmlSerializer.GetDeviceDetailsRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/DeviceTelemetry" => global::Torrinix.Actors.Devices.Selmelix.Requests.DeviceTelemetryRequestMessageXmlSerializer.GetDeviceTelemetryRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/FirmwareUpdateInstallationDate" => global::Torrinix.Actors.Devices.Selmelix.Requests.FirmwareUpdateInstallationDateRequestMessageXmlSerializer.GetFirmwareUpdateInstallationDateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/ForecastUpdateNotification" => global::Torrinix.Actors.Devices.Selmelix.Requests.ForecastUpdateNotificationRequestMessageXmlSerializer.GetForecastUpdateNotificationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/OwnerInfo" => global::Torrinix.Actors.Devices.Selmelix.Requests.OwnerInfoRequestMessageXmlSerializer.GetOwnerInfoRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/SetConfigurationGrain" => global::Torrinix.Actors.Devices.Selmelix.Requests.SetConfigurationGrainRequestMessageXmlSerializer.GetSetConfigurationGrainRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Devices/Selmelix/Requests/SetOwner" => global::Torrinix.Actors.Devices.Selmelix.Requests.SetOwnerRequestMessageXmlSerializer.GetSetOwnerRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/HesApplications/Requests/HesApplicationInstallationReset" => global::Torrinix.Actors.HesApplications.Requests.HesApplicationInstallationResetRequestMessageXmlSerializer.GetHesApplicationInstallationResetRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/HesApplications/Requests/HesApplicationInstallationSetOwner" => global::Torrinix.Actors.HesApplications.Requests.HesApplicationInstallationSetOwnerRequestMessageXmlSerializer.GetHesApplicationInstallationSetOwnerRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/HesApplications/Requests/HesApplication" => global::Torrinix.Actors.HesApplications.Requests.HesApplicationRequestMessageXmlSerializer.GetHesApplicationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/HesApplications/Requests/HesApplicationSetEnrollmentState" => global::Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessageXmlSerializer.GetHesApplicationSetEnrollmentStateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Requests/CleanGrainResources" => global::Torrinix.Actors.Requests.CleanGrainResourcesRequestMessageXmlSerializer.GetCleanGrainResourcesRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Requests/GrainEcho" => global::Torrinix.Actors.Requests.GrainEchoRequestMessageXmlSerializer.GetGrainEchoRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Requests/SoftDeleteGrain" => global::Torrinix.Actors.Requests.SoftDeleteGrainRequestMessageXmlSerializer.GetSoftDeleteGrainRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Tariffs/Requests/ResetTariffManagement" => global::Torrinix.Actors.Tariffs.Requests.ResetTariffManagementRequestMessageXmlSerializer.GetResetTariffManagementRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Weather/WeatherProvider/Requests/GetNearestStations" => global::Torrinix.Actors.Weather.WeatherProvider.Requests.GetNearestStationsRequestMessageXmlSerializer.GetGetNearestStationsRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Weather/WeatherProvider/Requests/GetWeatherData" => global::Torrinix.Actors.Weather.WeatherProvider.Requests.GetWeatherDataRequestMessageXmlSerializer.GetGetWeatherDataRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Weather/WeatherProvider/Requests/ResetWeatherProvider" => global::Torrinix.Actors.Weather.WeatherProvider.Requests.ResetWeatherProviderRequestMessageXmlSerializer.GetResetWeatherProviderRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Actors/Weather/WeatherStation/Requests/ResetWeatherStation" => global::Torrinix.Actors.Weather.WeatherStation.Requests.ResetWeatherStationRequestMessageXmlSerializer.GetResetWeatherStationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Principals/Users/Requests/AssociateDevice" => global::Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessageXmlSerializer.GetAssociateDeviceRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Principals/Users/Requests/ResubscribeUserDeviceNotification" => global::Torrinix.Principals.Users.Requests.ResubscribeUserDeviceNotificationRequestMessageXmlSerializer.GetResubscribeUserDeviceNotificationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Principals/Users/Requests/SyncUserSelmelixProfile" => global::Torrinix.Principals.Users.Requests.SyncUserSelmelixProfileRequestMessageXmlSerializer.GetSyncUserSelmelixProfileRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Principals/Users/Requests/UserGrainReset" => global::Torrinix.Principals.Users.Requests.UserGrainResetRequestMessageXmlSerializer.GetUserGrainResetRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Principals/Users/Requests/UserPushNotificationConfig" => global::Torrinix.Principals.Users.Requests.UserPushNotificationConfigRequestMessageXmlSerializer.GetUserPushNotificationConfigRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Principals/Users/Requests/UserPushNotificationRegistration" => global::Torrinix.Principals.Users.Requests.UserPushNotificationRegistrationRequestMessageXmlSerializer.GetUserPushNotificationRegistrationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Principals/Users/Requests/UserPushNotification" => global::Torrinix.Principals.Users.Requests.UserPushNotificationRequestMessageXmlSerializer.GetUserPushNotificationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		"Principals/Users/Requests/UserPushNotificationUnregister" => global::Torrinix.Principals.Users.Requests.UserPushNotificationUnregisterRequestMessageXmlSerializer.GetUserPushNotificationUnregisterRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
		var discriminator => throw new global::System.Text.Json.JsonException($"Invalid virtual discriminator: '{xmlElement.GetStringFromElement("_t", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'.")
	};
	}
	/// <summary>
	/// Reads the property named propertyName as a polymorphic GrainRequestMessage by giving
	/// GetObjectFromElement the main reader above as its callback, so the "_t" dispatch happens
	/// inside that callback. Unlike the main reader, this helper builds its fallback namespace
	/// manager with the parameterless DefaultNamespaceManager overload, and the helper always
	/// receives a non-null manager. AggressiveInlining only asks the JIT to inline this one-line
	/// wrapper and does not change what it returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GrainRequestMessage GetGrainRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGrainRequestMessageFromElement);

	/// <summary>
	/// Wired the same way as the reader above, but goes through TryGetObjectFromElement, and its
	/// result type admits null, so callers must be ready for a null GrainRequestMessage. The
	/// callback is still the main reader, so an element whose "_t" matches no arm can still raise
	/// JsonException here. A nullable return type does not by itself turn unknown tags into null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GrainRequestMessage? TryGetGrainRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGrainRequestMessageFromElement);

	/// <summary>
	/// Returns the property as a read-only list by calling GetObjectArrayFromElement with the main
	/// reader as the callback. Each element the callback decodes is dispatched on its own "_t", so
	/// one list can hold different message subtypes, for example a GrainEcho message next to a
	/// SoftDeleteGrain message. A single unknown tag among the items is enough for the callback to
	/// throw JsonException.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::System.Collections.Generic.IReadOnlyList<GrainRequestMessage> GetGrainRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGrainRequestMessageFromElement);

	/// <summary>
	/// The nullable counterpart of the list reader above, with the same callback and the same
	/// prefix and namespace-manager fallbacks, so callers must handle a null list. The prefix
	/// passed on is never null: it is "ns" whenever defaultPrefix is null, as in the other three
	/// helpers.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::System.Collections.Generic.IReadOnlyList<GrainRequestMessage>? TryGetGrainRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGrainRequestMessageFromElement);
}
