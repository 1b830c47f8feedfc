/*
 * Defines the abstract base record for requests sent to a device actor, plus a JSON reader that
 * chooses the concrete request type from the "_t" discriminator. Each concrete request is built by
 * its own element reader, such as GetChangeAvailabilityRequestMessage, and returned as a
 * DeviceRequestMessage, so callers can read a polymorphic request without knowing its type in
 * advance. The property, optional-property and array readers all send each object through the same
 * discriminator switch, so a new request type needs one new case there. The record overrides keep
 * equality and the printed form tied to the DeviceRequestMessage type.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Text;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Requests {
    /// <summary>
    /// Gives the type the XML name DeviceRequestMessage in the IEEE 2030.5 namespace for
    /// XmlSerializer-based handling.
    /// </summary>
    [XmlType("DeviceRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public abstract record DeviceRequestMessage: RequestMessage, IDeviceRequestMessage, IEquatable<DeviceRequestMessage> {
        /// <summary>
        /// Record equality compares EqualityContract values, so returning this type makes two
        /// messages equal only when their contracts match; derived records supply their own type
        /// here.
        /// </summary>
        protected override Type EqualityContract => typeof(DeviceRequestMessage);
        /// <summary>
        /// Passes the correlated message, the target actor id and the optional request source
        /// unchanged to RequestMessage.
        /// </summary>
        public DeviceRequestMessage(IMessage correlation, Guid actorId, RequestSource? source = default): base(correlation, actorId, source) { }
        /// <summary>
        /// Deserialization constructor for derived types; it hands the whole JSON element to the
        /// base constructor.
        /// </summary>
        protected DeviceRequestMessage(JsonElement json) : base(json) { }
        /// <summary>
        /// XML counterpart of the JSON constructor; the element, default prefix and namespace
        /// manager all go unchanged to the base.
        /// </summary>
        protected DeviceRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

        /// <summary>
        /// Builds the printed form by hand, e.g. if PrintMembers writes "ActorId = x" the result is
        /// "DeviceRequestMessage { ActorId = x }".
        /// </summary>
        public override string ToString() {
            var builder = new StringBuilder();
            builder.Append("DeviceRequestMessage");
            builder.Append(" { ");
            // The trailing space is added only when PrintMembers reports that it wrote something,
            // so an empty member list prints as "DeviceRequestMessage { }".
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Adds no members of its own; the printed members are whatever RequestMessage.PrintMembers
        /// writes.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// Delegates to the base so the hash stays consistent with Equals, which also adds no
        /// fields of its own.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public virtual bool Equals(DeviceRequestMessage? other) {
            // The reference check makes self-comparison cheap; otherwise base.Equals decides,
            // including the EqualityContract match.
            return ((object)this == other) || (base.Equals(other));
        }

        /// <summary>
        /// Copy constructor that derived records call from their own copy constructors when a
        /// with-expression clones them.
        /// </summary>
        protected DeviceRequestMessage(DeviceRequestMessage original) : base(original) { }
       
    }
    public static class DeviceRequestMessageJsonSerializer {
        public static DeviceRequestMessage GetDeviceRequestMessage(this JsonElement element) {
            DeviceRequestMessage message;
            // The "_t" value is a path naming the concrete request, e.g.
            // "Actors/Devices/Requests/DeviceEcho" selects GetDeviceEchoRequestMessage; the same
            // element is passed on, so the concrete reader sees all of its fields.
            switch (element.GetString("_t")!) {
                case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/ChangeAvailability": {
                    message = element.GetChangeAvailabilityRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetControls": {
                    message = element.GetGetControlsRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetLog": {
                    message = element.GetGetLogRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetVariables": {
                    message = element.GetGetVariablesRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetDisplayMessage": {
                    message = element.GetSetDisplayMessageRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetVariables": {
                    message = element.GetSetVariablesRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Protocol/OCPP/Requests/UpdateFirmware": {
                    message = element.GetUpdateFirmwareRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControl": {
                    message = element.GetSelmelixControlRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixHesApplication": {
                    message = element.GetSelmelixHesApplicationRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixReset": {
                    message = element.GetSelmelixResetRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartPhase": {
                    message = element.GetSelmelixStartPhaseRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartTransaction": {
                    message = element.GetSelmelixStartTransactionRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopPhase": {
                    message = element.GetSelmelixStopPhaseRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopTransaction": {
                    message = element.GetSelmelixStopTransactionRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTriggerMessage": {
                    message = element.GetSelmelixTriggerMessageRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Requests/AlterDigitalTwinState": {
                    message = element.GetAlterDigitalTwinStateRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Requests/SelmelixAlterGridState": {
                    message = element.GetSelmelixAlterGridStateRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Requests/SelmelixCompositeSchedule": {
                    message = element.GetSelmelixCompositeScheduleRequestMessage();
                    break;
                }
                case "Actors/Devices/Selmelix/Requests/GetDigitalTwinState": {
                    message = element.GetGetDigitalTwinStateRequestMessage();
                    break;
                }
                case "Actors/Devices/Requests/DeviceEcho": {
                    message = element.GetDeviceEchoRequestMessage();
                    break;
                }
                // Any discriminator not listed here ends in a JsonException that quotes the value
                // read from "_t".
                default: throw new JsonException($"Invalid virtual discriminator: '{element.GetString("_t")}'.");
            }
            return message;
        }
        /// <summary>
        /// Reads a named property as a polymorphic request through GetObject, using the
        /// discriminator switch as the per-object reader; the static lambda captures nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceRequestMessage GetDeviceRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, static json => json.GetDeviceRequestMessage());
        /// <summary>
        /// Optional-property variant that goes through TryGetObject with the same discriminator
        /// switch.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeviceRequestMessage TryGetDeviceRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static json => json.GetDeviceRequestMessage());
        /// <summary>
        /// Reads each array item through the discriminator switch, so one list can hold different
        /// concrete request types.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeviceRequestMessage> GetDeviceRequestMessageArray(this JsonElement element) => element.GetObjectArray(static json => json.GetDeviceRequestMessage());
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeviceRequestMessage> GetDeviceRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static json => json.GetDeviceRequestMessage());
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeviceRequestMessage> TryGetDeviceRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static json => json.GetDeviceRequestMessage());

    }
}
