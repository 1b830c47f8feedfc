#nullable enable
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Messaging;

using Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests {
  /// <summary>
  /// Implementation of request message for request CreateSigningAuthorityForPrincipal.
  /// </summary>
  [XmlTypeAttribute(Namespace =  "urn:ieee:std:2030.5:ns", TypeName = "CreateSigningAuthorityForPrincipalRequestMessage")]
  public sealed record CreateSigningAuthorityForPrincipalRequestMessage : RequestMessage<ICreateSigningAuthorityForPrincipalRequest>, ICreateSigningAuthorityForPrincipalRequestMessage {
    /// <summary>
    /// Ties record equality to this exact type, so an instance never equals one of another message
    /// type that holds the same data.
    /// </summary>
    protected override Type EqualityContract => typeof(CreateSigningAuthorityForPrincipalRequestMessage);
    public CreateSigningAuthorityForPrincipalRequestMessage(IMessage correlation, Guid actorId, ICreateSigningAuthorityForPrincipalRequest request, RequestSource? source = null) : base(correlation, actorId, request, source) { }
    /// <summary>
    /// The typed request is read from the "request" property before the base constructor reads the
    /// shared fields from the same JSON.
    /// </summary>
    internal CreateSigningAuthorityForPrincipalRequestMessage(JsonElement json) : base(json.GetCreateSigningAuthorityForPrincipalRequest("request"), json) { }
    /// <summary>
    /// The request child is looked up with the caller's prefix, which is also passed to
    /// the base for the remaining fields.
    /// </summary>
    internal CreateSigningAuthorityForPrincipalRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetCreateSigningAuthorityForPrincipalRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }
    /// <summary>
    /// Process instance data into Utf-8 encoded Json.
    /// </summary>
    /// <seealso cref="https://docs.microsoft.com/en-us/dotnet/standard/serialization/system-text-json-how-to"/>
    /// <seealso cref="https://docs.microsoft.com/en-us/dotnet/standard/serialization/system-text-json"/>
    /// <param name="writer">
    /// <see cref="Utf8JsonWriter"/> used for serialization.
    /// </param>
    public override void ToJson(Utf8JsonWriter writer) {
      // Adds nothing to the base output; the request travels through the base class.
      base.ToJson(writer);
    }
    /// <summary>
    /// Process instance data into XML.
    /// </summary>
    /// <seealso cref="https://docs.microsoft.com/en-us/dotnet/api/system.xml.xmlserializer"/>
    /// <seealso cref="https://docs.microsoft.com/en-us/dotnet/standard/serialization/introducing-xml-serialization"/>
    /// <param name="writer">
    /// <see cref="XmlWriter"/> used for serialization.
    /// </param>
    public override async ValueTask ToXmlAsync(XmlWriter writer) {
      // Attributes must be written before any child element, so this order of start, attributes,
      // elements and end is required.
      await writer.WriteStartElementAsync(null, "CreateSigningAuthorityForPrincipalRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
      await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
      await WriteXmlElementsAsync(writer).ConfigureAwait(false);
      await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// This routing tag is serialized as "_t"; readers match messages on this string, so it must
    /// stay stable.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override String Type => "Actors/Applications/TorrinixApplications/Requests/CreateSigningAuthorityForPrincipal";
    /// <summary>
    /// Factory to create associated NotificationMessage instance to support relaying the provided response.
    /// </summary>
    /// <param name="response">
    /// An instance of IResponseMessage to relay to the original request's source.
    /// </param>
    /// <param name="targetActorId">
    /// The actor that needs to receive the notification.
    /// </param>
    /// <returns>
    /// An instance of NotificationMessage as a base of an instance of CreateSigningAuthorityForPrincipalNotificationMessage
    /// </returns>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
     => new CreateSigningAuthorityForPrincipalNotificationMessage(this, response, targetActorId);
    /// <summary>
    /// Convert the contents of the instance into a string.
    /// </summary>
    public override String ToString() {
      // Output has the form "CreateSigningAuthorityForPrincipalRequestMessage { members }", which
      // matches the usual record format.
      var builder = new StringBuilder();
      builder.Append("CreateSigningAuthorityForPrincipalRequestMessage");
      builder.Append(" { ");
      if (PrintMembers(builder)) {
        // The trailing space is added only when members were printed, so an empty record prints as
        // "Name { }".
        builder.Append(' ');
      }
      builder.Append('}');
      return builder.ToString();
    }
    /// <summary>
    /// Used by ToString()
    /// </summary>
    /// <param name="builder">
    /// A StringBuilder to parse instance members into.
    /// </param>
    /// <returns>
    /// True if content appended to builder.
    /// </returns>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
    /// <summary>
    /// Provide basic hash code.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();
    /// <summary>
    /// Provide typed equality comparison.
    /// </summary>
    /// <param name="other">
    /// The instance that this instance should be equal to.
    /// </param>
    /// <returns>
    /// False if null.  True if equal.
    /// </returns>
    public bool Equals(CreateSigningAuthorityForPrincipalRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
    /// <summary>
    /// Type specific copy constructor used in records.
    /// </summary>
    /// <param name="original">
    /// The instance to create a copy of.
    /// </param>
    CreateSigningAuthorityForPrincipalRequestMessage(CreateSigningAuthorityForPrincipalRequestMessage original) : base(original) { }
  }
}
