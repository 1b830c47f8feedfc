/*
 * Defines the notification record for the keep-connection-alive exchange and its JSON and XML
 * reader helpers. The record holds no fields of its own: the request, response and target actor id
 * go to the NotificationMessage base. This type adds only its XML element name, the RequestType
 * path and its EqualityContract. JSON output, member printing, equality and hashing all defer to
 * the base. The two static classes wrap the record's internal constructors so callers can read one
 * message, a named property or an array.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[Serializable, XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(KeepConnectionAliveNotificationMessage))]
public sealed record KeepConnectionAliveNotificationMessage : NotificationMessage
{
	/// <summary>
	/// Requires an IKeepConnectionAliveRequestMessage rather than any request, and passes all three
	/// arguments unchanged to the base constructor.
	/// </summary>
	public KeepConnectionAliveNotificationMessage(
		IKeepConnectionAliveRequestMessage request,
		IResponseMessage response,
		Guid targetActorId)
			: base(request, response, targetActorId)
	{ }

	/// <summary>
	/// These parsing constructors are used by the serializer classes below, and all reading is done
	/// by the base from the given element.
	/// </summary>
	internal KeepConnectionAliveNotificationMessage(JsonElement json) : base(json)
	{ }
	internal KeepConnectionAliveNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement, defaultPrefix, nsmgr)
	{ }

	public override void ToJson(Utf8JsonWriter writer)
		=> base.ToJson(writer);

	/// <summary>
	/// Opens an element named after this type in the IEEE 2030.5 namespace, then writes the base
	/// attributes before the base child elements, since XmlWriter rejects attributes once element
	/// content exists.
	/// </summary>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, nameof(KeepConnectionAliveNotificationMessage), "urn:ieee:std:2030.5:ns")
							.ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer)
				.ConfigureAwait(false);
		await WriteXmlElementsAsync(writer)
				.ConfigureAwait(false);
		await writer.WriteEndElementAsync()
				.ConfigureAwait(false);
	}

	/// <summary>
	/// A fixed path labels this message kind, and the attributes on this property mark it for the
	/// _rt name.
	/// </summary>
	[JsonPropertyName("_rt"), XmlElement("_rt")]
	public override string RequestType => "Actors/Applications/TorrinixApplications/Requests/KeepConnectionAlive";

	// ------------------------------------------------------------------ //
	//  ToString / PrintMembers
	// ------------------------------------------------------------------ //
	public override string ToString()
	{
		// Wraps whatever the base prints in "KeepConnectionAliveNotificationMessage { ... }",
		// adding a space before the brace when PrintMembers returns true.
		System.Text.StringBuilder builder = new();
		_ = builder.Append(nameof(KeepConnectionAliveNotificationMessage));
		_ = builder.Append(" { ");
		if (PrintMembers(builder))
		{
			_ = builder.Append(' ');
		}
		_ = builder.Append('}');

		return builder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}

	// ------------------------------------------------------------------ //
	//  Equality
	// ------------------------------------------------------------------ //
	public override int GetHashCode() => base.GetHashCode();

	/// <summary>
	/// Adds no fields to compare, so apart from the reference shortcut the result is whatever the
	/// base equality decides.
	/// </summary>
	public bool Equals(KeepConnectionAliveNotificationMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);

	/// <summary>
	/// The copy constructor used by with expressions, which only forwards to the base copy
	/// constructor.
	/// </summary>
	private KeepConnectionAliveNotificationMessage(KeepConnectionAliveNotificationMessage original) : base(original)
	{ }

	/// <summary>
	/// Reports this type rather than the base type, so code that compares EqualityContract sees the
	/// concrete notification type.
	/// </summary>
	protected override Type EqualityContract => typeof(KeepConnectionAliveNotificationMessage);
}

// ------------------------------------------------------------------ //
//  Typed deserialization accessors - Json
// ------------------------------------------------------------------ //

public static class KeepConnectionAliveNotificationMessageJsonSerializer
{
	/// <summary>
	/// Builds one message through the internal JSON constructor, and the overloads below pass it as
	/// the per-item reader to the shared object and array helpers.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static KeepConnectionAliveNotificationMessage GetKeepConnectionAliveNotificationMessage(this JsonElement element)
		=> new(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static KeepConnectionAliveNotificationMessage GetKeepConnectionAliveNotificationMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetKeepConnectionAliveNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static KeepConnectionAliveNotificationMessage? TryGetKeepConnectionAliveNotificationMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetKeepConnectionAliveNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<KeepConnectionAliveNotificationMessage> GetKeepConnectionAliveNotificationMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetKeepConnectionAliveNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<KeepConnectionAliveNotificationMessage> GetKeepConnectionAliveNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetKeepConnectionAliveNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<KeepConnectionAliveNotificationMessage>? TryGetKeepConnectionAliveNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetKeepConnectionAliveNotificationMessage);
}

// ------------------------------------------------------------------ //
//  Typed deserialization accessors - Xml
// ------------------------------------------------------------------ //

public static class KeepConnectionAliveNotificationMessageXmlSerializer
{
	/// <summary>
	/// A missing prefix becomes "ns" and a missing namespace manager is built from the element.
	/// Each overload below applies the same defaults before calling its shared helper.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static KeepConnectionAliveNotificationMessage GetKeepConnectionAliveNotificationMessageFromElement(this XmlElement xmlElement,
		string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new(
			xmlElement,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager());

	/// <summary>
	/// Passes the single-element reader so the named child is parsed with the same prefix and
	/// namespace manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static KeepConnectionAliveNotificationMessage GetKeepConnectionAliveNotificationMessageFromElement(this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager(),
			GetKeepConnectionAliveNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static KeepConnectionAliveNotificationMessage? TryGetKeepConnectionAliveNotificationMessageFromElement(this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager(),
			GetKeepConnectionAliveNotificationMessageFromElement);

	/// <summary>
	/// Applies the single-element reader to each item found under the named property.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<KeepConnectionAliveNotificationMessage> GetKeepConnectionAliveNotificationMessageArrayFromElement(this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager(),
			GetKeepConnectionAliveNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<KeepConnectionAliveNotificationMessage>? TryGetKeepConnectionAliveNotificationMessageArrayFromElement(this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager(),
			GetKeepConnectionAliveNotificationMessageFromElement);
}
