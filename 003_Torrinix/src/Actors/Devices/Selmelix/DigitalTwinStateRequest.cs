/*
 * A record carrying one optional name, read from a JSON or XML element and written back to JSON or
 * to an XML element in the IEEE 2030.5 namespace. The internal constructors are reached through
 * the companion serializer extension methods, which pass them the element to read. ToXmlAsync
 * opens the element, writes the attributes (there are none), writes the name child and then closes
 * the element. Equality and hashing combine the runtime type from EqualityContract with the name
 * field.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections.Generic;

using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

using Torrinix.Text.Json;

using static System.Text.Json.JsonSerializer;
using System.Threading.Tasks;
using System.Xml.Serialization;
using static System.Threading.Tasks.Task;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Represents an implementation of a <see cref="IDigitalTwinStateRequest"/> containing the name, if present.
/// </summary>
[XmlType(Namespace="urn:ieee:std:2030.5:ns", TypeName="DigitalTwinStateRequest")]
public sealed record DigitalTwinStateRequest : IDigitalTwinStateRequest, Torrinix.Graph.IGraphSerializable, Torrinix.Graph.IXmlSerialize, Torrinix.Graph.IJsonSerialize
{
    /// <inheritdoc/>
    [XmlElement ("name")]
    [JsonPropertyName("name")]
    public  string? Name 
    {
        get => name;
        init => name = value;
    }
    /// <summary>
    /// Backing field for Name; the private copy constructor reads it directly, so a with-expression
    /// keeps the name.
    /// </summary>
    readonly string? name;
    /// <summary>
    /// Creates an instance of the <see cref="DigitalTwinStateRequest"/>.
    /// </summary>
    /// <param name="name">The name of the instance.</param>
    public DigitalTwinStateRequest(string? name = null)
    {
        Name = name;
    }

    internal DigitalTwinStateRequest(JsonElement json)
    {
        Name = json.TryGetString("name");
    }

    internal DigitalTwinStateRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes the <see cref="DigitalTwinStateRequest"/> to the provided <see cref="Utf8JsonWriter"/>.
    /// </summary>
    /// <param name="writer">The writer to write the contents to.</param>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("name", Name);
    }
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer choose or declare the prefix for the namespace URI.
        await writer.WriteStartElementAsync(null, "DigitalTwinStateRequest", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// There are no attributes, so a completed default ValueTask is returned and nothing is
    /// written.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
    }


    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(DigitalTwinStateRequest));
        builder.Append(" { ");
        // PrintMembers always returns true, so a space always comes before the closing brace; a
        // name of "a" gives "DigitalTwinStateRequest { Name = a }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is close to exhausted, before
        // any text is appended.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append($"{nameof(Name)} = ");
        // A null name appends nothing, so the output reads "Name = " followed by the closing text.
        builder.Append(Name);
        return true;
    }

    /// <inheritdoc/>
    public override int GetHashCode() => 
        unchecked(EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(name!));

    /// <inheritdoc/>
    public bool Equals(DigitalTwinStateRequest? other) => ReferenceEquals(this, other) || (other is not null && EqualityContract == other.EqualityContract && name == other.name);
    /// <summary>
    /// Used by with-expressions; it copies the field directly rather than going through the init
    /// accessor.
    /// </summary>
    private DigitalTwinStateRequest(DigitalTwinStateRequest original)
    {
        name = original.name;
    }
}
