/*
 * A sealed record for the notification tied to an add-transformer request. It pairs the request
 * with its response and a target actor id. All three constructor routes (live objects, a
 * JsonElement, an XmlElement) pass their inputs to NotificationMessage, and no field is declared
 * here. The XML writer wraps the base class's attribute and element output in an element named
 * after the record, in the 2030.5 namespace. Equality, hashing and printing go straight to the
 * base.
 */
#nullable enable
#pragma warning disable 1591
// ReSharper disable All
namespace Torrinix.Actors.Sites.Requests
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddTransformerNotificationMessage")]
    public sealed record AddTransformerNotificationMessage : global::Torrinix.Messaging.NotificationMessage, System.IEquatable<global::Torrinix.Actors.Sites.Requests.AddTransformerNotificationMessage>
    {
        /// <summary>
        /// Record equality compares EqualityContract, so an instance equals only another
        /// AddTransformerNotificationMessage, even when a sibling notification type holds identical
        /// base values.
        /// </summary>
        protected override System.Type EqualityContract => typeof(AddTransformerNotificationMessage);

        public AddTransformerNotificationMessage(global::Torrinix.Actors.Sites.Requests.IAddTransformerRequestMessage request, global::Torrinix.Messaging.IResponseMessage response, System.Guid targetActorId)
             : base(request, response, targetActorId)
        {
        }

        /// <summary>
        /// Internal: callers reach it through
        /// AddTransformerNotificationMessageJsonSerializer.GetAddTransformerNotificationMessage,
        /// which passes the element unchanged.
        /// </summary>
        internal AddTransformerNotificationMessage(System.Text.Json.JsonElement json) : base(json)
        {
        }

        internal AddTransformerNotificationMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            await writer.WriteStartElementAsync((string?) default, @"AddTransformerNotificationMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must go out before any child element, because XmlWriter rejects
            // attributes once content has been written inside the start element.
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// The route string is serialized under the short name "_rt" in both JSON and XML.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyNameAttribute(@"_rt")]
        [System.Xml.Serialization.XmlElementAttribute(@"_rt")]
        public override string RequestType => @"Actors/Sites/Requests/AddTransformer";

        /// <summary>
        /// If PrintMembers writes nothing and returns false, the result is
        /// "AddTransformerNotificationMessage { }". If it writes members, an extra space goes
        /// before the closing brace.
        /// </summary>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("AddTransformerNotificationMessage");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(AddTransformerNotificationMessage? other)
        {
            return (ReferenceEquals(this, other) || base.Equals(other));
        }

        /// <summary>
        /// Copy constructor used by `with` expressions. It copies only what the base copy
        /// constructor copies.
        /// </summary>
        private AddTransformerNotificationMessage(AddTransformerNotificationMessage original) : base(original)
        {
        }
    }
}
