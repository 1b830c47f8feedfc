#nullable enable
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using Torrinix.Actors.Devices.Requests;

using Torrinix.Graph;
using Torrinix.Messaging;




namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests
{
    /// <summary>
    /// Supporting class to ensure proper round-trip serialization of Message types.
    /// </summary>
    /// <remarks>
    /// Serialization requires types that can be called via reflection.  
    /// This type allows us to specify types with generic types in the serialization without creating actual discrete types in the code.  
    /// It's used in the protocol to define message types that have generic types that can be specified by the user.
    /// </remarks>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SetDisplayMessageRequestMessage")]
    public sealed record SetDisplayMessageRequestMessage
		: DeviceRequestMessage<ISetDisplayMessageRequest>, ISetDisplayMessageRequestMessage, IDeviceRequestMessage<ISetDisplayMessageRequest>, IDeviceRequestMessage, IRequestMessage, IMessage, IGraphSerializable, IXmlSerialize, IJsonSerialize, IEquatable<SetDisplayMessageRequestMessage>
	{
		///<inheritdoc />
		protected override Type EqualityContract => typeof(SetDisplayMessageRequestMessage);

		/// <summary>
		/// Primary constructor.
		/// </summary>
		public SetDisplayMessageRequestMessage(
		    IMessage correlation,
		    Guid actorId,
			ISetDisplayMessageRequest request,
			RequestSource? source = default
		) : base(correlation, actorId, request, source)
		{
		}

		/// <summary>
		/// Internal constructor - for serialization.
		/// </summary>
		internal SetDisplayMessageRequestMessage(JsonElement json) : base((ISetDisplayMessageRequest)SetDisplayMessageRequestJsonSerializer.GetSetDisplayMessageRequest(json, "request"), json)
		{
		}

		/// <summary>
		/// Internal constructor - for xml serialization
		/// </summary>
		internal SetDisplayMessageRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base((ISetDisplayMessageRequest)SetDisplayMessageRequestXmlSerializer.GetSetDisplayMessageRequestFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
		{
		}


		/// <inheritdoc />
		public override void ToJson(Utf8JsonWriter writer)
		{
			// No fields of its own; the "_t" type string is what tells a reader to build this
			// class.
			base.ToJson(writer);
		}

		///<inheritdoc />
		public override async ValueTask ToXmlAsync(XmlWriter writer)
		{
			// The element name follows the class name, so a rename changes the XML written and the
			// XML accepted.
			await writer.WriteStartElementAsync(default, nameof(SetDisplayMessageRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            // Attributes have to come before child elements, since an XmlWriter rejects attributes
            // once content has begun.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
 			await WriteXmlElementsAsync(writer).ConfigureAwait(false);

			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}


		/// <summary>
		/// The message type
		/// </summary>
		[JsonPropertyName("_t")]
		[XmlElement("_t")]
		public override string Type { get => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetDisplayMessage"; }



		///<inheritdoc />
		protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
		{
			// The interface cast picks the display-message notification constructor, which pairs
			// this request with its response for the target actor.
			return new SetDisplayMessageNotificationMessage((ISetDisplayMessageRequestMessage)this, response, targetActorId);
		}


		///<inheritdoc />
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(nameof(SetDisplayMessageRequestMessage));
			builder.Append(" { ");
			// A space is written only after printed members, so an empty body reads "{ }".
			if (PrintMembers(builder))
			{
				builder.Append(' ');
			}
			builder.Append('}');
			return builder.ToString();
		}


		///<inheritdoc />
		protected override bool PrintMembers(StringBuilder builder)
		{
			return base.PrintMembers(builder);
		}


        ///<inheritdoc />
        public override int GetHashCode()
        {
            // Kept consistent with Equals: both defer to the base record.
            return base.GetHashCode();
        }

        ///<inheritdoc />
        public bool Equals(SetDisplayMessageRequestMessage? other)
        {
            // Base equality includes EqualityContract, so this type never equals another request
            // type that carries the same fields.
            return ReferenceEquals(this, other) || base.Equals(other);
        }


        /// <summary>
        /// Copy constructor
        /// </summary>
        private SetDisplayMessageRequestMessage(SetDisplayMessageRequestMessage original) : base(original)
        {
        }
	}
} // SetDisplayMessageRequestMessage
