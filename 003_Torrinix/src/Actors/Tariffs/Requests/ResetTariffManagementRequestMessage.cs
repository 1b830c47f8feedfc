/*
 * Defines the message that asks an actor to reset tariff management. It wraps an
 * IResetTariffManagementRequest in the generic GrainRequestMessage base together with a
 * correlation message, an actor id and an optional source. It can be read from JSON or XML: the
 * inner request is read from the "request" child first and handed to the base constructor, which
 * receives the element as well. ToNotification pairs the message with a response to build a
 * ResetTariffManagementNotificationMessage, whose RequestType string equals this Type string. A
 * JSON serializer class in the same file exposes the JSON readers as extension methods.
 */
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Tariffs.Requests;

/// <summary>
/// Implementation of <see cref="IResetTariffManagementRequestMessage"/>. 
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ResetTariffManagementRequestMessage")]
public sealed record ResetTariffManagementRequestMessage : GrainRequestMessage<IResetTariffManagementRequest>, IResetTariffManagementRequestMessage
{
    /// <summary>
    /// Gives records of this type their own equality contract, keeping them apart from other
    /// request messages built on the same base.
    /// </summary>
    protected override Type EqualityContract => typeof(ResetTariffManagementRequestMessage);

    public ResetTariffManagementRequestMessage(IMessage correlation, Guid actorId, IResetTariffManagementRequest request, RequestSource? source = null)
		: base(correlation, actorId, request, source)
	{}

    /// <summary>
    /// The inner request is taken from the "request" property by GetResetTariffManagementRequest
    /// and passed to the base together with the whole element. It has to be read in the initializer
    /// because the base constructor runs before this body.
    /// </summary>
    internal ResetTariffManagementRequestMessage(JsonElement json)
		: base(json.GetResetTariffManagementRequest("request"), json)
	{
	}

	/// <summary>
	/// The request child is read with the caller's prefix, the same one the base gets, so
	/// the two are resolved alike.
	/// </summary>
	internal ResetTariffManagementRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement.GetResetTariffManagementRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
	}

    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    /// <summary>
    /// Writes the element with no prefix in the urn:ieee:std:2030.5:ns namespace, then writes
    /// attributes before child elements, as an XmlWriter requires.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
        await writer.WriteStartElementAsync(null, "ResetTariffManagementRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
	/// The type of this message what is used to associate the message with a request and the <see cref="IMessageSerializationTypeRegistry"/>.
	/// </summary>
	[JsonPropertyName("_t")]
    [XmlElement("_t")]
	public override string Type => "Actors/Tariffs/Requests/ResetTariffManagement";

    /// <summary>
    /// Builds the notification for a processed request. The new notification keeps this message as
    /// its request, and its RequestType literal must stay equal to Type so the two can be matched.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
		=> new ResetTariffManagementNotificationMessage(this, response, targetActorId);
    
    /// <summary>
    /// Record-style text: "ResetTariffManagementRequestMessage { }" when the base prints no
    /// members; otherwise the members, a space, then the closing brace.
    /// </summary>
    public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append(nameof(ResetTariffManagementRequestMessage));
		builder.Append(" { ");

		if (PrintMembers(builder))
			builder.Append(' ');
		builder.Append('}');

		return builder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
	{
		return base.PrintMembers(builder);
    }
    
    
    /// <summary>
    /// Hashing stays with the base to agree with Equals, which also defers to it.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Reference identity returns true at once. Otherwise the base decides, which suffices since no
    /// fields are added here.
    /// </summary>
    public bool Equals(ResetTariffManagementRequestMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used when a with-expression clones this record.
    /// </summary>
    private ResetTariffManagementRequestMessage(ResetTariffManagementRequestMessage original)
		: base(original) // B-base class copy
	{}
}

#nullable enable

/// <summary>
/// JSON readers for the request message. The overload taking only the element constructs the
/// message directly, and the named, optional and array overloads pass that overload to the shared
/// GetObject-style helpers.
/// </summary>
public static class ResetTariffManagementRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementRequestMessage GetResetTariffManagementRequestMessage(this JsonElement element)
    {
        // The element given must be the message object itself, since the constructor reads its
        // "request" property directly from it.
        return new ResetTariffManagementRequestMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementRequestMessage GetResetTariffManagementRequestMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetResetTariffManagementRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementRequestMessage? TryGetResetTariffManagementRequestMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetResetTariffManagementRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetTariffManagementRequestMessage> GetResetTariffManagementRequestMessageArray(this JsonElement element)
    {
        // Reads the given element itself as the array, unlike the named overload below.
        return element.GetObjectArray(GetResetTariffManagementRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetTariffManagementRequestMessage> GetResetTariffManagementRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetResetTariffManagementRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetTariffManagementRequestMessage>? TryGetResetTariffManagementRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Nullable list form of the named array read.
        return element.TryGetObjectArray(propertyName, GetResetTariffManagementRequestMessage);
    }
}
