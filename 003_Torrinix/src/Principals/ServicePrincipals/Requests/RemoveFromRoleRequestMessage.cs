/*
 * A request message whose payload is an IRoleRequest, layered on the shared RequestMessage fields.
 * Its constructors take the payload from the "request" property or child element and pass the rest
 * of the JSON or XML input to the base class. Its writers add only the outer XML element around
 * what the base emits. ToNotification turns the request and a response into a matching
 * notification for a target actor. The static class exposes the JSON constructor as extension
 * methods for single objects, named properties and arrays.
 */
namespace Torrinix.Principals.ServicePrincipals.Requests
{
    using System;
    using System.Collections.Generic;
    using System.Text.Json;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Xml;
    using Torrinix.Actors.Requests;
    using System.Text.Json.Serialization;
    using System.Xml.Serialization;
    using Torrinix.Messaging;
    using Torrinix.Text.Json;
    using Torrinix.Graph;

    [XmlType("RemoveFromRoleRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record RemoveFromRoleRequestMessage : RequestMessage<IRoleRequest>, IRemoveFromRoleRequestMessage
    {

        /// <summary>
        /// Passes every argument straight to the base constructor; omitting source passes null.
        /// </summary>
        public RemoveFromRoleRequestMessage(IMessage correlation, Guid actorId, IRoleRequest request, RequestSource? source = default)
            : base(correlation, actorId, request, source)
        {
        }

        /// <summary>
        /// Parses the payload from "request" first, then gives the base both that payload and the
        /// whole JSON object.
        /// </summary>
        internal RemoveFromRoleRequestMessage(JsonElement json)
            : base(json.GetRoleRequest("request"), json)
        {
        }

        /// <summary>
        /// Adds nothing of its own to the base output.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        /// <summary>
        /// Reads the payload from the "request" child element before handing the same element,
        /// prefix and manager to the base.
        /// </summary>
        internal RemoveFromRoleRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement.GetRoleRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        /// <summary>
        /// Wraps the attributes and child elements in a RemoveFromRoleRequestMessage element in the
        /// record's namespace. The start, attributes, elements, end order must be kept.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "RemoveFromRoleRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }


        /// <summary>
        /// Fixed type name for this message, exposed as "_t"; changing it changes the value every
        /// serialized instance carries.
        /// </summary>
        [JsonPropertyName("_t"), XmlElement("_t")]
        public override string Type => "Principals/ServicePrincipals/Requests/RemoveFromRole";

        /// <summary>
        /// Protected internal, so only derived types and code in this assembly can ask for the
        /// notification built from this request, the response and the target actor's id.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
            new RemoveFromRoleNotificationMessage(this, response, targetActorId);

    }

    /// <summary>
    /// Wraps the internal JSON constructor as extension methods; the named-property and array forms
    /// pass it as a callback to the generic object helpers.
    /// </summary>
    public static class RemoveFromRoleRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessage(this JsonElement element)
        {
            return new RemoveFromRoleRequestMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessage(this JsonElement element, string propertyName)
        {
            return element.GetObject(propertyName, element => element.GetRemoveFromRoleRequestMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveFromRoleRequestMessage? TryGetRemoveFromRoleRequestMessage(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, element => element.GetRemoveFromRoleRequestMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveFromRoleRequestMessage> GetRemoveFromRoleRequestMessageArray(this JsonElement element)
        {
            return element.GetObjectArray(element => element.GetRemoveFromRoleRequestMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveFromRoleRequestMessage> GetRemoveFromRoleRequestMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, element => element.GetRemoveFromRoleRequestMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveFromRoleRequestMessage>? TryGetRemoveFromRoleRequestMessageArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, element => element.GetRemoveFromRoleRequestMessage());
        }

    }
}
