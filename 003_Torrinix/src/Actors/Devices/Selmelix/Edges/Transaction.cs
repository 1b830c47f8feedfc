/*
 * Represents a graph edge leaving a vertex that carries a transaction definition on top of
 * EdgeOut, and converts it between objects, JSON and IEEE 2030.5 XML. Instances come from the
 * public constructor or from the internal JsonElement and XmlElement constructors, which the
 * serializer classes at the end of the file expose as extension methods. In both formats the
 * definition is read and written as a nested object named definition, after the base data.
 * Equality, hashing and printing each defer to EdgeOut first and then add the definition.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;


namespace Torrinix.Actors.Devices.Selmelix.Edges;


/// <summary>
/// Sealed record with an init-only definition, so changed copies come from with-expressions through
/// the private copy constructor.
/// </summary>
[XmlType(TypeName="Transaction", Namespace="urn:ieee:std:2030.5:ns")]
public sealed record Transaction : EdgeOut, ITransaction
{
	/// <summary>
	/// Returning the exact type keeps a Transaction from ever equalling another EdgeOut record
	/// whose shared members match.
	/// </summary>
	protected override Type EqualityContract => typeof(Transaction);


	#region Constructors


	/// <summary>
	/// The definition is stored as given, with no null check here.
	/// </summary>
	public Transaction(ITransactionDefinition definition, Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId)
		: base(id, relatedPartitionKey, sinkId, vertexId)
	{
		Definition = definition;
	}

	/// <summary>
	/// Reads the base members first, then the nested definition through the plain reader, matching
	/// the non-nullable property.
	/// </summary>
	internal Transaction(JsonElement json)
		: base(json)
	{
		Definition = json.GetTransactionDefinition("definition");
	}

	/// <summary>
	/// Uses the same prefix and namespace manager as the base, so the definition child resolves in
	/// the same namespace scope.
	/// </summary>
	internal Transaction(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement, defaultPrefix, nsmgr)
	{
		Definition = xmlElement.GetTransactionDefinitionFromElement("definition", defaultPrefix, nsmgr);
	}


	#endregion Constructors


	#region Serialization


	/// <summary>
	/// Writes the definition as a nested object after the base properties, under the name the JSON
	/// constructor reads, so GetTransaction can read this output back.
	/// </summary>
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);

		writer.WriteObject("definition", Definition);
	}

	/// <summary>
	/// Attributes must follow the start element directly in XmlWriter, so they are written before
	/// any child element.
	/// </summary>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "Transaction", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// The definition element comes after all base child elements.
	/// </summary>
	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

		await writer.WriteObjectToElementAsync("definition", null, null, Definition).ConfigureAwait(false);
	}


	#endregion Serialization


	/// <summary>
	/// Typed as an interface, so its concrete type and its serialization depend on the
	/// implementation that is assigned.
	/// </summary>
	[JsonPropertyName("definition")]
	[XmlElement("definition")]
	public ITransactionDefinition Definition { get; init; }

	[JsonPropertyName("r")]
	[XmlElement("r")]
	public override string Relationship => "Actors/Devices/Selmelix/Transaction";

	/// <summary>
	/// Produces Transaction { ..., Definition = ... }, where the definition text comes from the
	/// definition's own ToString.
	/// </summary>
	public override string ToString()
	{
		var builder = new StringBuilder();
		_ = builder.Append(nameof(Transaction));
		_ = builder.Append(" { ");
		if (this.PrintMembers(builder))
			_ = builder.Append(' ');
		_ = builder.Append('}');
		return builder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
	{
		if (base.PrintMembers(builder))
			_ = builder.Append(", ");

		_ = builder.Append($"{nameof(Definition)} = ").Append(Definition);
		return true;
	}

	/// <summary>
	/// Combines the base hash with the definition's hash using unchecked wrapping. Because
	/// EqualityComparer&lt;ITransactionDefinition&gt;.Default is used, two edges match only as far
	/// as the definition implementation's own Equals and GetHashCode agree.
	/// </summary>
	public override int GetHashCode()
	{
		var hash = base.GetHashCode();
		unchecked
		{
			hash = (hash * -1521134295) + EqualityComparer<ITransactionDefinition>.Default.GetHashCode(Definition);
		}
		return hash;
	}


	#region Equality


	/// <summary>
	/// A reference match returns true at once; otherwise the definition is compared only after the
	/// base members match.
	/// </summary>
	public bool Equals(Transaction? other)
	{
		return ReferenceEquals(this, other)
			|| (base.Equals(other)
				&& EqualityComparer<ITransactionDefinition>.Default.Equals(Definition, other!.Definition));
	}


	#endregion Equality


	#region Clone Constructor


	/// <summary>
	/// Copy constructor used by with-expressions; the definition reference is copied, not the
	/// object behind it.
	/// </summary>
	private Transaction(Transaction original)
		: base(original)
	{
		Definition = original.Definition;
	}


	#endregion Clone Constructor
}



#region Transaction JSON Serializer


public static class TransactionJsonSerializer
{
	/// <summary>
	/// The single-element reader calls the internal constructor, and the property and array forms
	/// pass it as the per-item factory to the shared JSON helpers.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Transaction GetTransaction(this JsonElement element) => new(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Transaction GetTransaction(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetTransaction);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Transaction? TryGetTransaction(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetTransaction);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Transaction> GetTransactionArray(this JsonElement element) => element.GetObjectArray(GetTransaction);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Transaction> GetTransactionArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetTransaction);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Transaction>? TryGetTransactionArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetTransaction);
}


#endregion Transaction JSON Serializer


#region Transaction XML Serializer


[SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Type factory method.")]
public static class TransactionXmlSerializer
{
	/// <summary>
	/// Without a supplied prefix or manager, the prefix ns is used and a manager that binds ns to
	/// the 2030.5 namespace is built only when nsmgr is null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Transaction GetTransactionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Transaction GetTransactionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTransactionFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Transaction? TryGetTransactionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTransactionFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Transaction> GetTransactionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTransactionFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Transaction>? TryGetTransactionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTransactionFromElement);
}


#endregion Transaction XML Serializer
