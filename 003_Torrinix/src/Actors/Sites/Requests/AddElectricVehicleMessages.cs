// This file is machine generated. Any changes will be overwritten.

using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Messaging;
using Torrinix.Actors;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.Vehicles;
using Torrinix.Extensions;
using Torrinix.Graph;


namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Request asking a site to add an electric vehicle. Serialises under the IEEE 2030.5 namespace
    /// with the element name matching the type, so the XmlType name, the element written in
    /// ToXmlAsync and the class name must stay in step.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddElectricVehicleRequestMessage")]
    public sealed record AddElectricVehicleRequestMessage : global::Torrinix.Messaging.RequestMessage<global::Torrinix.Actors.Devices.Vehicles.IELectricVehicle>, global::Torrinix.Actors.Sites.Requests.IAddElectricVehicleRequestMessage
    {
        /// <summary>
        /// Overridden so that two records compare equal only when both are exactly this type, not
        /// merely the same base request carrying the same vehicle.
        /// </summary>
        protected override global::System.Type EqualityContract => typeof(AddElectricVehicleRequestMessage);

        /// <summary>
        /// The vehicle passed as request is the payload. Correlation ties this request to the
        /// message that caused it, and source may be left null.
        /// </summary>
        public AddElectricVehicleRequestMessage(
            global::Torrinix.Messaging.IMessage correlation,
            global::System.Guid actorId,
            global::Torrinix.Actors.Devices.Vehicles.IELectricVehicle request,
            global::Torrinix.Messaging.RequestSource? source = default)
            : base(correlation, actorId, request, source)
        {
        }

        /// <summary>
        /// The vehicle is read from the "request" property before the base constructor reads the
        /// shared fields. If "request" is missing or malformed, reading fails here, before any base
        /// state exists.
        /// </summary>
        internal AddElectricVehicleRequestMessage(global::System.Text.Json.JsonElement json) :
            base(json.GetELectricVehicle("request"), json)
        {
        }

        /// <summary>
        /// The nested "request" element is looked up with an empty prefix, not defaultPrefix, while
        /// the base reads the shared fields with defaultPrefix. Changing either prefix changes
        /// which elements are found.
        /// </summary>
        internal AddElectricVehicleRequestMessage(global::System.Xml.XmlElement xmlElement, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr) 
            : base(xmlElement.GetELectricVehicleFromElement("request", "", nsmgr),
                xmlElement,
                defaultPrefix,
                nsmgr)
        {
        }

        /// <summary>
        /// Adds nothing to the JSON beyond the base fields. The vehicle and the type tag are
        /// expected to come from the base writer.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // A null prefix lets the writer pick or reuse a prefix for the 2030.5 namespace. The
            // local name must equal the XmlType name so that readers keyed on it still match.
            await writer.WriteStartElementAsync(null, "AddElectricVehicleRequestMessage", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

            // Attributes have to be written before any child element. An XmlWriter rejects
            // attributes once element content has started.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Discriminator written as "_t" in both formats. Stored messages and peers rely on this
        /// exact string, so renaming the class must not change it.
        /// </summary>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Sites/Requests/AddElectricVehicle";

        /// <summary>
        /// Builds the notification sent once the vehicle has been added. The cast through the
        /// interface always succeeds because this record implements it.
        /// </summary>
        protected internal override global::Torrinix.Messaging.NotificationMessage ToNotification(global::Torrinix.Messaging.IResponseMessage response, global::System.Guid targetActorId)
        {
            return new global::Torrinix.Actors.Sites.Requests.AddElectricVehicleNotificationMessage((global::Torrinix.Actors.Sites.Requests.IAddElectricVehicleRequestMessage)this, response, targetActorId);
        }

        /// <summary>
        /// Mirrors the compiler-made record ToString so the printed name is this type's name. With
        /// no members it prints "AddElectricVehicleRequestMessage { }", a single space before the
        /// brace.
        /// </summary>
        public override string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("AddElectricVehicleRequestMessage");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// Declared together with Equals to keep record equality consistent. This type adds no
        /// fields, so the base hash is all there is.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// A reference check comes first as a shortcut. Otherwise the base compares
        /// EqualityContract and the payload, so a null other falls through to the base.
        /// </summary>
        public bool Equals(AddElectricVehicleRequestMessage? other)
        {
            return (ReferenceEquals(this, other) || base.Equals((global::Torrinix.Messaging.RequestMessage<global::Torrinix.Actors.Devices.Vehicles.IELectricVehicle>?)other));
        }

        /// <summary>
        /// Copy constructor used by record 'with' expressions. It must stay private and chain to
        /// the base so inherited state is copied.
        /// </summary>
        private AddElectricVehicleRequestMessage(AddElectricVehicleRequestMessage original)
            : base(original)
        {
        }
    }

    /// <summary>
    /// JSON reading helpers. The Get forms are expected to throw when the value is missing, while
    /// the TryGet forms return null instead.
    /// </summary>
    public static class AddElectricVehicleRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleRequestMessage GetAddElectricVehicleRequestMessage(this global::System.Text.Json.JsonElement element) 
        {
            return new AddElectricVehicleRequestMessage(element);
        }
    
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleRequestMessage GetAddElectricVehicleRequestMessage(this global::System.Text.Json.JsonElement element, string propertyName) 
        {
            // The lambda is static so the call allocates no closure for each call.
            return element.GetObject(propertyName, static x => x.GetAddElectricVehicleRequestMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleRequestMessage? TryGetAddElectricVehicleRequestMessage(this global::System.Text.Json.JsonElement element, string propertyName) 
        {
            return element.TryGetObject(propertyName, static x => x.GetAddElectricVehicleRequestMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleRequestMessage> GetAddElectricVehicleRequestMessageArray(this global::System.Text.Json.JsonElement element)
        {
            // This overload takes the element itself as the array, so it has no property name.
            return element.GetObjectArray(x => x.GetAddElectricVehicleRequestMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleRequestMessage> GetAddElectricVehicleRequestMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, static x => x.GetAddElectricVehicleRequestMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleRequestMessage>? TryGetAddElectricVehicleRequestMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, static x => x.GetAddElectricVehicleRequestMessage());
        }
    }

    /// <summary>
    /// XML reading helpers. When no prefix or namespace manager is supplied, they default to prefix
    /// "ns" bound to the 2030.5 namespace.
    /// </summary>
    public static class AddElectricVehicleRequestMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleRequestMessage GetAddElectricVehicleRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager? nsmgr = default)
        {
            // A manager is built only when none is passed. Callers reading many elements can pass
            // one in to share it.
            return new AddElectricVehicleRequestMessage(xmlElement,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleRequestMessage GetAddElectricVehicleRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            // The nested element is located by propertyName, then parsed by the element overload
            // above with the same prefix and manager.
            return xmlElement.GetObjectFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleRequestMessage? TryGetAddElectricVehicleRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleRequestMessage> GetAddElectricVehicleRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleRequestMessageFromElement);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleRequestMessage>? TryGetAddElectricVehicleRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleRequestMessageFromElement);
        }
    }
}

namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Notification emitted after a vehicle has been added to a site. It carries the original
    /// request, the response and the actor that should receive it.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddElectricVehicleNotificationMessage")]
    public sealed record AddElectricVehicleNotificationMessage : global::Torrinix.Messaging.NotificationMessage
    {
        /// <summary>
        /// Restricts equality to this exact notification type.
        /// </summary>
        protected override global::System.Type EqualityContract => typeof(AddElectricVehicleNotificationMessage);

        public AddElectricVehicleNotificationMessage(
            IAddElectricVehicleRequestMessage request,
            global::Torrinix.Messaging.IResponseMessage response,
            global::System.Guid targetActorId)
            : base(request, response, targetActorId)
        {
        }

        /// <summary>
        /// No extra payload to read here. Everything, including the embedded request, is left to
        /// the base.
        /// </summary>
        internal AddElectricVehicleNotificationMessage(global::System.Text.Json.JsonElement json) :
            base(json)
        {
        }

        internal AddElectricVehicleNotificationMessage(global::System.Xml.XmlElement xmlElement, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr) 
            : base(xmlElement,
                defaultPrefix,
                nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name must match the XmlType name above for round trips to work.
            await writer.WriteStartElementAsync(null, "AddElectricVehicleNotificationMessage", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// "_rt" names the request this notification answers. It must equal the request's "_t"
        /// value, "Actors/Sites/Requests/AddElectricVehicle".
        /// </summary>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => "Actors/Sites/Requests/AddElectricVehicle";

        public override string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("AddElectricVehicleNotificationMessage");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// A reference check first, then base comparison, which includes EqualityContract.
        /// </summary>
        public bool Equals(AddElectricVehicleNotificationMessage? other)
        {
            return (ReferenceEquals(this, other) || base.Equals((global::Torrinix.Messaging.NotificationMessage?)other));
        }

        private AddElectricVehicleNotificationMessage(AddElectricVehicleNotificationMessage original)
            : base(original)
        {
        }
    }

    /// <summary>
    /// JSON helpers for the notification. Get throws on a missing value, and TryGet returns null.
    /// </summary>
    public static class AddElectricVehicleNotificationMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleNotificationMessage GetAddElectricVehicleNotificationMessage(this global::System.Text.Json.JsonElement element) 
        {
            return new AddElectricVehicleNotificationMessage(element);
        }
    
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleNotificationMessage GetAddElectricVehicleNotificationMessage(this global::System.Text.Json.JsonElement element, string propertyName) 
        {
            return element.GetObject(propertyName, static x => x.GetAddElectricVehicleNotificationMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleNotificationMessage? TryGetAddElectricVehicleNotificationMessage(this global::System.Text.Json.JsonElement element, string propertyName) 
        {
            return element.TryGetObject(propertyName, static x => x.GetAddElectricVehicleNotificationMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleNotificationMessage> GetAddElectricVehicleNotificationMessageArray(this global::System.Text.Json.JsonElement element)
        {
            return element.GetObjectArray(x => x.GetAddElectricVehicleNotificationMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleNotificationMessage> GetAddElectricVehicleNotificationMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, static x => x.GetAddElectricVehicleNotificationMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleNotificationMessage>? TryGetAddElectricVehicleNotificationMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, static x => x.GetAddElectricVehicleNotificationMessage());
        }
    }

    /// <summary>
    /// XML helpers for the notification, using the same "ns" prefix and namespace defaults as the
    /// request helpers.
    /// </summary>
    public static class AddElectricVehicleNotificationMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleNotificationMessage GetAddElectricVehicleNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager? nsmgr = default)
        {
            return new AddElectricVehicleNotificationMessage(xmlElement,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleNotificationMessage GetAddElectricVehicleNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            return xmlElement.GetObjectFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleNotificationMessage? TryGetAddElectricVehicleNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleNotificationMessage> GetAddElectricVehicleNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleNotificationMessageFromElement);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleNotificationMessage>? TryGetAddElectricVehicleNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleNotificationMessageFromElement);
        }
    }
}
