/*
 * Defines an inbound graph edge record of type Application and two extension classes that build it
 * from JSON or XML. Application holds no data of its own; its only own member is a constant
 * Relationship string that overrides a base property. Readers go through the extension methods,
 * which fill in defaults and pass each element to one of the internal constructors. Writers call
 * ToJson or ToXmlAsync, which leave the content to the base. Equality, hashing and printing pass
 * straight to the base, so two Application edges with the same base data are equal.
 */
using System;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Collections.Immutable;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Principals.ServicePrincipals.Edges;

/// <summary>
/// The XmlType attribute gives XML serializers the type name and the 2030.5 namespace that
/// ToXmlAsync also writes by hand.
/// </summary>
[XmlType(TypeName = "Application", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Application : EdgeIn, IApplication
{
    /// <summary>
    /// Record equality compares EqualityContract, so returning the concrete type keeps an
    /// Application from equalling some other EdgeIn record that has the same base values.
    /// </summary>
    protected override Type EqualityContract => typeof(Application);
    /// <summary>
    /// Every argument goes to the base, because Application adds no stored state.
    /// </summary>
    public Application(System.Guid id, string relatedPartitionKey, System.Guid sinkId, System.Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId)
    {
    }
    /// <summary>
    /// Only the base reads from the JSON element, so no Application-specific property is read.
    /// </summary>
    internal Application(System.Text.Json.JsonElement json) : base(json)
    {
    }
    /// <summary>
    /// The prefix and namespace manager come from the extension methods below, which replace null
    /// with "ns" and a default manager.
    /// </summary>
    internal Application(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr): base(xmlElement, defaultPrefix, nsmgr)
    {
    }
    /// <summary>
    /// This only delegates to the base, so the JSON output is the base's output unchanged.
    /// </summary>
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }
    /// <summary>
    /// Attributes are written before the child elements because XmlWriter rejects an attribute once
    /// element content has started.
    /// </summary>
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(prefix: default(string?), localName: "Application", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// The value is a fixed path, so every Application instance reports the same relationship under
    /// "r".
    /// </summary>
    [JsonPropertyName("r")]
    [XmlElement("r")]
    public override string Relationship => "Principals/ServicePrincipals/Application";
    /// <summary>
    /// This builds "Application { " plus the members and then "}", so base members print under this
    /// type's name, for example "Application { }" when the base prints nothing.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("Application");
        builder.Append(" { ");
        // The trailing space is added only when PrintMembers reports that it wrote something,
        // which keeps the empty form as "Application { }".
        if (this.PrintMembers(builder))
            builder.Append(' ');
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
    /// The reference check skips the base comparison when both sides are the same object. The cast
    /// picks the base's typed Equals overload.
    /// </summary>
    public bool Equals(Application? other)
    {
        return (object)this == other || base.Equals((EdgeIn?)other);
    }
    /// <summary>
    /// Record with-expressions use this copy constructor; there are no own fields, so only the base
    /// is copied.
    /// </summary>
    private Application(Application original) : base(original)
    {
    }
}

/// <summary>
/// These JSON extensions all funnel into the JsonElement constructor through GetApplication, which
/// is passed as the per-element factory.
/// </summary>
public static class ApplicationJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Application GetApplication(this System.Text.Json.JsonElement element)
        => new Application(element);
    /// <summary>
    /// The named property is looked up through GetObject, and its value is then built with
    /// GetApplication.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Application GetApplication(this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetApplication);
    /// <summary>
    /// This does the same as the named GetApplication, but through TryGetObject.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Application TryGetApplication(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetApplication);
    /// <summary>
    /// The helper's result is cast to the read-only list type; each element is built by
    /// GetApplication.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Application> GetApplicationArray(this System.Text.Json.JsonElement element)
        => (System.Collections.Generic.IReadOnlyList<Application>)element.GetObjectArray(GetApplication);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Application> GetApplicationArray(this System.Text.Json.JsonElement element, string propertyName)
        => (System.Collections.Generic.IReadOnlyList<Application>)element.GetObjectArray(propertyName, GetApplication);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Application> TryGetApplicationArray(this System.Text.Json.JsonElement element, string propertyName)
        => (System.Collections.Generic.IReadOnlyList<Application>)element.TryGetObjectArray(propertyName, GetApplication);
}

/// <summary>
/// The XML extensions share one default rule: a null prefix becomes "ns", and a null manager is
/// built for prefix "ns" and the 2030.5 namespace.
/// </summary>
public static class ApplicationXmlSerializer
{
    /// <summary>
    /// The default manager is built with prefix "ns" even when the caller passes a different
    /// defaultPrefix.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Application GetApplicationFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = default(string?), System.Xml.XmlNamespaceManager? nsmgr = default(System.Xml.XmlNamespaceManager?))
        => new Application(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// The named child is located with the resolved prefix and manager, and the resulting element
    /// is handed to the single-element overload.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Application GetApplicationFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default(string?), System.Xml.XmlNamespaceManager? nsmgr = default(System.Xml.XmlNamespaceManager?))
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetApplicationFromElement);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Application TryGetApplicationFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default(string?), System.Xml.XmlNamespaceManager? nsmgr = default(System.Xml.XmlNamespaceManager?))
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetApplicationFromElement);
    /// <summary>
    /// The elements found are copied into an immutable array, so later changes to the XML do not
    /// alter the returned list.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Application> GetApplicationArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default(string?), System.Xml.XmlNamespaceManager? nsmgr = default(System.Xml.XmlNamespaceManager?))
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetApplicationFromElement).ToImmutableArray();
    /// <summary>
    /// The null-conditional means that when the helper returns null, the method returns null
    /// instead of an empty array.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Application> TryGetApplicationArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default(string?), System.Xml.XmlNamespaceManager? nsmgr = default(System.Xml.XmlNamespaceManager?))
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetApplicationFromElement)?.ToImmutableArray();
}
