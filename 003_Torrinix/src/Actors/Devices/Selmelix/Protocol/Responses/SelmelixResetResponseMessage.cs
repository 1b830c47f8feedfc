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
 <type name="ISelmelixResetResponseMessage" type="ResponseMessage" base="IResponseMessage">
  <interface name = "ISelmelixResetResponse" interface="result?" array="false" />
 </type>
</types>
*/

#region Structs

/// <summary>
/// Represents a SelmelixResetResponse message.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(SelmelixResetResponseMessage))]
public sealed record SelmelixResetResponseMessage
	: ResponseMessage<ISelmelixResetResponse>
	, ISelmelixResetResponseMessage
{
	#region Overrides of RequestMessage

	/// <inheritdoc />
	protected override Type EqualityContract
		=> typeof(SelmelixResetResponseMessage);

	#endregion

	#region Factories

	/// <summary>
	/// Gets an instance of SelmelixResetResponseMessage from an exception.
	/// </summary>
	/// <param name="request">The message request.</param>
	/// <param name="e">The <see cref="RequestException" />.</param>
	/// <returns>A <see cref="SelmelixResetResponseMessage" /> instance.</returns>
	public static SelmelixResetResponseMessage ForException(RequestMessage request, RequestException e)
		=> new(request, e);

	/// <summary>
	/// Initializes a new instance of the <see cref="SelmelixResetResponseMessage" /> class from a request message and error.
	/// </summary>
	/// <param name="request">The message request.</param>
	/// <param name="error">The <see cref="RequestException" />.</param>
	private SelmelixResetResponseMessage(IRequestMessage request, RequestException error)
		: base(request, error)
	{
	}

	#endregion

	#region JSON Serialization

	/// <summary>
	/// The optional result comes from "result"; when absent it is null and the base reads the
	/// remaining state, such as an error, from the same element.
	/// </summary>
	internal SelmelixResetResponseMessage(JsonElement json)
		: base(json.TryGetSelmelixResetResponse("result"), json)
	{
	}

	/// <inheritdoc />
	public override void ToJson(Utf8JsonWriter writer)
	{
		// The full JSON shape, including opening and closing the object, is left to the base.
		base.ToJson(writer);
	}

	#endregion

	#region XML Serialization

	/// <summary>
	/// The result is matched with an empty prefix; the base reads the rest with the given prefix
	/// and namespace manager.
	/// </summary>
	internal SelmelixResetResponseMessage(XmlElement xmlElement, String defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement.TryGetSelmelixResetResponseFromElement("result", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
	}

	/// <inheritdoc />
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// This literal has to stay in step with the XmlType attribute and the deserializer
		// namespace constant for output to round-trip.
		await writer.WriteStartElementAsync(null, "SelmelixResetResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes must come before any child element, right after the start element.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		// Balances the start element written above.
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
		=> "Actors/Devices/Selmelix/Protocol/Responses/SelmelixReset";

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
		// Gives "Name { members }" using this type's name.
		StringBuilder sb = new StringBuilder();

		sb.Append(nameof(SelmelixResetResponseMessage));
		sb.Append(" { ");

		// A space is added only after printed members, so an empty record reads "Name { }".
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
		// Every printed member comes from the base.
		return base.PrintMembers(builder);
	}

	/// <inheritdoc />
	public override Int32 GetHashCode()
	{
		// Hash comes from the base only, consistent with Equals.
		return base.GetHashCode();
	}

	/// <inheritdoc />
	public Boolean Equals(SelmelixResetResponseMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other as ResponseMessage<ISelmelixResetResponse>);

	/// <summary>
	/// Initializes a new instance of the <see cref="SelmelixResetResponseMessage" /> class from a request and copies the original instance.
	/// </summary>
	/// <param name="original">The <see cref="SelmelixResetResponseMessage" /> to copy from.</param>
	private SelmelixResetResponseMessage(SelmelixResetResponseMessage original)
		: base(original)
	{
	}

	#endregion

}

#endregion

#region JSON Deserializers

/// <summary>
/// SelmelixResetResponseMessageJsonSerializer
/// </summary>
public static class SelmelixResetResponseMessageJsonSerializer
{
	/// <summary>
	/// Reads the SelmelixResetResponseMessage instance from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <returns>The SelmelixResetResponseMessage instance when successful, otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixResetResponseMessage? GetSelmelixResetResponseMessage(this JsonElement element)
		=> new(element);


	/// <summary>
	/// Reads the SelmelixResetResponseMessage instance from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">Name of the property.</param>
	/// <returns>The SelmelixResetResponseMessage instance.</returns>
	/// <exception cref="JsonException">The element is null or the property is missing or null.</exception>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixResetResponseMessage GetSelmelixResetResponseMessage(this JsonElement element, String propertyName)
		=> element.GetObject<SelmelixResetResponseMessage>(propertyName, GetSelmelixResetResponseMessage);


	/// <summary>
	/// Tries to read the SelmelixResetResponseMessage instance from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">Name of the property.</param>
	/// <returns>The SelmelixResetResponseMessage instance; otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixResetResponseMessage? TryGetSelmelixResetResponseMessage(this JsonElement element, String propertyName)
		=> element.TryGetObject<SelmelixResetResponseMessage>(propertyName, GetSelmelixResetResponseMessage);

	/// <summary>
	/// Reads the SelmelixResetResponseMessage array from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <returns>The SelmelixResetResponseMessage array when successful, otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixResetResponseMessage?> GetSelmelixResetResponseMessageArray(this JsonElement element)
		=> element.GetObjectArray<SelmelixResetResponseMessage?>(GetSelmelixResetResponseMessage);

	/// <summary>
	/// Reads the SelmelixResetResponseMessage array from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">Name of the property.</param>
	/// <returns>The SelmelixResetResponseMessage array.</returns>
	/// <exception cref="JsonException">The element is null or the property is missing.</exception>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixResetResponseMessage?> GetSelmelixResetResponseMessageArray(this JsonElement element, String propertyName)
		=> element.GetObjectArray<SelmelixResetResponseMessage?>(propertyName, GetSelmelixResetResponseMessage);


	/// <summary>
	/// Tries to read the SelmelixResetResponseMessage array from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">Name of the property.</param>
	/// <returns>The SelmelixResetResponseMessage array; otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixResetResponseMessage?>? TryGetSelmelixResetResponseMessageArray(this JsonElement element, String propertyName)
		=> element.TryGetObjectArray<SelmelixResetResponseMessage?>(propertyName, GetSelmelixResetResponseMessage);

}

#endregion

#region XML Deserializers

/// <summary>
/// SelmelixResetResponseMessageXmlSerializer
/// </summary>
public static class SelmelixResetResponseMessageXmlSerializer
{
	/// <summary>
	/// Default prefix when none is given, bound to the URI below by the default namespace manager.
	/// </summary>
	private const String NamespacePrefix = "ns";

	/// <summary>
	/// Has to match the namespace the writer emits for messages to read back.
	/// </summary>
	private const String NamespaceUri = "urn:ieee:std:2030.5:ns";

	/// <summary>
	/// Gets a reference to SelmelixResetResponseMessage instance from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="defaultPrefix">The default XML namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager.</param>
	/// <returns>The SelmelixResetResponseMessage instance.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixResetResponseMessage GetSelmelixResetResponseMessageFromElement(this XmlElement xmlElement, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement, defaultPrefix ?? NamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(NamespacePrefix, NamespaceUri));


	/// <summary>
	/// Gets a reference to SelmelixResetResponseMessage instance from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name.</param>
	/// <param name="defaultPrefix">The default XML namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager.</param>
	/// <returns>The SelmelixResetResponseMessage instance.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixResetResponseMessage GetSelmelixResetResponseMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement<SelmelixResetResponseMessage>(propertyName, defaultPrefix ?? NamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(NamespacePrefix, NamespaceUri), GetSelmelixResetResponseMessageFromElement);


	/// <summary>
	/// Gets a reference to SelmelixResetResponseMessage instance from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name.</param>
	/// <param name="defaultPrefix">The default XML namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager.</param>
	/// <returns>The SelmelixResetResponseMessage instance; otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixResetResponseMessage? TryGetSelmelixResetResponseMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement<SelmelixResetResponseMessage>(propertyName, defaultPrefix ?? NamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(NamespacePrefix, NamespaceUri), GetSelmelixResetResponseMessageFromElement);

	/// <summary>
	/// Gets a reference to SelmelixResetResponseMessage array from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name.</param>
	/// <param name="defaultPrefix">The default XML namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager.</param>
	/// <returns>The SelmelixResetResponseMessage array.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixResetResponseMessage> GetSelmelixResetResponseMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement<SelmelixResetResponseMessage>(propertyName, defaultPrefix ?? NamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(NamespacePrefix, NamespaceUri), GetSelmelixResetResponseMessageFromElement)!;

	/// <summary>
	/// Gets a reference to SelmelixResetResponseMessage array from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name.</param>
	/// <param name="defaultPrefix">The default XML namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager.</param>
	/// <returns>The SelmelixResetResponseMessage array; otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixResetResponseMessage>? TryGetSelmelixResetResponseMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement<SelmelixResetResponseMessage>(propertyName, defaultPrefix ?? NamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(NamespacePrefix, NamespaceUri), GetSelmelixResetResponseMessageFromElement);

}

#endregion
