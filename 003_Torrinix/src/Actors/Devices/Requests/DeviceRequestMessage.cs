/*
 * Adds a typed request payload to the base device request message. Construction comes from a
 * correlation message, JSON or XML, and the payload is always passed in already built. Each
 * serialization, printing, hashing and equality override calls the base first, so base fields come
 * before the request.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Requests
{
    public abstract record DeviceRequestMessage<T>
        : DeviceRequestMessage, IDeviceRequestMessage<T>
        where T : IGraphSerializable
    {
        private readonly T _request;

        protected override Type EqualityContract => typeof(DeviceRequestMessage<T>);

        protected DeviceRequestMessage(IMessage correlation, Guid actorId, T request, RequestSource? source = default)
            : base(correlation, actorId, source)
        {
            _request = request;
        }

        /// <summary>
        /// The base reads its own fields from json; the payload is not read from json here.
        /// </summary>
        protected DeviceRequestMessage(T request, JsonElement json) : base(json)
        {
            _request = request;
        }

        protected DeviceRequestMessage(T request, XmlElement xmlElement, string defaultNamespace, XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultNamespace, nsmgr)
        {
            _request = request;
        }

        public T Request => _request;

        public override void ToJson(Utf8JsonWriter writer)
        {
            // Base fields are written first, then the payload under the "request" property.
            base.ToJson(writer);
            writer.WriteObject("request", Request);
        }

        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // The payload becomes a "request" element, written after the base elements.
            await writer.WriteObjectToElementAsync("request", null, null, Request).ConfigureAwait(false);
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            // The printed name is the non-generic base name, so T does not appear in the output.
            builder.Append(nameof(DeviceRequestMessage));
            builder.Append(" { ");
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            // The separator goes in only when the base printed something; this method always
            // returns true because Request is always printed.
            if (base.PrintMembers(builder))
                builder.Append(", ");
            builder.Append("Request = ");
            builder.Append(Request);
            return true;
        }

        public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<T>.Default.GetHashCode(_request!);

        public virtual bool Equals(DeviceRequestMessage<T>? other)
        {
            // The reference check short-circuits, and base.Equals also compares the base members.
            return (object)this == other || base.Equals(other) && EqualityComparer<T>.Default.Equals(_request, other!._request);
        }

        /// <summary>
        /// Copy constructor used by with-expressions; it assigns the same request value as the
        /// original.
        /// </summary>
        protected DeviceRequestMessage(DeviceRequestMessage<T> original) : base(original) { _request = original._request; }
    }
}
