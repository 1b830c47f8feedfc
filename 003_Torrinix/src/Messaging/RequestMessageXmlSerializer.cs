/*
 * Turns one XML element that carries a request message into an instance of the matching
 * RequestMessage type. The dispatcher reads the element's "_t" child text and compares it with a
 * fixed set of slash-separated tags. It then passes the same element, a prefix that cannot be null
 * and a namespace manager to the single reader class registered for that tag, so the reader, not
 * this class, parses the message fields. A tag that matches no case ends in an exception that
 * quotes it, and the other extension methods find a named child or a list of children through
 * generic object helpers, handing them the dispatcher as the per-item reader.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

using Torrinix;
using Torrinix.Actors;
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

namespace Torrinix.Messaging
{
    /// <summary>
    /// Reads <see cref="RequestMessage"/> instances from XML elements.
    /// </summary>
    public static class RequestMessageXmlSerializer
    {

        #region HelperMethods

        /// <summary>
        /// Reads one request message by looking at its "_t" child and passing the whole element to
        /// the reader registered for that tag. The tag is the type's namespace path below "Torrinix"
        /// plus the message name without the "RequestMessage" suffix, so "Graph/Requests/Get"
        /// selects Torrinix.Graph.Requests.GetRequestMessageXmlSerializer. The element passed in is
        /// the message itself, not its parent. A null prefix means "ns" throughout.
        /// </summary>
        public static RequestMessage GetRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The tag is matched by exact, case-sensitive string comparison. A missing "_t" value
            // that comes back as null matches no case and ends in the throw below. When no manager
            // is supplied, a default one bound to the chosen prefix is built for this lookup and
            // handed on to the readers, so their lookups with that prefix resolve too.
            switch (xmlElement.GetStringFromElement("_t", defaultPrefix ?? "ns", nsmgr ??= xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")))
            {
            // Arguments in the switch header are evaluated left to right, so the ??= assignment to
            // nsmgr has happened before GetStringFromElement runs, and that same manager object
            // stays in nsmgr for all the case bodies below. The 15 TorrinixApplications tags start
            // here. Each tag is the reader's namespace with dots turned into slashes and
            // "Torrinix." dropped, plus the short message name, so this tag selects
            // Torrinix.Actors.Applications.TorrinixApplications.Requests.AddCertificateRequestMessageXmlSerializer.
            case "Actors/Applications/TorrinixApplications/Requests/AddCertificate":
                // Each branch passes defaultPrefix ?? "ns" instead of defaultPrefix, so a reader
                // never receives a null prefix even when the caller gave none. It also passes
                // nsmgr, which by now holds the manager chosen in the switch header. A return here
                // only compiles if the reader's result converts implicitly to RequestMessage, so a
                // reader that returned some other type would break the build rather than fail at
                // run time.
                return Torrinix.Actors.Applications.TorrinixApplications.Requests.AddCertificateRequestMessageXmlSerializer.GetAddCertificateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Applications/TorrinixApplications/Requests/AddClientApplication":
                // Every reader is called by its fully qualified name. The using directives import
                // many namespaces that each define a class with the same simple name;
                // AddToRoleRequestMessageXmlSerializer, for one, is called from four of them. An
                // unqualified call would then be an ambiguous reference and would not compile, so
                // new branches need the full namespace path as well.
                return Torrinix.Actors.Applications.TorrinixApplications.Requests.AddClientApplicationRequestMessageXmlSerializer.GetAddClientApplicationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Applications/TorrinixApplications/Requests/AddSelmelixGroup":
                // AddSelmelixGroup appears only under this prefix. A message of this kind sent
                // with another path, such as "Actors/Groups/Requests/AddSelmelixGroup", matches no
                // case and reaches the throw at the end of the method, even though Actors/Groups
                // has the similar AddSelmelix tag.
                return Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSelmelixGroupRequestMessageXmlSerializer.GetAddSelmelixGroupRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // AddDeviceCertificate and AddDevice each occur under three prefixes: here, under
            // Actors/SigningAuthorities/Devices/Selmelix and under Principals/ServicePrincipals.
            // Only the full tag tells the six branches apart. A sender that uses the right short
            // name with the wrong prefix gets a different reader's result, not an error.
            case "Actors/Applications/TorrinixApplications/Requests/AddDeviceCertificate":
                return Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceCertificateRequestMessageXmlSerializer.GetAddDeviceCertificateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Applications/TorrinixApplications/Requests/AddDevice":
                return Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequestMessageXmlSerializer.GetAddDeviceRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Applications/TorrinixApplications/Requests/AddSigningAuthority":
                return Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSigningAuthorityRequestMessageXmlSerializer.GetAddSigningAuthorityRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Applications/TorrinixApplications/Requests/AddSupportCompany":
                return Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequestMessageXmlSerializer.GetAddSupportCompanyRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Applications/TorrinixApplications/Requests/AllocateSigningAuthority":
                return Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessageXmlSerializer.GetAllocateSigningAuthorityRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Applications/TorrinixApplications/Requests/CreateDeviceForSigningAuthority":
                return Torrinix.Actors.Applications.TorrinixApplications.Requests.CreateDeviceForSigningAuthorityRequestMessageXmlSerializer.GetCreateDeviceForSigningAuthorityRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Applications/TorrinixApplications/Requests/CreateSigningAuthorityForPrincipal":
                return Torrinix.Actors.Applications.TorrinixApplications.Requests.CreateSigningAuthorityForPrincipalRequestMessageXmlSerializer.GetCreateSigningAuthorityForPrincipalRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // Reader methods are named Get plus the short message name plus
            // RequestMessageFromElement. A message whose name already starts with Get therefore
            // yields a doubled verb, as in
            // GetGetSigningAuthorityCertificateRequestMessageFromElement here, or GetGetUsers,
            // GetGetTariffs and GetGetWeatherData further down. A new branch has to call its
            // reader by that composed name for the call to resolve.
            case "Actors/Applications/TorrinixApplications/Requests/GetSigningAuthorityCertificate":
                return Torrinix.Actors.Applications.TorrinixApplications.Requests.GetSigningAuthorityCertificateRequestMessageXmlSerializer.GetGetSigningAuthorityCertificateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Applications/TorrinixApplications/Requests/GetUsers":
                return Torrinix.Actors.Applications.TorrinixApplications.Requests.GetUsersRequestMessageXmlSerializer.GetGetUsersRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Applications/TorrinixApplications/Requests/KeepConnectionAlive":
                return Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessageXmlSerializer.GetKeepConnectionAliveRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Applications/TorrinixApplications/Requests/RemoveSigningAuthority":
                return Torrinix.Actors.Applications.TorrinixApplications.Requests.RemoveSigningAuthorityRequestMessageXmlSerializer.GetRemoveSigningAuthorityRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // SetDeviceOwner here, SetOwner under Actors/Devices/Selmelix and
            // HesApplicationInstallationSetOwner under Actors/HesApplications are three unrelated
            // tags with three readers. Whole-string matching means that neither the shared
            // "SetOwner" ending nor the order of the cases affects which of them is chosen.
            case "Actors/Applications/TorrinixApplications/Requests/SetDeviceOwner":
                return Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequestMessageXmlSerializer.GetSetDeviceOwnerRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 4 ClientApplications tags start here. Heartbeat also exists under
            // Actors/Devices/Selmelix/Protocol/OCPP, so the two Heartbeat tags produce objects
            // from two different reader classes. Only the "Applications/ClientApplications" versus
            // "Devices/Selmelix/Protocol/OCPP" segments decide between them.
            case "Actors/Applications/ClientApplications/Requests/Heartbeat":
                return Torrinix.Actors.Applications.ClientApplications.Requests.HeartbeatRequestMessageXmlSerializer.GetHeartbeatRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Applications/ClientApplications/Requests/RegisterClientApplication":
                return Torrinix.Actors.Applications.ClientApplications.Requests.RegisterClientApplicationRequestMessageXmlSerializer.GetRegisterClientApplicationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication":
                return Torrinix.Actors.Applications.ClientApplications.Requests.ReinitializeClientApplicationRequestMessageXmlSerializer.GetReinitializeClientApplicationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // This is one of many reset-style tags, each scoped by its own prefix.
            // ResetSupportCompany, ResetAggregator, ResetTariffManagement, ResetWeatherProvider,
            // ResetWeatherStation, SelmelixReset, SelmelixGrainReset, UserGrainReset and
            // HesApplicationInstallationReset each map to a separate reader. A reset message
            // therefore has to carry the exact tag of the kind it targets.
            case "Actors/Applications/ClientApplications/Requests/ResetClientApplication":
                return Torrinix.Actors.Applications.ClientApplications.Requests.ResetClientApplicationRequestMessageXmlSerializer.GetResetClientApplicationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 6 Companies/Support tags start here. AddToRole and RemoveFromRole in this group
            // share their short names with branches under Actors/Groups, Actors/Requests and
            // Principals/ServicePrincipals, and RemoveFromRole also appears under Actors/Tariffs.
            // The segment after "Actors/" or "Principals/" is what separates them.
            case "Actors/Companies/Support/Requests/AddToRole":
                return Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessageXmlSerializer.GetAddToRoleRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Companies/Support/Requests/ReassignSupportCompanyToSelmelix":
                return Torrinix.Actors.Companies.Support.Requests.ReassignSupportCompanyToSelmelixRequestMessageXmlSerializer.GetReassignSupportCompanyToSelmelixRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Companies/Support/Requests/RemoveFromRole":
                return Torrinix.Actors.Companies.Support.Requests.RemoveFromRoleRequestMessageXmlSerializer.GetRemoveFromRoleRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Companies/Support/Requests/RemoveSupportCompany":
                return Torrinix.Actors.Companies.Support.Requests.RemoveSupportCompanyRequestMessageXmlSerializer.GetRemoveSupportCompanyRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Companies/Support/Requests/ResetSupportCompany":
                return Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessageXmlSerializer.GetResetSupportCompanyRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Companies/Support/Requests/SupportCompanyDevicesUpdated":
                return Torrinix.Actors.Companies.Support.Requests.SupportCompanyDevicesUpdatedRequestMessageXmlSerializer.GetSupportCompanyDevicesUpdatedRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 4 CSIP tags start here. AddSelmelixDevice appears again under Actors/Sites and
            // Actors/Weather/WeatherStation, and RemoveSelmelixDevice appears again under
            // WeatherStation. Each of those paths has its own reader class in its own namespace.
            case "Actors/CSIP/Requests/AddSelmelixDevice":
                return Torrinix.Actors.CSIP.Requests.AddSelmelixDeviceRequestMessageXmlSerializer.GetAddSelmelixDeviceRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/CSIP/Requests/RemoveSelmelixDevice":
                return Torrinix.Actors.CSIP.Requests.RemoveSelmelixDeviceRequestMessageXmlSerializer.GetRemoveSelmelixDeviceRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/CSIP/Requests/ResetAggregator":
                return Torrinix.Actors.CSIP.Requests.ResetAggregatorRequestMessageXmlSerializer.GetResetAggregatorRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/CSIP/Requests/UpdateDeviceConfiguration":
                return Torrinix.Actors.CSIP.Requests.UpdateDeviceConfigurationRequestMessageXmlSerializer.GetUpdateDeviceConfigurationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 13 OCPP tags start here. ChangeAvailabilityGrain and the next tag,
            // ChangeAvailability, are separate labels. Because a C# string switch compares whole
            // values, one being a prefix of the other causes no overlap, and swapping the two
            // cases would not change which reader runs.
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailabilityGrain":
                return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.ChangeAvailabilityGrainRequestMessageXmlSerializer.GetChangeAvailabilityGrainRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailability":
                return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.ChangeAvailabilityRequestMessageXmlSerializer.GetChangeAvailabilityRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/FirmwareStatusNotification":
                return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.FirmwareStatusNotificationRequestMessageXmlSerializer.GetFirmwareStatusNotificationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetControls":
                return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.GetControlsRequestMessageXmlSerializer.GetGetControlsRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // GetLog here and SelmelixGetLog under Actors/Devices/Selmelix are different tags. The
            // same split exists for UpdateFirmware and SelmelixUpdateFirmware, and for
            // FirmwareStatusNotification and SelmelixFirmwareStatusNotification. The OCPP
            // namespace uses the plain names, so a "Selmelix" short name placed under the OCPP
            // path matches nothing.
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetLog":
                return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.GetLogRequestMessageXmlSerializer.GetGetLogRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetVariables":
                return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.GetVariablesRequestMessageXmlSerializer.GetGetVariablesRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/Heartbeat":
                return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.HeartbeatRequestMessageXmlSerializer.GetHeartbeatRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/LogStatusNotification":
                return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.LogStatusNotificationRequestMessageXmlSerializer.GetLogStatusNotificationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // Worked example of the mapping:
            // "Actors/Devices/Selmelix/Protocol/OCPP/Requests/MeterValues" becomes
            // Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests plus
            // MeterValuesRequestMessageXmlSerializer. The method called is
            // GetMeterValuesRequestMessageFromElement.
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/MeterValues":
                return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.MeterValuesRequestMessageXmlSerializer.GetMeterValuesRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/NotifyEvent":
                return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.NotifyEventRequestMessageXmlSerializer.GetNotifyEventRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetDisplayMessage":
                return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.SetDisplayMessageRequestMessageXmlSerializer.GetSetDisplayMessageRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetVariables":
                return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.SetVariablesRequestMessageXmlSerializer.GetSetVariablesRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/UpdateFirmware":
                return Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.UpdateFirmwareRequestMessageXmlSerializer.GetUpdateFirmwareRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 22 Protocol tags start here. Their namespace is one level above OCPP, so the tag
            // has no "OCPP/" segment. For example,
            // "Actors/Devices/Selmelix/Protocol/Requests/SelmelixReset" selects
            // Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixResetRequestMessageXmlSerializer.
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixBootNotification":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixBootNotificationRequestMessageXmlSerializer.GetSelmelixBootNotificationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlCleanData":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixControlCleanDataRequestMessageXmlSerializer.GetSelmelixControlCleanDataRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // SelmelixControlCleanData, SelmelixControlGrain, SelmelixControl and
            // SelmelixControlStatus share one stem. They are four independent labels, and exact
            // matching keeps a "SelmelixControlGrain" tag from ever reaching the SelmelixControl
            // reader. The separate ControlStatusCallback tag under Actors/Devices/Selmelix has
            // another reader again.
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlGrain":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixControlGrainRequestMessageXmlSerializer.GetSelmelixControlGrainRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControl":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixControlRequestMessageXmlSerializer.GetSelmelixControlRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlStatus":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixControlStatusRequestMessageXmlSerializer.GetSelmelixControlStatusRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // SelmelixEvAvailabilityForecastResult, SelmelixLoadForecastResult and
            // SelmelixSolarForecastResult are three result tags in this group, and
            // SelmelixWeatherForecast is a fourth forecast tag here. SelmelixGetForecast,
            // SelmelixGetForecastData and ForecastUpdateNotification live under
            // Actors/Devices/Selmelix/Requests instead, so their tags omit the "Protocol/"
            // segment.
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvAvailabilityForecastResult":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixEvAvailabilityForecastResultRequestMessageXmlSerializer.GetSelmelixEvAvailabilityForecastResultRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvent":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixEventRequestMessageXmlSerializer.GetSelmelixEventRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixFirmwareStatusNotification":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixFirmwareStatusNotificationRequestMessageXmlSerializer.GetSelmelixFirmwareStatusNotificationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixHesApplication":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixHesApplicationRequestMessageXmlSerializer.GetSelmelixHesApplicationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixLoadForecastResult":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixLoadForecastResultRequestMessageXmlSerializer.GetSelmelixLoadForecastResultRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixReset":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixResetRequestMessageXmlSerializer.GetSelmelixResetRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSolarForecastResult":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixSolarForecastResultRequestMessageXmlSerializer.GetSelmelixSolarForecastResultRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // SelmelixStartPhase and SelmelixStopPhase, and SelmelixStartTransaction and
            // SelmelixStopTransaction, are paired tags with separate readers;
            // SelmelixTransactionEvent is another. Transaction tags also exist as AddTransaction
            // and RemoveTransaction under Actors/Devices/Requests and as SelmelixGetTransactions
            // under Actors/Devices/Selmelix/Requests.
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartPhase":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixStartPhaseRequestMessageXmlSerializer.GetSelmelixStartPhaseRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartTransaction":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixStartTransactionRequestMessageXmlSerializer.GetSelmelixStartTransactionRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStatusUpdate":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixStatusUpdateRequestMessageXmlSerializer.GetSelmelixStatusUpdateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopPhase":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixStopPhaseRequestMessageXmlSerializer.GetSelmelixStopPhaseRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopTransaction":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixStopTransactionRequestMessageXmlSerializer.GetSelmelixStopTransactionRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSyncConfig":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixSyncConfigRequestMessageXmlSerializer.GetSelmelixSyncConfigRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTransactionEvent":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixTransactionEventRequestMessageXmlSerializer.GetSelmelixTransactionEventRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTriggerMessage":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixTriggerMessageRequestMessageXmlSerializer.GetSelmelixTriggerMessageRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixUpdateFirmware":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixUpdateFirmwareRequestMessageXmlSerializer.GetSelmelixUpdateFirmwareRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixWeatherForecast":
                return Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixWeatherForecastRequestMessageXmlSerializer.GetSelmelixWeatherForecastRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 41 tags of the largest group start here, with paths
            // "Actors/Devices/Selmelix/Requests/...". Nine of their short names repeat under
            // Actors/Sites: AddAutomaticTranferSwitch, AddElectricVehicle, AddEnergyStorageSystem,
            // AddHomeEnergyMonitor, AddHome, AddHvacDevice, AddSolarPanel, AddTransformer and
            // AddUninterruptiblePowerSupply. Each pair resolves to two different reader classes.
            case "Actors/Devices/Selmelix/Requests/AddAutomaticTranferSwitch":
                return Torrinix.Actors.Devices.Selmelix.Requests.AddAutomaticTranferSwitchRequestMessageXmlSerializer.GetAddAutomaticTranferSwitchRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/AddElectricVehicle":
                return Torrinix.Actors.Devices.Selmelix.Requests.AddElectricVehicleRequestMessageXmlSerializer.GetAddElectricVehicleRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/AddEnergyStorageSystem":
                return Torrinix.Actors.Devices.Selmelix.Requests.AddEnergyStorageSystemRequestMessageXmlSerializer.GetAddEnergyStorageSystemRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // AddHesAppInstallation, GetHesAppInstallation, RemoveHesAppInstallation,
            // SuspendHesAppInstallation, UninstallHesAppInstallation and UpdateHesAppInstallation
            // form one family in this group. These tags spell "HesApp" while the
            // Actors/HesApplications group spells "HesApplication". A tag must use the exact
            // spelling of its case, because no normalisation happens before the comparison.
            case "Actors/Devices/Selmelix/Requests/AddHesAppInstallation":
                return Torrinix.Actors.Devices.Selmelix.Requests.AddHesAppInstallationRequestMessageXmlSerializer.GetAddHesAppInstallationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/AddHomeEnergyMonitor":
                return Torrinix.Actors.Devices.Selmelix.Requests.AddHomeEnergyMonitorRequestMessageXmlSerializer.GetAddHomeEnergyMonitorRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // AddHome and AddHomeEnergyMonitor, just above, differ only by a suffix. The
            // whole-string comparison keeps them apart regardless of the order in which they are
            // listed.
            case "Actors/Devices/Selmelix/Requests/AddHome":
                return Torrinix.Actors.Devices.Selmelix.Requests.AddHomeRequestMessageXmlSerializer.GetAddHomeRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/AddHvacDevice":
                return Torrinix.Actors.Devices.Selmelix.Requests.AddHvacDeviceRequestMessageXmlSerializer.GetAddHvacDeviceRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/AddSolarPanel":
                return Torrinix.Actors.Devices.Selmelix.Requests.AddSolarPanelRequestMessageXmlSerializer.GetAddSolarPanelRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/AddTransformer":
                return Torrinix.Actors.Devices.Selmelix.Requests.AddTransformerRequestMessageXmlSerializer.GetAddTransformerRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/AddUninterruptiblePowerSupply":
                return Torrinix.Actors.Devices.Selmelix.Requests.AddUninterruptiblePowerSupplyRequestMessageXmlSerializer.GetAddUninterruptiblePowerSupplyRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // AlterDigitalTwinState here and GetDigitalTwinState further down read and change the
            // same named state through two readers. SelmelixAlterGridState is a separate
            // alter-style tag in the same group.
            case "Actors/Devices/Selmelix/Requests/AlterDigitalTwinState":
                return Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessageXmlSerializer.GetAlterDigitalTwinStateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/ControlStatusCallback":
                return Torrinix.Actors.Devices.Selmelix.Requests.ControlStatusCallbackRequestMessageXmlSerializer.GetControlStatusCallbackRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The three activity-log tags put the verb last (SelmelixActivityLogAdd,
            // SelmelixActivityLogDelete, SelmelixActivityLogGet), unlike most tags, which put it
            // first. A sender has to use this order, because "SelmelixAddActivityLog" would match
            // nothing.
            case "Actors/Devices/Selmelix/Requests/SelmelixActivityLogAdd":
                return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixActivityLogAddRequestMessageXmlSerializer.GetSelmelixActivityLogAddRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/SelmelixActivityLogDelete":
                return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixActivityLogDeleteRequestMessageXmlSerializer.GetSelmelixActivityLogDeleteRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/SelmelixActivityLogGet":
                return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixActivityLogGetRequestMessageXmlSerializer.GetSelmelixActivityLogGetRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/SelmelixAlterGridState":
                return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixAlterGridStateRequestMessageXmlSerializer.GetSelmelixAlterGridStateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/SelmelixCompositeSchedule":
                return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixCompositeScheduleRequestMessageXmlSerializer.GetSelmelixCompositeScheduleRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/SelmelixDataUri":
                return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixDataUriRequestMessageXmlSerializer.GetSelmelixDataUriRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/SelmelixGetEvents":
                return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetEventsRequestMessageXmlSerializer.GetSelmelixGetEventsRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // SelmelixGetForecastData and the next tag, SelmelixGetForecast, overlap in their
            // leading text. As with the other stem pairs, only an exact match selects a branch, so
            // neither can catch the other's messages.
            case "Actors/Devices/Selmelix/Requests/SelmelixGetForecastData":
                return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastDataRequestMessageXmlSerializer.GetSelmelixGetForecastDataRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/SelmelixGetForecast":
                return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastRequestMessageXmlSerializer.GetSelmelixGetForecastRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/SelmelixGetHistoricalData":
                return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetHistoricalDataRequestMessageXmlSerializer.GetSelmelixGetHistoricalDataRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/SelmelixGetLog":
                return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetLogRequestMessageXmlSerializer.GetSelmelixGetLogRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // SelmelixGet is the shortest of the SelmelixGet tags. Tags such as SelmelixGetEvents
            // or SelmelixGetLog never land here, because the switch has no prefix or pattern
            // matching.
            case "Actors/Devices/Selmelix/Requests/SelmelixGet":
                return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetRequestMessageXmlSerializer.GetSelmelixGetRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/SelmelixGetTransactions":
                return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetTransactionsRequestMessageXmlSerializer.GetSelmelixGetTransactionsRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/SelmelixGrainReset":
                return Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGrainResetRequestMessageXmlSerializer.GetSelmelixGrainResetRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // DeviceDetails, DeviceTelemetry, FirmwareList, FirmwareUpdateInstallationDate,
            // FirmwareUpload, ForecastUpdateNotification and OwnerInfo carry no "Selmelix" in
            // their short names. Their full tags still need the
            // "Actors/Devices/Selmelix/Requests/" path to reach these readers.
            case "Actors/Devices/Selmelix/Requests/DeviceDetails":
                return Torrinix.Actors.Devices.Selmelix.Requests.DeviceDetailsRequestMessageXmlSerializer.GetDeviceDetailsRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/DeviceTelemetry":
                return Torrinix.Actors.Devices.Selmelix.Requests.DeviceTelemetryRequestMessageXmlSerializer.GetDeviceTelemetryRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/FirmwareList":
                return Torrinix.Actors.Devices.Selmelix.Requests.FirmwareListRequestMessageXmlSerializer.GetFirmwareListRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/FirmwareUpdateInstallationDate":
                return Torrinix.Actors.Devices.Selmelix.Requests.FirmwareUpdateInstallationDateRequestMessageXmlSerializer.GetFirmwareUpdateInstallationDateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/FirmwareUpload":
                return Torrinix.Actors.Devices.Selmelix.Requests.FirmwareUploadRequestMessageXmlSerializer.GetFirmwareUploadRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/ForecastUpdateNotification":
                return Torrinix.Actors.Devices.Selmelix.Requests.ForecastUpdateNotificationRequestMessageXmlSerializer.GetForecastUpdateNotificationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/GetDigitalTwinState":
                return Torrinix.Actors.Devices.Selmelix.Requests.GetDigitalTwinStateRequestMessageXmlSerializer.GetGetDigitalTwinStateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/GetHesAppInstallation":
                return Torrinix.Actors.Devices.Selmelix.Requests.GetHesAppInstallationRequestMessageXmlSerializer.GetGetHesAppInstallationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/OwnerInfo":
                return Torrinix.Actors.Devices.Selmelix.Requests.OwnerInfoRequestMessageXmlSerializer.GetOwnerInfoRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/RemoveHesAppInstallation":
                return Torrinix.Actors.Devices.Selmelix.Requests.RemoveHesAppInstallationRequestMessageXmlSerializer.GetRemoveHesAppInstallationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // SetConfigurationGrain here and SetConfiguration under Actors/Devices/Requests are
            // different tags. The same applies to GetConfiguration there versus anything in this
            // group, so a configuration message has to carry the path of the namespace whose
            // reader should parse it.
            case "Actors/Devices/Selmelix/Requests/SetConfigurationGrain":
                return Torrinix.Actors.Devices.Selmelix.Requests.SetConfigurationGrainRequestMessageXmlSerializer.GetSetConfigurationGrainRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/SetOwner":
                return Torrinix.Actors.Devices.Selmelix.Requests.SetOwnerRequestMessageXmlSerializer.GetSetOwnerRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/SuspendHesAppInstallation":
                return Torrinix.Actors.Devices.Selmelix.Requests.SuspendHesAppInstallationRequestMessageXmlSerializer.GetSuspendHesAppInstallationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/UninstallHesAppInstallation":
                return Torrinix.Actors.Devices.Selmelix.Requests.UninstallHesAppInstallationRequestMessageXmlSerializer.GetUninstallHesAppInstallationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Selmelix/Requests/UpdateHesAppInstallation":
                return Torrinix.Actors.Devices.Selmelix.Requests.UpdateHesAppInstallationRequestMessageXmlSerializer.GetUpdateHesAppInstallationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // This group holds a single tag. Its namespace is a sibling of Selmelix under
            // Actors/Devices, so the tag has "ElectricVehicles" where the Selmelix groups have
            // "Selmelix". Other electric-vehicle tags sit under Actors/Devices/Selmelix and
            // Actors/Sites.
            case "Actors/Devices/ElectricVehicles/Requests/SetElectricVehicleState":
                return Torrinix.Actors.Devices.ElectricVehicles.Requests.SetElectricVehicleStateRequestMessageXmlSerializer.GetSetElectricVehicleStateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // Devices/Requests/AddCertificate has the same short name as the TorrinixApplications
            // and Authentication/Certificates variants. Each path resolves to its own type.
            case "Actors/Devices/Requests/AddCertificate":
                // The 6 Devices/Requests tags start here, one namespace level above the Selmelix
                // groups, so their paths have no device-kind segment.
                // "Actors/Devices/Requests/AddTransaction", for example, selects
                // Torrinix.Actors.Devices.Requests.AddTransactionRequestMessageXmlSerializer.
                return Torrinix.Actors.Devices.Requests.AddCertificateRequestMessageXmlSerializer.GetAddCertificateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Requests/AddTransaction":
                return Torrinix.Actors.Devices.Requests.AddTransactionRequestMessageXmlSerializer.GetAddTransactionRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // DeviceEcho here and GrainEcho under Actors/Requests are two echo tags with separate
            // readers. Which one a sender uses decides which message type comes back from this
            // dispatcher.
            case "Actors/Devices/Requests/DeviceEcho":
                return Torrinix.Actors.Devices.Requests.DeviceEchoRequestMessageXmlSerializer.GetDeviceEchoRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Requests/GetConfiguration":
                return Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessageXmlSerializer.GetGetConfigurationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Requests/RemoveTransaction":
                return Torrinix.Actors.Devices.Requests.RemoveTransactionRequestMessageXmlSerializer.GetRemoveTransactionRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Devices/Requests/SetConfiguration":
                return Torrinix.Actors.Devices.Requests.SetConfigurationRequestMessageXmlSerializer.GetSetConfigurationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 6 Actors/Groups tags start here. AddSelmelix also exists under Actors/Sites,
            // while RemoveSelmelix exists only here. These tags are unrelated to the
            // Principals/Groups membership tags further down, because the first path segment
            // differs.
            case "Actors/Groups/Requests/AddSelmelix":
                return Torrinix.Actors.Groups.Requests.AddSelmelixRequestMessageXmlSerializer.GetAddSelmelixRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Groups/Requests/AddToRole":
                return Torrinix.Actors.Groups.Requests.AddToRoleRequestMessageXmlSerializer.GetAddToRoleRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Groups/Requests/RemoveSelmelix":
                return Torrinix.Actors.Groups.Requests.RemoveSelmelixRequestMessageXmlSerializer.GetRemoveSelmelixRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Groups/Requests/RemoveFromRole":
                return Torrinix.Actors.Groups.Requests.RemoveFromRoleRequestMessageXmlSerializer.GetRemoveFromRoleRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Groups/Requests/RemoveGroup":
                return Torrinix.Actors.Groups.Requests.RemoveGroupRequestMessageXmlSerializer.GetRemoveGroupRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Groups/Requests/UpdateGroup":
                return Torrinix.Actors.Groups.Requests.UpdateGroupRequestMessageXmlSerializer.GetUpdateGroupRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 12 HesApplications tags start here. AddHesApplication, AddHesApplicationVersion
            // and AddHesApplicationVersionDependency share a growing stem, and the bare
            // HesApplication tag is the shortest of them all. Each one still needs its exact
            // string to be chosen.
            case "Actors/HesApplications/Requests/AddHesApplication":
                return Torrinix.Actors.HesApplications.Requests.AddHesApplicationRequestMessageXmlSerializer.GetAddHesApplicationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/HesApplications/Requests/AddHesApplicationVersionDependency":
                return Torrinix.Actors.HesApplications.Requests.AddHesApplicationVersionDependencyRequestMessageXmlSerializer.GetAddHesApplicationVersionDependencyRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/HesApplications/Requests/AddHesApplicationVersion":
                return Torrinix.Actors.HesApplications.Requests.AddHesApplicationVersionRequestMessageXmlSerializer.GetAddHesApplicationVersionRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // HesApplicationInstallationReset and HesApplicationInstallationSetOwner belong to
            // this namespace. The per-device installation tags spelled with "HesApp" belong to
            // Actors/Devices/Selmelix/Requests, so an installation message has two possible paths,
            // and each path leads to its own reader.
            case "Actors/HesApplications/Requests/HesApplicationInstallationReset":
                return Torrinix.Actors.HesApplications.Requests.HesApplicationInstallationResetRequestMessageXmlSerializer.GetHesApplicationInstallationResetRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/HesApplications/Requests/HesApplicationInstallationSetOwner":
                return Torrinix.Actors.HesApplications.Requests.HesApplicationInstallationSetOwnerRequestMessageXmlSerializer.GetHesApplicationInstallationSetOwnerRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/HesApplications/Requests/HesApplication":
                return Torrinix.Actors.HesApplications.Requests.HesApplicationRequestMessageXmlSerializer.GetHesApplicationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/HesApplications/Requests/HesApplicationSetEnrollmentState":
                return Torrinix.Actors.HesApplications.Requests.HesApplicationSetEnrollmentStateRequestMessageXmlSerializer.GetHesApplicationSetEnrollmentStateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/HesApplications/Requests/RemoveHesApplication":
                return Torrinix.Actors.HesApplications.Requests.RemoveHesApplicationRequestMessageXmlSerializer.GetRemoveHesApplicationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/HesApplications/Requests/RemoveHesApplicationVersionDependency":
                return Torrinix.Actors.HesApplications.Requests.RemoveHesApplicationVersionDependencyRequestMessageXmlSerializer.GetRemoveHesApplicationVersionDependencyRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/HesApplications/Requests/RemoveHesApplicationVersion":
                return Torrinix.Actors.HesApplications.Requests.RemoveHesApplicationVersionRequestMessageXmlSerializer.GetRemoveHesApplicationVersionRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/HesApplications/Requests/UpdateHesApplication":
                return Torrinix.Actors.HesApplications.Requests.UpdateHesApplicationRequestMessageXmlSerializer.GetUpdateHesApplicationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/HesApplications/Requests/UpdateHesApplicationVersion":
                return Torrinix.Actors.HesApplications.Requests.UpdateHesApplicationVersionRequestMessageXmlSerializer.GetUpdateHesApplicationVersionRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 7 Actors/Requests tags start here. Their path sits directly under "Actors/" with
            // no actor kind, which makes them distinct from the AddToRole and RemoveFromRole tags
            // that carry a Companies/Support, Groups, Tariffs or ServicePrincipals segment.
            case "Actors/Requests/AddToRole":
                return Torrinix.Actors.Requests.AddToRoleRequestMessageXmlSerializer.GetAddToRoleRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // CleanGrainResources and SoftDeleteGrain are grain-level tags in this group.
            // SelmelixControlCleanData and SelmelixGrainReset, under the Selmelix namespaces, have
            // their own readers and are not reached through these two.
            case "Actors/Requests/CleanGrainResources":
                return Torrinix.Actors.Requests.CleanGrainResourcesRequestMessageXmlSerializer.GetCleanGrainResourcesRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Requests/GetScopes":
                return Torrinix.Actors.Requests.GetScopesRequestMessageXmlSerializer.GetGetScopesRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Requests/GrainEcho":
                return Torrinix.Actors.Requests.GrainEchoRequestMessageXmlSerializer.GetGrainEchoRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Requests/RemoveFromRole":
                return Torrinix.Actors.Requests.RemoveFromRoleRequestMessageXmlSerializer.GetRemoveFromRoleRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Requests/SoftDeleteGrain":
                return Torrinix.Actors.Requests.SoftDeleteGrainRequestMessageXmlSerializer.GetSoftDeleteGrainRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Requests/TimeSeries":
                return Torrinix.Actors.Requests.TimeSeriesRequestMessageXmlSerializer.GetTimeSeriesRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 3 SigningAuthorities tags have the longest prefix in the switch, with four
            // namespace segments between "Actors" and "Requests". The reader for this tag is
            // Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.AddDeviceCertificateRequestMessageXmlSerializer.
            case "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDeviceCertificate":
                return Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.AddDeviceCertificateRequestMessageXmlSerializer.GetAddDeviceCertificateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDevice":
                return Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.AddDeviceRequestMessageXmlSerializer.GetAddDeviceRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/SigningAuthorities/Devices/Selmelix/Requests/AllocateSelmelix":
                return Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.AllocateSelmelixRequestMessageXmlSerializer.GetAllocateSelmelixRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 19 Actors/Sites tags start here. Nine of them mirror Add tags under
            // Actors/Devices/Selmelix, and AddSelmelixDevice mirrors the CSIP and WeatherStation
            // tags. The "Sites" segment decides which reader parses the element.
            case "Actors/Sites/Requests/AddAutomaticTranferSwitch":
                return Torrinix.Actors.Sites.Requests.AddAutomaticTranferSwitchRequestMessageXmlSerializer.GetAddAutomaticTranferSwitchRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Sites/Requests/AddSelmelixDevice":
                return Torrinix.Actors.Sites.Requests.AddSelmelixDeviceRequestMessageXmlSerializer.GetAddSelmelixDeviceRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // AddSelmelix and the AddSelmelixDevice tag just above both live in this group. They
            // are matched independently, so reordering these two cases has no effect.
            case "Actors/Sites/Requests/AddSelmelix":
                return Torrinix.Actors.Sites.Requests.AddSelmelixRequestMessageXmlSerializer.GetAddSelmelixRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Sites/Requests/AddElectricVehicle":
                return Torrinix.Actors.Sites.Requests.AddElectricVehicleRequestMessageXmlSerializer.GetAddElectricVehicleRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Sites/Requests/AddEnergyStorageSystem":
                return Torrinix.Actors.Sites.Requests.AddEnergyStorageSystemRequestMessageXmlSerializer.GetAddEnergyStorageSystemRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Sites/Requests/AddHomeEnergyMonitor":
                return Torrinix.Actors.Sites.Requests.AddHomeEnergyMonitorRequestMessageXmlSerializer.GetAddHomeEnergyMonitorRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Sites/Requests/AddHome":
                return Torrinix.Actors.Sites.Requests.AddHomeRequestMessageXmlSerializer.GetAddHomeRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Sites/Requests/AddHvacDevice":
                return Torrinix.Actors.Sites.Requests.AddHvacDeviceRequestMessageXmlSerializer.GetAddHvacDeviceRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Sites/Requests/AddSolarPanel":
                return Torrinix.Actors.Sites.Requests.AddSolarPanelRequestMessageXmlSerializer.GetAddSolarPanelRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Sites/Requests/AddTransformer":
                return Torrinix.Actors.Sites.Requests.AddTransformerRequestMessageXmlSerializer.GetAddTransformerRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Sites/Requests/AddUninterruptiblePowerSupply":
                return Torrinix.Actors.Sites.Requests.AddUninterruptiblePowerSupplyRequestMessageXmlSerializer.GetAddUninterruptiblePowerSupplyRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // AddUtilityContract appears here and under Actors/Utilities, while
            // RemoveUtilityContract appears only here. An
            // "Actors/Utilities/Requests/RemoveUtilityContract" tag would therefore fall through
            // to the throw.
            case "Actors/Sites/Requests/AddUtilityContract":
                return Torrinix.Actors.Sites.Requests.AddUtilityContractRequestMessageXmlSerializer.GetAddUtilityContractRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // AssignTechnician and RevokeTechnician, further down, are the two technician tags,
            // and both are matched only under the Sites path.
            case "Actors/Sites/Requests/AssignTechnician":
                return Torrinix.Actors.Sites.Requests.AssignTechnicianRequestMessageXmlSerializer.GetAssignTechnicianRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // ElectricVehicleConfiguration, AddElectricVehicle and RemoveElectricVehicle all live
            // in this group. SetElectricVehicleState lives under Actors/Devices/ElectricVehicles,
            // so each electric-vehicle message type has its own path.
            case "Actors/Sites/Requests/ElectricVehicleConfiguration":
                return Torrinix.Actors.Sites.Requests.ElectricVehicleConfigurationRequestMessageXmlSerializer.GetElectricVehicleConfigurationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Sites/Requests/RemoveEdgeDevice":
                return Torrinix.Actors.Sites.Requests.RemoveEdgeDeviceRequestMessageXmlSerializer.GetRemoveEdgeDeviceRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Sites/Requests/RemoveElectricVehicle":
                return Torrinix.Actors.Sites.Requests.RemoveElectricVehicleRequestMessageXmlSerializer.GetRemoveElectricVehicleRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Sites/Requests/RemoveSolarPanel":
                return Torrinix.Actors.Sites.Requests.RemoveSolarPanelRequestMessageXmlSerializer.GetRemoveSolarPanelRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Sites/Requests/RemoveUtilityContract":
                return Torrinix.Actors.Sites.Requests.RemoveUtilityContractRequestMessageXmlSerializer.GetRemoveUtilityContractRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Sites/Requests/RevokeTechnician":
                return Torrinix.Actors.Sites.Requests.RevokeTechnicianRequestMessageXmlSerializer.GetRevokeTechnicianRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 7 Tariffs tags start here. The group has RemoveFromRole but no AddToRole, so
            // "Actors/Tariffs/Requests/AddToRole" matches no case and ends in the exception below.
            case "Actors/Tariffs/Requests/AddTariff":
                return Torrinix.Actors.Tariffs.Requests.AddTariffRequestMessageXmlSerializer.GetAddTariffRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Tariffs/Requests/DecommissionTariff":
                return Torrinix.Actors.Tariffs.Requests.DecommissionTariffRequestMessageXmlSerializer.GetDecommissionTariffRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Tariffs/Requests/GetTariffs":
                return Torrinix.Actors.Tariffs.Requests.GetTariffsRequestMessageXmlSerializer.GetGetTariffsRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Tariffs/Requests/RemoveFromRole":
                return Torrinix.Actors.Tariffs.Requests.RemoveFromRoleRequestMessageXmlSerializer.GetRemoveFromRoleRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Tariffs/Requests/RemoveTariffManagement":
                return Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessageXmlSerializer.GetRemoveTariffManagementRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Tariffs/Requests/ResetTariffManagement":
                return Torrinix.Actors.Tariffs.Requests.ResetTariffManagementRequestMessageXmlSerializer.GetResetTariffManagementRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Tariffs/Requests/UpdateTariff":
                return Torrinix.Actors.Tariffs.Requests.UpdateTariffRequestMessageXmlSerializer.GetUpdateTariffRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 2 Utilities tags start here. AddCSIPAggregator is handled here, while
            // ResetAggregator is handled under Actors/CSIP, so the two aggregator messages take
            // different paths.
            case "Actors/Utilities/Requests/AddCSIPAggregator":
                return Torrinix.Actors.Utilities.Requests.AddCSIPAggregatorRequestMessageXmlSerializer.GetAddCSIPAggregatorRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Utilities/Requests/AddUtilityContract":
                return Torrinix.Actors.Utilities.Requests.AddUtilityContractRequestMessageXmlSerializer.GetAddUtilityContractRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 5 WeatherProvider tags start here. GetNearestStations and GetWeatherData follow
            // the doubled-verb naming rule for their readers, and the three WeatherStation tags
            // that follow have a separate namespace with its own reader classes.
            case "Actors/Weather/WeatherProvider/Requests/AddWeatherStation":
                return Torrinix.Actors.Weather.WeatherProvider.Requests.AddWeatherStationRequestMessageXmlSerializer.GetAddWeatherStationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Weather/WeatherProvider/Requests/GetNearestStations":
                return Torrinix.Actors.Weather.WeatherProvider.Requests.GetNearestStationsRequestMessageXmlSerializer.GetGetNearestStationsRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Weather/WeatherProvider/Requests/GetWeatherData":
                return Torrinix.Actors.Weather.WeatherProvider.Requests.GetWeatherDataRequestMessageXmlSerializer.GetGetWeatherDataRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Weather/WeatherProvider/Requests/RemoveWeatherStation":
                return Torrinix.Actors.Weather.WeatherProvider.Requests.RemoveWeatherStationRequestMessageXmlSerializer.GetRemoveWeatherStationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Weather/WeatherProvider/Requests/ResetWeatherProvider":
                return Torrinix.Actors.Weather.WeatherProvider.Requests.ResetWeatherProviderRequestMessageXmlSerializer.GetResetWeatherProviderRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 3 WeatherStation tags start here. Their AddSelmelixDevice and
            // RemoveSelmelixDevice have the same short names as the CSIP tags and resolve to
            // classes in Torrinix.Actors.Weather.WeatherStation.Requests.
            case "Actors/Weather/WeatherStation/Requests/AddSelmelixDevice":
                return Torrinix.Actors.Weather.WeatherStation.Requests.AddSelmelixDeviceRequestMessageXmlSerializer.GetAddSelmelixDeviceRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Weather/WeatherStation/Requests/RemoveSelmelixDevice":
                return Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessageXmlSerializer.GetRemoveSelmelixDeviceRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Actors/Weather/WeatherStation/Requests/ResetWeatherStation":
                return Torrinix.Actors.Weather.WeatherStation.Requests.ResetWeatherStationRequestMessageXmlSerializer.GetResetWeatherStationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // This is the only tag whose path starts with "Authentication/". It maps to
            // Torrinix.Authentication.Certificates.Requests, separate from the two Actors
            // namespaces that also have an AddCertificate reader.
            case "Authentication/Certificates/Requests/AddCertificate":
                return Torrinix.Authentication.Certificates.Requests.AddCertificateRequestMessageXmlSerializer.GetAddCertificateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The Graph tags start at "Graph/", not "Actors/", because the path mirrors the
            // namespace below "Torrinix".
            case "Graph/Requests/Connect":
                // The 12 Graph tags start here. Connect and Disconnect, and Get, Post, Put, Patch
                // and Delete, are each separate labels with their own readers.
                return Torrinix.Graph.Requests.ConnectRequestMessageXmlSerializer.GetConnectRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Graph/Requests/Delete":
                return Torrinix.Graph.Requests.DeleteRequestMessageXmlSerializer.GetDeleteRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Graph/Requests/Disconnect":
                return Torrinix.Graph.Requests.DisconnectRequestMessageXmlSerializer.GetDisconnectRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Graph/Requests/Exists":
                return Torrinix.Graph.Requests.ExistsRequestMessageXmlSerializer.GetExistsRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // Get, GetStream and SubscribeToStream are three separate tags in this group.
            // "Graph/Requests/Get" matches only that exact text, so a GetStream message is never
            // read by the Get reader.
            case "Graph/Requests/Get":
                return Torrinix.Graph.Requests.GetRequestMessageXmlSerializer.GetGetRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Graph/Requests/GetStream":
                return Torrinix.Graph.Requests.GetStreamRequestMessageXmlSerializer.GetGetStreamRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Graph/Requests/Patch":
                return Torrinix.Graph.Requests.PatchRequestMessageXmlSerializer.GetPatchRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Graph/Requests/Post":
                return Torrinix.Graph.Requests.PostRequestMessageXmlSerializer.GetPostRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Graph/Requests/Put":
                return Torrinix.Graph.Requests.PutRequestMessageXmlSerializer.GetPutRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Graph/Requests/Query":
                return Torrinix.Graph.Requests.QueryRequestMessageXmlSerializer.GetQueryRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Graph/Requests/SubscribeToStream":
                return Torrinix.Graph.Requests.SubscribeToStreamRequestMessageXmlSerializer.GetSubscribeToStreamRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Graph/Requests/UpdateVertex":
                return Torrinix.Graph.Requests.UpdateVertexRequestMessageXmlSerializer.GetUpdateVertexRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 3 Principals/Groups tags start here. They share no short name with
            // Actors/Groups, and the leading "Principals/" segment keeps the two group namespaces
            // apart.
            case "Principals/Groups/Requests/AddGroupMember":
                return Torrinix.Principals.Groups.Requests.AddGroupMemberRequestMessageXmlSerializer.GetAddGroupMemberRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/Groups/Requests/AddUserMember":
                return Torrinix.Principals.Groups.Requests.AddUserMemberRequestMessageXmlSerializer.GetAddUserMemberRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/Groups/Requests/RemoveMember":
                return Torrinix.Principals.Groups.Requests.RemoveMemberRequestMessageXmlSerializer.GetRemoveMemberRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 12 ServicePrincipals tags start here. They include AddB2CUser, GetB2CUserProfile
            // and UpdateB2CUserProfile, and they repeat AddDevice, AddDeviceCertificate, AddToRole
            // and RemoveFromRole from other namespaces, each pair ending at two different classes.
            case "Principals/ServicePrincipals/Requests/AddB2CUser":
                return Torrinix.Principals.ServicePrincipals.Requests.AddB2CUserRequestMessageXmlSerializer.GetAddB2CUserRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/ServicePrincipals/Requests/AddDeviceCertificate":
                return Torrinix.Principals.ServicePrincipals.Requests.AddDeviceCertificateRequestMessageXmlSerializer.GetAddDeviceCertificateRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/ServicePrincipals/Requests/AddDevice":
                return Torrinix.Principals.ServicePrincipals.Requests.AddDeviceRequestMessageXmlSerializer.GetAddDeviceRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/ServicePrincipals/Requests/AddToRole":
                return Torrinix.Principals.ServicePrincipals.Requests.AddToRoleRequestMessageXmlSerializer.GetAddToRoleRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // ApplicationSynchronization, PrincipalRoleSynchronization, RoleSynchronization and
            // SynchronizeUser are separate tags. RoleSynchronization is the tail of
            // PrincipalRoleSynchronization, but the whole-string comparison still sends each to
            // its own reader.
            case "Principals/ServicePrincipals/Requests/ApplicationSynchronization":
                return Torrinix.Principals.ServicePrincipals.Requests.ApplicationSynchronizationRequestMessageXmlSerializer.GetApplicationSynchronizationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/ServicePrincipals/Requests/GetB2CUserProfile":
                return Torrinix.Principals.ServicePrincipals.Requests.GetB2CUserProfileRequestMessageXmlSerializer.GetGetB2CUserProfileRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/ServicePrincipals/Requests/PrincipalRoleSynchronization":
                return Torrinix.Principals.ServicePrincipals.Requests.PrincipalRoleSynchronizationRequestMessageXmlSerializer.GetPrincipalRoleSynchronizationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/ServicePrincipals/Requests/RemoveFromRole":
                return Torrinix.Principals.ServicePrincipals.Requests.RemoveFromRoleRequestMessageXmlSerializer.GetRemoveFromRoleRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/ServicePrincipals/Requests/RoleSynchronization":
                return Torrinix.Principals.ServicePrincipals.Requests.RoleSynchronizationRequestMessageXmlSerializer.GetRoleSynchronizationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/ServicePrincipals/Requests/SynchronizeUser":
                return Torrinix.Principals.ServicePrincipals.Requests.SynchronizeUserRequestMessageXmlSerializer.GetSynchronizeUserRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/ServicePrincipals/Requests/UpdateB2CUserProfile":
                return Torrinix.Principals.ServicePrincipals.Requests.UpdateB2CUserProfileRequestMessageXmlSerializer.GetUpdateB2CUserProfileRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // UpdateUserSelmelixProfile exists both here and under Principals/Users. The two tags
            // differ only in the "ServicePrincipals" versus "Users" segment and resolve to two
            // classes.
            case "Principals/ServicePrincipals/Requests/UpdateUserSelmelixProfile":
                return Torrinix.Principals.ServicePrincipals.Requests.UpdateUserSelmelixProfileRequestMessageXmlSerializer.GetUpdateUserSelmelixProfileRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // The 12 Principals/Users tags start here. GetUserSelmelixProfile and GetUserProfile,
            // and UpdateUserSelmelixProfile and UpdateUserProfile, are distinct pairs.
            // SyncUserSelmelixProfile and UserGrainReset belong only to this group.
            case "Principals/Users/Requests/AssociateDevice":
                return Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessageXmlSerializer.GetAssociateDeviceRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/Users/Requests/GetUserSelmelixProfile":
                return Torrinix.Principals.Users.Requests.GetUserSelmelixProfileRequestMessageXmlSerializer.GetGetUserSelmelixProfileRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/Users/Requests/GetUserProfile":
                return Torrinix.Principals.Users.Requests.GetUserProfileRequestMessageXmlSerializer.GetGetUserProfileRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/Users/Requests/ResubscribeUserDeviceNotification":
                return Torrinix.Principals.Users.Requests.ResubscribeUserDeviceNotificationRequestMessageXmlSerializer.GetResubscribeUserDeviceNotificationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/Users/Requests/SyncUserSelmelixProfile":
                return Torrinix.Principals.Users.Requests.SyncUserSelmelixProfileRequestMessageXmlSerializer.GetSyncUserSelmelixProfileRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/Users/Requests/UpdateUserSelmelixProfile":
                return Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileRequestMessageXmlSerializer.GetUpdateUserSelmelixProfileRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/Users/Requests/UpdateUserProfile":
                return Torrinix.Principals.Users.Requests.UpdateUserProfileRequestMessageXmlSerializer.GetUpdateUserProfileRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/Users/Requests/UserGrainReset":
                return Torrinix.Principals.Users.Requests.UserGrainResetRequestMessageXmlSerializer.GetUserGrainResetRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            // UserPushNotificationConfig, UserPushNotificationRegistration, UserPushNotification
            // and UserPushNotificationUnregister share one stem and are four independent labels.
            // This is the last group in the switch, and a tag that matches none of the cases above
            // falls out of the switch to the throw.
            case "Principals/Users/Requests/UserPushNotificationConfig":
                return Torrinix.Principals.Users.Requests.UserPushNotificationConfigRequestMessageXmlSerializer.GetUserPushNotificationConfigRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/Users/Requests/UserPushNotificationRegistration":
                return Torrinix.Principals.Users.Requests.UserPushNotificationRegistrationRequestMessageXmlSerializer.GetUserPushNotificationRegistrationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/Users/Requests/UserPushNotification":
                return Torrinix.Principals.Users.Requests.UserPushNotificationRequestMessageXmlSerializer.GetUserPushNotificationRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            case "Principals/Users/Requests/UserPushNotificationUnregister":
                return Torrinix.Principals.Users.Requests.UserPushNotificationUnregisterRequestMessageXmlSerializer.GetUserPushNotificationUnregisterRequestMessageFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
            }
            // This line is reached only when no case returned. The "_t" text is read a second time
            // so it can be quoted in the message. nsmgr still holds the manager that ??= stored in
            // the switch header, so the fallback on the right of ?? is evaluated only if that
            // stored value was null. The exception type is System.Text.Json.JsonException, so a
            // caller that wants to handle an unknown tag on this XML path has to catch that type.
            throw new System.Text.Json.JsonException($"Invalid virtual discriminator: '{xmlElement.GetStringFromElement("_t", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'.");
        }

        /// <summary>
        /// Reads the message stored under the child element named propertyName, using the
        /// dispatcher above on that child. When no manager is given, the default one binds the
        /// chosen prefix ("ns" when null) to the "urn:ieee:std:2030.5:ns" schema namespace, so
        /// lookups with that prefix resolve in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RequestMessage GetRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetRequestMessageFromElement);

        /// <summary>
        /// Same as the overload above, but goes through TryGetObjectFromElement for a child that
        /// may be absent. The default manager again binds the chosen prefix to the
        /// "urn:ieee:std:2030.5:ns" schema namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RequestMessage TryGetRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
             => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetRequestMessageFromElement);

        /// <summary>
        /// Reads a list of messages stored under propertyName. The item reader handed to
        /// GetObjectArrayFromElement is the tag dispatcher above, so each element it passes on is
        /// routed by its own "_t" tag. A list can therefore hold mixed message types, and an item
        /// with an unknown tag raises the dispatcher's exception. When nsmgr is null, the manager
        /// built here binds the prefix to "urn:ieee:std:2030.5:ns", whereas the dispatcher's own
        /// fallback passes no defaultNamespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RequestMessage> GetRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetRequestMessageFromElement);

        /// <summary>
        /// List counterpart of TryGetRequestMessageFromElement. It differs from the method above
        /// only in calling TryGetObjectArrayFromElement, so the result for an absent child is
        /// whatever that helper returns, even though the return type is a non-nullable
        /// IReadOnlyList. AggressiveInlining only asks the JIT to inline this thin wrapper, and
        /// behaviour is the same whether or not it does.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RequestMessage> TryGetRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetRequestMessageFromElement);

        #endregion
    }
}
