namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

using System.Xml.Serialization;
using System.Text.Json.Serialization;
using Torrinix.Messaging;

/// <summary>
/// AddDeviceNotificationMessage is a response to a request to add a device to the database.  This is returned to the UI from the Database Actor.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddDeviceNotificationMessage")]
public sealed record AddDeviceNotificationMessage: Torrinix.Messaging.NotificationMessage, IEquatable<AddDeviceNotificationMessage>
{
  /// <summary>
  /// Gets the actual type of this record.
  /// </summary>
  protected override Type EqualityContract => typeof(AddDeviceNotificationMessage);

  /// <summary>
  /// Creates a new instance of <see cref="AddDeviceNotificationMessage" />.
  /// </summary>
  /// <param name="request">The message that correlates to this response.</param>
  /// <param name="response">The actual <see cref="IResponseMessage" /> .</param>
  /// <param name="targetActorId">The ActorId of the actor sending this response.</param>
  public AddDeviceNotificationMessage(IAddDeviceRequestMessage request, IResponseMessage response, System.Guid targetActorId): base(
      request, 
      response, 
      targetActorId)
  {
  }

  #pragma warning disable
  /// <summary>
  /// Unlike the request message, all fields come from the base; the request is not parsed again
  /// here.
  /// </summary>
  internal AddDeviceNotificationMessage(System.Text.Json.JsonElement json)
      : base(json)  { }
  #pragma warning restore

  #pragma warning disable
  /// <summary>
  /// The base reads every field from the element with the given prefix and manager.
  /// </summary>
  internal AddDeviceNotificationMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
      : base(xmlElement, defaultPrefix, nsmgr) { }
  #pragma warning restore
  
  /// <inheritdoc cref="Torrinix.Graph.IJsonSerialize.ToJson(System.Text.Json.Utf8JsonWriter)" />
  public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
  {
    // All JSON fields, including RequestType, are written by the base.
    base.ToJson(writer);
  }
  
  /// <inheritdoc cref="Torrinix.Graph.IXmlSerialize.ToXmlAsync(System.Xml.XmlWriter)" />
  public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
  {
    // This name and namespace must match XmlType for an XML round trip to work.
    await writer.WriteStartElementAsync(null, "AddDeviceNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes must come before child elements, because the writer cannot add them once content
    // has started.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <summary>
  /// Gets the type of the request this notification answers.
  /// </summary>
  [JsonPropertyName("_rt")]
  [XmlElement("_rt")]
  public override string RequestType => "Actors/Applications/TorrinixApplications/Requests/AddDevice";
  
  /// <summary>
  /// Returns a string that represents the current object.
  /// </summary>
  /// <returns>
  /// A string that represents the current object.
  /// </returns>
  public override string ToString()
  {
    var builder = new System.Text.StringBuilder();
    builder.Append("AddDeviceNotificationMessage");
    builder.Append(" { ");
    // The space is appended only when members were printed, which keeps the braces evenly spaced.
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
    // No extra state is held here, so the base hash stays consistent with Equals.
    return base.GetHashCode();
  }
  
  /// <summary>
  /// Returns a value indicating whether this instance is equal to a specified object.
  /// </summary>
  /// <param name="other">The object to compare with this instance.</param>
  /// <returns>
  /// true if this instance is equal to other; otherwise, false.
  /// </returns>
  public bool Equals(AddDeviceNotificationMessage? other)
  {
    // A reference match returns early; otherwise the base decides equality.
    return ReferenceEquals(
        this,
        other) || base.Equals(other);
  }

  /// <summary>
  /// Used only by record with-expressions, so the unused-member analyzer warning is suppressed.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0051")]
  private AddDeviceNotificationMessage(AddDeviceNotificationMessage original) : base(original)
  {
  }
}
