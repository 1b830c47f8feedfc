#nullable enable

using System.Text;
using System.Text.Json;
using System.Xml;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// The FanCollection configuration
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "FanCollection")]
public sealed record FanCollection : IFanCollection
    , IGraphSerializable
    , IXmlSerialize
    , IJsonSerialize
{
    /// <summary>
    /// Initializes a new instance of the <see cref="FanCollection" /> class.
    /// </summary>
    /// <param name="exhaust">
    /// A description of the exhaust.
    /// </param>
    /// <param name="intake">
    /// The intake.
    /// </param>
    public FanCollection(IEnumerable<IFan>? exhaust = null, IEnumerable<IFan>? intake = null)
    {
        // A null argument stays null rather than becoming an empty array, so "not given" and
        // "given but empty" remain distinct when compared and written out. A non-null sequence is
        // copied into an immutable array, so later changes to the caller's collection do not reach
        // this record.
        Exhaust = exhaust?.ToImmutableArray();
        Intake = intake?.ToImmutableArray();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FanCollection" /> class.
    /// </summary>
    /// <param name="json">The json.</param>
    internal FanCollection(JsonElement json)
    {
        // The JSON keys here are "exhaust" and "Intake", exactly as ToJson writes them. Both reads
        // are optional, so an absent key leaves the property null.
        Exhaust = json.TryGetFanArray("exhaust");
        Intake = json.TryGetFanArray("Intake");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FanCollection" /> class.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    internal FanCollection(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Children are looked up with the given default prefix through the given manager. The element names
        // "exhaust" and "Intake" must stay in step with WriteXmlElementsAsync. An absent element
        // leaves the property null.
        Exhaust = xmlElement.TryGetFanArrayFromElement("exhaust", defaultPrefix, nsmgr);
        Intake = xmlElement.TryGetFanArrayFromElement("Intake", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Gets the exhaust.
    /// </summary>
    /// <value>
    ///  A description of the exhaust.
    /// </value>
    [System.Text.Json.Serialization.JsonPropertyName("exhaust")]
    [System.Xml.Serialization.XmlElement("exhaust")]
    public IReadOnlyList<IFan>? Exhaust { get; init; }

    /// <summary>
    /// Gets the intake.
    /// </summary>
    /// <value>
    /// The intake.
    /// </value>
    public IReadOnlyList<IFan>? Intake { get; init; }

    /// <summary>
    /// Writes the properties of this instance to the JSON writer.
    /// </summary>
    /// <param name="writer">The writer.</param>
    public void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // The key spellings must match the JSON constructor, or a round trip loses the list.
        writer.SafeWriteObjectArray("exhaust", Exhaust);
        writer.SafeWriteObjectArray("Intake", Intake);
    }


    /// <summary>
    /// Serialize the specified object to an XmlWriter.
    /// </summary>
    /// <param name="writer">
    /// Destination stream writer.
    /// </param>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is written in the 2030.5 namespace with no explicit prefix. Attributes must
        // be written before any child element, so WriteXmlAttributesAsync has to run before
        // WriteXmlElementsAsync.
        await writer.WriteStartElementAsync(default, "FanCollection", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// Writes the XML attributes asynchronous.
    /// </summary>
    /// <param name="writer">The writer.</param>
    /// <returns>A completed task.</returns>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This type has no XML attributes. The method still exists so that ToXmlAsync can follow
        // the same attributes-then-elements order as other types.
        return ValueTask.CompletedTask;
    }
    /// <summary>
    /// Writes the XML elements asynchronous.
    /// </summary>
    /// <param name="writer">The writer.</param>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The element names must match the XML constructor, so that what is written here can be
        // read back.
        await AsyncXmlElementExtensions.SafeWriteObjectArrayToElementAsync(writer, "exhaust", default, default, Exhaust).ConfigureAwait(false);
        await AsyncXmlElementExtensions.SafeWriteObjectArrayToElementAsync(writer, "Intake", default, default, Intake).ConfigureAwait(false);
    }

    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="other">
    /// The other fan collection.
    /// </param>
    /// <returns>
    /// <c>true</c> if the current object is equal to the <paramref name="other" /> parameter; otherwise, <c>false</c>.
    /// </returns>
    public bool Equals(FanCollection? other)
    {
        // Lists are compared element by element, not by reference, so two records built from equal
        // fans are equal. Exhaust is compared first, then Intake.
        return other is { } value
               && Exhaust.AreSequenceEqual(value.Exhaust)
               && Intake.AreSequenceEqual(value.Intake);
    }

    /// <summary>
    /// Returns our hash alg.
    /// </summary>
    /// <returns>
    /// The sequential HashCode.
    /// </returns>
    public override int GetHashCode()
    {
        // The two sequence hashes are added, so equal records (per Equals) always get equal hash
        // codes.
        return Exhaust.GetSequentalHashCode() + Intake.GetSequentalHashCode();
    }

    /// <summary>
    /// Returns our string representation.
    /// </summary>
    /// <returns>
    /// <see cref="string"/>.
    /// </returns>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(FanCollection));
        builder.Append(" { ");
        // PrintMembers always returns true here, so a space is always added before the closing
        // brace. Example: "FanCollection { Exhaust = ..., Intake = ... }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // This throws instead of overflowing the stack if printing nested members recurses too
        // deeply.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Exhaust = ");
        builder.Append(Exhaust);
        builder.Append(", Intake = ");
        builder.Append(Intake);
        return true;
    }
}
