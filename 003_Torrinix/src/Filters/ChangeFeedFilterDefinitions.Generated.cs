/*
 * Converts a change-feed filter definition record to and from JSON and XML, and gives it value
 * equality, hashing and text output. The record can be built from a JsonElement, from an
 * XmlElement, or from explicit values. The two parsing constructors and the two writers first let
 * the Torrinix.Graph.Resource base handle its own members. They then handle eventHubName, filter,
 * id, pk, streamId and streamNamespace. When reading, the nested filter is parsed through
 * FilterJsonSerializer and FilterXmlSerializer, and pk through the ChangeFeedType serializers. The
 * two static serializer classes are extension-method entry points that wrap the internal
 * constructors, and the XML ones fill in a default prefix and namespace manager when the caller
 * passes none.
 */
#nullable enable
#pragma warning disable CS0618
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Filters
{
  /// <summary>
  /// ChangeFeedFilterDefinition
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute("ChangeFeedFilterDefinition", Namespace="urn:ieee:std:2030.5:ns")]
  public sealed record ChangeFeedFilterDefinition : Torrinix.Graph.Resource, IChangeFeedFilterDefinition
  {
    /// <summary>
    /// The Resource base parses its own members from the same element first, and then this record's
    /// six fields are read. The key "pk" fills ChangeFeedType. Required values go through Get
    /// calls, while eventHubName goes through TryGetString, so an absent key leaves EventHubName
    /// null.
    /// </summary>
    internal ChangeFeedFilterDefinition(System.Text.Json.JsonElement json) : base(json)
    {
        this.ChangeFeedType = ChangeFeedTypeJsonSerializer.GetChangeFeedType(json, "pk");
        this.EventHubName = json.TryGetString("eventHubName") ?? null;
        // The nested object under "filter" is parsed by FilterJsonSerializer into a Filter and
        // stored through the IFilter property.
        this.Filter = FilterJsonSerializer.GetFilter(json, "filter");
        // Both GUIDs are read with GetGuid rather than a Try variant, so each key is expected to
        // be present with a GUID value.
        this.Id = json.GetGuid("id");
        this.StreamId = json.GetGuid("streamId");
        this.StreamNamespace = json.GetString("streamNamespace");
    }
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="changeFeedType">pk (Type: ChangeFeedType, Required: True)</param>
    /// <param name="filter">filter (Type: Filter, Required: True)</param>
    /// <param name="id">id (Type: Guid, Required: True)</param>
    /// <param name="streamId">streamId (Type: Guid, Required: True)</param>
    /// <param name="streamNamespace">streamNamespace (Type: String, Required: False)</param>
    /// <param name="eventHubName">eventHubName (Type: String, Required: False)</param>
    public ChangeFeedFilterDefinition(ChangeFeedType changeFeedType, IFilter filter, System.Guid id, System.Guid streamId, string streamNamespace, string? eventHubName = null)
    {
      // Builds an instance from values already in hand; no arguments go to a base constructor, and
      // this body sets only the six members declared in this record.
      this.EventHubName = eventHubName;
      this.Filter = filter;
      this.Id = id;
      this.ChangeFeedType = changeFeedType;
      this.StreamId = streamId;
      this.StreamNamespace = streamNamespace;
    }
    /// <summary>
    /// Mirrors the JSON constructor for XML: the base reads its part of the element, then each
    /// child element is looked up by name with defaultPrefix and nsmgr. The serializer methods
    /// below pass both as non-null, substituting "ns" and a manager bound to the record's namespace
    /// when their caller gives null.
    /// </summary>
    internal ChangeFeedFilterDefinition(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
      // The pk and filter lookups pass defaultPrefix like the other fields,
      // so these two elements are matched with the same namespace prefix as their siblings.
      this.ChangeFeedType = ChangeFeedTypeXmlSerializer.GetChangeFeedTypeFromElement(xmlElement, "pk", defaultPrefix, nsmgr);
      // eventHubName is optional here as well, so TryGetStringFromElement is used, while the
      // remaining fields use the Get variants.
      this.EventHubName = xmlElement.TryGetStringFromElement("eventHubName", defaultPrefix, nsmgr) ?? null;
      this.Filter = FilterXmlSerializer.GetFilterFromElement(xmlElement, "filter", defaultPrefix, nsmgr);
      this.Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);
      this.StreamId = xmlElement.GetGuidFromElement("streamId", defaultPrefix, nsmgr);
      this.StreamNamespace = xmlElement.GetStringFromElement("streamNamespace", defaultPrefix, nsmgr);
    }
    /// <inheritdoc/>
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
      // Base members are written first. The record's own keys follow in alphabetical order of
      // their serialized names, which is why pk sits between id and streamId rather than where the
      // ChangeFeedType property is declared.
      base.ToJson(writer);
      // SafeWriteString is used only for the nullable EventHubName; the non-nullable
      // StreamNamespace goes through plain WriteString.
      writer.SafeWriteString("eventHubName", this.EventHubName);
      writer.WriteObject("filter", this.Filter);
      writer.WriteGuid("id", this.Id);
      // The enum is written as a string under "pk", the same key the JSON constructor reads
      // ChangeFeedType back from.
      writer.WriteStringEnum("pk", this.ChangeFeedType);
      writer.WriteGuid("streamId", this.StreamId);
      writer.WriteString("streamNamespace", this.StreamNamespace);
    }
    /// <inheritdoc/>
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
      // Opens the element in the same namespace that the XmlType attribute declares for this type.
      await writer.WriteStartElementAsync(null, "ChangeFeedFilterDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
      // Attributes must be written before any child element, because an XmlWriter cannot add
      // attributes to an element once its content has started. Swapping this call with the next
      // one would fail at run time.
      await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
      await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
      await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <inheritdoc/>
    public override async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        // Child elements follow the same order as ToJson: base elements first, then this record's
        // own in alphabetical order of name, with pk after id.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("eventHubName", null, null, this.EventHubName).ConfigureAwait(false);
        // The filter goes out as a nested element through WriteObjectToElementAsync, the
        // counterpart of the GetFilterFromElement call in the XML constructor.
        await writer.WriteObjectToElementAsync("filter", null, null, this.Filter).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("id", null, null, this.Id).ConfigureAwait(false);
        await writer.WriteStringEnumToElementAsync("pk", null, null, this.ChangeFeedType).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("streamId", null, null, this.StreamId).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("streamNamespace", null, null, this.StreamNamespace).ConfigureAwait(false);
    }
    /// <inheritdoc/>
    [System.Text.Json.Serialization.JsonPropertyName("eventHubName")]
    [System.Xml.Serialization.XmlElementAttribute("eventHubName")]
    public string? EventHubName { get; init; }
    /// <inheritdoc/>
    [System.Text.Json.Serialization.JsonPropertyName("filter")]
    [System.Xml.Serialization.XmlElementAttribute("filter")]
    public IFilter Filter { get; init; }
    /// <inheritdoc/>
    [System.Text.Json.Serialization.JsonPropertyName("id")]
    [System.Xml.Serialization.XmlElementAttribute("id")]
    public System.Guid Id { get; init; }
    /// <inheritdoc/>
    [System.Text.Json.Serialization.JsonPropertyName("pk")]
    [System.Xml.Serialization.XmlElementAttribute("pk")]
    public ChangeFeedType ChangeFeedType { get; init; }
    /// <inheritdoc/>
    [System.Text.Json.Serialization.JsonPropertyName("streamId")]
    [System.Xml.Serialization.XmlElementAttribute("streamId")]
    public System.Guid StreamId { get; init; }
    /// <inheritdoc/>
    [System.Text.Json.Serialization.JsonPropertyName("streamNamespace")]
    [System.Xml.Serialization.XmlElementAttribute("streamNamespace")]
    public string StreamNamespace { get; init; }
    /// <summary>
    /// To string
    /// </summary>
    /// <returns>The string</returns>
    public override string ToString()
    {
        // Produces text of the form "ChangeFeedFilterDefinition { ... }" by letting PrintMembers
        // fill the braces. This PrintMembers always returns true, so a space is always added
        // before the closing brace.
        var builder = new global::System.Text.StringBuilder();
        builder.Append("ChangeFeedFilterDefinition");
        builder.Append(" { ");
        if (this.PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    /// <summary>
    /// Print members
    /// </summary>
    /// <param name="builder">The builder.</param>
    /// <returns>The outcome</returns>
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        // Base members come first, and the comma separator is added only when the base reports
        // that it wrote something.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("EventHubName = ");
        // A null EventHubName appends nothing, giving "EventHubName = , Filter = ...". A null
        // Filter does the same; otherwise the filter appears through its ToString.
        builder.Append(this.EventHubName);
        builder.Append(", Filter = ");
        builder.Append(this.Filter);
        builder.Append(", Id = ");
        builder.Append(this.Id.ToString());
        builder.Append(", ChangeFeedType = ");
        builder.Append(this.ChangeFeedType.ToString());
        builder.Append(", StreamId = ");
        builder.Append(this.StreamId.ToString());
        builder.Append(", StreamNamespace = ");
        builder.Append(this.StreamNamespace);
        return true;
    }
    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Folds one member hash into the running value by multiplying by a fixed odd constant and
        // adding. In C#'s default unchecked context, overflow wraps instead of throwing. For
        // example, combineHash(1, 2) is -1521134295 + 2 = -1521134293.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        static int combineHash(int a, int b) => (a * -1521134295) + b;
        // Starts from the base hash, then folds in every member that Equals compares, each through
        // the same default comparer. Records that Equals accepts therefore get the same hash,
        // given a base hash that agrees with base.Equals. A null EventHubName contributes 0.
        int hash = base.GetHashCode();
        hash = combineHash(hash, EqualityComparer<string?>.Default.GetHashCode(this.EventHubName));
        hash = combineHash(hash, EqualityComparer<IFilter>.Default.GetHashCode(this.Filter));
        hash = combineHash(hash, EqualityComparer<System.Guid>.Default.GetHashCode(this.Id));
        hash = combineHash(hash, EqualityComparer<ChangeFeedType>.Default.GetHashCode(this.ChangeFeedType));
        hash = combineHash(hash, EqualityComparer<System.Guid>.Default.GetHashCode(this.StreamId));
        hash = combineHash(hash, EqualityComparer<string>.Default.GetHashCode(this.StreamNamespace));
        return hash;
    }
    /// <inheritdoc/>
    public bool Equals(ChangeFeedFilterDefinition? other)
    {
        // The same reference returns true at once. Otherwise base.Equals(other) runs first, and
        // the && chain reads other's members only after it returns true. Strings compare by
        // ordinal value, and Filter compares through its own Equals via the default comparer.
        return ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<string?>.Default.Equals(this.EventHubName, other.EventHubName) && EqualityComparer<IFilter>.Default.Equals(this.Filter, other.Filter) && EqualityComparer<System.Guid>.Default.Equals(this.Id, other.Id) && EqualityComparer<ChangeFeedType>.Default.Equals(this.ChangeFeedType, other.ChangeFeedType) && EqualityComparer<System.Guid>.Default.Equals(this.StreamId, other.StreamId) && EqualityComparer<string>.Default.Equals(this.StreamNamespace, other.StreamNamespace));
    }
    /// <summary>
    /// Copy constructor used by record with-expressions. Each member is copied by assignment, so
    /// the clone shares the same Filter object as the original rather than a copy of it.
    /// </summary>
    private ChangeFeedFilterDefinition(ChangeFeedFilterDefinition original)
        : base(original)
    {
        this.EventHubName = original.EventHubName;
        this.Filter = original.Filter;
        this.Id = original.Id;
        this.ChangeFeedType = original.ChangeFeedType;
        this.StreamId = original.StreamId;
        this.StreamNamespace = original.StreamNamespace;
    }
    }
  /// <summary>
  /// ChangeFeedFilterDefinitionJsonSerializer
  /// </summary>
  public static class ChangeFeedFilterDefinitionJsonSerializer
  {
    /// <summary>
    /// GetChangeFeedFilterDefinition
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ChangeFeedFilterDefinition GetChangeFeedFilterDefinition(this System.Text.Json.JsonElement element)
    {
        // Every JSON entry point in this class ends here, so the element passed must be the
        // definition object itself, not its parent.
        return new ChangeFeedFilterDefinition(element);
    }
    /// <summary>
    /// GetChangeFeedFilterDefinition
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ChangeFeedFilterDefinition GetChangeFeedFilterDefinition(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Looks up propertyName on element and hands the value to the single-element overload. The
        // lambda is static and captures nothing, so no closure is allocated per call.
        return element.GetObject(propertyName, static json => json.GetChangeFeedFilterDefinition());
    }
    /// <summary>
    /// TryGetChangeFeedFilterDefinition
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ChangeFeedFilterDefinition? TryGetChangeFeedFilterDefinition(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Nullable counterpart of the overload above, routed through TryGetObject instead of
        // GetObject with the same per-object conversion.
        return element.TryGetObject(propertyName, static json => json.GetChangeFeedFilterDefinition());
    }
    /// <summary>
    /// GetChangeFeedFilterDefinitionArray
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeFeedFilterDefinition> GetChangeFeedFilterDefinitionArray(this System.Text.Json.JsonElement element)
    {
        // Treats element itself as the array and converts each item with the single-element
        // overload, returning the results as a read-only list.
        return element.GetObjectArray(static json => json.GetChangeFeedFilterDefinition());
    }
    /// <summary>
    /// GetChangeFeedFilterDefinitionArray
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeFeedFilterDefinition> GetChangeFeedFilterDefinitionArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Same per-item conversion as the overload above, applied to the array found under
        // propertyName.
        return element.GetObjectArray(propertyName, static json => json.GetChangeFeedFilterDefinition());
    }
    /// <summary>
    /// TryGetChangeFeedFilterDefinitionArray
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeFeedFilterDefinition>? TryGetChangeFeedFilterDefinitionArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Nullable counterpart of the array read above, routed through TryGetObjectArray.
        return element.TryGetObjectArray(propertyName, static json => json.GetChangeFeedFilterDefinition());
    }
  }
  /// <summary>
  /// ChangeFeedFilterDefinitionXmlSerializer
  /// </summary>
  public static class ChangeFeedFilterDefinitionXmlSerializer
  {
    /// <summary>
    /// GetChangeFeedFilterDefinitionFromElement
    /// </summary>
    /// <param name="xmlElement">The xml element.</param>
    /// <param name="defaultPrefix">Default ns prefix if needed.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ChangeFeedFilterDefinition GetChangeFeedFilterDefinitionFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Missing arguments are filled in before construction: a null prefix becomes "ns", and a
        // null manager is built from that same prefix bound to the record's namespace URN. This
        // way the prefixed lookups in the constructor resolve. With both arguments null, the
        // constructor receives "ns" and a new manager mapping ns to that URN.
        return new ChangeFeedFilterDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"));
    }
    /// <summary>
    /// GetChangeFeedFilterDefinitionFromElement
    /// </summary>
    /// <param name="xmlElement">The xml element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">Default ns prefix if needed.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ChangeFeedFilterDefinition GetChangeFeedFilterDefinitionFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Resolves the prefix and manager once, then passes them on with
        // GetChangeFeedFilterDefinitionFromElement as the callback. The child element found by
        // propertyName is therefore parsed with the same settings.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetChangeFeedFilterDefinitionFromElement);
    }
    /// <summary>
    /// TryGetChangeFeedFilterDefinitionFromElement
    /// </summary>
    /// <param name="xmlElement">The xml element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">Default ns prefix if needed.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ChangeFeedFilterDefinition? TryGetChangeFeedFilterDefinitionFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Nullable counterpart of the lookup above, routed through TryGetObjectFromElement with
        // the same defaults and callback.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetChangeFeedFilterDefinitionFromElement);
    }
    /// <summary>
    /// GetChangeFeedFilterDefinitionArrayFromElement
    /// </summary>
    /// <param name="xmlElement">The xml element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">Default ns prefix if needed.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeFeedFilterDefinition> GetChangeFeedFilterDefinitionArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Each matching child element under propertyName is parsed by the single-element overload
        // with the resolved prefix and manager.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetChangeFeedFilterDefinitionFromElement);
    }
    /// <summary>
    /// TryGetChangeFeedFilterDefinitionArrayFromElement
    /// </summary>
    /// <param name="xmlElement">The xml element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">Default ns prefix if needed.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeFeedFilterDefinition>? TryGetChangeFeedFilterDefinitionArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Nullable counterpart of the array read above, using TryGetObjectArrayFromElement with
        // identical defaults.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetChangeFeedFilterDefinitionFromElement);
    }
  }
}
#pragma warning restore
#nullable restore
