using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.SigningAuthorities.Devices.Responses;

/// <summary>
/// An immutable graph representing a <see cref="AllocateDeviceResponseMessage"/>,
/// which can used as a fluent builder to configure a new message.
/// </summary>
[XmlType("AllocateDeviceResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
[JetBrains.Annotations.PublicAPI]
public sealed record AllocateDeviceResponseMessage : ResponseMessage<IAllocateDeviceResponse>,
	IAllocateDeviceResponseMessage
{
	/// <summary>
	/// Records compare EqualityContract first, so pinning it to this sealed type keeps an instance
	/// of a base or sibling response from ever equalling this message.
	/// </summary>
	protected override Type EqualityContract => typeof(AllocateDeviceResponseMessage);
	/// <summary>
	/// Builds a successful response to <paramref name="request"/> that carries <paramref name="result"/>.
	/// </summary>
	public AllocateDeviceResponseMessage(IRequestMessage request, IAllocateDeviceResponse result) : base(request, result)
	{
	}

	private AllocateDeviceResponseMessage(IRequestMessage request, RequestException error)
		: base(request, error) { }
	[Pure]
	public static AllocateDeviceResponseMessage ForException(RequestMessage request, RequestException e) =>
		new(request, e);

	/// <summary>
	/// The "result" member is read with a Try lookup and then forced non-null, so a reply without a
	/// result (for example an error reply) reaches the base with a null payload rather than failing
	/// here.
	/// </summary>
	internal AllocateDeviceResponseMessage(JsonElement json)
		: base(json.TryGetAllocateDeviceResponse("result")!, json) { }

	/// <summary>
	/// The "result" child is looked up with defaultPrefix and nsmgr, as is the rest of the
	/// element read by the base.
	/// </summary>
	internal AllocateDeviceResponseMessage(XmlElement xmlElement, string defaultPrefix,
		XmlNamespaceManager? nsmgr)
		: base(xmlElement.TryGetAllocateDeviceResponseFromElement("result", defaultPrefix, nsmgr)!, xmlElement,
			defaultPrefix, nsmgr) { }

	/// <inheritdoc />
	public override void ToJson(Utf8JsonWriter writer)
	{
		// This adds nothing to the base output, so the JSON carries only what the base writes,
		// with no separate wrapper object.
		base.ToJson(writer);
	}

	/// <inheritdoc />
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The element is always written in the IEEE 2030.5 namespace regardless of any prefix the
		// caller's writer has in scope; attributes must follow the start element and come before
		// any child elements, so this order cannot change.
		await writer.WriteStartElementAsync(null, "AllocateDeviceResponseMessage", "urn:ieee:std:2030.5:ns")
			.ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <inheritdoc />
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/SigningAuthorities/Devices/Responses/AllocateDevice";

	/// <inheritdoc />
	public override string ToString()
	{
		// Follows the record ToString shape "Name { members }"; the space before the closing brace
		// is added only when PrintMembers reports it wrote something, so an empty body prints as
		// "Name { }".
		StringBuilder builder = new();
		_ = builder.Append(nameof(AllocateDeviceResponseMessage));
		_ = builder.Append(" { ");
		if (PrintMembers(builder))
			_ = builder.Append(' ');
		_ = builder.Append('}');

		return builder.ToString();
	}
	/// <summary>
	/// Kept as an override so the record's member list stays exactly what the base prints; new
	/// properties here would have to be appended after the base call.
	/// </summary>
	protected override bool PrintMembers(StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}
	/// <inheritdoc />
	public override int GetHashCode()
	{
		// Equality and hashing come wholly from the base, which includes EqualityContract, so two
		// messages with the same request and result hash alike.
		return base.GetHashCode();
	}
	/// <inheritdoc />
	public bool Equals(AllocateDeviceResponseMessage? other)
	{
		// The reference check short-circuits self-comparison; anything else, including null, is
		// decided by the base.
		return ReferenceEquals(this, other) ||
		       base.Equals(other);
	}
	/// <summary>
	/// Copy constructor used by record "with" expressions; it copies only through the base, so any
	/// field added to this type must also be copied here.
	/// </summary>
	private AllocateDeviceResponseMessage(AllocateDeviceResponseMessage original) : base(original)
	{
	}

	}
/// <summary>
/// Provides methods to retrieve an <see cref="AllocateDeviceResponseMessage"/> from a <see cref="JsonElement"/>.
/// </summary>
public static class AllocateDeviceResponseMessageJsonSerializer
{
	/// <summary>
	/// Retrieves an <see cref="AllocateDeviceResponseMessage"/> from an existing <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element">A json element containing an <see cref="AllocateDeviceResponseMessage"/>.</param>
	/// <returns>An <see cref="AllocateDeviceResponseMessage"/> object</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AllocateDeviceResponseMessage GetAllocateDeviceResponseMessage(this JsonElement element) =>  new(element);

	/// <summary>
	/// Retrieves an object or a different type from a <see cref="JsonElement"/>, allocating a new
	/// <see cref="AllocateDeviceResponseMessage"/>.
	///
	/// MUST have a constructor with a <see cref="JsonElement"/> as the only argument, presumably using
	/// <see cref="GetAllocateDeviceResponseMessage(JsonElement)"/> or
	/// <see cref="GetAllocateDeviceResponseMessage(JsonElement, string)"/>.
	/// </summary>
	/// <param name="element"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AllocateDeviceResponseMessage GetAllocateDeviceResponseMessage(this JsonElement element,
		string propertyName) =>
		element.GetObject(propertyName, static (e) => new AllocateDeviceResponseMessage(e));

	/// <summary>
	/// Retrieves a read-only list of <see cref="AllocateDeviceResponseMessage"/> from an existing <see cref="JsonElement"/>.
	/// </summary>
	/// <param name="element">A json element containing an <see cref="AllocateDeviceResponseMessage"/>.</param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AllocateDeviceResponseMessage> GetAllocateDeviceResponseMessageArray(
		this JsonElement element) =>
		element.GetObjectArray(static (e) => new AllocateDeviceResponseMessage(e));

	/// <summary>
	/// Retrieves an array of <see cref="AllocateDeviceResponseMessage"/> from an existing <see cref="JsonElement"/>,
	/// allocating the array and constructing each element.
	///
	/// <see cref="AllocateDeviceResponseMessage"/> MUST have a constructor with a <see cref="JsonElement"/> as the only argument, presumably using
	/// <see cref="GetAllocateDeviceResponseMessage(JsonElement)"/> or
	/// <see cref="GetAllocateDeviceResponseMessage(JsonElement, string)"/>.
	/// </summary>
	/// <param name="element">The JSON object container.</param>
	/// <param name="propertyName">The name of the element property.</param>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AllocateDeviceResponseMessage> GetAllocateDeviceResponseMessageArray(
		this JsonElement element, string propertyName) =>
		element.GetObjectArray(propertyName, static (e) => new AllocateDeviceResponseMessage(e));

		/// <summary>
		/// Retrieves a type or an object from a <see cref="JsonElement"/>, allocating a new
		/// <see cref="AllocateDeviceResponseMessage"/>.
		///
		/// <see cref="AllocateDeviceResponseMessage"/> MUST have a constructor with a <see cref="JsonElement"/> as the only argument, presumably using
		/// <see cref="GetAllocateDeviceResponseMessage(JsonElement)"/> or
		/// <see cref="GetAllocateDeviceResponseMessage(JsonElement, string)"/>.
		/// </summary>
		/// <param name="element"></param>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AllocateDeviceResponseMessage? TryGetAllocateDeviceResponseMessage(
			this JsonElement element, string propertyName) =>
			element.TryGetObject(propertyName, static (e) => new AllocateDeviceResponseMessage(e));

		/// <summary>
		/// Retrieves an optional array of type or an object from a <see cref="JsonElement"/>, allocating a new
		/// <see cref="AllocateDeviceResponseMessage"/>.
		///
		/// <see cref="AllocateDeviceResponseMessage"/> MUST have a constructor with a <see cref="JsonElement"/> as the only argument, presumably using
		/// <see cref="GetAllocateDeviceResponseMessage(JsonElement)"/> or
		/// <see cref="GetAllocateDeviceResponseMessage(JsonElement, string)"/>.
		/// </summary>
		/// <param name="element"></param>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AllocateDeviceResponseMessage>? TryGetAllocateDeviceResponseMessageArray(
			this JsonElement element, string propertyName) =>
			element.TryGetObjectArray(propertyName, static (e) => new AllocateDeviceResponseMessage(e));
}
    /// <summary>
