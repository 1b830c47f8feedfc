/*
 * Holds one name/value pair of strings and moves it between memory, JSON and XML. It is built
 * directly from two strings, from a JSON object through the internal JSON constructor, or from an
 * XML element with a prefix and namespace manager. The same two fields, "name" and "value", are
 * written back out by ToJson and ToXmlAsync. ToXmlAsync wraps them in a QuerySpecParameter element
 * in the urn:ieee:std:2030.5:ns namespace and writes attributes before child elements.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Graph;

/// <inheritdoc cref="IQuerySpecParameter"/>
[XmlType(
    Namespace = "urn:ieee:std:2030.5:ns",
    TypeName = "QuerySpecParameter"
)]
public sealed record QuerySpecParameter :
    IQuerySpecParameter
{
#region Constructors

    /// <summary />
    public QuerySpecParameter(
        string name,
        string value
    )
    {
        Name = name;
        Value = value;
    }

    internal QuerySpecParameter(
        JsonElement json
    )
    {
        // Both fields are read with the non-Try getter, unlike the optional metadata that Resource
        // reads with TryGet calls.
        Name = json.GetString("name");
        Value = json.GetString("value");
    }

    internal QuerySpecParameter(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
    {
        // The caller's prefix and namespace manager are passed unchanged to each child-element
        // lookup.
        Name = xmlElement.GetStringFromElement(
            "name",
            defaultPrefix,
            nsmgr
        );
        Value = xmlElement.GetStringFromElement(
            "value",
            defaultPrefix,
            nsmgr
        );
    }

#endregion

#region IJsonSerialize

    /// <inheritdoc/>
    public void ToJson(
        Utf8JsonWriter writer
    )
    {
        // Only the two properties are written, with no start or end object, so the caller must
        // already have opened a JSON object on the writer; Utf8JsonWriter rejects a named property
        // outside an object.
        writer.WriteString(
            "name",
            Name
        );
        writer.WriteString(
            "value",
            Value
        );
    }

#endregion

#region IXmlSerialize

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(
            prefix: null,
            localName: "QuerySpecParameter",
            ns: "urn:ieee:std:2030.5:ns"
        )
        .ConfigureAwait(false);

        // Attributes go before child elements because an XmlWriter cannot add attributes to an
        // element after content has been written inside it; this type writes no attributes.
        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);

        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);

        await writer.WriteEndElementAsync()
            .ConfigureAwait(false);
    }

    /// <inheritdoc cref="IXmlSerialize.WriteXmlAttributesAsync"/>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) =>
        default;

    /// <inheritdoc cref="IXmlSerialize.WriteXmlElementsAsync"/>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringToElementAsync(
            property: "name",
            propertyNamespace: null,
            propertyPrefix: null,
            value: Name
        )
        .ConfigureAwait(false);

        await writer.WriteStringToElementAsync(
            property: "value",
            propertyNamespace: null,
            propertyPrefix: null,
            value: Value
        )
        .ConfigureAwait(false);
    }

#endregion

#region Properties

    /// <summary/>
    [JsonPropertyName("name")]
    [XmlElement("name")]
    public string Name { get; init; }

    /// <summary/>
    [JsonPropertyName("value")]
    [XmlElement("value")]
    public string Value { get; init; }

#endregion
}
