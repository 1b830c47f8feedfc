/*
 * Response message for a get-log request, created from a request and its error, from JSON or from
 * XML. The typed payload is taken from the "result" member, and everything else is handed to the
 * ResponseMessage base. JSON output comes entirely from the base. XML output goes inside a wrapper
 * element named after the type in the "urn:ieee:std:2030.5:ns" namespace. Two static classes turn
 * JSON or XML elements, named properties and arrays into instances. The XML class fills in the
 * prefix "ns", and a namespace manager that binds "ns" to that same namespace, whenever the caller
 * passes none.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

using Messaging;
using Graph;
using System.Xml;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetLogResponseMessage")]
public sealed record GetLogResponseMessage : ResponseMessage<IGetLogResponse>, IGetLogResponseMessage
{
	/// <summary>
	/// Identifies this exact record type to record equality, so that equality can tell instances
	/// apart from other response types that share the base.
	/// </summary>
	protected override Type EqualityContract => typeof(GetLogResponseMessage);

	private GetLogResponseMessage(IRequestMessage request, RequestException error)
		: base(request, error)
	{}

	/// <summary>
	/// Factory for failed requests: the response is built from the request and the exception, with
	/// no parsed payload.
	/// </summary>
	public static GetLogResponseMessage ForException(RequestMessage request, RequestException e)
		=> new(request, e);

	/// <summary>
	/// Uses the Try reader for "result", so the payload passed to the base may be null.
	/// </summary>
	internal GetLogResponseMessage(JsonElement json)
		: base(json.TryGetGetLogResponse("result"), json)
	{}

	internal GetLogResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement.TryGetGetLogResponseFromElement("result", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
	{}

	/// <summary>
	/// Adds nothing to the base JSON output because this record declares no extra members.
	/// </summary>
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	/// <summary>
	/// The start element, attributes, child elements and end element must be written in this order
	/// for XmlWriter to produce a well-formed wrapper.
	/// </summary>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "GetLogResponseMessage", "urn:ieee:std:2030.5:ns")
			.ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// Constant type tag written under the name "_t" in both JSON and XML.
	/// </summary>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Responses/GetLog";


	public override string ToString()
	{
		StringBuilder stringBuilder = new();
		stringBuilder.Append("GetLogResponseMessage");
		stringBuilder.Append(" { ");
		if(PrintMembers(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Prints only the base members, so its boolean result decides whether ToString adds the space
	/// before the closing brace.
	/// </summary>
	protected override bool PrintMembers(StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}

	/// <summary>
	/// Kept consistent with Equals, which also defers to the base.
	/// </summary>
	public override int GetHashCode() => base.GetHashCode();

	public bool Equals(GetLogResponseMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);
}

public static class GetLogResponseMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetLogResponseMessage GetGetLogResponseMessage(this JsonElement element)
		=> new(element);

	/// <summary>
	/// Hands the property lookup to the generic helper and builds the object with the element-only
	/// overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetLogResponseMessage GetGetLogResponseMessage(this JsonElement element, string propertyName)
		=> Text.Json.JsonElementExtensions.GetObject<GetLogResponseMessage>(element, propertyName, GetGetLogResponseMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetLogResponseMessage? TryGetGetLogResponseMessage(this JsonElement element, string propertyName)
		=> Text.Json.JsonElementExtensions.TryGetObject<GetLogResponseMessage>(element, propertyName, GetGetLogResponseMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetLogResponseMessage> GetGetLogResponseMessageArray(this JsonElement element)
		=> Text.Json.JsonElementExtensions.GetObjectArray<GetLogResponseMessage>(element, GetGetLogResponseMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetLogResponseMessage> GetGetLogResponseMessageArray(this JsonElement element, string propertyName)
		=> Text.Json.JsonElementExtensions.GetObjectArray<GetLogResponseMessage>(element, propertyName, GetGetLogResponseMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetLogResponseMessage>? TryGetGetLogResponseMessageArray(this JsonElement element, string propertyName)
		=> Text.Json.JsonElementExtensions.TryGetObjectArray<GetLogResponseMessage>(element, propertyName, GetGetLogResponseMessage);
}

public static class GetLogResponseMessageXmlSerializer
{
	/// <summary>
	/// Example: when called with only an element, the constructor receives the prefix "ns" and a
	/// new manager that maps "ns" to "urn:ieee:std:2030.5:ns", matching the namespace that
	/// ToXmlAsync writes.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetLogResponseMessage GetGetLogResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Defaults are resolved against the outer element, and the element-only overload is passed as
	/// the factory for the element that is found.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetLogResponseMessage GetGetLogResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement<GetLogResponseMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetLogResponseMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetLogResponseMessage? TryGetGetLogResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement<GetLogResponseMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetLogResponseMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetLogResponseMessage> GetGetLogResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement<GetLogResponseMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetLogResponseMessageFromElement);

	/// <summary>
	/// Returns a nullable list, unlike the Get array form. A namespace manager is created on each
	/// call when none is given.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetLogResponseMessage>? TryGetGetLogResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement<GetLogResponseMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetLogResponseMessageFromElement);
}