/// Provides methods to retrieve an <see cref="AllocateDeviceResponseMessage"/> from an <see cref="XmlElement"/>.
    /// </summary>
public static class AllocateDeviceResponseMessageXmlSerializer
{
    /// <summary>
    /// With no prefix or manager given, "ns" is bound to the IEEE 2030.5 namespace, so input using
    /// any other namespace URI for these elements is not matched.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateDeviceResponseMessage GetAllocateDeviceResponseMessageFromElement(this XmlElement xmlElement,
       [XmlNamespacePrefix] string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
       => new AllocateDeviceResponseMessage(xmlElement, defaultPrefix ?? "ns",
           nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Reads the named child element and builds the message from it; unlike the Try form below,
    /// this one is expected to fail when the child is absent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateDeviceResponseMessage GetAllocateDeviceResponseMessageFromElement(this XmlElement xmlElement, [XmlElementName] string propertyName,
        [XmlNamespacePrefix] string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (e, d, ns) => new AllocateDeviceResponseMessage(e, d, ns));

    /// <summary>
    /// Returns null when the named child is absent instead of failing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateDeviceResponseMessage? TryGetAllocateDeviceResponseMessageFromElement(this XmlElement xmlElement, [XmlElementName] string propertyName,
        [XmlNamespacePrefix] string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
       => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
           nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
           static (e, d, ns) => new AllocateDeviceResponseMessage(e, d, ns));



    /// <summary>
    /// Every matching child element becomes one list entry, in document order.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateDeviceResponseMessage> GetAllocateDeviceResponseMessageArrayFromElement(this XmlElement xmlElement, [XmlElementName] string propertyName,
        [XmlNamespacePrefix] string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (e, d, ns) => new AllocateDeviceResponseMessage(e, d, ns));

    /// <summary>
    /// Returns null rather than an empty list when the named children are absent, so callers can
    /// tell missing from empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateDeviceResponseMessage>? TryGetAllocateDeviceResponseMessageArrayFromElement(this XmlElement xmlElement, [XmlElementName] string propertyName,
        [XmlNamespacePrefix] string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (e, d, ns) => new AllocateDeviceResponseMessage(e, d, ns));
    }
