/*
 * Defines the definition record for a Torrinix application and extension methods that read it from
 * JSON and XML. State, parsing and output come from ApplicationDefinition. This type declares no
 * JSON or XML writers of its own and changes only the equality contract and the ToString prefix.
 * The JSON readers end in the internal JsonElement constructor and the XML readers in the
 * XmlElement constructor. When the caller passes no prefix or namespace manager, the XML readers
 * fill in "ns" and a manager for urn:ieee:std:2030.5:ns. The reader sets mirror those of
 * TorrinixApplication but have no controller reader.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications;

/// <summary>
/// This shares its XML namespace with TorrinixApplication, and only the type name separates the
/// two.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TorrinixApplicationDefinition")]
public sealed record TorrinixApplicationDefinition : ApplicationDefinition, ITorrinixApplicationDefinition
{
    /// <summary>
    /// Returns this sealed type, so any comparison of contracts sees TorrinixApplicationDefinition
    /// rather than ApplicationDefinition.
    /// </summary>
    protected override Type EqualityContract => typeof(TorrinixApplicationDefinition);

    /// <summary>
    /// Unlike TorrinixApplication, a definition has no id or owner, so it describes an application
    /// before one exists in the graph.
    /// </summary>
    public TorrinixApplicationDefinition(
        string name,
        string? description = default,
        IEnumerable<string>? hashTags = default,
        bool? isRemoved = default,
        DateTimeOffset? removedDate = default
    ) : base(name, description, hashTags, isRemoved, removedDate) { }

    /// <summary>
    /// Parsing is done entirely by the base. Callers reach it through
    /// GetTorrinixApplicationDefinition and its overloads below.
    /// </summary>
    internal TorrinixApplicationDefinition(JsonElement json) : base(json) { }

    /// <summary>
    /// The prefix and namespace manager arrive already defaulted by the XML extension methods.
    /// </summary>
    internal TorrinixApplicationDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc />
    public override string ToString()
    {
        // The output takes the form "TorrinixApplicationDefinition { <base members> }", and the
        // prefix literal is the only text this type adds.
        var builder = new StringBuilder();
        builder.Append("TorrinixApplicationDefinition");
        builder.Append(" { ");
        // Base PrintMembers supplies the content. Its return value decides whether a space comes
        // before the closing brace.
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
    public bool Equals(TorrinixApplicationDefinition? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// The with-expression uses this copy constructor, so a clone stays a
    /// TorrinixApplicationDefinition.
    /// </summary>
    private TorrinixApplicationDefinition(TorrinixApplicationDefinition original) : base(original) { }

}

/// <summary>
/// Every method parses through new TorrinixApplicationDefinition(element). The named and optional
/// variants pass that call as a lambda to the generic GetObject and TryGetObject helpers.
/// </summary>
public static class TorrinixApplicationDefinitionJsonSerializer
{
    /// <summary>
    /// The element must be the definition object itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplicationDefinition GetTorrinixApplicationDefinition(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplicationDefinition GetTorrinixApplicationDefinition(this JsonElement element, string propertyName) => element.GetObject(propertyName, element => element.GetTorrinixApplicationDefinition());

    /// <summary>
    /// This is declared nullable, unlike the Get form that takes the same arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplicationDefinition? TryGetTorrinixApplicationDefinition(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, element => element.GetTorrinixApplicationDefinition());

    /// <summary>
    /// Reads the element itself as an array, with one definition per item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixApplicationDefinition> GetTorrinixApplicationDefinitionArray(this JsonElement element) => element.GetObjectArray(element => element.GetTorrinixApplicationDefinition());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixApplicationDefinition> GetTorrinixApplicationDefinitionArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, element => element.GetTorrinixApplicationDefinition());

    /// <summary>
    /// The result is a nullable list, in contrast to the Get array form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixApplicationDefinition>? TryGetTorrinixApplicationDefinitionArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, element => element.GetTorrinixApplicationDefinition());
}

/// <summary>
/// A null defaultPrefix becomes "ns", and a null nsmgr becomes a new manager from ("ns",
/// "urn:ieee:std:2030.5:ns"). Both are worked out on each call before the constructor or helper
/// runs.
/// </summary>
public static class TorrinixApplicationDefinitionXmlSerializer
{

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplicationDefinition GetTorrinixApplicationDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The method group passed last parses the child found under propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplicationDefinition GetTorrinixApplicationDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement<TorrinixApplicationDefinition>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixApplicationDefinitionFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixApplicationDefinition? TryGetTorrinixApplicationDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement<TorrinixApplicationDefinition>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixApplicationDefinitionFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixApplicationDefinition> GetTorrinixApplicationDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement<TorrinixApplicationDefinition>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixApplicationDefinitionFromElement);

    /// <summary>
    /// This Try array form is declared to return a nullable list, unlike the Get array form above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixApplicationDefinition>? TryGetTorrinixApplicationDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement<TorrinixApplicationDefinition>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixApplicationDefinitionFromElement);
}
