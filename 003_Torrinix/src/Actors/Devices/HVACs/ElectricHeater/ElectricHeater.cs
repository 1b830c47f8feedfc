#nullable enable
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Vertices = Torrinix.Graph.Vertices;

#pragma warning disable CS0660 // Type defines operator == or operator != but does not override Object.GetHashCode()
#pragma warning disable CS0661 // Type defines operator == or operator != but does not override Object.Equals(object o)

namespace Torrinix.Actors.Devices.HVACs.ElectricHeater;

/// <summary>
/// Fully implements a IElectricHeater type entity edge device type graph entity.
/// </summary>
[XmlType(TypeName = "ElectricHeater", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ElectricHeater : HVAC, IElectricHeater
{
	/// <inheritdoc />
	protected override Type EqualityContract => typeof(ElectricHeater);

	/// <inheritdoc />
	public ElectricHeater(Guid id, bool isInstalled, string name, Guid ownerId, string? brand = default, string? description = default, IEnumerable<string>? hashTags = default, bool? isRemoved = default, string? model = default, DateTimeOffset? removedDate = default, Vertices.IRoleScopes? roleScopes = default) : base(id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes)
		{
			// The id, name, owner and removal fields belong to the base record, so only the three
			// heater-specific values are assigned here; brand and model may stay null while the
			// installed flag is required.
			Brand = brand;
			IsInstalled = isInstalled;
			Model = model;
		}

	/// <summary>
	/// Converts a JSON element to a ElectricHeater instance.
	/// </summary>
	/// <param name="json">The JSON node to convert.</param>
	/// <returns>The converted ElectricHeater instance.</returns>
	internal ElectricHeater(JsonElement json): base(json)
	{
		// Brand and model use the Try readers because both are optional strings, while the
		// installed flag is read with the strict getter, so a JSON object without "installed" does
		// not produce a heater.
		Brand = json.TryGetString("brand");
		IsInstalled = json.GetBoolean("installed");
		Model = json.TryGetString("model");
	}

	/// <summary>
	/// Converts an XML element to a ElectricHeater instance.
	/// </summary>
	/// <param name="xmlElement">The XML element to convert.</param>
	/// <param name="defaultPrefix">The namespace prefix to apply to the nod.</param>
	/// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> for the XML document containing the node.</param>
	/// <returns>The converted ElectricHeater instance.</returns>
	internal ElectricHeater(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{
		// The XML reader mirrors the JSON reader field for field, so an element without an
		// installed child element does not produce a heater either, while missing brand or model
		// elements leave those properties null.
		Brand = xmlElement.TryGetStringFromElement("brand", defaultPrefix, nsmgr);
		IsInstalled = xmlElement.GetBooleanFromElement("installed", defaultPrefix, nsmgr);
		Model = xmlElement.TryGetStringFromElement("model", defaultPrefix, nsmgr);
	}

	/// <inheritdoc />
	public override void ToJson(Utf8JsonWriter writer)
	{
		// The base fields are written first so the heater's own properties follow the inherited
		// ones in the same JSON object, keeping the JSON and XML outputs in the same order as the
		// readers expect.
		base.ToJson(writer);
		// Brand and model go through the safe writer because they are nullable, whereas the
		// installed flag is a plain bool and is always written, even when false.
		writer.SafeWriteString("brand", Brand);
		writer.WriteBoolean("installed", IsInstalled);
		writer.SafeWriteString("model", Model);
	}

	/// <inheritdoc />
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The element is opened in the smart-energy namespace with the same type name as the
		// XmlType attribute, so a document written here can be read back by the XML constructor.
		await writer.WriteStartElementAsync(default, "ElectricHeater", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes must be written before any child element, because an XmlWriter cannot add
		// attributes to an element once its content has started.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <inheritdoc />
	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		// Writing the inherited elements first keeps one fixed element order for every HVAC
		// subtype, with the heater's brand, installed and model appended after them.
		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("brand", default, default, Brand).ConfigureAwait(false);
		await writer.WriteBooleanToElementAsync("installed", default, default, IsInstalled).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("model", default, default, Model).ConfigureAwait(false);
	}

	/// <inheritdoc />
	[JsonPropertyName("pk")]
	[XmlElement("pk")]
	public override string Type => "Actors/Devices/HVACs/ElectricHeater/ElectricHeater";

	/// <inheritdoc />
	[JsonPropertyName("brand")]
	[XmlElement("brand")]
	public string? Brand { get; init; }

	/// <inheritdoc />
	[JsonPropertyName("installed")]
	[XmlElement("installed")]
	public bool IsInstalled { get; init; }

	/// <inheritdoc />
	[JsonPropertyName("model")]
	[XmlElement("model")]
	public string? Model { get; init; }

	/// <inheritdoc />
	public override string ToString()
	{
		// This follows the compiler's record ToString pattern, giving output such as
		// "ElectricHeater { ..., Brand = X, IsInstalled = True, Model = Y }".
		var builder = new StringBuilder();
		builder.Append("ElectricHeater");
		builder.Append(" { ");
		if (PrintMembers(builder)) builder.Append(' ');
		builder.Append('}');
		return builder.ToString();
	}

	/// <inheritdoc />
	protected override bool PrintMembers(StringBuilder builder)
	{
		// The comma separator is added only when the base printed something, so no leading ", "
		// appears when the base has no members.
		if (base.PrintMembers(builder)) builder.Append(", ");
		builder.Append("Brand = ");
		// A null brand or model appends nothing, so the text shows "Brand = " with an empty value
		// rather than the word null.
		builder.Append(Brand);
		builder.Append(", IsInstalled = ");
		builder.Append(IsInstalled);
		builder.Append(", Model = ");
		builder.Append(Model);
		return true;
	}

	/// <inheritdoc />
	public override int GetHashCode() => ((base.GetHashCode() * -1521134295 + (Brand?.GetHashCode() ?? 0)) * -1521134295 + IsInstalled.GetHashCode()) * -1521134295 + (Model?.GetHashCode() ?? 0);

	/// <inheritdoc />
	public bool Equals(ElectricHeater? other) => (ReferenceEquals(this, other)) || (base.Equals(other) && string.Equals(Brand, other.Brand, StringComparison.Ordinal) && Equals(IsInstalled, other.IsInstalled) && string.Equals(Model, other.Model, StringComparison.Ordinal));

	/// <seealso cref="Vertices.Vertex(Vertices.Vertex)"/>
	private ElectricHeater(ElectricHeater original) : base(original)
	{
		// This copy constructor is what a with-expression uses; each new init property has to be
		// copied here or the clone would silently lose it.
		Brand = original.Brand;
		IsInstalled = original.IsInstalled;
		Model = original.Model;
	}
}

/// <summary>
/// Provides extension methods for the JsonSerializer.
/// </summary>
public static class ElectricHeaterJsonSerializer 
{
	/// <summary>
	/// Converts a specified JSON element to ElectricHeater entity.
	/// </summary>
	/// <param name="element">The JSON element to process.</param>
	/// <returns>An instance of ElectricHeater.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ElectricHeater GetElectricHeater(this JsonElement element) => new(element);
	
	/// <summary>
	/// Converts a specified JSON element to ElectricHeater entity.
	/// </summary>
	/// <param name="element">The JSON element to process.</param>
	/// <param name="propertyName">The named property to fetch or extract the object instance from the element.</param>
	/// <returns>An instance of ElectricHeater.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ElectricHeater GetElectricHeater(this JsonElement element, string? propertyName) => element.GetObject(propertyName, GetElectricHeater);
	
	/// <summary>
	/// Converts a specified JSON element to ElectricHeater entity.
	/// </summary>
	/// <param name="element">The JSON element to process.</param>
	/// <param name="propertyName">The named property to fetch or extract the object instance from the element.</param>
	/// <returns>An instance of ElectricHeater, or default if the named property does not exist or the value type is incompatible.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ElectricHeater? TryGetElectricHeater(this JsonElement element, string? propertyName) => element.TryGetObject(propertyName, GetElectricHeater);

	/// <summary>
	/// Converts a JSON document containing array of ElectricHeater instances to a list of ElectricHeater entities.
	/// </summary>
	/// <param name="element">The JSON element object to incorporate the parsed events into.</param>
	/// <returns>An array of ElectricHeater instance.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ElectricHeater> GetElectricHeaterArray(this JsonElement element) => element.GetObjectArray(GetElectricHeater);

	/// <summary>
	/// Converts a specified JSON element to ElectricHeater entity.
	/// </summary>
	/// <param name="element">The JSON element to process.</param>
	/// <param name="propertyName">The named property to fetch or extract the object instance from the element.</param>
	/// <returns>An instance of ElectricHeater[].</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ElectricHeater> GetElectricHeaterArray(this JsonElement element, string? propertyName) => element.GetObjectArray(propertyName, GetElectricHeater);

	/// <summary>
	/// Converts a specified JSON element to a ElectricHeater entity array.
	/// </summary>
	/// <param name="element">The JSON element to process.</param>
	/// <param name="propertyName">The named property to fetch or extract the object instance from the element.</param>
	/// <returns>An instance of ElectricHeater[], or default if the named property does not exist or the value type is incompatible.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ElectricHeater?>? TryGetElectricHeaterArray(this JsonElement element, string? propertyName) => element.TryGetObjectArray(propertyName, GetElectricHeater);

	/// <summary>
	/// Converts a specified JSON element to ElectricHeaterController entity.
	/// </summary>
	/// <param name="element">The JSON element to process.</param>
	/// <returns>An instance of ElectricHeaterController.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	internal static ElectricHeaterController GetElectricHeaterController(this JsonElement element) => new(element); 
}

/// <summary>
/// Provides extension methods for the XmlSerializer.
/// </summary>
public static class ElectricHeaterXmlSerializer
{
	/// <summary>
	/// Converts a specified XmlElement to ElectricHeater entity.
	/// </summary>
	/// <param name="xmlElement">The XML element to process.</param>
	/// <param name="defaultPrefix">The namespace prefix to apply to the nod.</param>
	/// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> for the XML document containing the node.</param>
	/// <returns>An instance of ElectricHeater.</returns>
#pragma warning disable CA1054
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ElectricHeater GetElectricHeaterFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

	/// <summary>
	/// Converts a specified XmlElement to ElectricHeater entity.
	/// </summary>
	/// <param name="xmlElement">The XML element to process.</param>
	/// <param name="propertyName">The named property to fetch or extract the object instance from the element.</param>
	/// <param name="defaultPrefix">The namespace prefix to apply to the nod.</param>
	/// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> for the XML document containing the node.</param>
	/// <returns>An instance of ElectricHeater.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ElectricHeater GetElectricHeaterFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetElectricHeaterFromElement);

	/// <summary>
	/// Converts a specified XmlElement to ElectricHeater entity.
	/// </summary>
	/// <param name="xmlElement">The XML element to process.</param>
	/// <param name="propertyName">The named property to fetch or extract the object instance from the element.</param>
	/// <param name="defaultPrefix">The namespace prefix to apply to the nod.</param>
	/// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> for the XML document containing the node.</param>
	/// <returns>An instance of ElectricHeater, or default if the named property does not exist or the value type is incompatible.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ElectricHeater? TryGetElectricHeaterFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetElectricHeaterFromElement);

	/// <summary>
	/// Converts a specified XmlElement to ElectricHeater entity.
	/// </summary>
	/// <param name="xmlElement">The XML element to process.</param>
	/// <param name="propertyName">The named property to fetch or extract the object instance from the element.</param>
	/// <param name="defaultPrefix">The namespace prefix to apply to the nod.</param>
	/// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> for the XML document containing the node.</param>
	/// <returns>An instance of ElectricHeater[].</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ElectricHeater> GetElectricHeaterArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetElectricHeaterFromElement);

	/// <summary>
	/// Converts a specified XmlElement to ElectricHeater entity.
	/// </summary>
	/// <param name="xmlElement">The XML element to process.</param>
	/// <param name="propertyName">The named property to fetch or extract the object instance from the element.</param>
	/// <param name="defaultPrefix">The namespace prefix to apply to the nod.</param>
	/// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> for the XML document containing the node.</param>
	/// <returns>An instance of ElectricHeater[], or default if the named property does not exist or the value type is incompatible.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ElectricHeater?>? TryGetElectricHeaterArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetElectricHeaterFromElement);
#pragma warning restore CA1054
}
