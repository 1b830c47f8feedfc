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
  /// Implementation of notification message for request CreateSigningAuthorityForPrincipal.
  /// </summary>
  [XmlTypeAttribute(Namespace =  "urn:ieee:std:2030.5:ns", TypeName = "CreateSigningAuthorityForPrincipalNotificationMessage")]
  public sealed record CreateSigningAuthorityForPrincipalNotificationMessage : NotificationMessage {
    /// <summary>
    /// Ties record equality to this exact notification type, so it never equals another
    /// notification that holds the same data.
    /// </summary>
    protected override Type EqualityContract => typeof(CreateSigningAuthorityForPrincipalNotificationMessage);
    /// <summary>
    /// Combines the original request and its response for the target actor; the base class holds
    /// both.
    /// </summary>
    public CreateSigningAuthorityForPrincipalNotificationMessage(ICreateSigningAuthorityForPrincipalRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }
    /// <summary>
    /// Every field is read by the base class, since this type adds no state of its own.
    /// </summary>
    internal CreateSigningAuthorityForPrincipalNotificationMessage(JsonElement json) : base(json) { }
    /// <summary>
    /// Passes the caller's prefix and namespace manager through unchanged to the base reader.
    /// </summary>
    internal CreateSigningAuthorityForPrincipalNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }
    /// <summary>
    /// Process instance data into Utf-8 encoded Json.
    /// </summary>
    /// <seealso cref="https://docs.microsoft.com/en-us/dotnet/standard/serialization/system-text-json-how-to"/>
    /// <seealso cref="https://docs.microsoft.com/en-us/dotnet/standard/serialization/system-text-json"/>
    /// <param name="writer">
    /// <see cref="Utf8JsonWriter"/> used for serialization.
    /// </param>
    public override void ToJson(Utf8JsonWriter writer) {
      // Adds nothing to the base output; this type has no fields of its own.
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
      // The element name and namespace must match the XmlType attribute above, or the XML written
      // here will not read back as this type.
      await writer.WriteStartElementAsync(null, "CreateSigningAuthorityForPrincipalNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
      // Attributes must be written before any child element, so they come first.
      await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
      await WriteXmlElementsAsync(writer).ConfigureAwait(false);
      await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// Serialized as "_rt". This string must stay identical to the request message's "_t" value so
    /// that a notification can be matched to the request it answers.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override String RequestType => "Actors/Applications/TorrinixApplications/Requests/CreateSigningAuthorityForPrincipal";

    /// <summary>
    /// Convert the contents of the instance into a string.
    /// </summary>
    public override String ToString() {
      var builder = new StringBuilder();
      builder.Append("CreateSigningAuthorityForPrincipalNotificationMessage");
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
    public bool Equals(CreateSigningAuthorityForPrincipalNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
    /// <summary>
    /// Type specific copy constructor used in records.
    /// </summary>
    /// <param name="original">
    /// The instance to create a copy of.
    /// </param>
    CreateSigningAuthorityForPrincipalNotificationMessage(CreateSigningAuthorityForPrincipalNotificationMessage original) : base(original) { }
  }
}
