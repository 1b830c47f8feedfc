/*
 * A record carrying an optional list of component configurations, read from the "components" entry
 * of a JSON or XML element. It is written back as an object array to JSON or to an XML element in
 * the IEEE 2030.5 namespace. The public constructor takes a snapshot of the caller's sequence as
 * an immutable array. Equality and hashing are handed to the AreSequenceEqual and
 * GetSequentalHashCode helpers over the list, so two requests holding different list instances can
 * still compare equal. ToXmlAsync opens the element, writes the attributes (there are none),
 * writes the components array and then closes the element.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections.Generic;

using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

using Torrinix.Actors.Configuration;
using Torrinix.Text.Json;

using static System.Text.Json.JsonSerializer;
using System.Threading.Tasks;
using System.Collections.Immutable;
using static System.Threading.Tasks.Task;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Represents an implementation of a <see cref="ISetConfigurationRequest"/> containing the component configurations, if present.
/// </summary>
[XmlType(Namespace="urn:ieee:std:2030.5:ns", TypeName="SetConfigurationRequest")]
public sealed record SetConfigurationRequest : ISetConfigurationRequest, Torrinix.Graph.IGraphSerializable, Torrinix.Graph.IXmlSerialize, Torrinix.Graph.IJsonSerialize
{
    /// <inheritdoc/>
    [XmlElement ("components")]
    [JsonPropertyName("components")]
    public  IReadOnlyList<IComponentConfiguration>? Components 
    {
        get => components;
        init => components = value;
    }
    /// <summary>
    /// Backing field shared by the init accessor, the copy constructor, Equals and GetHashCode.
    /// </summary>
    readonly IReadOnlyList<IComponentConfiguration>? components;
    /// <summary>
    /// Creates an instance of the <see cref="SetConfigurationRequest"/>.
    /// </summary>
    /// <param name="components">The component configurations to apply.</param>
    public SetConfigurationRequest(IEnumerable<IComponentConfiguration> components)
    {
        // ToImmutableArray enumerates the sequence once into a new array, so later changes to the
        // source do not show here; a null argument throws ArgumentNullException.
        this.Components = components.ToImmutableArray();
    }

    internal SetConfigurationRequest(JsonElement json) =>
        Components = json.GetComponentConfigurationArray("components");

    internal SetConfigurationRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        Components = xmlElement.GetComponentConfigurationArrayFromElement("components", "", nsmgr);

    /// <summary>
    /// Used by with-expressions; the copy shares the same list instance as the original.
    /// </summary>
    private SetConfigurationRequest(SetConfigurationRequest original)
    {
        components = original.components;
    }

    /// <summary>
    /// Writes the <see cref="SetConfigurationRequest"/> to the provided <see cref="Utf8JsonWriter"/>.
    /// </summary>
    /// <param name="writer">The writer to write the contents to.</param>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteObjectArray("components", Components);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer choose or declare the prefix for the namespace URI.
        await writer.WriteStartElementAsync(null, "SetConfigurationRequest", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// No attributes are written, so a completed default ValueTask is returned.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteObjectArrayToElementAsync("components", null, null, Components).ConfigureAwait(false);
    }


    /// <inheritdoc/>
    public bool Equals(SetConfigurationRequest? other) => other is SetConfigurationRequest setConfiguration && components.AreSequenceEqual(setConfiguration.components);

    /// <inheritdoc/>
    public override int GetHashCode() => components.GetSequentalHashCode();

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(SetConfigurationRequest));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is close to exhausted.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append($"{nameof(Components)} = ");
        // Append(object) writes the result of the list's own ToString rather than its elements,
        // and a null list appends nothing.
        builder.Append(Components);
        return true;
    }
}
