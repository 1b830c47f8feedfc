/*
 * Defines Application, a sealed graph edge record whose only addition to its EdgeIn base is a
 * fixed Relationship value, plus extension methods that build it from JSON and XML. The record can
 * be built from ids, from a JsonElement or from an XmlElement, and each constructor hands the work
 * to the base. Serialization, hashing, equality and member printing all defer to the base. This
 * type supplies its own element name, namespace and equality contract. The two static classes wrap
 * the constructors as factories for the shared single-object and array readers.
 */
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;
namespace Torrinix.Authentication.Certificates.Edges;
[XmlType(TypeName = "Application", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Application : EdgeIn, IApplication, IEquatable<Application>
{
	/// <summary>
	/// Returning this type keeps an Application from comparing equal to another record that derives
	/// from the same base and has identical members.
	/// </summary>
	protected override Type EqualityContract => typeof(Application);
	public Application(Guid id, string? relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId) { }
	internal Application(JsonElement json) : base(json) { }
	internal Application(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }
	/// <summary>
	/// The relationship is the same for every instance and is written under the short name r in
	/// both JSON and XML.
	/// </summary>
	[JsonPropertyName("r")]
	[XmlElement("r")]
	public override string Relationship => "Authentication/Certificates/Application";
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The element is written in the namespace given in the XmlType attribute. Attributes are
		// written before child elements because an XmlWriter cannot add attributes once element
		// content has started.
		await writer.WriteStartElementAsync(prefix: null, localName: "Application", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
	/// <summary>
	/// Follows the record format Application { members }, adding a space before the closing brace
	/// only when PrintMembers wrote something. An empty member list therefore prints Application {
	/// }.
	/// </summary>
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("Application");
		builder.Append(" { ");
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}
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
	/// The reference check short-circuits identical instances; otherwise the base comparison, which
	/// includes the equality contract, decides.
	/// </summary>
	public bool Equals(Application? other)
	{
		return ReferenceEquals(this, other) || base.Equals(other);
	}
	/// <summary>
	/// Copy constructor, used by the record's clone when a with-expression copies an instance.
	/// </summary>
	private Application(Application original) : base(original) { }
}
/// <summary>
/// Each JSON helper passes GetApplication as the factory, so named-property and array lookups build
/// instances through the JsonElement constructor.
/// </summary>
public static class ApplicationJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Application GetApplication(this JsonElement element) => new(element);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Application? GetApplication(this JsonElement element, string? propertyName) => element.GetObject(propertyName, GetApplication);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Application? TryGetApplication(this JsonElement element, string? propertyName) => element.TryGetObject(propertyName, GetApplication);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Application>? GetApplicationArray(this JsonElement element) => element.GetObjectArray(GetApplication);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Application>? GetApplicationArray(this JsonElement element, string? propertyName) => element.GetObjectArray(propertyName, GetApplication);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Application>? TryGetApplicationArray(this JsonElement element, string? propertyName) => element.TryGetObjectArray(propertyName, GetApplication);
}
/// <summary>
/// When no prefix or namespace manager is given, the XML helpers use the prefix ns and the
/// element's default namespace manager, then hand GetApplicationFromElement to the shared readers.
/// </summary>
public static class ApplicationXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Application GetApplicationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Application? GetApplicationFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetApplicationFromElement);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Application? TryGetApplicationFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetApplicationFromElement);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Application>? GetApplicationArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetApplicationFromElement);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Application>? TryGetApplicationArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetApplicationFromElement);
}
