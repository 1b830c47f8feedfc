/*
 * Holds a request with a single message-info object and converts it between JSON, XML and text.
 * Instances come from the public constructor or from the internal constructors, which the
 * serializer helper classes call to read the "message" child. ToJson and ToXmlAsync write that
 * object back under the same "message" name. ToXmlAsync wraps the output in a namespaced
 * SetDisplayMessageRequest element.
 */
#nullable enable
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    using Torrinix.Text.Json;
    using Torrinix.Graph;
    using static XmlSerializationExtensions;
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SetDisplayMessageRequest")]
    public sealed record SetDisplayMessageRequest : ISetDisplayMessageRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        /// <summary>
        /// Initializes a new instance of <see cref="SetDisplayMessageRequest"/>.
        /// </summary>
        /// <param name="messageInfo">MessageInfo to set.</param>
        public SetDisplayMessageRequest(IMessageInfo messageInfo) 
        { 
            this.MessageInfo = messageInfo;
        }
        /// <summary>
        /// Called by the JSON helpers; it reads the nested object under "message" through
        /// GetMessageInfo.
        /// </summary>
        internal SetDisplayMessageRequest(JsonElement json)
        {
            this.MessageInfo = json.GetMessageInfo("message");
        }
        /// <summary>
        /// Called by the XML helpers, which pass "ns" and a default namespace manager when the
        /// caller gives null.
        /// </summary>
        internal SetDisplayMessageRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            this.MessageInfo = xmlElement.GetMessageInfoFromElement("message", "", nsmgr);
        }
        /// <summary>
        /// Serializes a <see cref="SetDisplayMessageRequest"/> to the <see cref="Utf8JsonWriter"/> in Json format.
        /// </summary>
        /// <param name="writer">The writer to serialize to.</param>
        public void ToJson(Utf8JsonWriter writer)
        {
			// Writes only the message property, with no start or end object, so the caller must
			// already have an object open on the writer.
			writer.WriteObject(PropertyNames.MessageInfoPropertyName, MessageInfo);
        }
		/// <summary>
		/// Asynchronously serializes a <see cref="SetDisplayMessageRequest"/> to the <see cref="XmlWriter"/> in XML 2030.5 format.
		/// </summary>
		/// <param name="writer">XmlWriter to which to serialize.</param>
		public async ValueTask ToXmlAsync(XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "SetDisplayMessageRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			// XmlWriter requires attributes before any child content, so attributes are written
			// right after the start element and before the child elements.
			await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}
		
		public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
		{
			
			// Returns an already completed ValueTask, because this type writes no XML attributes.
			return default;
		}
		
		public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
		{
			await writer.WriteObjectToElementAsync("message", null, null, MessageInfo).ConfigureAwait(false);
		}
		
		
		
		
			
		/// <summary>
		/// Message Information
		/// </summary>
		[JsonPropertyName("message")]
		[XmlElement("message")]
		public IMessageInfo MessageInfo { get; init; } 
		
		
		
        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("SetDisplayMessageRequest");
	        stringBuilder.Append(" { ");
            // PrintMembers always returns true, so the output is "SetDisplayMessageRequest {
            // MessageInfo = ... }" with a space before the closing brace.
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }
		
        private bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException instead of overflowing the stack when
            // nested ToString calls recurse deeply.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
			builder.Append("MessageInfo = ");
			builder.Append(MessageInfo);

            return true;
        }
    }
	
	
	public static partial class PropertyNames
	{
		/// <summary>
		/// Used by ToJson; matches the "message" name that the JSON and XML paths read.
		/// </summary>
		public const string MessageInfoPropertyName = "message";
	}
}
