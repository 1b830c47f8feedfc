/*
 * Turns a JSON object into the matching concrete Message. It reads the object's "_t" tag and hands
 * the whole element to the reader registered for that tag. GetMessage(JsonElement) is the only
 * dispatcher. The other overloads pass it as a delegate to generic object and array helpers, so
 * nested messages and message arrays reach the same switch one element at a time. The class keeps
 * no state between calls: the result depends only on the tag string and the reader it selects. A
 * tag that matches no case ends in a JsonException, not in a null result.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Messaging
{
    /// <summary>
    /// The class declares no fields. Every member is a static extension on JsonElement, so callers
    /// write element.GetMessage() or element.GetMessageArray("name") directly on elements of a
    /// parsed document.
    /// </summary>
    public static class MessageJsonSerializer
    {
        /// <summary>
        /// The tag is read from the element itself, so the argument must be the message object that
        /// carries "_t", not a wrapper around it. The same element, tag included, is then passed
        /// unchanged to the chosen reader, which reads the message's other properties from it.
        /// GetString here takes a property name, so it is an extension method; JsonElement's own
        /// GetString takes no argument.
        /// </summary>
        public static Message GetMessage(this JsonElement element)
        {
            // The tag looks like a namespace path with '/' in place of '.' and no "Torrinix."
            // prefix. Messages are read back only if senders write exactly this form.
            string discriminatorProperty = element.GetString("_t");

            // Each label is a distinct constant tested with ordinary string equality. That
            // comparison is ordinal and case-sensitive, so "graph/requests/get" or
            // "Graph/Requests/Get/" does not match "Graph/Requests/Get". The order of the cases
            // has no effect on which reader runs. Adding a label that already exists is a compile
            // error, not a silent override. A null tag matches no label and goes to default.
            switch (discriminatorProperty)
            {
                // Many short names (AddToRole, AddDevice, AddCertificate, Heartbeat,
                // RemoveFromRole, AddSelmelixDevice) appear under several paths. Each case
                // therefore calls its reader through the fully qualified namespace, because a
                // using directive would make these names ambiguous. A new case should follow the
                // same pattern.
                case "Actors/Applications/TorrinixApplications/Requests/AddCertificate":
                    // Traced mapping for this tag: prefix "Torrinix." and turn each '/' into '.'
                    // to get the namespace
                    // Torrinix.Actors.Applications.TorrinixApplications.Requests. Because the
                    // folder is Requests, the last segment AddCertificate plus "RequestMessage"
                    // gives the class AddCertificateRequestMessageJsonSerializer and the method
                    // GetAddCertificateRequestMessage. Almost every case below follows this rule.
                    // The exceptions are noted where they occur.
                    return Torrinix.Actors.Applications.TorrinixApplications.Requests.AddCertificateRequestMessageJsonSerializer.GetAddCertificateRequestMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Requests/AddClientApplication":
                    // AddClientApplication is listed under TorrinixApplications, while
                    // RegisterClientApplication, ReinitializeClientApplication and
                    // ResetClientApplication are under the sibling ClientApplications path further
                    // down. Each lands in its own namespace, so moving a tag between the two
                    // subtrees changes which reader runs.
                    return Torrinix.Actors.Applications.TorrinixApplications.Requests.AddClientApplicationRequestMessageJsonSerializer.GetAddClientApplicationRequestMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Requests/AddSelmelixGroup":
                    return Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSelmelixGroupRequestMessageJsonSerializer.GetAddSelmelixGroupRequestMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Requests/AddDeviceCertificate":
                    // AddDeviceCertificate and AddDevice share a prefix. Matching compares the
                    // whole string, so the shorter tag never captures the longer one, and the two
                    // cases could be listed in either order.
                    return Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceCertificateRequestMessageJsonSerializer.GetAddDeviceCertificateRequestMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Requests/AddDevice":
                    return Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequestMessageJsonSerializer.GetAddDeviceRequestMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Requests/AddSigningAuthority":
                    // The signing-authority tags in this subtree are AddSigningAuthority,
                    // AllocateSigningAuthority, CreateSigningAuthorityForPrincipal,
                    // GetSigningAuthorityCertificate and RemoveSigningAuthority.
                    // AllocateSigningAuthority, CreateSigningAuthorityForPrincipal and
                    // GetSigningAuthorityCertificate also have Responses tags below, and those
                    // reach different readers.
                    return Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSigningAuthorityRequestMessageJsonSerializer.GetAddSigningAuthorityRequestMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Requests/AddSupportCompany":
                    return Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequestMessageJsonSerializer.GetAddSupportCompanyRequestMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Requests/AllocateSigningAuthority":
                    return Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessageJsonSerializer.GetAllocateSigningAuthorityRequestMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Requests/CreateDeviceForSigningAuthority":
                    return Torrinix.Actors.Applications.TorrinixApplications.Requests.CreateDeviceForSigningAuthorityRequestMessageJsonSerializer.GetCreateDeviceForSigningAuthorityRequestMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Requests/CreateSigningAuthorityForPrincipal":
                    return Torrinix.Actors.Applications.TorrinixApplications.Requests.CreateSigningAuthorityForPrincipalRequestMessageJsonSerializer.GetCreateSigningAuthorityForPrincipalRequestMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Requests/GetSigningAuthorityCertificate":
                    // Here the method name doubles the prefix. The reader method is "Get" followed
                    // by the message type name, so a last segment that already starts with Get
                    // gives GetGetSigningAuthorityCertificateRequestMessage. Every Get-named tag
                    // below follows the same pattern, for example GetGetUsersRequestMessage.
                    return Torrinix.Actors.Applications.TorrinixApplications.Requests.GetSigningAuthorityCertificateRequestMessageJsonSerializer.GetGetSigningAuthorityCertificateRequestMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Requests/GetUsers":
                    return Torrinix.Actors.Applications.TorrinixApplications.Requests.GetUsersRequestMessageJsonSerializer.GetGetUsersRequestMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Requests/KeepConnectionAlive":
                    // KeepConnectionAlive has a request tag only. The switch has no Responses tag
                    // of that name, so a sender writing ".../Responses/KeepConnectionAlive" would
                    // reach the default branch and throw.
                    return Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessageJsonSerializer.GetKeepConnectionAliveRequestMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Requests/RemoveSigningAuthority":
                    return Torrinix.Actors.Applications.TorrinixApplications.Requests.RemoveSigningAuthorityRequestMessageJsonSerializer.GetRemoveSigningAuthorityRequestMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Requests/SetDeviceOwner":
                    return Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequestMessageJsonSerializer.GetSetDeviceOwnerRequestMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Responses/AllocateSigningAuthority":
                    // Requests and Responses are separate folders within the tag.
                    // ".../Requests/AllocateSigningAuthority" and
                    // ".../Responses/AllocateSigningAuthority" share the last segment. They still
                    // map to AllocateSigningAuthorityRequestMessage and
                    // AllocateSigningAuthorityResponseMessage, which are read by different
                    // serializer classes in different namespaces.
                    return Torrinix.Actors.Applications.TorrinixApplications.Responses.AllocateSigningAuthorityResponseMessageJsonSerializer.GetAllocateSigningAuthorityResponseMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Responses/TorrinixClientApplication":
                    // The response segment TorrinixClientApplication does not match the request
                    // segment AddClientApplication. A response's last segment is not always its
                    // request's name, so the right tag has to be taken from this list, not derived
                    // from the request.
                    return Torrinix.Actors.Applications.TorrinixApplications.Responses.TorrinixClientApplicationResponseMessageJsonSerializer.GetTorrinixClientApplicationResponseMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Responses/CreateSigningAuthorityForPrincipal":
                    return Torrinix.Actors.Applications.TorrinixApplications.Responses.CreateSigningAuthorityForPrincipalResponseMessageJsonSerializer.GetCreateSigningAuthorityForPrincipalResponseMessage(element);
                                    case "Actors/Applications/TorrinixApplications/Responses/GetSigningAuthorityCertificate":
                    return Torrinix.Actors.Applications.TorrinixApplications.Responses.GetSigningAuthorityCertificateResponseMessageJsonSerializer.GetGetSigningAuthorityCertificateResponseMessage(element);
                                    case "Actors/Applications/ClientApplications/Requests/Heartbeat":
                    // Four Heartbeat tags reach four different readers in this switch: the
                    // ClientApplications Requests and Responses here, and the OCPP Requests and
                    // Responses under Actors/Devices/Selmelix/Protocol.
                    return Torrinix.Actors.Applications.ClientApplications.Requests.HeartbeatRequestMessageJsonSerializer.GetHeartbeatRequestMessage(element);
                                    case "Actors/Applications/ClientApplications/Requests/RegisterClientApplication":
                    return Torrinix.Actors.Applications.ClientApplications.Requests.RegisterClientApplicationRequestMessageJsonSerializer.GetRegisterClientApplicationRequestMessage(element);
                                    case "Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication":
                    return Torrinix.Actors.Applications.ClientApplications.Requests.ReinitializeClientApplicationRequestMessageJsonSerializer.GetReinitializeClientApplicationRequestMessage(element);
                                    case "Actors/Applications/ClientApplications/Requests/ResetClientApplication":
                    // ReinitializeClientApplication and ResetClientApplication are separate tags
                    // with separate readers. Neither is an alias of the other.
                    return Torrinix.Actors.Applications.ClientApplications.Requests.ResetClientApplicationRequestMessageJsonSerializer.GetResetClientApplicationRequestMessage(element);
                                    case "Actors/Applications/ClientApplications/Responses/Heartbeat":
                    return Torrinix.Actors.Applications.ClientApplications.Responses.HeartbeatResponseMessageJsonSerializer.GetHeartbeatResponseMessage(element);
                                    case "Actors/Companies/Support/Requests/AddToRole":
                    // AddToRole is matched under four paths in this switch: Companies/Support,
                    // Groups, the bare Actors/Requests, and Principals/ServicePrincipals. Each
                    // path reaches its own AddToRoleRequestMessageJsonSerializer class.
                    return Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessageJsonSerializer.GetAddToRoleRequestMessage(element);
                                    case "Actors/Companies/Support/Requests/ReassignSupportCompanyToSelmelix":
                    return Torrinix.Actors.Companies.Support.Requests.ReassignSupportCompanyToSelmelixRequestMessageJsonSerializer.GetReassignSupportCompanyToSelmelixRequestMessage(element);
                                    case "Actors/Companies/Support/Requests/RemoveFromRole":
                    // RemoveFromRole is matched under five paths: Companies/Support, Groups,
                    // Actors/Requests, Tariffs and Principals/ServicePrincipals. Tariffs has a
                    // RemoveFromRole tag here but no AddToRole tag, so a Tariffs AddToRole message
                    // would throw in the default branch.
                    return Torrinix.Actors.Companies.Support.Requests.RemoveFromRoleRequestMessageJsonSerializer.GetRemoveFromRoleRequestMessage(element);
                                    case "Actors/Companies/Support/Requests/RemoveSupportCompany":
                    return Torrinix.Actors.Companies.Support.Requests.RemoveSupportCompanyRequestMessageJsonSerializer.GetRemoveSupportCompanyRequestMessage(element);
                                    case "Actors/Companies/Support/Requests/ResetSupportCompany":
                    return Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessageJsonSerializer.GetResetSupportCompanyRequestMessage(element);
                                    case "Actors/Companies/Support/Requests/SupportCompanyDevicesUpdated":
                    // The Companies/Support subtree has request tags only. A response produced for
                    // any of these requests must carry a tag from another subtree, such as the
                    // generic Actors/Responses ones, to be read back here.
                    return Torrinix.Actors.Companies.Support.Requests.SupportCompanyDevicesUpdatedRequestMessageJsonSerializer.GetSupportCompanyDevicesUpdatedRequestMessage(element);
                                    case "Actors/CSIP/Requests/AddSelmelixDevice":
                    // AddSelmelixDevice is matched under three paths: CSIP, Sites and
                    // Weather/WeatherStation. RemoveSelmelixDevice is matched under two, CSIP and
                    // Weather/WeatherStation. Sites has no RemoveSelmelixDevice tag in this
                    // switch.
                    return Torrinix.Actors.CSIP.Requests.AddSelmelixDeviceRequestMessageJsonSerializer.GetAddSelmelixDeviceRequestMessage(element);
                                    case "Actors/CSIP/Requests/RemoveSelmelixDevice":
                    return Torrinix.Actors.CSIP.Requests.RemoveSelmelixDeviceRequestMessageJsonSerializer.GetRemoveSelmelixDeviceRequestMessage(element);
                                    case "Actors/CSIP/Requests/ResetAggregator":
                    // ResetAggregator is one of several reset tags spread across subtrees,
                    // alongside ResetSupportCompany, ResetTariffManagement, ResetWeatherProvider
                    // and ResetWeatherStation. Each reset tag reaches a reader in its own
                    // namespace.
                    return Torrinix.Actors.CSIP.Requests.ResetAggregatorRequestMessageJsonSerializer.GetResetAggregatorRequestMessage(element);
                                    case "Actors/CSIP/Requests/UpdateDeviceConfiguration":
                    return Torrinix.Actors.CSIP.Requests.UpdateDeviceConfigurationRequestMessageJsonSerializer.GetUpdateDeviceConfigurationRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailabilityGrain":
                    // ChangeAvailabilityGrain has only a Requests tag. ChangeAvailability has both
                    // a Requests and a Responses tag. The Grain tag is a separate string, not a
                    // variant of ChangeAvailability.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.ChangeAvailabilityGrainRequestMessageJsonSerializer.GetChangeAvailabilityGrainRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailability":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.ChangeAvailabilityRequestMessageJsonSerializer.GetChangeAvailabilityRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/FirmwareStatusNotification":
                    // The OCPP FirmwareStatusNotification tags are separate from
                    // ".../Protocol/Requests/SelmelixFirmwareStatusNotification" below. Each tag
                    // reaches a reader in a different namespace even though the names overlap.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.FirmwareStatusNotificationRequestMessageJsonSerializer.GetFirmwareStatusNotificationRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetControls":
                    // GetControls, GetLog and GetVariables follow the doubled-prefix rule, giving
                    // GetGetControlsRequestMessage, GetGetLogRequestMessage and
                    // GetGetVariablesRequestMessage. Each has a matching Responses tag further
                    // down.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.GetControlsRequestMessageJsonSerializer.GetGetControlsRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetLog":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.GetLogRequestMessageJsonSerializer.GetGetLogRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetVariables":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.GetVariablesRequestMessageJsonSerializer.GetGetVariablesRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/Heartbeat":
                    // This is the OCPP Heartbeat request. It is read by
                    // Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.HeartbeatRequestMessageJsonSerializer,
                    // not by the ClientApplications class of the same short name above.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.HeartbeatRequestMessageJsonSerializer.GetHeartbeatRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/LogStatusNotification":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.LogStatusNotificationRequestMessageJsonSerializer.GetLogStatusNotificationRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/MeterValues":
                    // MeterValues, NotifyEvent, SetDisplayMessage, SetVariables and UpdateFirmware
                    // each have a Requests tag here and a matching Responses tag below.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.MeterValuesRequestMessageJsonSerializer.GetMeterValuesRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/NotifyEvent":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.NotifyEventRequestMessageJsonSerializer.GetNotifyEventRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetDisplayMessage":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.SetDisplayMessageRequestMessageJsonSerializer.GetSetDisplayMessageRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetVariables":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.SetVariablesRequestMessageJsonSerializer.GetSetVariablesRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/UpdateFirmware":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.UpdateFirmwareRequestMessageJsonSerializer.GetUpdateFirmwareRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/BootNotification":
                    // Among the OCPP tags, BootNotification appears only under Responses. The only
                    // other boot tag in this switch is
                    // ".../Protocol/Requests/SelmelixBootNotification". A message tagged
                    // ".../OCPP/Requests/BootNotification" therefore reaches the default branch.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.BootNotificationResponseMessageJsonSerializer.GetBootNotificationResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/ChangeAvailability":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.ChangeAvailabilityResponseMessageJsonSerializer.GetChangeAvailabilityResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/FirmwareStatusNotification":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.FirmwareStatusNotificationResponseMessageJsonSerializer.GetFirmwareStatusNotificationResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/GetControls":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.GetControlsResponseMessageJsonSerializer.GetGetControlsResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/GetLog":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.GetLogResponseMessageJsonSerializer.GetGetLogResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/GetVariables":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.GetVariablesResponseMessageJsonSerializer.GetGetVariablesResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/Heartbeat":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.HeartbeatResponseMessageJsonSerializer.GetHeartbeatResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/LogStatusNotification":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.LogStatusNotificationResponseMessageJsonSerializer.GetLogStatusNotificationResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/MeterValues":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.MeterValuesResponseMessageJsonSerializer.GetMeterValuesResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/NotifyEvent":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.NotifyEventResponseMessageJsonSerializer.GetNotifyEventResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/RequestStartTransaction":
                    // RequestStartTransaction and RequestStopTransaction have no matching request
                    // tags anywhere in this switch. Only their responses can be read through it.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.RequestStartTransactionResponseMessageJsonSerializer.GetRequestStartTransactionResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/RequestStopTransaction":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.RequestStopTransactionResponseMessageJsonSerializer.GetRequestStopTransactionResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/SetDisplayMessage":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.SetDisplayMessageResponseMessageJsonSerializer.GetSetDisplayMessageResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/SetVariables":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.SetVariablesResponseMessageJsonSerializer.GetSetVariablesResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/OCPP/Responses/UpdateFirmware":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.UpdateFirmwareResponseMessageJsonSerializer.GetUpdateFirmwareResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixBootNotification":
                    // The Protocol/Requests tags have no OCPP segment.
                    // "Actors/Devices/Selmelix/Protocol/Requests/SelmelixReset" maps to
                    // Torrinix.Actors.Devices.Selmelix.Protocol.Requests, not to the OCPP
                    // namespace. A tag with an extra or a missing segment falls to default.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixBootNotificationRequestMessageJsonSerializer.GetSelmelixBootNotificationRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlCleanData":
                    // Four tags share the SelmelixControl prefix: SelmelixControlCleanData,
                    // SelmelixControlGrain, SelmelixControl and SelmelixControlStatus. Only
                    // SelmelixControl and SelmelixControlStatus also have Responses tags below.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixControlCleanDataRequestMessageJsonSerializer.GetSelmelixControlCleanDataRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlGrain":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixControlGrainRequestMessageJsonSerializer.GetSelmelixControlGrainRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControl":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixControlRequestMessageJsonSerializer.GetSelmelixControlRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlStatus":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixControlStatusRequestMessageJsonSerializer.GetSelmelixControlStatusRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvAvailabilityForecastResult":
                    // The three forecast-result tags, SelmelixEvAvailabilityForecastResult,
                    // SelmelixLoadForecastResult and SelmelixSolarForecastResult, each have a
                    // Requests tag here and a Responses tag under ".../Protocol/Responses".
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixEvAvailabilityForecastResultRequestMessageJsonSerializer.GetSelmelixEvAvailabilityForecastResultRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvent":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixEventRequestMessageJsonSerializer.GetSelmelixEventRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixFirmwareStatusNotification":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixFirmwareStatusNotificationRequestMessageJsonSerializer.GetSelmelixFirmwareStatusNotificationRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixHesApplication":
                    // SelmelixHesApplication under Protocol is separate from the
                    // Actors/HesApplications tags further down. Each reaches a reader in its own
                    // namespace, and this one has a matching
                    // ".../Protocol/Responses/SelmelixHesApplication" tag.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixHesApplicationRequestMessageJsonSerializer.GetSelmelixHesApplicationRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixLoadForecastResult":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixLoadForecastResultRequestMessageJsonSerializer.GetSelmelixLoadForecastResultRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixReset":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixResetRequestMessageJsonSerializer.GetSelmelixResetRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSolarForecastResult":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixSolarForecastResultRequestMessageJsonSerializer.GetSelmelixSolarForecastResultRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartPhase":
                    // SelmelixStartPhase and SelmelixStopPhase have both request and response
                    // tags. SelmelixStartTransaction and SelmelixStopTransaction have request tags
                    // only.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixStartPhaseRequestMessageJsonSerializer.GetSelmelixStartPhaseRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartTransaction":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixStartTransactionRequestMessageJsonSerializer.GetSelmelixStartTransactionRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStatusUpdate":
                    // The request tag for SelmelixStatusUpdate is under Protocol/Requests. Its
                    // only response tag, ".../Devices/Selmelix/Responses/SelmelixStatusUpdate",
                    // has no Protocol segment, so the two read into different namespace depths.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixStatusUpdateRequestMessageJsonSerializer.GetSelmelixStatusUpdateRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopPhase":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixStopPhaseRequestMessageJsonSerializer.GetSelmelixStopPhaseRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopTransaction":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixStopTransactionRequestMessageJsonSerializer.GetSelmelixStopTransactionRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSyncConfig":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixSyncConfigRequestMessageJsonSerializer.GetSelmelixSyncConfigRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTransactionEvent":
                    // SelmelixTransactionEvent and SelmelixTriggerMessage each have request and
                    // response tags. The transaction tags AddTransaction and RemoveTransaction are
                    // elsewhere, under Actors/Devices/Requests.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixTransactionEventRequestMessageJsonSerializer.GetSelmelixTransactionEventRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTriggerMessage":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixTriggerMessageRequestMessageJsonSerializer.GetSelmelixTriggerMessageRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixUpdateFirmware":
                    // SelmelixUpdateFirmware is separate from the OCPP UpdateFirmware tag. Only
                    // the OCPP one has a response tag in this switch.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixUpdateFirmwareRequestMessageJsonSerializer.GetSelmelixUpdateFirmwareRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixWeatherForecast":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixWeatherForecastRequestMessageJsonSerializer.GetSelmelixWeatherForecastRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixControl":
                    // These Protocol/Responses readers produce response messages. Each tag here
                    // that shares a last segment with a Protocol/Requests tag still reaches a
                    // separate ResponseMessageJsonSerializer class.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixControlResponseMessageJsonSerializer.GetSelmelixControlResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixControlStatus":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixControlStatusResponseMessageJsonSerializer.GetSelmelixControlStatusResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixEvAvailabilityForecastResult":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixEvAvailabilityForecastResultResponseMessageJsonSerializer.GetSelmelixEvAvailabilityForecastResultResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixHesApplication":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixHesApplicationResponseMessageJsonSerializer.GetSelmelixHesApplicationResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixLoadForecastResult":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixLoadForecastResultResponseMessageJsonSerializer.GetSelmelixLoadForecastResultResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixReset":
                    // SelmelixReset is one of the Protocol names with a request and a response
                    // tag. SelmelixGrainReset, under Actors/Devices/Selmelix/Requests, is a
                    // different tag with a request only.
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixResetResponseMessageJsonSerializer.GetSelmelixResetResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixSolarForecastResult":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixSolarForecastResultResponseMessageJsonSerializer.GetSelmelixSolarForecastResultResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixStartPhase":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixStartPhaseResponseMessageJsonSerializer.GetSelmelixStartPhaseResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixStopPhase":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixStopPhaseResponseMessageJsonSerializer.GetSelmelixStopPhaseResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixTransactionEvent":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixTransactionEventResponseMessageJsonSerializer.GetSelmelixTransactionEventResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixTriggerMessage":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixTriggerMessageResponseMessageJsonSerializer.GetSelmelixTriggerMessageResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Protocol/Responses/SelmelixWeatherForecast":
                    return Torrinix.Actors.Devices.Selmelix.Protocol.Responses.SelmelixWeatherForecastResponseMessageJsonSerializer.GetSelmelixWeatherForecastResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/AddAutomaticTranferSwitch":
                    // Actors/Devices/Selmelix/Requests is one level above Protocol. Tags here map
                    // to Torrinix.Actors.Devices.Selmelix.Requests, and a Protocol tag cannot be
                    // shortened to this path without reaching a different reader.
                    return Torrinix.Actors.Devices.Selmelix.Requests.AddAutomaticTranferSwitchRequestMessageJsonSerializer.GetAddAutomaticTranferSwitchRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/AddElectricVehicle":
                    return Torrinix.Actors.Devices.Selmelix.Requests.AddElectricVehicleRequestMessageJsonSerializer.GetAddElectricVehicleRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/AddEnergyStorageSystem":
                    return Torrinix.Actors.Devices.Selmelix.Requests.AddEnergyStorageSystemRequestMessageJsonSerializer.GetAddEnergyStorageSystemRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/AddHesAppInstallation":
                    // The HesAppInstallation tags here are AddHesAppInstallation,
                    // GetHesAppInstallation, RemoveHesAppInstallation, SuspendHesAppInstallation,
                    // UninstallHesAppInstallation and UpdateHesAppInstallation. Only Add,
                    // Uninstall and Update also have Responses tags below.
                    return Torrinix.Actors.Devices.Selmelix.Requests.AddHesAppInstallationRequestMessageJsonSerializer.GetAddHesAppInstallationRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/AddHomeEnergyMonitor":
                    return Torrinix.Actors.Devices.Selmelix.Requests.AddHomeEnergyMonitorRequestMessageJsonSerializer.GetAddHomeEnergyMonitorRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/AddHome":
                    return Torrinix.Actors.Devices.Selmelix.Requests.AddHomeRequestMessageJsonSerializer.GetAddHomeRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/AddHvacDevice":
                    return Torrinix.Actors.Devices.Selmelix.Requests.AddHvacDeviceRequestMessageJsonSerializer.GetAddHvacDeviceRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/AddSolarPanel":
                    return Torrinix.Actors.Devices.Selmelix.Requests.AddSolarPanelRequestMessageJsonSerializer.GetAddSolarPanelRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/AddTransformer":
                    return Torrinix.Actors.Devices.Selmelix.Requests.AddTransformerRequestMessageJsonSerializer.GetAddTransformerRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/AddUninterruptiblePowerSupply":
                    return Torrinix.Actors.Devices.Selmelix.Requests.AddUninterruptiblePowerSupplyRequestMessageJsonSerializer.GetAddUninterruptiblePowerSupplyRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/AlterDigitalTwinState":
                    // AlterDigitalTwinState and GetDigitalTwinState are request tags. The only
                    // response tag containing DigitalTwinState is
                    // ".../Responses/DigitalTwinState", which has no Get prefix.
                    return Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessageJsonSerializer.GetAlterDigitalTwinStateRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/ControlStatusCallback":
                    // ControlStatusCallback is a request tag under Devices/Selmelix. It is
                    // separate from ".../Protocol/Requests/SelmelixControlStatus" and reaches a
                    // different reader.
                    return Torrinix.Actors.Devices.Selmelix.Requests.ControlStatusCallbackRequestMessageJsonSerializer.GetControlStatusCallbackRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SelmelixActivityLogAdd":
                    // The activity-log tags SelmelixActivityLogAdd, SelmelixActivityLogDelete and
                    // SelmelixActivityLogGet are request tags only.
                    return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixActivityLogAddRequestMessageJsonSerializer.GetSelmelixActivityLogAddRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SelmelixActivityLogDelete":
                    return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixActivityLogDeleteRequestMessageJsonSerializer.GetSelmelixActivityLogDeleteRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SelmelixActivityLogGet":
                    return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixActivityLogGetRequestMessageJsonSerializer.GetSelmelixActivityLogGetRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SelmelixAlterGridState":
                    return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixAlterGridStateRequestMessageJsonSerializer.GetSelmelixAlterGridStateRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SelmelixCompositeSchedule":
                    // SelmelixCompositeSchedule and SelmelixDataUri each have a Requests tag here
                    // and a Responses tag under Actors/Devices/Selmelix/Responses.
                    return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixCompositeScheduleRequestMessageJsonSerializer.GetSelmelixCompositeScheduleRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SelmelixDataUri":
                    return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixDataUriRequestMessageJsonSerializer.GetSelmelixDataUriRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SelmelixGetEvents":
                    return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetEventsRequestMessageJsonSerializer.GetSelmelixGetEventsRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SelmelixGetForecastData":
                    // In these names Get comes after Selmelix, so the methods read
                    // GetSelmelixGetForecastDataRequestMessage and
                    // GetSelmelixGetForecastRequestMessage. The prefix is not doubled.
                    // SelmelixGetForecastData and SelmelixGetForecast are distinct strings, and
                    // neither matches the other.
                    return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastDataRequestMessageJsonSerializer.GetSelmelixGetForecastDataRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SelmelixGetForecast":
                    return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastRequestMessageJsonSerializer.GetSelmelixGetForecastRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SelmelixGetHistoricalData":
                    return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetHistoricalDataRequestMessageJsonSerializer.GetSelmelixGetHistoricalDataRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SelmelixGetLog":
                    return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetLogRequestMessageJsonSerializer.GetSelmelixGetLogRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SelmelixGet":
                    // The tag ending in plain SelmelixGet matches only that exact string. Longer
                    // tags such as SelmelixGetLog or SelmelixGetTransactions never fall into it.
                    return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetRequestMessageJsonSerializer.GetSelmelixGetRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SelmelixGetTransactions":
                    return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetTransactionsRequestMessageJsonSerializer.GetSelmelixGetTransactionsRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SelmelixGrainReset":
                    return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGrainResetRequestMessageJsonSerializer.GetSelmelixGrainResetRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/DeviceDetails":
                    // DeviceDetails, FirmwareList and OwnerInfo each have a Requests tag and a
                    // matching Responses tag further down in this subtree.
                    return Torrinix.Actors.Devices.Selmelix.Requests.DeviceDetailsRequestMessageJsonSerializer.GetDeviceDetailsRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/DeviceTelemetry":
                    return Torrinix.Actors.Devices.Selmelix.Requests.DeviceTelemetryRequestMessageJsonSerializer.GetDeviceTelemetryRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/FirmwareList":
                    return Torrinix.Actors.Devices.Selmelix.Requests.FirmwareListRequestMessageJsonSerializer.GetFirmwareListRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/FirmwareUpdateInstallationDate":
                    // FirmwareUpdateInstallationDate, FirmwareUpload and
                    // ForecastUpdateNotification are request tags only. The switch has no response
                    // tags of those names.
                    return Torrinix.Actors.Devices.Selmelix.Requests.FirmwareUpdateInstallationDateRequestMessageJsonSerializer.GetFirmwareUpdateInstallationDateRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/FirmwareUpload":
                    return Torrinix.Actors.Devices.Selmelix.Requests.FirmwareUploadRequestMessageJsonSerializer.GetFirmwareUploadRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/ForecastUpdateNotification":
                    return Torrinix.Actors.Devices.Selmelix.Requests.ForecastUpdateNotificationRequestMessageJsonSerializer.GetForecastUpdateNotificationRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/GetDigitalTwinState":
                    return Torrinix.Actors.Devices.Selmelix.Requests.GetDigitalTwinStateRequestMessageJsonSerializer.GetGetDigitalTwinStateRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/GetHesAppInstallation":
                    return Torrinix.Actors.Devices.Selmelix.Requests.GetHesAppInstallationRequestMessageJsonSerializer.GetGetHesAppInstallationRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/OwnerInfo":
                    return Torrinix.Actors.Devices.Selmelix.Requests.OwnerInfoRequestMessageJsonSerializer.GetOwnerInfoRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/RemoveHesAppInstallation":
                    return Torrinix.Actors.Devices.Selmelix.Requests.RemoveHesAppInstallationRequestMessageJsonSerializer.GetRemoveHesAppInstallationRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SetConfigurationGrain":
                    // SetConfigurationGrain under Devices/Selmelix is separate from
                    // SetConfiguration under Actors/Devices/Requests. Only SetConfigurationGrain
                    // has a Responses tag.
                    return Torrinix.Actors.Devices.Selmelix.Requests.SetConfigurationGrainRequestMessageJsonSerializer.GetSetConfigurationGrainRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SetOwner":
                    // SetOwner here is separate from SetDeviceOwner under TorrinixApplications and
                    // from HesApplicationInstallationSetOwner under HesApplications. Each is its
                    // own tag with its own reader.
                    return Torrinix.Actors.Devices.Selmelix.Requests.SetOwnerRequestMessageJsonSerializer.GetSetOwnerRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/SuspendHesAppInstallation":
                    return Torrinix.Actors.Devices.Selmelix.Requests.SuspendHesAppInstallationRequestMessageJsonSerializer.GetSuspendHesAppInstallationRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/UninstallHesAppInstallation":
                    return Torrinix.Actors.Devices.Selmelix.Requests.UninstallHesAppInstallationRequestMessageJsonSerializer.GetUninstallHesAppInstallationRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Requests/UpdateHesAppInstallation":
                    return Torrinix.Actors.Devices.Selmelix.Requests.UpdateHesAppInstallationRequestMessageJsonSerializer.GetUpdateHesAppInstallationRequestMessage(element);
                                    case "Actors/Devices/Selmelix/Responses/AddEdgeDevice":
                    // AddEdgeDevice appears only as a response tag. The only request tag
                    // mentioning an edge device is "Actors/Sites/Requests/RemoveEdgeDevice".
                    return Torrinix.Actors.Devices.Selmelix.Responses.AddEdgeDeviceResponseMessageJsonSerializer.GetAddEdgeDeviceResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Responses/AddHesAppInstallation":
                    return Torrinix.Actors.Devices.Selmelix.Responses.AddHesAppInstallationResponseMessageJsonSerializer.GetAddHesAppInstallationResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Responses/BlobLocation":
                    // BlobLocation is a response-only tag. It reaches
                    // Torrinix.Actors.Devices.Selmelix.Responses.BlobLocationResponseMessageJsonSerializer.
                    return Torrinix.Actors.Devices.Selmelix.Responses.BlobLocationResponseMessageJsonSerializer.GetBlobLocationResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Responses/SelmelixCompositeSchedule":
                    return Torrinix.Actors.Devices.Selmelix.Responses.SelmelixCompositeScheduleResponseMessageJsonSerializer.GetSelmelixCompositeScheduleResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Responses/SelmelixDataUri":
                    return Torrinix.Actors.Devices.Selmelix.Responses.SelmelixDataUriResponseMessageJsonSerializer.GetSelmelixDataUriResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Responses/SelmelixStatusUpdate":
                    return Torrinix.Actors.Devices.Selmelix.Responses.SelmelixStatusUpdateResponseMessageJsonSerializer.GetSelmelixStatusUpdateResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Responses/DeviceDetails":
                    return Torrinix.Actors.Devices.Selmelix.Responses.DeviceDetailsResponseMessageJsonSerializer.GetDeviceDetailsResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Responses/DigitalTwinState":
                    return Torrinix.Actors.Devices.Selmelix.Responses.DigitalTwinStateResponseMessageJsonSerializer.GetDigitalTwinStateResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Responses/FirmwareList":
                    return Torrinix.Actors.Devices.Selmelix.Responses.FirmwareListResponseMessageJsonSerializer.GetFirmwareListResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Responses/OwnerInfo":
                    return Torrinix.Actors.Devices.Selmelix.Responses.OwnerInfoResponseMessageJsonSerializer.GetOwnerInfoResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Responses/SetConfigurationGrain":
                    return Torrinix.Actors.Devices.Selmelix.Responses.SetConfigurationGrainResponseMessageJsonSerializer.GetSetConfigurationGrainResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Responses/UninstallHesAppInstallation":
                    return Torrinix.Actors.Devices.Selmelix.Responses.UninstallHesAppInstallationResponseMessageJsonSerializer.GetUninstallHesAppInstallationResponseMessage(element);
                                    case "Actors/Devices/Selmelix/Responses/UpdateHesAppInstallation":
                    return Torrinix.Actors.Devices.Selmelix.Responses.UpdateHesAppInstallationResponseMessageJsonSerializer.GetUpdateHesAppInstallationResponseMessage(element);
                                    case "Actors/Devices/ElectricVehicles/Requests/SetElectricVehicleState":
                    // The request tag is SetElectricVehicleState, while its namespace's only
                    // response tag is ElectricVehicleState, without the Set prefix.
                    return Torrinix.Actors.Devices.ElectricVehicles.Requests.SetElectricVehicleStateRequestMessageJsonSerializer.GetSetElectricVehicleStateRequestMessage(element);
                                    case "Actors/Devices/ElectricVehicles/Responses/ElectricVehicleState":
                    return Torrinix.Actors.Devices.ElectricVehicles.Responses.ElectricVehicleStateResponseMessageJsonSerializer.GetElectricVehicleStateResponseMessage(element);
                                    // This is one of four AddCertificate tags, alongside
                                    // TorrinixApplications, Authentication/Certificates and the
                                    // device paths. Each maps to its own type even though the
                                    // short names are the same.
                                    case "Actors/Devices/Requests/AddCertificate":
                    return Torrinix.Actors.Devices.Requests.AddCertificateRequestMessageJsonSerializer.GetAddCertificateRequestMessage(element);
                                    case "Actors/Devices/Requests/AddTransaction":
                    // AddTransaction and RemoveTransaction live in
                    // Torrinix.Actors.Devices.Requests, one level above the Selmelix subtree, and
                    // have no response tags here.
                    return Torrinix.Actors.Devices.Requests.AddTransactionRequestMessageJsonSerializer.GetAddTransactionRequestMessage(element);
                                    case "Actors/Devices/Requests/DeviceEcho":
                    // DeviceEcho here and GrainEcho under Actors/Requests are separate tags with
                    // separate readers.
                    return Torrinix.Actors.Devices.Requests.DeviceEchoRequestMessageJsonSerializer.GetDeviceEchoRequestMessage(element);
                                    case "Actors/Devices/Requests/GetConfiguration":
                    // GetConfiguration follows the doubled-prefix rule, giving
                    // GetGetConfigurationRequestMessage. It has no response tag in this switch.
                    return Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessageJsonSerializer.GetGetConfigurationRequestMessage(element);
                                    case "Actors/Devices/Requests/RemoveTransaction":
                    return Torrinix.Actors.Devices.Requests.RemoveTransactionRequestMessageJsonSerializer.GetRemoveTransactionRequestMessage(element);
                                    case "Actors/Devices/Requests/SetConfiguration":
                    return Torrinix.Actors.Devices.Requests.SetConfigurationRequestMessageJsonSerializer.GetSetConfigurationRequestMessage(element);
                                    case "Actors/Groups/Requests/AddSelmelix":
                    // AddSelmelix is matched under Groups and under Sites. RemoveSelmelix is
                    // matched only under Groups.
                    return Torrinix.Actors.Groups.Requests.AddSelmelixRequestMessageJsonSerializer.GetAddSelmelixRequestMessage(element);
                                    case "Actors/Groups/Requests/AddToRole":
                    return Torrinix.Actors.Groups.Requests.AddToRoleRequestMessageJsonSerializer.GetAddToRoleRequestMessage(element);
                                    case "Actors/Groups/Requests/RemoveSelmelix":
                    return Torrinix.Actors.Groups.Requests.RemoveSelmelixRequestMessageJsonSerializer.GetRemoveSelmelixRequestMessage(element);
                                    case "Actors/Groups/Requests/RemoveFromRole":
                    return Torrinix.Actors.Groups.Requests.RemoveFromRoleRequestMessageJsonSerializer.GetRemoveFromRoleRequestMessage(element);
                                    case "Actors/Groups/Requests/RemoveGroup":
                    // RemoveGroup and UpdateGroup are under Actors/Groups. The member tags
                    // AddGroupMember and RemoveMember are under Principals/Groups, a different
                    // namespace tree.
                    return Torrinix.Actors.Groups.Requests.RemoveGroupRequestMessageJsonSerializer.GetRemoveGroupRequestMessage(element);
                                    case "Actors/Groups/Requests/UpdateGroup":
                    return Torrinix.Actors.Groups.Requests.UpdateGroupRequestMessageJsonSerializer.GetUpdateGroupRequestMessage(element);
                                    case "Actors/HesApplications/Requests/AddHesApplication":
                    // Three tags share the AddHesApplication prefix: AddHesApplication,
                    // AddHesApplicationVersionDependency and AddHesApplicationVersion.
                    // Whole-string matching keeps them apart, and of the three only
                    // AddHesApplicationVersion has a Responses tag.
                    return Torrinix.Actors.HesApplications.Requests.AddHesApplicationRequestMessageJsonSerializer.GetAddHesApplicationRequestMessage(element);
                                    case "Actors/HesApplications/Requests/AddHesApplicationVersionDependency":
                    return Torrinix.Actors.HesApplications.Requests.AddHesApplicationVersionDependencyRequestMessageJsonSerializer.GetAddHesApplicationVersionDependencyRequestMessage(element);
                                    case "Actors/HesApplications/Requests/AddHesApplicationVersion":
                    return Torrinix.Actors.HesApplications.Requests.AddHesApplicationVersionRequestMessageJsonSerializer.GetAddHesApplicationVersionRequestMessage(element);
                                    case "Actors/HesApplications/Requests/HesApplicationInstallationReset":
                    return Torrinix.Actors.HesApplications.Requests.HesApplicationInstallationResetRequestMessageJsonSerializer.GetHesApplicationInstallationResetRequestMessage(element);
                                    case "Actors/HesApplications/Requests/HesApplicationInstallationSetOwner":
                    return Torrinix.Actors.HesApplications.Requests.HesApplicationInstallationSetOwnerRequestMessageJsonSerializer.GetHesApplicationInstallationSetOwnerRequestMessage(element);
                                    case "Actors/HesApplications/Requests/HesApplication":
                    // This tag's last segment is the bare name HesApplication, so the reader is
                    // HesApplicationRequestMessageJsonSerializer. The same segment under Responses
                    // reaches HesApplicationResponseMessageJsonSerializer.
                    return Torrinix.Actors.HesApplications.Requests.HesApplicationRequestMessageJsonSerializer.GetHesApplicationRequestMessage(element);
                                    case "Actors/HesApplications/Requests/HesApplicationSetEnrollmentState":
                    return Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessageJsonSerializer.GetHesApplicationSetEnrollmentStateRequestMessage(element);
                                    case "Actors/HesApplications/Requests/RemoveHesApplication":
                    return Torrinix.Actors.HesApplications.Requests.RemoveHesApplicationRequestMessageJsonSerializer.GetRemoveHesApplicationRequestMessage(element);
                                    case "Actors/HesApplications/Requests/RemoveHesApplicationVersionDependency":
                    return Torrinix.Actors.HesApplications.Requests.RemoveHesApplicationVersionDependencyRequestMessageJsonSerializer.GetRemoveHesApplicationVersionDependencyRequestMessage(element);
                                    case "Actors/HesApplications/Requests/RemoveHesApplicationVersion":
                    return Torrinix.Actors.HesApplications.Requests.RemoveHesApplicationVersionRequestMessageJsonSerializer.GetRemoveHesApplicationVersionRequestMessage(element);
                                    case "Actors/HesApplications/Requests/UpdateHesApplication":
                    return Torrinix.Actors.HesApplications.Requests.UpdateHesApplicationRequestMessageJsonSerializer.GetUpdateHesApplicationRequestMessage(element);
                                    case "Actors/HesApplications/Requests/UpdateHesApplicationVersion":
                    return Torrinix.Actors.HesApplications.Requests.UpdateHesApplicationVersionRequestMessageJsonSerializer.GetUpdateHesApplicationVersionRequestMessage(element);
                                    case "Actors/HesApplications/Responses/AddHesApplicationVersion":
                    return Torrinix.Actors.HesApplications.Responses.AddHesApplicationVersionResponseMessageJsonSerializer.GetAddHesApplicationVersionResponseMessage(element);
                                    case "Actors/HesApplications/Responses/HesApplicationInstallation":
                    // HesApplicationInstallation is a response-only tag. The related request tags
                    // are HesApplicationInstallationReset and HesApplicationInstallationSetOwner.
                    return Torrinix.Actors.HesApplications.Responses.HesApplicationInstallationResponseMessageJsonSerializer.GetHesApplicationInstallationResponseMessage(element);
                                    case "Actors/HesApplications/Responses/HesApplication":
                    return Torrinix.Actors.HesApplications.Responses.HesApplicationResponseMessageJsonSerializer.GetHesApplicationResponseMessage(element);
                                    case "Actors/Requests/AddToRole":
                    // These are the shortest Actors tags, with no subsystem segment. They map
                    // straight into Torrinix.Actors.Requests and Torrinix.Actors.Responses.
                    return Torrinix.Actors.Requests.AddToRoleRequestMessageJsonSerializer.GetAddToRoleRequestMessage(element);
                                    case "Actors/Requests/CleanGrainResources":
                    // CleanGrainResources and SoftDeleteGrain are request tags with no matching
                    // response tags. TimeSeries is also request-only.
                    return Torrinix.Actors.Requests.CleanGrainResourcesRequestMessageJsonSerializer.GetCleanGrainResourcesRequestMessage(element);
                                    case "Actors/Requests/GetScopes":
                    return Torrinix.Actors.Requests.GetScopesRequestMessageJsonSerializer.GetGetScopesRequestMessage(element);
                                    case "Actors/Requests/GrainEcho":
                    return Torrinix.Actors.Requests.GrainEchoRequestMessageJsonSerializer.GetGrainEchoRequestMessage(element);
                                    case "Actors/Requests/RemoveFromRole":
                    return Torrinix.Actors.Requests.RemoveFromRoleRequestMessageJsonSerializer.GetRemoveFromRoleRequestMessage(element);
                                    case "Actors/Requests/SoftDeleteGrain":
                    return Torrinix.Actors.Requests.SoftDeleteGrainRequestMessageJsonSerializer.GetSoftDeleteGrainRequestMessage(element);
                                    case "Actors/Requests/TimeSeries":
                    return Torrinix.Actors.Requests.TimeSeriesRequestMessageJsonSerializer.GetTimeSeriesRequestMessage(element);
                                    case "Actors/Responses/Boolean":
                    // The last segments Boolean, Disconnected, Guid, String and Uri give the
                    // classes BooleanResponseMessageJsonSerializer,
                    // DisconnectedResponseMessageJsonSerializer and so on, under
                    // Torrinix.Actors.Responses.
                    return Torrinix.Actors.Responses.BooleanResponseMessageJsonSerializer.GetBooleanResponseMessage(element);
                                    case "Actors/Responses/Disconnected":
                    return Torrinix.Actors.Responses.DisconnectedResponseMessageJsonSerializer.GetDisconnectedResponseMessage(element);
                                    case "Actors/Responses/Guid":
                    return Torrinix.Actors.Responses.GuidResponseMessageJsonSerializer.GetGuidResponseMessage(element);
                                    case "Actors/Responses/String":
                    return Torrinix.Actors.Responses.StringResponseMessageJsonSerializer.GetStringResponseMessage(element);
                                    case "Actors/Responses/Uri":
                    return Torrinix.Actors.Responses.UriResponseMessageJsonSerializer.GetUriResponseMessage(element);
                                    case "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDeviceCertificate":
                    // The SigningAuthorities request tags include a Selmelix segment
                    // ("Devices/Selmelix/Requests"), but the response tags do not
                    // ("Devices/Responses"). The two read into different namespace depths.
                    return Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.AddDeviceCertificateRequestMessageJsonSerializer.GetAddDeviceCertificateRequestMessage(element);
                                    case "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDevice":
                    return Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.AddDeviceRequestMessageJsonSerializer.GetAddDeviceRequestMessage(element);
                                    case "Actors/SigningAuthorities/Devices/Selmelix/Requests/AllocateSelmelix":
                    // The request tag is AllocateSelmelix, while the only allocation response tag
                    // in this subtree is AllocateDevice.
                    return Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.AllocateSelmelixRequestMessageJsonSerializer.GetAllocateSelmelixRequestMessage(element);
                                    case "Actors/SigningAuthorities/Devices/Responses/AddDeviceCertificate":
                    return Torrinix.Actors.SigningAuthorities.Devices.Responses.AddDeviceCertificateResponseMessageJsonSerializer.GetAddDeviceCertificateResponseMessage(element);
                                    case "Actors/SigningAuthorities/Devices/Responses/AddDevice":
                    return Torrinix.Actors.SigningAuthorities.Devices.Responses.AddDeviceResponseMessageJsonSerializer.GetAddDeviceResponseMessage(element);
                                    case "Actors/SigningAuthorities/Devices/Responses/AllocateDevice":
                    // AddDeviceCertificate is matched under four paths: TorrinixApplications
                    // requests, SigningAuthorities/Devices/Selmelix requests,
                    // SigningAuthorities/Devices responses and Principals/ServicePrincipals
                    // requests.
                    return Torrinix.Actors.SigningAuthorities.Devices.Responses.AllocateDeviceResponseMessageJsonSerializer.GetAllocateDeviceResponseMessage(element);
                                    // The Sites device-add tags repeat the Selmelix device-add
                                    // names, but they read into types in the Sites namespace.
                                    case "Actors/Sites/Requests/AddAutomaticTranferSwitch":
                    // Nine short names are shared between Sites and Devices/Selmelix:
                    // AddAutomaticTranferSwitch, AddElectricVehicle, AddEnergyStorageSystem,
                    // AddHomeEnergyMonitor, AddHome, AddHvacDevice, AddSolarPanel, AddTransformer
                    // and AddUninterruptiblePowerSupply. Sites alone adds AddSelmelixDevice,
                    // AddSelmelix and AddUtilityContract.
                    return Torrinix.Actors.Sites.Requests.AddAutomaticTranferSwitchRequestMessageJsonSerializer.GetAddAutomaticTranferSwitchRequestMessage(element);
                                    case "Actors/Sites/Requests/AddSelmelixDevice":
                    return Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequestMessageJsonSerializer.GetAddSelmelixDeviceRequestMessage(element);
                                    case "Actors/Sites/Requests/AddSelmelix":
                    return Torrinix.Actors.Sites.Requests.AddSelmelixRequestMessageJsonSerializer.GetAddSelmelixRequestMessage(element);
                                    case "Actors/Sites/Requests/AddElectricVehicle":
                    return Torrinix.Actors.Sites.Requests.AddElectricVehicleRequestMessageJsonSerializer.GetAddElectricVehicleRequestMessage(element);
                                    case "Actors/Sites/Requests/AddEnergyStorageSystem":
                    return Torrinix.Actors.Sites.Requests.AddEnergyStorageSystemRequestMessageJsonSerializer.GetAddEnergyStorageSystemRequestMessage(element);
                                    case "Actors/Sites/Requests/AddHomeEnergyMonitor":
                    return Torrinix.Actors.Sites.Requests.AddHomeEnergyMonitorRequestMessageJsonSerializer.GetAddHomeEnergyMonitorRequestMessage(element);
                                    case "Actors/Sites/Requests/AddHome":
                    return Torrinix.Actors.Sites.Requests.AddHomeRequestMessageJsonSerializer.GetAddHomeRequestMessage(element);
                                    case "Actors/Sites/Requests/AddHvacDevice":
                    return Torrinix.Actors.Sites.Requests.AddHvacDeviceRequestMessageJsonSerializer.GetAddHvacDeviceRequestMessage(element);
                                    case "Actors/Sites/Requests/AddSolarPanel":
                    return Torrinix.Actors.Sites.Requests.AddSolarPanelRequestMessageJsonSerializer.GetAddSolarPanelRequestMessage(element);
                                    case "Actors/Sites/Requests/AddTransformer":
                    return Torrinix.Actors.Sites.Requests.AddTransformerRequestMessageJsonSerializer.GetAddTransformerRequestMessage(element);
                                    case "Actors/Sites/Requests/AddUninterruptiblePowerSupply":
                    return Torrinix.Actors.Sites.Requests.AddUninterruptiblePowerSupplyRequestMessageJsonSerializer.GetAddUninterruptiblePowerSupplyRequestMessage(element);
                                    case "Actors/Sites/Requests/AddUtilityContract":
                    // AddUtilityContract is matched under Sites and under Utilities.
                    // RemoveUtilityContract is matched only under Sites.
                    return Torrinix.Actors.Sites.Requests.AddUtilityContractRequestMessageJsonSerializer.GetAddUtilityContractRequestMessage(element);
                                    case "Actors/Sites/Requests/AssignTechnician":
                    // AssignTechnician and RevokeTechnician are request tags only. Neither has a
                    // response tag here.
                    return Torrinix.Actors.Sites.Requests.AssignTechnicianRequestMessageJsonSerializer.GetAssignTechnicianRequestMessage(element);
                                    case "Actors/Sites/Requests/ElectricVehicleConfiguration":
                    return Torrinix.Actors.Sites.Requests.ElectricVehicleConfigurationRequestMessageJsonSerializer.GetElectricVehicleConfigurationRequestMessage(element);
                                    case "Actors/Sites/Requests/RemoveEdgeDevice":
                    return Torrinix.Actors.Sites.Requests.RemoveEdgeDeviceRequestMessageJsonSerializer.GetRemoveEdgeDeviceRequestMessage(element);
                                    case "Actors/Sites/Requests/RemoveElectricVehicle":
                    // RemoveElectricVehicle and RemoveSolarPanel are the only Sites remove tags
                    // for devices, along with RemoveEdgeDevice. The other device kinds that Sites
                    // can add have no remove tag in this switch.
                    return Torrinix.Actors.Sites.Requests.RemoveElectricVehicleRequestMessageJsonSerializer.GetRemoveElectricVehicleRequestMessage(element);
                                    case "Actors/Sites/Requests/RemoveSolarPanel":
                    return Torrinix.Actors.Sites.Requests.RemoveSolarPanelRequestMessageJsonSerializer.GetRemoveSolarPanelRequestMessage(element);
                                    case "Actors/Sites/Requests/RemoveUtilityContract":
                    return Torrinix.Actors.Sites.Requests.RemoveUtilityContractRequestMessageJsonSerializer.GetRemoveUtilityContractRequestMessage(element);
                                    case "Actors/Sites/Requests/RevokeTechnician":
                    return Torrinix.Actors.Sites.Requests.RevokeTechnicianRequestMessageJsonSerializer.GetRevokeTechnicianRequestMessage(element);
                                    case "Actors/Tariffs/Requests/AddTariff":
                    // AddTariff has both request and response tags. DecommissionTariff,
                    // RemoveTariffManagement, ResetTariffManagement and UpdateTariff are request
                    // tags only.
                    return Torrinix.Actors.Tariffs.Requests.AddTariffRequestMessageJsonSerializer.GetAddTariffRequestMessage(element);
                                    case "Actors/Tariffs/Requests/DecommissionTariff":
                    return Torrinix.Actors.Tariffs.Requests.DecommissionTariffRequestMessageJsonSerializer.GetDecommissionTariffRequestMessage(element);
                                    case "Actors/Tariffs/Requests/GetTariffs":
                    // GetTariffs follows the doubled-prefix rule, giving
                    // GetGetTariffsRequestMessage. The response tags are Tariff and Tariffs, which
                    // differ by one letter and reach different readers.
                    return Torrinix.Actors.Tariffs.Requests.GetTariffsRequestMessageJsonSerializer.GetGetTariffsRequestMessage(element);
                                    case "Actors/Tariffs/Requests/RemoveFromRole":
                    return Torrinix.Actors.Tariffs.Requests.RemoveFromRoleRequestMessageJsonSerializer.GetRemoveFromRoleRequestMessage(element);
                                    case "Actors/Tariffs/Requests/RemoveTariffManagement":
                    return Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessageJsonSerializer.GetRemoveTariffManagementRequestMessage(element);
                                    case "Actors/Tariffs/Requests/ResetTariffManagement":
                    return Torrinix.Actors.Tariffs.Requests.ResetTariffManagementRequestMessageJsonSerializer.GetResetTariffManagementRequestMessage(element);
                                    case "Actors/Tariffs/Requests/UpdateTariff":
                    return Torrinix.Actors.Tariffs.Requests.UpdateTariffRequestMessageJsonSerializer.GetUpdateTariffRequestMessage(element);
                                    case "Actors/Tariffs/Responses/AddTariff":
                    return Torrinix.Actors.Tariffs.Responses.AddTariffResponseMessageJsonSerializer.GetAddTariffResponseMessage(element);
                                    case "Actors/Tariffs/Responses/Tariff":
                    return Torrinix.Actors.Tariffs.Responses.TariffResponseMessageJsonSerializer.GetTariffResponseMessage(element);
                                    case "Actors/Tariffs/Responses/Tariffs":
                    return Torrinix.Actors.Tariffs.Responses.TariffsResponseMessageJsonSerializer.GetTariffsResponseMessage(element);
                                    case "Actors/Utilities/Requests/AddCSIPAggregator":
                    // AddCSIPAggregator keeps its segment as written in the reader's name, giving
                    // AddCSIPAggregatorRequestMessageJsonSerializer.GetAddCSIPAggregatorRequestMessage.
                    return Torrinix.Actors.Utilities.Requests.AddCSIPAggregatorRequestMessageJsonSerializer.GetAddCSIPAggregatorRequestMessage(element);
                                    case "Actors/Utilities/Requests/AddUtilityContract":
                    return Torrinix.Actors.Utilities.Requests.AddUtilityContractRequestMessageJsonSerializer.GetAddUtilityContractRequestMessage(element);
                                    case "Actors/Weather/WeatherProvider/Requests/AddWeatherStation":
                    // AddWeatherStation and RemoveWeatherStation are WeatherProvider requests. The
                    // WeatherStation subtree below has its own device and reset tags.
                    return Torrinix.Actors.Weather.WeatherProvider.Requests.AddWeatherStationRequestMessageJsonSerializer.GetAddWeatherStationRequestMessage(element);
                                    case "Actors/Weather/WeatherProvider/Requests/GetNearestStations":
                    // GetNearestStations and GetWeatherData each have request and response tags.
                    // Both follow the doubled-prefix rule, for example
                    // GetGetWeatherDataRequestMessage and GetGetWeatherDataResponseMessage.
                    return Torrinix.Actors.Weather.WeatherProvider.Requests.GetNearestStationsRequestMessageJsonSerializer.GetGetNearestStationsRequestMessage(element);
                                    case "Actors/Weather/WeatherProvider/Requests/GetWeatherData":
                    return Torrinix.Actors.Weather.WeatherProvider.Requests.GetWeatherDataRequestMessageJsonSerializer.GetGetWeatherDataRequestMessage(element);
                                    case "Actors/Weather/WeatherProvider/Requests/RemoveWeatherStation":
                    return Torrinix.Actors.Weather.WeatherProvider.Requests.RemoveWeatherStationRequestMessageJsonSerializer.GetRemoveWeatherStationRequestMessage(element);
                                    case "Actors/Weather/WeatherProvider/Requests/ResetWeatherProvider":
                    return Torrinix.Actors.Weather.WeatherProvider.Requests.ResetWeatherProviderRequestMessageJsonSerializer.GetResetWeatherProviderRequestMessage(element);
                                    case "Actors/Weather/WeatherProvider/Responses/GetNearestStations":
                    return Torrinix.Actors.Weather.WeatherProvider.Responses.GetNearestStationsResponseMessageJsonSerializer.GetGetNearestStationsResponseMessage(element);
                                    case "Actors/Weather/WeatherProvider/Responses/GetWeatherData":
                    return Torrinix.Actors.Weather.WeatherProvider.Responses.GetWeatherDataResponseMessageJsonSerializer.GetGetWeatherDataResponseMessage(element);
                                    case "Actors/Weather/WeatherStation/Requests/AddSelmelixDevice":
                    return Torrinix.Actors.Weather.WeatherStation.Requests.AddSelmelixDeviceRequestMessageJsonSerializer.GetAddSelmelixDeviceRequestMessage(element);
                                    case "Actors/Weather/WeatherStation/Requests/RemoveSelmelixDevice":
                    return Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessageJsonSerializer.GetRemoveSelmelixDeviceRequestMessage(element);
                                    case "Actors/Weather/WeatherStation/Requests/ResetWeatherStation":
                    return Torrinix.Actors.Weather.WeatherStation.Requests.ResetWeatherStationRequestMessageJsonSerializer.GetResetWeatherStationRequestMessage(element);
                                    case "Authentication/Certificates/Requests/AddCertificate":
                    // From here on the tags start outside Actors. "Authentication/...",
                    // "Graph/...", "Messaging/..." and "Principals/..." map to
                    // Torrinix.Authentication, Torrinix.Graph, Torrinix.Messaging and
                    // Torrinix.Principals.
                    return Torrinix.Authentication.Certificates.Requests.AddCertificateRequestMessageJsonSerializer.GetAddCertificateRequestMessage(element);
                                    case "Graph/Requests/Connect":
                    return Torrinix.Graph.Requests.ConnectRequestMessageJsonSerializer.GetConnectRequestMessage(element);
                                    case "Graph/Requests/Delete":
                    return Torrinix.Graph.Requests.DeleteRequestMessageJsonSerializer.GetDeleteRequestMessage(element);
                                    case "Graph/Requests/Disconnect":
                    return Torrinix.Graph.Requests.DisconnectRequestMessageJsonSerializer.GetDisconnectRequestMessage(element);
                                    case "Graph/Requests/Exists":
                    return Torrinix.Graph.Requests.ExistsRequestMessageJsonSerializer.GetExistsRequestMessage(element);
                                    case "Graph/Requests/Get":
                    // Traced example: "Graph/Requests/Get" becomes namespace
                    // Torrinix.Graph.Requests, class GetRequestMessageJsonSerializer and method
                    // GetGetRequestMessage. "Graph/Requests/GetStream" is a separate tag whose
                    // method is GetGetStreamRequestMessage.
                    return Torrinix.Graph.Requests.GetRequestMessageJsonSerializer.GetGetRequestMessage(element);
                                    case "Graph/Requests/GetStream":
                    return Torrinix.Graph.Requests.GetStreamRequestMessageJsonSerializer.GetGetStreamRequestMessage(element);
                                    case "Graph/Requests/Patch":
                    return Torrinix.Graph.Requests.PatchRequestMessageJsonSerializer.GetPatchRequestMessage(element);
                                    case "Graph/Requests/Post":
                    return Torrinix.Graph.Requests.PostRequestMessageJsonSerializer.GetPostRequestMessage(element);
                                    case "Graph/Requests/Put":
                    return Torrinix.Graph.Requests.PutRequestMessageJsonSerializer.GetPutRequestMessage(element);
                                    case "Graph/Requests/Query":
                    return Torrinix.Graph.Requests.QueryRequestMessageJsonSerializer.GetQueryRequestMessage(element);
                                    case "Graph/Requests/SubscribeToStream":
                    // SubscribeToStream and GetStream are separate request tags. Neither has a
                    // Graph response tag. The only Graph response tags are Connected and
                    // ResourceToken.
                    return Torrinix.Graph.Requests.SubscribeToStreamRequestMessageJsonSerializer.GetSubscribeToStreamRequestMessage(element);
                                    case "Graph/Requests/UpdateVertex":
                    return Torrinix.Graph.Requests.UpdateVertexRequestMessageJsonSerializer.GetUpdateVertexRequestMessage(element);
                                    case "Graph/Responses/Connected":
                    // The Connected response tag is separate from the Connect and Disconnect
                    // request tags. It is also separate from "Actors/Responses/Disconnected".
                    return Torrinix.Graph.Responses.ConnectedResponseMessageJsonSerializer.GetConnectedResponseMessage(element);
                                    case "Graph/Responses/ResourceToken":
                    return Torrinix.Graph.Responses.ResourceTokenResponseMessageJsonSerializer.GetResourceTokenResponseMessage(element);
                                    case "Messaging/Error":
                    // This case breaks the naming rule. The tag has no Responses segment, yet the
                    // reader is ErrorResponseMessageJsonSerializer.GetErrorResponseMessage in
                    // Torrinix.Messaging. The reader name cannot be derived from this tag, so it
                    // has to be taken from this case.
                    return Torrinix.Messaging.ErrorResponseMessageJsonSerializer.GetErrorResponseMessage(element);
                                    case "Messaging/Notification":
                    // The Notification reader has no Request or Response part in its name:
                    // NotificationMessageJsonSerializer.GetNotificationMessage.
                    return Torrinix.Messaging.NotificationMessageJsonSerializer.GetNotificationMessage(element);
                                    case "Principals/Groups/Requests/AddGroupMember":
                    // Principals/Groups is separate from Actors/Groups. AddGroupMember,
                    // AddUserMember and RemoveMember read into Torrinix.Principals.Groups.Requests
                    // and have no response tags.
                    return Torrinix.Principals.Groups.Requests.AddGroupMemberRequestMessageJsonSerializer.GetAddGroupMemberRequestMessage(element);
                                    case "Principals/Groups/Requests/AddUserMember":
                    return Torrinix.Principals.Groups.Requests.AddUserMemberRequestMessageJsonSerializer.GetAddUserMemberRequestMessage(element);
                                    case "Principals/Groups/Requests/RemoveMember":
                    return Torrinix.Principals.Groups.Requests.RemoveMemberRequestMessageJsonSerializer.GetRemoveMemberRequestMessage(element);
                                    case "Principals/ServicePrincipals/Requests/AddB2CUser":
                    // Among the B2C tags, GetB2CUserProfile has request and response tags, while
                    // AddB2CUser and UpdateB2CUserProfile are request tags only.
                    return Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserRequestMessageJsonSerializer.GetAddB2CUserRequestMessage(element);
                                    case "Principals/ServicePrincipals/Requests/AddDeviceCertificate":
                    return Torrinix.Principals.ServicePrincipals.Requests.AddDeviceCertificateRequestMessageJsonSerializer.GetAddDeviceCertificateRequestMessage(element);
                                    case "Principals/ServicePrincipals/Requests/AddDevice":
                    return Torrinix.Principals.ServicePrincipals.Requests.AddDeviceRequestMessageJsonSerializer.GetAddDeviceRequestMessage(element);
                                    case "Principals/ServicePrincipals/Requests/AddToRole":
                    return Torrinix.Principals.ServicePrincipals.Requests.AddToRoleRequestMessageJsonSerializer.GetAddToRoleRequestMessage(element);
                                    case "Principals/ServicePrincipals/Requests/ApplicationSynchronization":
                    // The synchronization tags here are ApplicationSynchronization,
                    // PrincipalRoleSynchronization, RoleSynchronization and SynchronizeUser. All
                    // are request-only, each with its own reader.
                    return Torrinix.Principals.ServicePrincipals.Requests.ApplicationSynchronizationRequestMessageJsonSerializer.GetApplicationSynchronizationRequestMessage(element);
                                    case "Principals/ServicePrincipals/Requests/GetB2CUserProfile":
                    return Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessageJsonSerializer.GetGetB2CUserProfileRequestMessage(element);
                                    case "Principals/ServicePrincipals/Requests/PrincipalRoleSynchronization":
                    return Torrinix.Principals.ServicePrincipals.Requests.PrincipalRoleSynchronizationRequestMessageJsonSerializer.GetPrincipalRoleSynchronizationRequestMessage(element);
                                    case "Principals/ServicePrincipals/Requests/RemoveFromRole":
                    return Torrinix.Principals.ServicePrincipals.Requests.RemoveFromRoleRequestMessageJsonSerializer.GetRemoveFromRoleRequestMessage(element);
                                    case "Principals/ServicePrincipals/Requests/RoleSynchronization":
                    return Torrinix.Principals.ServicePrincipals.Requests.RoleSynchronizationRequestMessageJsonSerializer.GetRoleSynchronizationRequestMessage(element);
                                    case "Principals/ServicePrincipals/Requests/SynchronizeUser":
                    return Torrinix.Principals.ServicePrincipals.Requests.SynchronizeUserRequestMessageJsonSerializer.GetSynchronizeUserRequestMessage(element);
                                    case "Principals/ServicePrincipals/Requests/UpdateB2CUserProfile":
                    return Torrinix.Principals.ServicePrincipals.Requests.UpdateB2CUserProfileRequestMessageJsonSerializer.GetUpdateB2CUserProfileRequestMessage(element);
                                    case "Principals/ServicePrincipals/Requests/UpdateUserSelmelixProfile":
                    // UpdateUserSelmelixProfile is matched under Principals/ServicePrincipals and
                    // under Principals/Users. Each reaches a reader in its own namespace.
                    return Torrinix.Principals.ServicePrincipals.Requests.UpdateUserSelmelixProfileRequestMessageJsonSerializer.GetUpdateUserSelmelixProfileRequestMessage(element);
                                    case "Principals/ServicePrincipals/Responses/GetB2CUserProfile":
                    return Torrinix.Principals.ServicePrincipals.Responses.GetB2CUserProfileResponseMessageJsonSerializer.GetGetB2CUserProfileResponseMessage(element);
                                    case "Principals/Users/Requests/AssociateDevice":
                    return Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessageJsonSerializer.GetAssociateDeviceRequestMessage(element);
                                    case "Principals/Users/Requests/GetUserSelmelixProfile":
                    // GetUserSelmelixProfile is request-only. SyncUserSelmelixProfile has request
                    // and response tags. GetUserProfile also has a response tag,
                    // "Principals/Users/Responses/GetUserProfile".
                    return Torrinix.Principals.Users.Requests.GetUserSelmelixProfileRequestMessageJsonSerializer.GetGetUserSelmelixProfileRequestMessage(element);
                                    case "Principals/Users/Requests/GetUserProfile":
                    return Torrinix.Principals.Users.Requests.GetUserProfileRequestMessageJsonSerializer.GetGetUserProfileRequestMessage(element);
                                    case "Principals/Users/Requests/ResubscribeUserDeviceNotification":
                    return Torrinix.Principals.Users.Requests.ResubscribeUserDeviceNotificationRequestMessageJsonSerializer.GetResubscribeUserDeviceNotificationRequestMessage(element);
                                    case "Principals/Users/Requests/SyncUserSelmelixProfile":
                    return Torrinix.Principals.Users.Requests.SyncUserSelmelixProfileRequestMessageJsonSerializer.GetSyncUserSelmelixProfileRequestMessage(element);
                                    case "Principals/Users/Requests/UpdateUserSelmelixProfile":
                    return Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessageJsonSerializer.GetUpdateUserSelmelixProfileRequestMessage(element);
                                    case "Principals/Users/Requests/UpdateUserProfile":
                    return Torrinix.Principals.Users.Requests.UpdateUserProfileRequestMessageJsonSerializer.GetUpdateUserProfileRequestMessage(element);
                                    case "Principals/Users/Requests/UserGrainReset":
                    // UserGrainReset is request-only. It is separate from SelmelixGrainReset in
                    // the Devices subtree.
                    return Torrinix.Principals.Users.Requests.UserGrainResetRequestMessageJsonSerializer.GetUserGrainResetRequestMessage(element);
                                    case "Principals/Users/Requests/UserPushNotificationConfig":
                    // Four tags share the UserPushNotification prefix: Config, Registration, the
                    // bare name and Unregister. Whole-string matching keeps them apart, and none
                    // has a response tag.
                    return Torrinix.Principals.Users.Requests.UserPushNotificationConfigRequestMessageJsonSerializer.GetUserPushNotificationConfigRequestMessage(element);
                                    case "Principals/Users/Requests/UserPushNotificationRegistration":
                    return Torrinix.Principals.Users.Requests.UserPushNotificationRegistrationRequestMessageJsonSerializer.GetUserPushNotificationRegistrationRequestMessage(element);
                                    case "Principals/Users/Requests/UserPushNotification":
                    return Torrinix.Principals.Users.Requests.UserPushNotificationRequestMessageJsonSerializer.GetUserPushNotificationRequestMessage(element);
                                    case "Principals/Users/Requests/UserPushNotificationUnregister":
                    return Torrinix.Principals.Users.Requests.UserPushNotificationUnregisterRequestMessageJsonSerializer.GetUserPushNotificationUnregisterRequestMessage(element);
                                    case "Principals/Users/Responses/GetUserProfile":
                    return Torrinix.Principals.Users.Responses.GetUserProfileResponseMessageJsonSerializer.GetGetUserProfileResponseMessage(element);
                                    case "Principals/Users/Responses/SyncUserSelmelixProfile":
                    // This is the last case. A new tag can go anywhere in the switch, since the
                    // order has no effect, as long as the string is unique.
                    return Torrinix.Principals.Users.Responses.SyncUserSelmelixProfileResponseMessageJsonSerializer.GetSyncUserSelmelixProfileResponseMessage(element);
    
                // Reached for any tag string that no case lists, including null. The message puts
                // the tag between quotes. A null tag concatenates as empty and gives "''". No
                // reader runs before the throw, so no partial message is built.
                default:
                    throw new JsonException("Invalid virtual discriminator: '" + discriminatorProperty + "'.");
            }
        }

        /// <summary>
        /// AggressiveInlining only asks the JIT to inline these one-line wrappers. Behaviour is the
        /// same whether or not it does.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Message GetMessage(this JsonElement element, string propertyName)
        {
            // GetMessage here is a method group. The compiler binds it to the overload whose
            // parameters fit the helper's delegate parameter. The nested element the helper hands
            // over is then dispatched through the switch by its own "_t" tag.
            return element.GetObject(propertyName, GetMessage);
        }

        /// <summary>
        /// This differs from GetMessage(element, propertyName) only in calling the helper's Try
        /// form. What it returns when the property is absent is decided by TryGetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Message TryGetMessage(this JsonElement element, string propertyName)
        {
            // The same dispatcher is passed as the reader, so a nested value that is present but
            // carries an unknown tag still throws JsonException, unless TryGetObject catches it.
            return element.TryGetObject(propertyName, GetMessage);
        }

        /// <summary>
        /// Each array element carries its own "_t", so one array can mix request, response and
        /// notification types. The list is typed as Message, and callers must test or cast to reach
        /// a concrete type.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Message> GetMessageArray(this JsonElement element)
        {
            // An element whose tag matches no case throws from the default branch. This method
            // does not catch it, so the whole array read fails unless GetObjectArray catches it.
            return element.GetObjectArray(GetMessage);
        }

        /// <summary>
        /// This reads the array found under propertyName of the given object, not the element
        /// itself. Each item is dispatched by its own tag, exactly as in the parameterless
        /// overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Message> GetMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetMessage);
        }

        /// <summary>
        /// TryGetObjectArray decides the result when the property is missing. Items that are
        /// present still go through the dispatcher and can throw on an unknown tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Message> TryGetMessageArray(this JsonElement element, string propertyName)
        {
            // This is the Try counterpart of GetMessageArray(element, propertyName). Only the
            // helper called differs, and the per-item reader is the same GetMessage dispatcher.
            return element.TryGetObjectArray(propertyName, GetMessage);
        }
    }
}
