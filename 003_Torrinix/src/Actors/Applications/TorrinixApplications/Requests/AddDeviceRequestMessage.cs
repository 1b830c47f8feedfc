namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

using System.Xml.Serialization;
using System.Text.Json.Serialization;
using Torrinix.Messaging;

/// <summary>
/// AddDeviceRequestMessage is a request message to add a device to the database.  This message should be constructed by the UI and sent to the Database actor.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddDeviceRequestMessage")]
public sealed record AddDeviceRequestMessage: Torrinix.Messaging.RequestMessage<IAddDeviceRequest>, IAddDeviceRequestMessage, IEquatable<AddDeviceRequestMessage>
{
  /// <summary>
  /// Gets the actual type of this record.
  /// </summary>
  protected override Type EqualityContract => typeof(AddDeviceRequestMessage);

  /// <summary>
  /// Creates a new instance of <see cref="AddDeviceRequestMessage" />.
  /// </summary>
  /// <param name="correlation">The message that correlates to this response.</param>
  /// <param name="actorId">The ActorId of the actor sending this response.</param>
  /// <param name="request">The actual <see cref="IAddDeviceRequest" /> .</param>
  /// <param name="source">The <see cref="RequestSource" /> indicating the type of requester.</param>
  public AddDeviceRequestMessage(IMessage correlation, System.Guid actorId, IAddDeviceRequest request, RequestSource? source = default): base(
      correlation, 
      actorId, 
      request, 
      source)
  {
  }

  #pragma warning disable
  /// <summary>
  /// The inner request is read from the "request" property before the base constructor reads the
  /// shared message fields from the same element.
  /// </summary>
  internal AddDeviceRequestMessage(System.Text.Json.JsonElement json)
      : base(
      AddDeviceRequestJsonSerializer.GetAddDeviceRequest(json, "request"),
      json)  { }
  #pragma warning restore

  #pragma warning disable
  /// <summary>
  /// The request child is read with defaultPrefix, so the manager must resolve that prefix to the
  /// namespace that element uses.
  /// </summary>
  internal AddDeviceRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
      : base(
      AddDeviceRequestXmlSerializer.GetAddDeviceRequestFromElement(xmlElement, "request", defaultPrefix, nsmgr),
      xmlElement,
      defaultPrefix,
      nsmgr) { }
  #pragma warning restore
  
  /// <inheritdoc cref="Torrinix.Graph.IJsonSerialize.ToJson(System.Text.Json.Utf8JsonWriter)" />
  public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
  {
    // This type adds no JSON members of its own; the base writes every field, including Type.
    base.ToJson(writer);
  }
  
  /// <inheritdoc cref="Torrinix.Graph.IXmlSerialize.ToXmlAsync(System.Xml.XmlWriter)" />
  public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
  {
    // The element name and namespace here must match XmlType and the XML readers, or a round trip
    // fails.
    await writer.WriteStartElementAsync(null, "AddDeviceRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes are written before child elements, because XmlWriter cannot add attributes once
    // content has started.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <inheritdoc cref="Torrinix.Graph.IGraphSerializable.Type" />
  [JsonPropertyName("_t")]
  [XmlElement("_t")]
  public override string Type => "Actors/Applications/TorrinixApplications/Requests/AddDevice";
  
  /// <summary>
  /// Creates the notification that answers this request.
  /// </summary>
  /// <param name="response">The response to the request.</param>
  /// <param name="targetActorId">The ActorId of the actor receiving the notification.</param>
  /// <returns>
  /// An <see cref="AddDeviceNotificationMessage" />.
  /// </returns>
  protected internal override NotificationMessage ToNotification(IResponseMessage response, System.Guid targetActorId)
  {
    // The notification keeps this request as its correlation, so the reply can be matched to it.
    return new AddDeviceNotificationMessage(this, response, targetActorId);
  }
  
  /// <summary>
  /// Returns a string that represents the current object.
  /// </summary>
  /// <returns>
  /// A string that represents the current object.
  /// </returns>
  public override string ToString()
  {
    var builder = new System.Text.StringBuilder();
    builder.Append("AddDeviceRequestMessage");
    builder.Append(" { ");
    // PrintMembers returns true only if it wrote something; the extra space keeps "{ a }"
    // symmetric and leaves "{ }" when it wrote nothing.
    if (PrintMembers(builder))
    {
      builder.Append(' ');
    }
    builder.Append('}');

    return builder.ToString();
  }

  /// <inheritdoc cref="System.Object.ToString()" />
  protected override bool PrintMembers(System.Text.StringBuilder builder)
  {
    return base.PrintMembers(
        builder);
  }

  /// <summary>
  /// Returns the hash code for the underlying object exluding references.
  /// </summary>
  /// <returns>
  /// Hash Code of the underlying object.
  /// </returns>
  public override int GetHashCode()
  {
    // No fields are added here, so the base hash stays consistent with the Equals override below.
    return base.GetHashCode();
  }
  
  /// <summary>
  /// Returns a value indicating whether this instance is equal to a specified object.
  /// </summary>
  /// <param name="other">The object to compare with this instance.</param>
  /// <returns>
  /// true if this instance is equal to other; otherwise, false.
  /// </returns>
  public bool Equals(AddDeviceRequestMessage? other)
  {
    // Checking the reference first skips the base comparison when an instance is compared with
    // itself.
    return ReferenceEquals(
        this,
        other) || base.Equals(other);
  }

  /// <summary>
  /// The record copy constructor is used by with-expressions and has no other caller in this file,
  /// hence the unused-member warning is suppressed.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0051")]
  private AddDeviceRequestMessage(AddDeviceRequestMessage original) : base(original)
  {
  }
}
