/*
 * Defines the concrete application record and extension methods that parse it from JSON and XML.
 * State, parsing and comparison come from the Application base. This type adds a fixed pk
 * discriminator, its own XML root element and its own ToString prefix. The JSON readers all end in
 * the internal JsonElement constructor. The XML readers end in the internal XmlElement
 * constructor, after filling in a default prefix and namespace manager. The property-name,
 * optional and array variants pass that construction to generic helpers as the per-element parser.
 */
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TorrinixApplication")]
public sealed record TorrinixApplication : Application, ITorrinixApplication
{

    /// <summary>
    /// Overriding EqualityContract makes a TorrinixApplication never equal to a base Application or
    /// another derived record that carries the same member values.
    /// </summary>
    protected override Type EqualityContract => typeof(TorrinixApplication);

    /// <summary>
    /// Every argument goes unchanged to Application. The optional ones default to null, which
    /// leaves their handling to the base.
    /// </summary>
    public TorrinixApplication(Guid id, string name, Guid ownerId, string? description = null, IEnumerable<string>? hashTags = null, bool? isRemoved = null, DateTimeOffset? removedDate = null, IRoleScopes? roleScopes = null) : base(id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes) { }

    /// <summary>
    /// Code outside the assembly reaches this through GetTorrinixApplication and the other JSON
    /// extension methods below.
    /// </summary>
    internal TorrinixApplication(JsonElement json) : base(json) { }
    internal TorrinixApplication(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The root name and namespace are literals that match the XmlType attribute, and the
        // inherited hooks then fill in the content.
        await writer!.WriteStartElementAsync(null, "TorrinixApplication", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // The attribute hook runs before the element hook because XmlWriter rejects attributes
        // after child content.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer!.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [JsonPropertyName("pk"), XmlElement("pk")]
    public override string Type => "Actors/Applications/TorrinixApplications/TorrinixApplication";

    /// <inheritdoc />
    public override string ToString()
    {
        // Only the type-name prefix is written here, and the member text comes from
        // Application.PrintMembers.
        var builder = new StringBuilder();
        builder.Append("TorrinixApplication");
        builder.Append(" { ");
        // The trailing space is added only when PrintMembers wrote something, so an empty record
        // prints as "TorrinixApplication { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc/>
    public bool Equals(TorrinixApplication? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// This chains to Application's copy constructor, so a with-expression on this record yields a
    /// TorrinixApplication that holds the base's copied state.
    /// </summary>
    private TorrinixApplication(TorrinixApplication original) : base(original) { }

}

/// <summary>
/// Each reader ends in new TorrinixApplication(element). The Try forms are declared with nullable
/// results, unlike the Get forms.
/// </summary>
public static class TorrinixApplicationJsonSerializer
{

    /// <summary>
    /// The element must be the application object itself, not a parent that holds it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplication GetTorrinixApplication(this JsonElement element) => new(element);

    /// <summary>
    /// Finds propertyName on the element and parses its value with the overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplication GetTorrinixApplication(this JsonElement element, string propertyName) => element.GetObject(propertyName, element => element.GetTorrinixApplication());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplication? TryGetTorrinixApplication(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, element => element.GetTorrinixApplication());

    /// <summary>
    /// Treats the element itself as the array and parses each item with the single-object reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixApplication> GetTorrinixApplicationArray(this JsonElement element) => element.GetObjectArray(element => element.GetTorrinixApplication());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixApplication> GetTorrinixApplicationArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, element => element.GetTorrinixApplication());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixApplication>? TryGetTorrinixApplicationArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, element => element.GetTorrinixApplication());

    /// <summary>
    /// This is internal, and it returns a TorrinixApplicationController built from the element
    /// instead of a TorrinixApplication.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static TorrinixApplicationController GetTorrinixApplicationController(this JsonElement element) => new(element);
}

/// <summary>
/// A null defaultPrefix becomes "ns". A null nsmgr is replaced on each call by a new manager made
/// from ("ns", "urn:ieee:std:2030.5:ns"). For example, GetTorrinixApplicationFromElement(el) runs
/// the constructor with prefix "ns" and that manager. The default manager is built for "ns"
/// whatever prefix is passed, so a caller that passes another prefix passes a manager for it as
/// well.
/// </summary>
public static class TorrinixApplicationXmlSerializer
{

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplication GetTorrinixApplicationFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The method group passed last is the parser the helper applies to what it finds under
    /// propertyName. Nested elements are therefore read the same way as a top-level one.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplication GetTorrinixApplicationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement<TorrinixApplication>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixApplicationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplication? TryGetTorrinixApplicationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement<TorrinixApplication>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixApplicationFromElement);

    /// <summary>
    /// In the array form, the same method group parses each matching child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixApplication> GetTorrinixApplicationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement<TorrinixApplication>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixApplicationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixApplication>? TryGetTorrinixApplicationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement<TorrinixApplication>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixApplicationFromElement);
}
