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
 <type name="ISelmelixTransactionEventResponseMessage" type="ResponseMessage" base="IResponseMessage">
  <interface name = "ISelmelixTransactionEventResponse" interface="result?" array="false" />
 </type>
</types>
*/

#region Structs

/// <summary>
/// Represents a SelmelixTransactionEventResponse message.
/// </summary>
[XmlType("SelmelixTransactionEventResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixTransactionEventResponseMessage
	: ResponseMessage<ISelmelixTransactionEventResponse>
	, ISelmelixTransactionEventResponseMessage
{
	#region Overrides of RequestMessage

	/// <inheritdoc />
	protected override Type EqualityContract
		=> typeof(SelmelixTransactionEventResponseMessage);

	#endregion

	#region Factories

	/// <summary>
	/// Gets an instance of SelmelixTransactionEventResponseMessage from an exception.
	/// </summary>
	/// <param name="request">The message request.</param>
	/// <param name="e">The <see cref="RequestException" />.</param>
	/// <returns>A <see cref="SelmelixTransactionEventResponseMessage" /> instance.</returns>
	public static SelmelixTransactionEventResponseMessage ForException(RequestMessage request, RequestException e)
		=> new(request, e);

	/// <summary>
	/// Initializes a new instance of the <see cref="SelmelixTransactionEventResponseMessage" /> class from a request message and error.
	/// </summary>
	/// <param name="request">The message request.</param>
	/// <param name="error">The <see cref="RequestException" />.</param>
	private SelmelixTransactionEventResponseMessage(IRequestMessage request, RequestException error)
		: base(request, error)
	{
	}

	#endregion

	#region JSON Serialization

	/// <summary>
	/// Reads the optional result from the "result" property; when it is absent TryGet yields null
	/// and the base constructor takes the remaining state, such as any error, from the same
	/// element.
	/// </summary>
	internal SelmelixTransactionEventResponseMessage(JsonElement json)
		: base(json.TryGetSelmelixTransactionEventResponse("result"), json)
	{
	}

	/// <inheritdoc />
	public override void ToJson(Utf8JsonWriter writer)
	{
		// The full JSON object, start to end, is written by the base.
		base.ToJson(writer);
	}

	#endregion

	#region XML Serialization

	/// <summary>
	/// The result is looked up with the caller's prefix and namespace manager, as the rest of the
	/// element is.
	/// </summary>
	internal SelmelixTransactionEventResponseMessage(XmlElement xmlElement, String defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement.TryGetSelmelixTransactionEventResponseFromElement("result", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
	}

	/// <inheritdoc />
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The element name is fixed to the type name and placed in the IEEE 2030.5 namespace,
		// so readers that select by element name and namespace find it.
		await writer.WriteStartElementAsync(null, "SelmelixTransactionEventResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes must be written right after the start element and before any child element,
		// or the XmlWriter rejects them.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		// Closes the element opened above; every path through this method writes exactly one start
		// and one end.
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
		=> "Actors/Devices/Selmelix/Protocol/Responses/SelmelixTransactionEvent";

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
		// Builds the same "Name { members }" shape the compiler would give a record, but with this
		// type's name instead of a base name.
		StringBuilder sb = new StringBuilder();

		sb.Append(nameof(SelmelixTransactionEventResponseMessage));
		sb.Append(" { ");

		// The extra space is added only when members were printed, so an empty record reads "Name
		// { }" rather than with a doubled space.
		if (PrintMembers(sb))
		{
			sb.Append(' ');
		}

		sb.Append('}');

		return sb.ToString();
	}

	/// <inheritdoc />
	[SkipLocalsInit]
	protected override Boolean PrintMembers(StringBuilder builder)
	{
		// Adds no members of its own; every printed member comes from the base record.
		return base.PrintMembers(builder);
	}

	/// <inheritdoc />
	public override Int32 GetHashCode()
	{
		// The hash comes entirely from the base, which matches Equals deferring to the base after
		// the reference check.
		return base.GetHashCode();
	}

	/// <inheritdoc />
	public Boolean Equals(SelmelixTransactionEventResponseMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other as ResponseMessage<ISelmelixTransactionEventResponse>);

	/// <summary>
	/// Initializes a new instance of the <see cref="SelmelixTransactionEventResponseMessage" /> class from a request and copies the original instance.
	/// </summary>
	/// <param name="original">The <see cref="SelmelixTransactionEventResponseMessage" /> to copy from.</param>
	private SelmelixTransactionEventResponseMessage(SelmelixTransactionEventResponseMessage original)
		: base(original)
	{
	}

	#endregion

}

#endregion

#region JSON Deserializers

/// <summary>
/// SelmelixTransactionEventResponseMessageJsonSerializer
/// </summary>
public static class SelmelixTransactionEventResponseMessageJsonSerializer
{
	/// <summary>
	/// Reads the SelmelixTransactionEventResponseMessage instance from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <returns>The SelmelixTransactionEventResponseMessage instance when successful, otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixTransactionEventResponseMessage? GetSelmelixTransactionEventResponseMessage(this JsonElement element)
		=> new(element);


	/// <summary>
	/// Reads the SelmelixTransactionEventResponseMessage instance from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">Name of the property.</param>
	/// <returns>The SelmelixTransactionEventResponseMessage instance.</returns>
	/// <exception cref="JsonException">The element is null or the property is missing or null.</exception>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixTransactionEventResponseMessage GetSelmelixTransactionEventResponseMessage(this JsonElement element, String propertyName)
		=> element.GetObject<SelmelixTransactionEventResponseMessage>(propertyName, GetSelmelixTransactionEventResponseMessage);


	/// <summary>
	/// Tries to read the SelmelixTransactionEventResponseMessage instance from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">Name of the property.</param>
	/// <returns>The SelmelixTransactionEventResponseMessage instance; otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixTransactionEventResponseMessage? TryGetSelmelixTransactionEventResponseMessage(this JsonElement element, String propertyName)
		=> element.TryGetObject<SelmelixTransactionEventResponseMessage>(propertyName, GetSelmelixTransactionEventResponseMessage);

	/// <summary>
	/// Reads the SelmelixTransactionEventResponseMessage array from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <returns>The SelmelixTransactionEventResponseMessage array when successful, otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixTransactionEventResponseMessage?> GetSelmelixTransactionEventResponseMessageArray(this JsonElement element)
		=> element.GetObjectArray<SelmelixTransactionEventResponseMessage?>(GetSelmelixTransactionEventResponseMessage);

	/// <summary>
	/// Reads the SelmelixTransactionEventResponseMessage array from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">Name of the property.</param>
	/// <returns>The SelmelixTransactionEventResponseMessage array.</returns>
	/// <exception cref="JsonException">The element is null or the property is missing.</exception>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixTransactionEventResponseMessage?> GetSelmelixTransactionEventResponseMessageArray(this JsonElement element, String propertyName)
		=> element.GetObjectArray<SelmelixTransactionEventResponseMessage?>(propertyName, GetSelmelixTransactionEventResponseMessage);


	/// <summary>
	/// Tries to read the SelmelixTransactionEventResponseMessage array from the specified element.
	/// </summary>
	/// <param name="element">The JSON element.</param>
	/// <param name="propertyName">Name of the property.</param>
	/// <returns>The SelmelixTransactionEventResponseMessage array; otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixTransactionEventResponseMessage?>? TryGetSelmelixTransactionEventResponseMessageArray(this JsonElement element, String propertyName)
		=> element.TryGetObjectArray<SelmelixTransactionEventResponseMessage?>(propertyName, GetSelmelixTransactionEventResponseMessage);

}

#endregion

#region XML Deserializers

/// <summary>
/// SelmelixTransactionEventResponseMessageXmlSerializer
/// </summary>
public static class SelmelixTransactionEventResponseMessageXmlSerializer
{
	/// <summary>
	/// Prefix used only when a caller supplies none; it is bound to the namespace URI below through
	/// the default namespace manager.
	/// </summary>
	private const String NamespacePrefix = "ns";

	/// <summary>
	/// Must match the namespace the writer uses, or elements written here will not be found when
	/// read back.
	/// </summary>
	private const String NamespaceUri = "urn:ieee:std:2030.5:ns";

	/// <summary>
	/// Gets a reference to SelmelixTransactionEventResponseMessage instance from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="defaultPrefix">The default XML namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager.</param>
	/// <returns>The SelmelixTransactionEventResponseMessage instance.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixTransactionEventResponseMessage GetSelmelixTransactionEventResponseMessageFromElement(this XmlElement xmlElement, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement, defaultPrefix ?? NamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(NamespacePrefix, NamespaceUri));


	/// <summary>
	/// Gets a reference to SelmelixTransactionEventResponseMessage instance from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name.</param>
	/// <param name="defaultPrefix">The default XML namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager.</param>
	/// <returns>The SelmelixTransactionEventResponseMessage instance.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixTransactionEventResponseMessage GetSelmelixTransactionEventResponseMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement<SelmelixTransactionEventResponseMessage>(propertyName, defaultPrefix ?? NamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(NamespacePrefix, NamespaceUri), GetSelmelixTransactionEventResponseMessageFromElement);


	/// <summary>
	/// Gets a reference to SelmelixTransactionEventResponseMessage instance from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name.</param>
	/// <param name="defaultPrefix">The default XML namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager.</param>
	/// <returns>The SelmelixTransactionEventResponseMessage instance; otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixTransactionEventResponseMessage? TryGetSelmelixTransactionEventResponseMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement<SelmelixTransactionEventResponseMessage>(propertyName, defaultPrefix ?? NamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(NamespacePrefix, NamespaceUri), GetSelmelixTransactionEventResponseMessageFromElement);

	/// <summary>
	/// Gets a reference to SelmelixTransactionEventResponseMessage array from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name.</param>
	/// <param name="defaultPrefix">The default XML namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager.</param>
	/// <returns>The SelmelixTransactionEventResponseMessage array.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixTransactionEventResponseMessage> GetSelmelixTransactionEventResponseMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement<SelmelixTransactionEventResponseMessage>(propertyName, defaultPrefix ?? NamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(NamespacePrefix, NamespaceUri), GetSelmelixTransactionEventResponseMessageFromElement)!;

	/// <summary>
	/// Gets a reference to SelmelixTransactionEventResponseMessage array from the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element.</param>
	/// <param name="propertyName">The property name.</param>
	/// <param name="defaultPrefix">The default XML namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager.</param>
	/// <returns>The SelmelixTransactionEventResponseMessage array; otherwise <c>null</c>.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixTransactionEventResponseMessage>? TryGetSelmelixTransactionEventResponseMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement<SelmelixTransactionEventResponseMessage>(propertyName, defaultPrefix ?? NamespacePrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(NamespacePrefix, NamespaceUri), GetSelmelixTransactionEventResponseMessageFromElement);

}

#endregion
