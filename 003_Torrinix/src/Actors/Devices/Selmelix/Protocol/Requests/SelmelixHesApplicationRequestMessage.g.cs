#nullable enable

using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Actors.HesApplications;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Buffers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixHesApplicationRequestMessage")]
    public sealed record SelmelixHesApplicationRequestMessage : DeviceRequestMessage<IHesApplicationRequest>, ISelmelixHesApplicationRequestMessage, IEquatable<SelmelixHesApplicationRequestMessage>
    {
        protected override Type EqualityContract => typeof(SelmelixHesApplicationRequestMessage);

        public SelmelixHesApplicationRequestMessage(IMessage correlation, Guid actorId, IHesApplicationRequest request, RequestSource? source = null)
            : base(correlation, actorId, request, source)
        {
        }

        internal SelmelixHesApplicationRequestMessage(JsonElement json)
            : base(
                request: json.GetHesApplicationRequest("request"),
                json: json
            ) {}

        internal SelmelixHesApplicationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(
                request: xmlElement.GetHesApplicationRequestFromElement("request", "", nsmgr),
                xmlElement: xmlElement,
                defaultNamespace: defaultPrefix,
                nsmgr: nsmgr
            ) {}

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "SelmelixHesApplicationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixHesApplication";

        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new SelmelixHesApplicationNotificationMessage(this, response, targetActorId);

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("SelmelixHesApplicationRequestMessage");
            builder.Append(" { ");
            if (PrintMembers(builder)) builder.Append(' ');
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
        
        public bool Equals(SelmelixHesApplicationRequestMessage? other)
        {
            return ReferenceEquals(this, other) || base.Equals(other);
        }

        SelmelixHesApplicationRequestMessage(SelmelixHesApplicationRequestMessage original) : base(original)
        {
        }
    }
}
