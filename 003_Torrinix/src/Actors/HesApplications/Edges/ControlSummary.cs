/*
 * Models an outgoing graph edge that adds an optional control and an optional control summary
 * definition to the fields of its EdgeOut base, and moves it to and from JSON and XML. An instance
 * is built directly, from a JsonElement, or from an XmlElement with a prefix and a namespace
 * manager. The two static helper classes wrap the internal JSON and XML constructors so callers
 * can read one object, an optional object or a list by property name. When writing, ToJson and
 * ToXmlAsync let the base write its part first and then append control and definition. Equality,
 * hashing and ToString also run through the base record first and then add the two members.
 */
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// These type name and namespace strings are the same ones ToXmlAsync writes by hand, so both name
/// the element ControlSummary in that namespace.
/// </summary>
[XmlType("ControlSummary", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ControlSummary : EdgeOut, IControlSummary
{
    /// <summary>
    /// Returning this record's own type makes Equals tell this record apart from other edge records
    /// whose base values happen to match.
    /// </summary>
    protected override Type EqualityContract => typeof(ControlSummary);

    /// <summary>
    /// Control and definition may both be left null, and nothing here checks them; the four edge
    /// identifiers go unchanged to the base constructor.
    /// </summary>
    public ControlSummary(
        Guid id,
        string? relatedPartitionKey,
        Guid sinkId,
        Guid vertexId,
        IControl? control = null,
        IControlSummaryDefinition? definition = null)
        : base(id, relatedPartitionKey, sinkId, vertexId)
    {
        Control = control;
        Definition = definition;
    }

    /// <summary>
    /// The base reads the shared edge fields from the same JSON object first. Control and
    /// definition are then read from "control" and "definition", the names ToJson writes, through
    /// the Try readers that fill the nullable properties.
    /// </summary>
    internal ControlSummary(System.Text.Json.JsonElement json)
        : base(json)
    {
        Control = Devices.Selmelix.Controls.ControlJsonSerializer.TryGetControl(json, "control");
        Definition = ControlSummaryDefinitionJsonSerializer.TryGetControlSummaryDefinition(json, "definition");
    }

    /// <summary>
    /// Only the base constructor receives defaultPrefix. The "control" and "definition" children
    /// are looked up with an empty prefix, while nsmgr is shared by all three lookups.
    /// </summary>
    internal ControlSummary(
        System.Xml.XmlElement xmlElement,
        string defaultPrefix,
        System.Xml.XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        Control = Torrinix.Actors.Devices.Selmelix.Controls.ControlXmlSerializer.TryGetControlFromElement(xmlElement, "control", "", nsmgr);

        Definition = ControlSummaryDefinitionXmlSerializer.TryGetControlSummaryDefinitionFromElement(xmlElement, "definition", "", nsmgr);
    }

    [System.Text.Json.Serialization.JsonPropertyName("control")]
    [System.Xml.Serialization.XmlElement("control")]
    public IControl? Control { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("definition")]
    [System.Xml.Serialization.XmlElement("definition")]
    public IControlSummaryDefinition? Definition { get; init; }

    /// <summary>
    /// This fixed string is written under the short key "r" in JSON and XML, and it marks which
    /// edge record a serialized edge belongs to.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("r")]
    [System.Xml.Serialization.XmlElement("r")]
    public override string Relationship => "Actors/HesApplications/ControlSummary";

    /// <summary>
    /// Base fields are written first, then "control", then "definition". Either value may be null
    /// when it is handed to SafeWriteObject.
    /// </summary>
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);

        writer.SafeWriteObject("control", Control);
        writer.SafeWriteObject("definition", Definition);
    }

    /// <summary>
    /// The element has no explicit prefix. Attributes are written before elements because an
    /// XmlWriter accepts no attributes once child content has started.
    /// </summary>
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ControlSummary", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This step is kept apart from ToXmlAsync so the content can be written without the wrapper
    /// element. Base elements come first, then control and definition, each given no prefix or
    /// namespace.
    /// </summary>
    public override async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.SafeWriteObjectToElementAsync("control", null, null, Control).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("definition", null, null, Definition).ConfigureAwait(false);
    }


    /// <summary>
    /// If the base prints nothing and both members are null, the result is "ControlSummary {
    /// Control = , Definition =  }", because appending a null object adds nothing. PrintMembers
    /// here always returns true, so the space before the closing brace is always added.
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("ControlSummary");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <summary>
    /// The comma is added only when the base reports that it printed something, so the list never
    /// starts with ", ".
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Control = ");
        builder.Append(Control);
        builder.Append(", Definition = ");
        builder.Append(Definition);
        return true;
    }

    /// <summary>
    /// The base hash and each member hash are mixed in a fixed order, and a null member adds 0.
    /// Example: base hash 0, control hash 1 and a null definition give (0 * -1521134295 + 1) *
    /// -1521134295 + 0 = -1521134295.
    /// </summary>
    public override int GetHashCode() =>
        (base.GetHashCode() * -1521134295
        + EqualityComparer<IControl?>.Default.GetHashCode(Control))
        * -1521134295 + EqualityComparer<IControlSummaryDefinition?>.Default.GetHashCode(Definition);

    /// <summary>
    /// A reference-equal instance returns true at once. Otherwise the base comparison runs first,
    /// and other! is dereferenced only after it has returned true.
    /// </summary>
    public bool Equals(ControlSummary? other) =>
        (object)this == other || (base.Equals(other) && EqualityComparer<IControl?>.Default.Equals(Control, other!.Control) &&
            EqualityComparer<IControlSummaryDefinition?>.Default.Equals(Definition, other.Definition));
}

/// <summary>
/// The one-argument GetControlSummary parses an element that is itself a control summary. The other
/// methods pass it as the per-element parser to the shared object and array helpers. Get methods
/// return non-nullable results, and TryGet methods return nullable ones.
/// </summary>
public static class ControlSummaryJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlSummary GetControlSummary(this System.Text.Json.JsonElement element)
    {
        return new ControlSummary(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlSummary GetControlSummary(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetControlSummary);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlSummary? TryGetControlSummary(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetControlSummary);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<ControlSummary> GetControlSummaryArray(this System.Text.Json.JsonElement element)
    {
        return element.GetObjectArray(GetControlSummary);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<ControlSummary> GetControlSummaryArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetControlSummary);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<ControlSummary>? TryGetControlSummaryArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetControlSummary);
    }
}

/// <summary>
/// These are the XML counterparts of the JSON helpers. A null prefix becomes "ns", and a null
/// manager is replaced by one that DefaultNamespaceManager builds for "ns" and the ControlSummary
/// namespace URI.
/// </summary>
public static class ControlSummaryXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlSummary GetControlSummaryFromElement(
        this System.Xml.XmlElement xmlElement,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // This overload reads xmlElement itself rather than a named child, and it resolves both
        // defaults before calling the internal constructor, which needs non-null values.
        return new ControlSummary(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlSummary GetControlSummaryFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are resolved here and handed to GetObjectFromElement, together with the
        // single-element reader as its parser.
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetControlSummaryFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlSummary? TryGetControlSummaryFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // This differs from GetControlSummaryFromElement only in its nullable return type, with
        // the same defaults and parser.
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetControlSummaryFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<ControlSummary> GetControlSummaryArrayFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Each item of the named list is built with the single-element reader under the same
        // resolved prefix and manager.
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetControlSummaryFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<ControlSummary>? TryGetControlSummaryArrayFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // This is the nullable-returning form of the list reader, with defaults resolved the same
        // way.
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetControlSummaryFromElement);
    }
}
