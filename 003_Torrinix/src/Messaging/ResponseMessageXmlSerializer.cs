/*
 * Rebuilds the right ResponseMessage subtype from an XML element by reading a discriminator value
 * named _t and handing the element to the per-type serializer registered for that value. The
 * dispatch method compares the discriminator exactly against a fixed table of path-like strings.
 * On a match, it forwards the same element, the effective prefix and the caller's namespace
 * manager to that type's serializer, and returns whatever the serializer produces. The four
 * property-based overloads find a named child, or a list of them, through generic element helpers
 * and pass the dispatch method along as the decoder. Nested and array-valued response properties
 * therefore resolve through the same table. No state is kept between calls; each call works only
 * on the element and arguments it is given.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Encodings.Web;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Messaging {
    /// <summary>
    /// Static extension class whose public members all extend XmlElement and all lead back to the
    /// discriminator switch below. Supporting a new response type therefore comes down to adding
    /// one case to that switch.
    /// </summary>
    public static class ResponseMessageXmlSerializer {
        /// <summary>
        /// Resolves the concrete response type of this element itself. A null defaultPrefix becomes
        /// "ns" at every use. A null nsmgr is replaced by a manager built from the element for that
        /// prefix, but only for reading _t. Every per-type serializer receives nsmgr exactly as the
        /// caller passed it, which may still be null.
        /// </summary>
        public static ResponseMessage GetResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
            // The C# switch on a string compares ordinally and case-sensitively, so
            // "actors/responses/guid" or a value with stray whitespace matches no case. A null
            // read result also matches no case. Both go to the default branch. The discriminator
            // is evaluated once here, and the error path reads it again.
            switch (xmlElement.GetStringFromElement("_t", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))) {
                // Worked mapping: the discriminator
                // "Actors/Applications/TorrinixApplications/Responses/AllocateSigningAuthority"
                // turns its slashes into dots under the Torrinix root. It appends
                // ResponseMessageXmlSerializer to the last segment to name the class and calls Get
                // plus that segment plus ResponseMessageFromElement. The cases in this switch
                // follow that path-to-name pattern, apart from the Messaging/Error case.
                case "Actors/Applications/TorrinixApplications/Responses/AllocateSigningAuthority":
                    // The trailing ! only suppresses the nullable warning and adds no runtime
                    // check. A null returned by a per-type serializer is passed straight back
                    // despite the non-nullable return type, and the same holds for every case
                    // below.
                    return Torrinix.Actors.Applications.TorrinixApplications.Responses.AllocateSigningAuthorityResponseMessageXmlSerializer.GetAllocateSigningAuthorityResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Applications/TorrinixApplications/Responses/TorrinixClientApplication":
                    return Torrinix.Actors.Applications.TorrinixApplications.Responses.TorrinixClientApplicationResponseMessageXmlSerializer.GetTorrinixClientApplicationResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Applications/TorrinixApplications/Responses/CreateSigningAuthorityForPrincipal":
                    return Torrinix.Actors.Applications.TorrinixApplications.Responses.CreateSigningAuthorityForPrincipalResponseMessageXmlSerializer.GetCreateSigningAuthorityForPrincipalResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Applications/TorrinixApplications/Responses/GetSigningAuthorityCertificate":
                    return Torrinix.Actors.Applications.TorrinixApplications.Responses.GetSigningAuthorityCertificateResponseMessageXmlSerializer.GetGetSigningAuthorityCertificateResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                // There are two Heartbeat responses: this client-application one and the
                // device-protocol one under the OCPP group. Only the full path tells them apart,
                // so the whole discriminator decides the match and never its last segment alone.
                case "Actors/Applications/ClientApplications/Responses/Heartbeat":
                    return Torrinix.Actors.Applications.ClientApplications.Responses.HeartbeatResponseMessageXmlSerializer.GetHeartbeatResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                // The OCPP group shares the Actors/Devices/Selmelix/Protocol/OCPP/Responses path,
                // and its serializers live in the namespace that mirrors it. Adding another OCPP
                // response means adding a case with the full path, not just the message name.
                case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/BootNotification":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.BootNotificationResponseMessageXmlSerializer.GetBootNotificationResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/ChangeAvailability":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.ChangeAvailabilityResponseMessageXmlSerializer.GetChangeAvailabilityResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/FirmwareStatusNotification":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.FirmwareStatusNotificationResponseMessageXmlSerializer.GetFirmwareStatusNotificationResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/GetControls":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.GetControlsResponseMessageXmlSerializer.GetGetControlsResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/GetLog":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.GetLogResponseMessageXmlSerializer.GetGetLogResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/GetVariables":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.GetVariablesResponseMessageXmlSerializer.GetGetVariablesResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/Heartbeat":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.HeartbeatResponseMessageXmlSerializer.GetHeartbeatResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/LogStatusNotification":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.LogStatusNotificationResponseMessageXmlSerializer.GetLogStatusNotificationResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/MeterValues":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.MeterValuesResponseMessageXmlSerializer.GetMeterValuesResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/NotifyEvent":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.NotifyEventResponseMessageXmlSerializer.GetNotifyEventResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/RequestStartTransaction":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.RequestStartTransactionResponseMessageXmlSerializer.GetRequestStartTransactionResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/RequestStopTransaction":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.RequestStopTransactionResponseMessageXmlSerializer.GetRequestStopTransactionResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/SetDisplayMessage":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.SetDisplayMessageResponseMessageXmlSerializer.GetSetDisplayMessageResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/SetVariables":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.SetVariablesResponseMessageXmlSerializer.GetSetVariablesResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/UpdateFirmware":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.UpdateFirmwareResponseMessageXmlSerializer.GetUpdateFirmwareResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                // The order of cases here only groups related paths for reading. A switch over
                // string constants does not depend on case order, and two identical case labels
                // would fail to compile, so a duplicate discriminator is caught at build time.
                case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixControl":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixControlResponseMessageXmlSerializer.GetSelmelixControlResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixControlStatus":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixControlStatusResponseMessageXmlSerializer.GetSelmelixControlStatusResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixEvAvailabilityForecastResult":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixEvAvailabilityForecastResultResponseMessageXmlSerializer.GetSelmelixEvAvailabilityForecastResultResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixHesApplication":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixHesApplicationResponseMessageXmlSerializer.GetSelmelixHesApplicationResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixLoadForecastResult":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixLoadForecastResultResponseMessageXmlSerializer.GetSelmelixLoadForecastResultResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixReset":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixResetResponseMessageXmlSerializer.GetSelmelixResetResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixSolarForecastResult":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixSolarForecastResultResponseMessageXmlSerializer.GetSelmelixSolarForecastResultResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixStartPhase":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixStartPhaseResponseMessageXmlSerializer.GetSelmelixStartPhaseResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixStopPhase":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixStopPhaseResponseMessageXmlSerializer.GetSelmelixStopPhaseResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixTransactionEvent":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixTransactionEventResponseMessageXmlSerializer.GetSelmelixTransactionEventResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixTriggerMessage":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixTriggerMessageResponseMessageXmlSerializer.GetSelmelixTriggerMessageResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixWeatherForecast":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixWeatherForecastResponseMessageXmlSerializer.GetSelmelixWeatherForecastResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                // These Selmelix responses sit one level above the Protocol folder, so their
                // discriminators omit the Protocol segment. For example,
                // "Actors/Devices/Selmelix/Responses/DeviceDetails" is distinct from anything
                // under Protocol/Responses.
                case "Actors/Devices/Selmelix/Responses/AddEdgeDevice":
                    return Torrinix.Actors.Devices.Selmelix.Responses.AddEdgeDeviceResponseMessageXmlSerializer.GetAddEdgeDeviceResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Responses/AddHesAppInstallation":
                    return Torrinix.Actors.Devices.Selmelix.Responses.AddHesAppInstallationResponseMessageXmlSerializer.GetAddHesAppInstallationResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Responses/BlobLocation":
                    return Torrinix.Actors.Devices.Selmelix.Responses.BlobLocationResponseMessageXmlSerializer.GetBlobLocationResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Responses/SelmelixCompositeSchedule":
                    return Torrinix.Actors.Devices.Selmelix.Responses.SelmelixCompositeScheduleResponseMessageXmlSerializer.GetSelmelixCompositeScheduleResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Responses/SelmelixDataUri":
                    return Torrinix.Actors.Devices.Selmelix.Responses.SelmelixDataUriResponseMessageXmlSerializer.GetSelmelixDataUriResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Responses/SelmelixStatusUpdate":
                    return Torrinix.Actors.Devices.Selmelix.Responses.SelmelixStatusUpdateResponseMessageXmlSerializer.GetSelmelixStatusUpdateResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Responses/DeviceDetails":
                    return Torrinix.Actors.Devices.Selmelix.Responses.DeviceDetailsResponseMessageXmlSerializer.GetDeviceDetailsResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Responses/DigitalTwinState":
                    return Torrinix.Actors.Devices.Selmelix.Responses.DigitalTwinStateResponseMessageXmlSerializer.GetDigitalTwinStateResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Responses/FirmwareList":
                    return Torrinix.Actors.Devices.Selmelix.Responses.FirmwareListResponseMessageXmlSerializer.GetFirmwareListResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Responses/OwnerInfo":
                    return Torrinix.Actors.Devices.Selmelix.Responses.OwnerInfoResponseMessageXmlSerializer.GetOwnerInfoResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Responses/SetConfigurationGrain":
                    return Torrinix.Actors.Devices.Selmelix.Responses.SetConfigurationGrainResponseMessageXmlSerializer.GetSetConfigurationGrainResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Responses/UninstallHesAppInstallation":
                    return Torrinix.Actors.Devices.Selmelix.Responses.UninstallHesAppInstallationResponseMessageXmlSerializer.GetUninstallHesAppInstallationResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Devices/Selmelix/Responses/UpdateHesAppInstallation":
                    return Torrinix.Actors.Devices.Selmelix.Responses.UpdateHesAppInstallationResponseMessageXmlSerializer.GetUpdateHesAppInstallationResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                // Electric vehicle responses branch off Actors/Devices rather than the Selmelix
                // subtree, so the path, not the message name, places them.
                case "Actors/Devices/ElectricVehicles/Responses/ElectricVehicleState":
                    return Torrinix.Actors.Devices.ElectricVehicles.Responses.ElectricVehicleStateResponseMessageXmlSerializer.GetElectricVehicleStateResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/HesApplications/Responses/AddHesApplicationVersion":
                    return Torrinix.Actors.HesApplications.Responses.AddHesApplicationVersionResponseMessageXmlSerializer.GetAddHesApplicationVersionResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/HesApplications/Responses/HesApplicationInstallation":
                    return Torrinix.Actors.HesApplications.Responses.HesApplicationInstallationResponseMessageXmlSerializer.GetHesApplicationInstallationResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/HesApplications/Responses/HesApplication":
                    return Torrinix.Actors.HesApplications.Responses.HesApplicationResponseMessageXmlSerializer.GetHesApplicationResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                // Boolean, Disconnected, Guid, String and Uri share the short Actors/Responses
                // path without a domain segment. Their discriminators are correspondingly short,
                // and a longer path ending in the same word would not match them.
                case "Actors/Responses/Boolean":
                    return Torrinix.Actors.Responses.BooleanResponseMessageXmlSerializer.GetBooleanResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Responses/Disconnected":
                    return Torrinix.Actors.Responses.DisconnectedResponseMessageXmlSerializer.GetDisconnectedResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Responses/Guid":
                    return Torrinix.Actors.Responses.GuidResponseMessageXmlSerializer.GetGuidResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Responses/String":
                    return Torrinix.Actors.Responses.StringResponseMessageXmlSerializer.GetStringResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Responses/Uri":
                    return Torrinix.Actors.Responses.UriResponseMessageXmlSerializer.GetUriResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/SigningAuthorities/Devices/Responses/AddDeviceCertificate":
                    return Torrinix.Actors.SigningAuthorities.Devices.Responses.AddDeviceCertificateResponseMessageXmlSerializer.GetAddDeviceCertificateResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/SigningAuthorities/Devices/Responses/AddDevice":
                    return Torrinix.Actors.SigningAuthorities.Devices.Responses.AddDeviceResponseMessageXmlSerializer.GetAddDeviceResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/SigningAuthorities/Devices/Responses/AllocateDevice":
                    return Torrinix.Actors.SigningAuthorities.Devices.Responses.AllocateDeviceResponseMessageXmlSerializer.GetAllocateDeviceResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Tariffs/Responses/AddTariff":
                    return Torrinix.Actors.Tariffs.Responses.AddTariffResponseMessageXmlSerializer.GetAddTariffResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Tariffs/Responses/Tariff":
                    return Torrinix.Actors.Tariffs.Responses.TariffResponseMessageXmlSerializer.GetTariffResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Tariffs/Responses/Tariffs":
                    return Torrinix.Actors.Tariffs.Responses.TariffsResponseMessageXmlSerializer.GetTariffsResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Weather/WeatherProvider/Responses/GetNearestStations":
                    return Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponseMessageXmlSerializer.GetGetNearestStationsResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Actors/Weather/WeatherProvider/Responses/GetWeatherData":
                    return Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessageXmlSerializer.GetGetWeatherDataResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                // Graph responses are outside the Actors tree, so their discriminators start with
                // Graph/ and their serializers live under Torrinix.Graph.
                case "Graph/Responses/Connected":
                    return Torrinix.Graph.Responses.ConnectedResponseMessageXmlSerializer.GetConnectedResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Graph/Responses/ResourceToken":
                    return Torrinix.Graph.Responses.ResourceTokenResponseMessageXmlSerializer.GetResourceTokenResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                // This is the only case whose serializer is named without a namespace qualifier.
                // It is resolved through the enclosing Torrinix.Messaging namespace and the using
                // directives rather than a full path.
                case "Messaging/Error":
                    return ErrorResponseMessageXmlSerializer.GetErrorResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                // The Principals group is the last branch of the table, with service principals
                // and users as separate paths; both end in Responses like the Actors entries.
                case "Principals/ServicePrincipals/Responses/GetB2CUserProfile":
                    return Torrinix.Principals.ServicePrincipals.Responses.GetB2CUserProfileResponseMessageXmlSerializer.GetGetB2CUserProfileResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Principals/Users/Responses/GetUserProfile":
                    return Torrinix.Principals.Users.Responses.GetUserProfileResponseMessageXmlSerializer.GetGetUserProfileResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                case "Principals/Users/Responses/SyncUserSelmelixProfile":
                    return Torrinix.Principals.Users.Responses.SyncUserSelmelixProfileResponseMessageXmlSerializer.GetSyncUserSelmelixProfileResponseMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)!;
                // Any discriminator not in the table ends here, including one that differs only in
                // casing, a missing path segment or whitespace.
                default:
                    // The message quotes the value by reading _t a second time with the same
                    // prefix and manager fallback, so it shows the exact string that failed to
                    // match. A null read is concatenated as an empty string, giving ''. The thrown
                    // type is System.Text.Json.JsonException, so callers handling unknown
                    // discriminators from this method must catch that type.
                    throw new JsonException( "Invalid virtual discriminator: '" + xmlElement.GetStringFromElement("_t", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) + "'.");
            }
        }

        /// <summary>
        /// AggressiveInlining is only a hint to the JIT to inline this thin forwarder and does not
        /// change the result. This overload decodes a child property named by propertyName, not the
        /// element itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResponseMessage GetResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
            // GetObjectFromElement is given the dispatch overload above as its decoder, so the
            // located child resolves its concrete type from its own _t. When nsmgr is null, the
            // fallback is built from the element, the prefix "ns" and the IEEE 2030.5 namespace
            // URN, whatever defaultPrefix is. The dispatch method instead builds its fallback from
            // the prefix alone.
            return xmlElement.GetObjectFromElement<ResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetResponseMessageFromElement);
        }
        /// <summary>
        /// Same inputs and fallbacks as the overload above, and it also returns a non-nullable
        /// ResponseMessage.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResponseMessage TryGetResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
            // Only the helper differs: TryGetObjectFromElement instead of GetObjectFromElement.
            // How a missing or unreadable property is treated is decided by that helper, not here.
            return xmlElement.TryGetObjectFromElement<ResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetResponseMessageFromElement);
        }
        /// <summary>
        /// Array form for properties that hold several responses, returned as a read-only list.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResponseMessage> GetResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
            // The helper is given the same dispatch overload as its item decoder, so one list can
            // hold different concrete response types, each chosen by its own _t. An unrecognized
            // discriminator reaching the decoder raises the JsonException from the default branch.
            return xmlElement.GetObjectArrayFromElement<ResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetResponseMessageFromElement);
        }
        /// <summary>
        /// Array counterpart of the Try overload, with the same prefix and namespace manager
        /// fallbacks as the other three property-based methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResponseMessage> TryGetResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
            // Differs from the array method above only in calling TryGetObjectArrayFromElement.
            // What it returns for a missing property is left to that helper.
            return xmlElement.TryGetObjectArrayFromElement<ResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetResponseMessageFromElement);
        }
    }
}
