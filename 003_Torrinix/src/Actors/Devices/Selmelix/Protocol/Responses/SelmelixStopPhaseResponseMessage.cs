using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;


/*
<types>
 <type name="ISelmelixStopPhaseResponseMessage" type="ResponseMessage" base="IResponseMessage">
  <interface name = "ISelmelixStopPhaseResponse" interface="result?" array="false" />
 </type>
</types>
*/

#region Structs

/// <summary>
/// Represents a SelmelixStopPhaseResponse message.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(SelmelixStopPhaseResponseMessage))]
public sealed record SelmelixStopPhaseResponseMessage
	: ResponseMessage<ISelmelixStopPhaseResponse>
	, ISelmelixStopPhaseResponseMessage
{
	#region Overrides of RequestMessage

	/// <inheritdoc />
	protected override Type EqualityContract
		=> typeof(SelmelixStopPhaseResponseMessage);

	#endregion

	#region Factories

	/// <summary>
	/// Gets an instance of SelmelixStopPhaseResponseMessage from an exception.
	/// </summary>
	/// <param name="request">The message request.</param>
	/// <param name="e">The <see cref="RequestException" />.</param>
	/// <returns>A <see cref="SelmelixStopPhaseResponseMessage" /> instance.</returns>
	public static SelmelixStopPhaseResponseMessage ForException(RequestMessage request, RequestException e)
		=> new(request, e);

	/// <summary>
	/// Initializes a new instance of the <see cref="SelmelixStopPhaseResponseMessage" /> class from a request message and error.
	/// </summary>
	/// <param name="request">The message request.</param>
	/// <param name="error">The <see cref="RequestException" />.</param>
	private SelmelixStopPhaseResponseMessage(IRequestMessage request, RequestException error)
		: base(request, error)
	{
	}

	#endregion

	#region JSON Serialization

	/// <summary>
	/// Takes the optional result from the "result" property; a missing property gives null and the
	/// rest of the state is read by the base from the same element.
	/// </summary>
	internal SelmelixStopPhaseResponseMessage(JsonElement json)
		: base(json.TryGetSelmelixStopPhaseResponse("result"), json)
	{
	}

	/// <inheritdoc />
	public override void ToJson(Utf8JsonWriter writer)
	{
		// Unlike the transaction event reply, this type leaves the whole JSON shape to the base,
		// including opening and closing the object.
		base.ToJson(writer);
	}

	#endregion

	#region XML Serialization

	/// <summary>
	/// The result is read with the caller's prefix, as the base reads the rest with the caller's
	/// prefix and namespace manager.
	/// </summary>
	internal SelmelixStopPhaseResponseMessage(XmlElement xmlElement, String defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement.TryGetSelmelixStopPhaseResponseFromElement("result", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
	}

	/// <inheritdoc />
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Namespace literal must stay identical to the one in the XmlType attribute and the
		// deserializer constants, or written XML will not round-trip.
		await writer.WriteStartElementAsync(null, "SelmelixStopPhaseResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes have to follow the start element directly, before any child element is
		// written.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		// Closes the element opened above, keeping one start and one end per call.
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	#endregion

	#region Class Properties

	/// <summary>
	/// Gets the <see cref="IResponseMessage{TResult}.Result"/>'s type discriminator.
	/// </summary>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override String Type
		=> "Actors/Devices/Selmelix/Protocol/Responses/SelmelixStopPhase";

	#endregion

	#region Object Overrides

	/// <summary>
	/// Returns a <see cref="String" /> that represents this instance.
	/// </summary>
	/// <returns>
	/// A <see cref="String" /> that represents this instance.
	/// </returns>
	public override String ToString()
	{
		// Produces "Name { members }" with this type's name in place of the base name.
		StringBuilder sb = new StringBuilder();

		sb.Append(nameof(SelmelixStopPhaseResponseMessage));
		sb.Append(" { ");

		// The trailing space is added only if members were printed, giving "Name { }" when there
		// are none.
		if (PrintMembers(sb))
		{
			sb.Append(' ');
		}

		sb.Append('}');

		return sb.ToString();
	}

	/// <inheritdoc />
	protected override Boolean PrintMembers(StringBuilder builder)
	{
		// No members of its own; all printed content comes from the base.
		return base.PrintMembers(builder);
	}

	/// <inheritdoc />
	public override Int32 GetHashCode()
	{
		// Hash taken wholly from the base, in line with Equals deferring to the base.
		return base.GetHashCode();
	}

	/// <inheritdoc />
	public Boolean Equals(SelmelixStopPhaseResponseMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other as ResponseMessage<ISelmelixStopPhaseResponse>);

	/// <summary>
	/// Initializes a new instance of the <see cref="SelmelixStopPhaseResponseMessage" /> class from a request and copies the original instance.
	/// </summary>
	/// <param name="original">The <see cref="SelmelixStopPhaseResponseMessage" /> to copy from.</param>
	private SelmelixStopPhaseResponseMessage(SelmelixStopPhaseResponseMessage original)
		: base(original)
	{
	}

	#endregion

}

#endregion

#region JSON Deserializers

/// <summary>
/// SelmelixStopPhaseResponseMessageJsonSerializer
/// </summary>
public static class SelmelixStopPhaseResponseMessageJsonSerializer
{
	/// <summary>
	/// Reads the SelmelixStopPhaseResponseMessage instance from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <returns>The SelmelixStopPhaseResponseMessage instance when successful, otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseResponseMessage? GetSelmelixStopPhaseResponseMessage(this JsonElement element)
		=> new(element);


	/// <summary>
	/// Reads the SelmelixStopPhaseResponseMessage instance from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">Name of the property.</param>
	/// <returns>The SelmelixStopPhaseResponseMessage instance.</returns>
	/// <exception cref="JsonException">The element is null or the property is missing or null.</exception>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseResponseMessage GetSelmelixStopPhaseResponseMessage(this JsonElement element, String propertyName)
		=> element.GetObject<SelmelixStopPhaseResponseMessage>(propertyName, GetSelmelixStopPhaseResponseMessage);


	/// <summary>
	/// Tries to read the SelmelixStopPhaseResponseMessage instance from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">Name of the property.</param>
	/// <returns>The SelmelixStopPhaseResponseMessage instance; otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseResponseMessage? TryGetSelmelixStopPhaseResponseMessage(this JsonElement element, String propertyName)
		=> element.TryGetObject<SelmelixStopPhaseResponseMessage>(propertyName, GetSelmelixStopPhaseResponseMessage);

	/// <summary>
	/// Reads the SelmelixStopPhaseResponseMessage array from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <returns>The SelmelixStopPhaseResponseMessage array when successful, otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseResponseMessage?> GetSelmelixStopPhaseResponseMessageArray(this JsonElement element)
		=> element.GetObjectArray<SelmelixStopPhaseResponseMessage?>(GetSelmelixStopPhaseResponseMessage);

	/// <summary>
	/// Reads the SelmelixStopPhaseResponseMessage array from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">Name of the property.</param>
	/// <returns>The SelmelixStopPhaseResponseMessage array.</returns>
	/// <exception cref="JsonException">The element is null or the property is missing.</exception>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseResponseMessage?> GetSelmelixStopPhaseResponseMessageArray(this JsonElement element, String propertyName)
		=> element.GetObjectArray<SelmelixStopPhaseResponseMessage?>(propertyName, GetSelmelixStopPhaseResponseMessage);


	/// <summary>
	/// Tries to read the SelmelixStopPhaseResponseMessage array from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">Name of the property.</param>
	/// <returns>The SelmelixStopPhaseResponseMessage array; otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseResponseMessage?>? TryGetSelmelixStopPhaseResponseMessageArray(this JsonElement element, String propertyName)
		=> element.TryGetObjectArray<SelmelixStopPhaseResponseMessage?>(propertyName, GetSelmelixStopPhaseResponseMessage);

}

#endregion

#region XML Deserializers

/// <summary>
/// SelmelixStopPhaseResponseMessageXmlSerializer
/// </summary>
public static class SelmelixStopPhaseResponseMessageXmlSerializer
{
	/// <summary>
	/// Fallback prefix when the caller gives none; it is bound to the URI below through the default
	/// namespace manager.
	/// </summary>
	private const String NamespacePrefix = "ns";

	/// <summary>
	/// Must equal the namespace used when writing, so written messages can be read back.
	/// </summary>
	private const String NamespaceUri = "urn:ieee:std:2030.5:ns";

	/// <summary>
	/// Gets a reference to SelmelixStopPhaseResponseMessage instance from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="defaultPrefix">The default XML namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager.</param>
	/// <returns>The SelmelixStopPhaseResponseMessage instance.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseResponseMessage GetSelmelixStopPhaseResponseMessageFromElement(this XmlElement xmlElement, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement, defaultPrefix ?? NamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(NamespacePrefix, NamespaceUri));


	/// <summary>
	/// Gets a reference to SelmelixStopPhaseResponseMessage instance from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name.</param>
	/// <param name="defaultPrefix">The default XML namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager.</param>
	/// <returns>The SelmelixStopPhaseResponseMessage instance.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseResponseMessage GetSelmelixStopPhaseResponseMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement<SelmelixStopPhaseResponseMessage>(propertyName, defaultPrefix ?? NamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(NamespacePrefix, NamespaceUri), GetSelmelixStopPhaseResponseMessageFromElement);


	/// <summary>
	/// Gets a reference to SelmelixStopPhaseResponseMessage instance from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name.</param>
	/// <param name="defaultPrefix">The default XML namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager.</param>
	/// <returns>The SelmelixStopPhaseResponseMessage instance; otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseResponseMessage? TryGetSelmelixStopPhaseResponseMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement<SelmelixStopPhaseResponseMessage>(propertyName, defaultPrefix ?? NamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(NamespacePrefix, NamespaceUri), GetSelmelixStopPhaseResponseMessageFromElement);

	/// <summary>
	/// Gets a reference to SelmelixStopPhaseResponseMessage array from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name.</param>
	/// <param name="defaultPrefix">The default XML namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager.</param>
	/// <returns>The SelmelixStopPhaseResponseMessage array.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseResponseMessage> GetSelmelixStopPhaseResponseMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement<SelmelixStopPhaseResponseMessage>(propertyName, defaultPrefix ?? NamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(NamespacePrefix, NamespaceUri), GetSelmelixStopPhaseResponseMessageFromElement)!;

	/// <summary>
	/// Gets a reference to SelmelixStopPhaseResponseMessage array from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name.</param>
	/// <param name="defaultPrefix">The default XML namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager.</param>
	/// <returns>The SelmelixStopPhaseResponseMessage array; otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseResponseMessage>? TryGetSelmelixStopPhaseResponseMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement<SelmelixStopPhaseResponseMessage>(propertyName, defaultPrefix ?? NamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(NamespacePrefix, NamespaceUri), GetSelmelixStopPhaseResponseMessageFromElement);

}

#endregion
