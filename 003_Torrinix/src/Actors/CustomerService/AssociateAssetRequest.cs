/*
 * Holds a request to link a contact, identified by email address, with an asset, identified by
 * serial number, and moves it between object, JSON and XML forms. Instances are built directly,
 * from a JsonElement, or from an XmlElement with a prefix and namespace manager, and the property
 * names each reader uses match the names the writers emit. XML output opens the element, writes
 * attributes, then child elements, then closes it. The hand-written ToString, hashing and equality
 * cover the runtime type and both strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Xml;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.CustomerService;

/// <summary>
/// Represents a request to associate an asset with a contact
/// </summary>
[XmlType("AssociateAssetRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AssociateAssetRequest : IAssociateAssetRequest
{
	/// <summary>
	/// Creates a request to associate an asset with a contact
	/// </summary>
	/// <param name="contactEmailAddress">The contacts email address</param>
	/// <param name="serialNumber">The asset's serial number</param>
	public AssociateAssetRequest(string contactEmailAddress, string serialNumber)
	{
		ContactEmailAddress = contactEmailAddress;
		SerialNumber = serialNumber;
	}

	/// <summary>
	/// Reads the same two property names that ToJson writes, so a renamed key must change in both
	/// places to keep round trips working.
	/// </summary>
	internal AssociateAssetRequest(JsonElement json)
		: this(json.GetString("contactEmailAddress"), json.GetString("serialNumber"))
	{
	}

	/// <summary>
	/// Child elements are resolved through the caller's prefix and namespace manager. The names
	/// match those written by WriteXmlElementsAsync.
	/// </summary>
	internal AssociateAssetRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: this(xmlElement.GetStringFromElement("contactEmailAddress", defaultPrefix, nsmgr),
			xmlElement.GetStringFromElement("serialNumber", defaultPrefix, nsmgr))
	{
	}

	/// <summary>
	/// Emits only the two properties and no surrounding braces, so the caller must already have
	/// started a JSON object on the writer.
	/// </summary>
	public void ToJson(Utf8JsonWriter writer)
	{
		writer.WriteString("contactEmailAddress", ContactEmailAddress);
		writer.WriteString("serialNumber", SerialNumber);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// A null prefix leaves the writer to choose how to bind the namespace on this element.
		await writer.WriteStartElementAsync(null, "AssociateAssetRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes have to come before any child element, because XmlWriter only accepts
		// attributes while the start tag is still open.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);

		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		// This type has no attributes, so it returns an already-completed ValueTask.
		return default;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		// Child order is email, then serial number, and both are passed a null prefix and
		// namespace.
		await writer.WriteStringToElementAsync("contactEmailAddress", null, null, ContactEmailAddress).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("serialNumber", null, null, SerialNumber).ConfigureAwait(false);
	}

	/// <summary>
	/// The contacts email address
	/// </summary>
	[JsonPropertyName("contactEmailAddress")]
	[XmlElement("contactEmailAddress")]
	public string ContactEmailAddress { get; init; }

	/// <summary>
	/// The asset's serial number
	/// </summary>
	[JsonPropertyName("serialNumber")]
	[XmlElement("serialNumber")]
	public string SerialNumber { get; init; }

	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("AssociateAssetRequest");
		builder.Append(" { ");
		// PrintMembers always returns true, so the output looks like "AssociateAssetRequest {
		// ContactEmailAddress = x, SerialNumber = 42 }".
		if (PrintMembers(builder))
			builder.Append(' ');
		builder.Append('}');
		return builder.ToString();
	}

	private bool PrintMembers(StringBuilder builder)
	{
		// Throws InsufficientExecutionStackException when the stack is nearly exhausted, which
		// stops deeply nested printing before it overflows the stack.
		System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
		builder.Append("ContactEmailAddress = "); builder.Append(ContactEmailAddress);
		builder.Append(", SerialNumber = "); builder.Append(SerialNumber);
		return true;
	}

	public override int GetHashCode()
	{
		// Folds the runtime type and both strings together with the multiplier -1521134295. A null
		// string contributes 0, so two requests with the same type and values hash the same.
		return ((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ContactEmailAddress)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(SerialNumber));
	}

	public bool Equals(AssociateAssetRequest? other)
	{
		// Same reference wins at once. Otherwise both must have the same runtime type and
		// ordinally equal strings, so "A" and "a" are unequal.
		return ReferenceEquals(this, other) || ((other is not null) && EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(ContactEmailAddress, other.ContactEmailAddress) && EqualityComparer<string>.Default.Equals(SerialNumber, other.SerialNumber));
	}
}
