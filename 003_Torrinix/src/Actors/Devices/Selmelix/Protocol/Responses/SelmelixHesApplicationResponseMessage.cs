#nullable enable

using System;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Torrinix.Actors.HesApplications;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Text;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// Instances are read and written under the IEEE 2030.5 namespace, and the same namespace URI is
/// written out by ToXmlAsync and used by every default namespace manager below, so a change here
/// must be made in all of those places together.
/// </summary>
[XmlType(TypeName = "SelmelixHesApplicationResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixHesApplicationResponseMessage :
	ResponseMessage<IHesApplicationResponse>,
	ISelmelixHesApplicationResponseMessage
{
	/// <summary>
	/// Overriding EqualityContract keeps record equality type-exact, so this message never compares
	/// equal to another ResponseMessage subtype that happens to hold the same members.
	/// </summary>
	protected override Type EqualityContract { get { return typeof(SelmelixHesApplicationResponseMessage); } }
	/// <summary>
	/// Private, so ForException is the only path for code outside the record to build an error
	/// response; a successful result is only produced by reading JSON or XML.
	/// </summary>
	private SelmelixHesApplicationResponseMessage(IRequestMessage request, RequestException error)
		: base(request, error) { }

	/// <summary>
	/// Builds a response that carries the request exception instead of a result.
	/// </summary>
	public static SelmelixHesApplicationResponseMessage ForException(RequestMessage request, RequestException e) =>
		new SelmelixHesApplicationResponseMessage(request, e);

	#region JSON protocol
	/// <summary>
	/// The application result is read from the "result" property with a Try reader, so a response
	/// without "result", such as an error response, still parses; the remaining fields are read by
	/// the base from the same element.
	/// </summary>
	internal SelmelixHesApplicationResponseMessage(JsonElement json) :
		base(
			HesApplicationResponseJsonSerializer.TryGetHesApplicationResponse(json, "result"),
			json
			)
	{ }

	/// <summary>
	/// Writes nothing of its own; every field, including the result, is written by the base.
	/// </summary>
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}
	#endregion

	#region XML protocol
	/// <summary>
	/// The result is looked up with defaultPrefix and the caller's namespace manager, and
	/// defaultPrefix is also handed to the base, so the nested result and the base fields are
	/// resolved by the same prefix.
	/// </summary>
	internal SelmelixHesApplicationResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
		base(
			HesApplicationResponseXmlSerializer.TryGetHesApplicationResponseFromElement(xmlElement, "result", defaultPrefix, nsmgr),
			xmlElement,
			defaultPrefix,
			nsmgr
			)
	{ }

	/// <summary>
	/// The element name and namespace written here must match the XmlType attribute above, or the
	/// written XML cannot be read back as this type.
	/// </summary>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// A null prefix lets the writer choose or reuse the prefix bound to the namespace.
		await writer.WriteStartElementAsync(null, "SelmelixHesApplicationResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes must be written before any child element; once content starts, the XmlWriter
		// no longer accepts attributes.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
	#endregion

	/// <summary>
	/// The "_t" value is the discriminator that identifies this message type on the wire, in both
	/// JSON and XML; changing it breaks reading of messages already sent or stored.
	/// </summary>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type { get { return "Actors/Devices/Selmelix/Protocol/Responses/SelmelixHesApplication"; } }

	/// <summary>
	/// Uses the same "Name { members }" layout as a compiler-generated record ToString, with a
	/// space before the closing brace only when PrintMembers wrote something.
	/// </summary>
	public override string ToString()
	{
		StringBuilder builder = new StringBuilder();
		builder.Append(nameof(SelmelixHesApplicationResponseMessage));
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

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	/// <summary>
	/// The reference check returns early for the same instance; otherwise the base comparison,
	/// including EqualityContract, decides.
	/// </summary>
	public bool Equals(SelmelixHesApplicationResponseMessage? other)
	{
		return ReferenceEquals(this, other) || base.Equals(other);
	}
}

/// <summary>
/// Extension readers that build the response from JSON; every overload ends in the internal JSON
/// constructor.
/// </summary>
public static class SelmelixHesApplicationResponseMessageJsonSerializer
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixHesApplicationResponseMessage GetSelmelixHesApplicationResponseMessage(this JsonElement element) =>
		new SelmelixHesApplicationResponseMessage(element);

	/// <summary>
	/// Gets a <see cref="SelmelixHesApplicationResponseMessage"/> value from a JSON element.
	/// </summary>
	/// <param name="element">The <see cref="JsonElement"/>.</param>
	/// <param name="propertyName">The property to get.</param>
	/// <exception cref="KeyNotFoundException"><paramref name="propertyName"/> was not found.</exception>
	/// <exception cref="JsonException">The JSON element was not valid.</exception>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixHesApplicationResponseMessage GetSelmelixHesApplicationResponseMessage(this JsonElement element, string propertyName) =>
		element.GetObject<SelmelixHesApplicationResponseMessage>(propertyName, GetSelmelixHesApplicationResponseMessage);

	/// <summary>
	/// Gets an optional <see cref="SelmelixHesApplicationResponseMessage"/> value from a JSON element.
	/// </summary>
	/// <param name="element">The <see cref="JsonElement"/>.</param>
	/// <param name="propertyName">The property to get.</param>
	/// <exception cref="KeyNotFoundException"><paramref name="propertyName"/> was not found.</exception>
	/// <exception cref="JsonException">The JSON element was not valid.</exception>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixHesApplicationResponseMessage? TryGetSelmelixHesApplicationResponseMessage(this JsonElement element, string propertyName) =>
		element.TryGetObject<SelmelixHesApplicationResponseMessage>(propertyName, GetSelmelixHesApplicationResponseMessage);

	/// <summary>
	/// Gets an array of <see cref="SelmelixHesApplicationResponseMessage"/> values from a JSON element.
	/// </summary>
	/// <param name="element">The <see cref="JsonElement"/>.</param>
	/// <exception cref="JsonException">The JSON element was not valid.</exception>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixHesApplicationResponseMessage> GetSelmelixHesApplicationResponseMessageArray(this JsonElement element) =>
		element.GetObjectArray<SelmelixHesApplicationResponseMessage>(GetSelmelixHesApplicationResponseMessage);

	/// <summary>
	/// Gets an array of <see cref="SelmelixHesApplicationResponseMessage"/> values from a JSON element.
	/// </summary>
	/// <param name="element">The <see cref="JsonElement"/>.</param>
	/// <param name="propertyName">The property to get.</param>
	/// <exception cref="KeyNotFoundException"><paramref name="propertyName"/> was not found.</exception>
	/// <exception cref="JsonException">The JSON element was not valid.</exception>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixHesApplicationResponseMessage> GetSelmelixHesApplicationResponseMessageArray(this JsonElement element, string propertyName) =>
		element.GetObjectArray<SelmelixHesApplicationResponseMessage>(propertyName, GetSelmelixHesApplicationResponseMessage);

	/// <summary>
	/// Gets an optional array of <see cref="SelmelixHesApplicationResponseMessage"/> values from a JSON element.
	/// </summary>
	/// <param name="element">The <see cref="JsonElement"/>.</param>
	/// <param name="propertyName">The property to get.</param>
	/// <exception cref="JsonException">The JSON element was not valid.</exception>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixHesApplicationResponseMessage>? TryGetSelmelixHesApplicationResponseMessageArray(this JsonElement element, string propertyName) =>
		element.TryGetObjectArray<SelmelixHesApplicationResponseMessage>(propertyName, GetSelmelixHesApplicationResponseMessage);
}

/// <summary>
/// Extension readers for XML. When the caller gives no prefix or namespace manager, they fall back
/// to the "ns" prefix bound to the IEEE 2030.5 namespace, so input that uses another prefix needs
/// an explicit manager.
/// </summary>
public static class SelmelixHesApplicationResponseMessageXmlSerializer
{
	/// <summary>
	/// Both the prefix and the manager default together; passing only one of them can leave the
	/// prefix without a binding in the manager.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixHesApplicationResponseMessage GetSelmelixHesApplicationResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		new SelmelixHesApplicationResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Gets a <see cref="SelmelixHesApplicationResponseMessage"/> value from an XML element.
	/// </summary>
	/// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
	/// <param name="propertyName">The property to get.</param>
	/// <exception cref="KeyNotFoundException"><paramref name="propertyName"/> was not found.</exception>
	/// <exception cref="XmlException">The XML element was not valid.</exception>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixHesApplicationResponseMessage GetSelmelixHesApplicationResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectFromElement<SelmelixHesApplicationResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixHesApplicationResponseMessageFromElement);

	/// <summary>
	/// Gets an optional <see cref="SelmelixHesApplicationResponseMessage"/> value from an XML element.
	/// </summary>
	/// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
	/// <param name="propertyName">The property to get.</param>
	/// <exception cref="KeyNotFoundException"><paramref name="propertyName"/> was not found.</exception>
	/// <exception cref="XmlException">The XML element was not valid.</exception>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixHesApplicationResponseMessage? TryGetSelmelixHesApplicationResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectFromElement<SelmelixHesApplicationResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixHesApplicationResponseMessageFromElement);

	/// <summary>
	/// Gets an array of <see cref="SelmelixHesApplicationResponseMessage"/> values from an XML element.
	/// </summary>
	/// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
	/// <param name="propertyName">The property to get.</param>
	/// <exception cref="KeyNotFoundException"><paramref name="propertyName"/> was not found.</exception>
	/// <exception cref="XmlException">The XML element was not valid.</exception>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixHesApplicationResponseMessage> GetSelmelixHesApplicationResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectArrayFromElement<SelmelixHesApplicationResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixHesApplicationResponseMessageFromElement);

	/// <summary>
	/// Gets an optional array of <see cref="SelmelixHesApplicationResponseMessage"/> values from an XML element.
	/// </summary>
	/// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
	/// <param name="propertyName">The property to get.</param>
	/// <exception cref="XmlException">The XML element was not valid.</exception>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixHesApplicationResponseMessage>? TryGetSelmelixHesApplicationResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectArrayFromElement<SelmelixHesApplicationResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixHesApplicationResponseMessageFromElement);
}
