/*
 * Models a Contributor edge: an ApplicationRole whose Relationship is fixed to
 * "Actors/Applications/Contributor", with all identifiers and their reading left to the
 * ApplicationRole base. JSON output is the base's unchanged, while XML output wraps the
 * base-written attributes and child elements in a Contributor element in the 2030.5 namespace. A
 * static extension class builds Contributor instances from JSON elements, either directly or
 * through the shared object and array helpers.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.Edges;

[XmlType(TypeName = "Contributor", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Contributor : ApplicationRole, IContributor {
    #region Constructors
    /// <summary>
    /// The first argument goes to the base by position and the rest by name; all five are stored by
    /// the base.
    /// </summary>
    public Contributor(string appRoleAssignmentId,
                       Guid   id,
                       string relatedPartitionKey,
                       Guid   sinkId,
                       Guid   vertexId
                      ) : base(appRoleAssignmentId, id: id, relatedPartitionKey: relatedPartitionKey, sinkId: sinkId, vertexId: vertexId) {}

    internal Contributor(JsonElement json) : base(json: json) {}

    internal Contributor(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement: xmlElement, defaultPrefix: defaultPrefix, nsmgr: nsmgr) {}
    #endregion


    #region Serialization
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer: writer);


    /// <summary>
    /// The order is required: XmlWriter can add attributes only while the start element is still
    /// open, so writing child elements first would make the attribute writes fail.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer) {
        // ConfigureAwait(false) lets each continuation run without returning to the caller's
        // context.
        await writer.WriteStartElementAsync(prefix: null, localName: "Contributor", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
        await WriteXmlAttributesAsync(writer: writer).ConfigureAwait(continueOnCapturedContext: false);
        await WriteXmlElementsAsync(writer: writer).ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
    }
    #endregion


    #region Relationship
    /// <summary>
    /// A constant, written under the short name "r" in both JSON and XML, that identifies the edge
    /// kind.
    /// </summary>
    [JsonPropertyName(name: "r")]
    [XmlElement(ElementName = "r")]
    public override string Relationship => "Actors/Applications/Contributor";
    #endregion

    #region ToString
    /// <summary>
    /// Gives "Contributor { }" when PrintMembers returns false, and otherwise the base members
    /// followed by a space and the closing brace.
    /// </summary>
    public override string ToString() {
        var builder = new StringBuilder();
        builder.Append(value: nameof(Contributor));
        builder.Append(value: " { ");

        if (PrintMembers(builder: builder)) {
            builder.Append(value: ' ');
        }

        builder.Append(value: '}');

        return builder.ToString();
    }


    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder: builder);
    #endregion


    #region Hash Code
    public override int GetHashCode() => base.GetHashCode();
    #endregion


    #region Equality
    /// <summary>
    /// A reference match returns at once; otherwise ApplicationRole equality decides, including the
    /// EqualityContract check.
    /// </summary>
    public bool Equals(Contributor? other) => ReferenceEquals(objA: this, objB: other) || base.Equals(other: (ApplicationRole?) other);


    /// <summary>
    /// Ties equality to this sealed type, so another ApplicationRole with the same values never
    /// compares equal to a Contributor.
    /// </summary>
    protected override Type EqualityContract => typeof(Contributor);
    #endregion


    #region Copy Constructor
    // ReSharper disable once UnusedMember.Local
    private Contributor(Contributor original) : base(original: original) {}
    #endregion
}

public static class ContributorJsonSerializer {
    #region Deserialization
    /// <summary>
    /// The "r" value is not checked, so any JSON object given here is read as a Contributor.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static Contributor? GetContributor(this JsonElement element) => new Contributor(json: element);


    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static Contributor? GetContributor(this JsonElement element, string propertyName) => element.GetObject(propertyName: propertyName, allocator: element => element.GetContributor());

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static Contributor? TryGetContributor(this JsonElement element, string propertyName) => element.TryGetObject(propertyName: propertyName, allocator: element => element.GetContributor());


    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Contributor>? GetContributorArray(this JsonElement element) => element.GetObjectArray<Contributor>(allocator: element => element.GetContributor());

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Contributor>? GetContributorArray(this JsonElement element, string propertyName) => element.GetObjectArray<Contributor>(propertyName: propertyName, allocator: element => element.GetContributor());

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Contributor>? TryGetContributorArray(this JsonElement element, string propertyName) => element.TryGetObjectArray<Contributor>(propertyName: propertyName, allocator: element => element.GetContributor());
    #endregion
}
