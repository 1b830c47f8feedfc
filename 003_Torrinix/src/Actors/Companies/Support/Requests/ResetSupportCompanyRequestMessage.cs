using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Microsoft.Extensions.Caching.Memory;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Companies.Support.Requests;

////////////////////////////////////////////////////////////////////////////////
// Provides the implementation for Torrinix.Actors.Companies.Support.Requests.IResetSupportCompanyRequestMessage
//

/// <summary>
/// Represents the request message that resets a support company.
/// </summary>
[XmlType("ResetSupportCompanyRequestMessage",
  Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ResetSupportCompanyRequestMessage :
  Torrinix.Actors.Requests.GrainRequestMessage<Torrinix.Actors.Companies.Support.Requests.IResetSupportCompanyRequest>,
  Torrinix.Actors.Companies.Support.Requests.IResetSupportCompanyRequestMessage
{
  /// <summary>
  /// Wraps a reset request for the actor with the given id. The correlation message and the
  /// optional source are handed to the base message unchanged.
  /// </summary>
  public ResetSupportCompanyRequestMessage(
    Torrinix.Messaging.IMessage correlation,
    System.Guid actorId,
    IResetSupportCompanyRequest request,
    Torrinix.Messaging.RequestSource? source = default)
    : base(correlation, actorId, request, source) { }
  /// <summary>
  /// Takes the inner request from the "request" property and leaves the shared message fields of
  /// the same JSON object to the base constructor.
  /// </summary>
  internal ResetSupportCompanyRequestMessage(JsonElement json) :
    base(json.GetResetSupportCompanyRequest("request"), json) { }
  internal ResetSupportCompanyRequestMessage(
    XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement.GetResetSupportCompanyRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }
  /// <summary>
  /// Everything is written by the base message. The override exists only to satisfy the abstract
  /// contract.
  /// </summary>
  public override void ToJson(Utf8JsonWriter writer)
    => base.ToJson(writer);
  /// <summary>
  /// Opens a root element named after this message type in the urn:ieee:std:2030.5:ns namespace.
  /// The base supplies both the attributes and the elements, and attributes have to be written
  /// first.
  /// </summary>
  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    await writer.WriteStartElementAsync(null, "ResetSupportCompanyRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }
  /// <summary>
  /// Ties equality to this exact type, so a base message with the same fields never compares equal.
  /// </summary>
  protected override System.Type EqualityContract => typeof(ResetSupportCompanyRequestMessage);
  /// <summary>
  /// Returns the type of message.
  /// </summary>
  [System.Text.Json.Serialization.JsonPropertyName("_t"),
   System.Xml.Serialization.XmlElement("_t")]
  public override string Type => "Actors/Companies/Support/Requests/ResetSupportCompany";
  /// <summary>
  /// Creates the notification message that reports the outcome of this request
  /// to the target actor.
  /// </summary>
  /// <param name="response">the response message</param>
  /// <param name="targetActorId">the actor to notify of completion</param>
  /// <returns>the notification message for this request</returns>
  protected internal override Torrinix.Messaging.NotificationMessage ToNotification(
    Torrinix.Messaging.IResponseMessage response,
    System.Guid targetActorId)
    => new ResetSupportCompanyNotificationMessage(
      this,
      response,
      targetActorId);
  /// <summary>
  /// Formats the output as "ResetSupportCompanyRequestMessage { ...base members... }".
  /// </summary>
  public override string ToString()
  {
    var builder = new System.Text.StringBuilder();
    builder.Append(nameof(ResetSupportCompanyRequestMessage));
    builder.Append(" { ");
    if (PrintMembers(builder))
      builder.Append(' ');
    builder.Append('}');

    return builder.ToString();
  }
  protected override bool PrintMembers(System.Text.StringBuilder builder)
    => base.PrintMembers(builder);
  /// <summary>
  /// Defers to the base hash code because this type adds no fields, keeping it consistent with
  /// Equals.
  /// </summary>
  public override int GetHashCode()
    => base.GetHashCode();
  /// <summary>
  /// The reference check short-circuits; otherwise the base comparison applies, which includes
  /// EqualityContract.
  /// </summary>
  public bool Equals(ResetSupportCompanyRequestMessage? other)
    => (object)this == other || base.Equals(other);
  /// <summary>
  /// Copy constructor for with-expressions. State lives only in the base, so nothing is copied
  /// here.
  /// </summary>
  private ResetSupportCompanyRequestMessage(ResetSupportCompanyRequestMessage original)
    : base(original)
  {}
}

////////////////////////////////////////////////////////////////////////////////
// Provides the implementation for Torrinix.Actors.Companies.Support.Requests.IResetSupportCompanyRequestMessage
//

/// <summary>
/// Provides JSON serialization extensions for Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage
/// </summary>
public static class ResetSupportCompanyRequestMessageJsonSerializer
{
  /// <summary>
  /// Provides an extension method to JsonElement to return an
  /// instance of ResetSupportCompanyRequestMessage
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static ResetSupportCompanyRequestMessage GetResetSupportCompanyRequestMessage(
    this System.Text.Json.JsonElement element)
    => new ResetSupportCompanyRequestMessage(element);

  /// <summary>
  /// Provides an extension method to JsonElement to a specified property that returns
  /// an instance of ResetSupportCompanyRequestMessage
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static ResetSupportCompanyRequestMessage GetResetSupportCompanyRequestMessage(
    this System.Text.Json.JsonElement element,
    string propertyName)
    => element.GetObject(propertyName, GetResetSupportCompanyRequestMessage);

  /// <summary>
  /// Provides an extension method to JsonElement to a specified property that returns
  /// an instance of ResetSupportCompanyRequestMessage; returns null if the specified property
  /// does not exist
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static ResetSupportCompanyRequestMessage? TryGetResetSupportCompanyRequestMessage(
    this System.Text.Json.JsonElement element,
    string propertyName)
    => element.TryGetObject(propertyName, GetResetSupportCompanyRequestMessage);

  /// <summary>
  /// Provides an extension method to JsonElement that parses as an array of
  /// ResetSupportCompanyRequestMessage objects
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ResetSupportCompanyRequestMessage> GetResetSupportCompanyRequestMessageArray(
    this System.Text.Json.JsonElement element)
    => element.GetObjectArray(GetResetSupportCompanyRequestMessage);

  /// <summary>
  /// Provides an extension method to JsonElement that parses at a specified property as an array of
  /// ResetSupportCompanyRequestMessage objects
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ResetSupportCompanyRequestMessage> GetResetSupportCompanyRequestMessageArray(
    this System.Text.Json.JsonElement element,
    string propertyName)
    => element.GetObjectArray(propertyName, GetResetSupportCompanyRequestMessage);

  /// <summary>
  /// Provides an extension method to JsonElement that parses at a specified property as an array of
  /// ResetSupportCompanyRequestMessage objects; returns null if the specified property does not
  /// exist
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ResetSupportCompanyRequestMessage>? TryGetResetSupportCompanyRequestMessageArray(
    this System.Text.Json.JsonElement element,
    string propertyName)
    => element.TryGetObjectArray(propertyName, GetResetSupportCompanyRequestMessage);
}
