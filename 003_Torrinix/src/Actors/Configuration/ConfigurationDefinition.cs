/*
 * Immutable record holding a configuration made of a required list of component configurations and
 * an optional list of application configurations. It can be built from plain sequences, from a
 * JsonElement or from an XmlElement, and it writes itself back out as JSON or XML using the same
 * "applications" and "components" names. Reading and writing treat the two lists differently:
 * applications go through the optional or "Safe" helpers, while components go through the required
 * ones. Equality and hashing compare the contents of both lists, so two instances with equal items
 * in the same order are equal.
 */
using Torrinix.Graph;
using System;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using System.Xml;
using System.Text.Json;
using Torrinix.Text.Json;
using System.Xml.Xsl;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Configuration;

/// <summary>
/// The XML type name and namespace here match the element name and namespace written by ToXmlAsync.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ConfigurationDefinition")]
public sealed record ConfigurationDefinition : IConfigurationDefinition, IGraphSerializable, IXmlSerialize, IJsonSerialize {

    /// <summary>
    /// Creates a new <see cref="IConfigurationDefinition"/>
    /// </summary>
    public ConfigurationDefinition(IEnumerable<IComponentConfiguration> components, IEnumerable<IApplicationConfiguration>? applications = null)
    {
        // A null applications argument stays null rather than becoming an empty list; the
        // null-conditional yields a null nullable array, which is stored as a null reference.
        Applications = applications?.ToImmutableArray();
        // ToImmutableArray copies the sequence, so later changes to the caller's collection do not
        // reach this record; a null components argument makes it throw ArgumentNullException.
        Components = components.ToImmutableArray();
    }

    /// <summary>
    /// Creates a new <see cref="IConfigurationDefinition"/>
    /// </summary>
    internal ConfigurationDefinition(JsonElement json)
    {
        // Applications are optional, so the TryGet form is used and a missing property leaves the
        // list null.
        Applications = json.TryGetApplicationConfigurationArray("applications");

        // Components are read with the required form, unlike applications.
        Components = json.GetComponentConfigurationArray("components");
    }

    /// <summary>
    /// Creates a new <see cref="IConfigurationDefinition"/>
    /// </summary>
    internal ConfigurationDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The defaultPrefix parameter is passed on; child lookups use it with the
        // given namespace manager.
        Applications = xmlElement.TryGetApplicationConfigurationArrayFromElement("applications", defaultPrefix, nsmgr);

        // Components use the required reader, matching the JSON constructor.
        Components = xmlElement.GetComponentConfigurationArrayFromElement("components", defaultPrefix, nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        // The Safe variant is used for the nullable Applications list, while Components goes
        // through the plain writer.
        writer.SafeWriteObjectArray("applications", Applications);

        writer.WriteObjectArray("components", Components);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer choose how to bind the namespace.
        await writer.WriteStartElementAsync(null, "ConfigurationDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes must be written before any child content, so the order start element,
        // attributes, elements, end element has to be kept.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // No attributes are written; the method returns an already completed task.
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The null prefix and namespace arguments are handed on to the array writer, with the
        // nullable Applications list again going through the Safe variant.
        await writer.SafeWriteObjectArrayToElementAsync("applications", null, null, Applications).ConfigureAwait(false);

        await writer.WriteObjectArrayToElementAsync("components", null, null, Components).ConfigureAwait(false);
    }

    [JsonPropertyName("applications")]
    [XmlElement("applications")]
    public IReadOnlyList<IApplicationConfiguration>? Applications { get; init; }

    [JsonPropertyName("components")]
    [XmlElement("components")]
    public IReadOnlyList<IComponentConfiguration> Components { get; init; }

    /// <summary>
    /// Lists are compared item by item in order rather than by reference, so two instances read
    /// from the same document compare equal.
    /// </summary>
    public bool Equals(ConfigurationDefinition? other)
    {
        return other is not null
            && Applications.AreSequenceEqual(other.Applications, null)
            && Components.AreSequenceEqual(other.Components, null);
    }

    public override int GetHashCode()
    {
        // The two list hashes are added, matching the two lists that Equals compares.
        return Applications.GetSequentalHashCode() + Components.GetSequentalHashCode();
    }

}
