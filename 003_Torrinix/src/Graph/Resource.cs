/*
 * Base record for graph records, carrying five optional metadata values: an etag, a rid, a self
 * link, a long timestamp and a time-to-live span. Each protected constructor fills these from JSON
 * properties or from XML child elements, reading every value with a TryGet call. Derived types
 * chain to these constructors and can extend the virtual ToJson, WriteXmlElementsAsync and
 * PrintMembers to add their own fields. The time-to-live is named "ttl" in JSON and XML while the
 * property is _ttl; the other four keep their leading underscore on the wire.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Graph;

/// <inheritdoc cref="IResource"/>
[XmlType(
    Namespace = "urn:ieee:std:2030.5:ns",
    TypeName = "Resource"
)]
public abstract record Resource :
    IResource
{
#region Constructors

    /// <summary />
    protected Resource() { }

    /// <summary />
    protected Resource(
        JsonElement json
    )
    {
        _etag = json.TryGetString("_etag");
        _rid = json.TryGetString("_rid");
        _self = json.TryGetString("_self");
        _ts = json.TryGetInt64("_ts");
        _ttl = json.TryGetTimeSpan("ttl");
    }

    /// <summary />
    protected Resource(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
    {
        // Each lookup uses the caller's prefix and namespace manager, and each result lands in a
        // nullable property, so the absence of any of these elements is represented as null.
        _etag = xmlElement.TryGetStringFromElement(
            "_etag",
            defaultPrefix,
            nsmgr
        );
        _rid = xmlElement.TryGetStringFromElement(
            "_rid",
            defaultPrefix,
            nsmgr
        );
        _self = xmlElement.TryGetStringFromElement(
            "_self",
            defaultPrefix,
            nsmgr
        );
        _ts = xmlElement.TryGetInt64FromElement(
            "_ts",
            defaultPrefix,
            nsmgr
        );
        _ttl = xmlElement.TryGetTimeSpanFromElement(
            "ttl",
            defaultPrefix,
            nsmgr
        );
    }

#endregion

#region IJsonSerialize

    /// <inheritdoc/>
    public virtual void ToJson(
        Utf8JsonWriter writer
    )
    {
        // Like the other ToJson methods, this writes only properties into an object the caller has
        // opened, so an override can call the base and then append its own fields to the same
        // object.
        writer.SafeWriteString(
            "_etag",
            _etag
        );
        writer.SafeWriteString(
            "_rid",
            _rid
        );
        writer.SafeWriteString(
            "_self",
            _self
        );
        writer.SafeWriteInt64(
            "_ts",
            _ts
        );
        writer.SafeWriteTimeSpan(
            "ttl",
            _ttl
        );
    }

#endregion

#region IXmlSerialize

    /// <inheritdoc />
    public virtual async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is always named Resource here, so a derived record that does not override
        // this method is written under that name.
        await writer.WriteStartElementAsync(
            prefix: null,
            localName: "Resource",
            ns: "urn:ieee:std:2030.5:ns"
        )
        .ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);

        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);

        await writer.WriteEndElementAsync()
            .ConfigureAwait(false);
    }

    /// <inheritdoc cref="IXmlSerialize.WriteXmlAttributesAsync"/>
    public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer) =>
        default;

    /// <inheritdoc cref="IXmlSerialize.WriteXmlElementsAsync"/>
    public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync(
            property: "_etag",
            propertyNamespace: null,
            propertyPrefix: null,
            value: _etag
        )
        .ConfigureAwait(false);

        await writer.SafeWriteStringToElementAsync(
            property: "_rid",
            propertyNamespace: null,
            propertyPrefix: null,
            value: _rid
        )
        .ConfigureAwait(false);

        await writer.SafeWriteStringToElementAsync(
            property: "_self",
            propertyNamespace: null,
            propertyPrefix: null,
            value: _self
        )
        .ConfigureAwait(false);

        await writer.SafeWriteInt64ToElementAsync(
            property: "_ts",
            propertyNamespace: null,
            propertyPrefix: null,
            value: _ts
        )
        .ConfigureAwait(false);

        await writer.SafeWriteTimeSpanToElementAsync(
            property: "ttl",
            propertyNamespace: null,
            propertyPrefix: null,
            value: _ttl
        )
        .ConfigureAwait(false);
    }

#endregion

#region Properties

    /// <summary />
    public string? _etag { get; }

    /// <summary />
    public string? _rid { get; }

    /// <summary />
    public string? _self { get; }

    /// <summary />
    public long? _ts { get; }

    /// <summary />
    [JsonPropertyName("ttl")]
    [XmlElement("ttl")]
    public TimeSpan? _ttl { get; init; }

#endregion

#region Get String

    /// <inheritdoc />
    public override string ToString()
    {
        // Builds the usual record text. With _etag "a" and the rest null, appending a null string
        // and calling ToString on an empty nullable both add nothing, which gives "Resource {
        // _etag = a, _rid = , _self = , _ts = , _ttl =  }".
        var builder = new StringBuilder();

        builder.Append(nameof(Resource));
        builder.Append(" { ");

        // PrintMembers here always returns true, so a space always precedes the closing brace; an
        // override that returned false without appending anything would produce "Resource { }".
        if (PrintMembers(builder))
            builder.Append(' ');

        builder.Append('}');

        return builder.ToString();
    }

    /// <inheritdoc cref="PrintMembers" />
    protected virtual bool PrintMembers(
        StringBuilder builder
    )
    {
        // This throws InsufficientExecutionStackException when the stack is nearly exhausted, so
        // deeply nested records printing each other fail with that exception rather than
        // overflowing the stack.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

        builder.Append("_etag = ");
        builder.Append(_etag);
        builder.Append(", _rid = ");
        builder.Append(_rid);
        builder.Append(", _self = ");
        builder.Append(_self);
        builder.Append(", _ts = ");
        // _ts and _ttl are nullable values; ToString on an empty one yields an empty string, while
        // a set TimeSpan prints in its default format, such as 00:05:00 for five minutes.
        builder.Append(_ts.ToString());
        builder.Append(", _ttl = ");
        builder.Append(_ttl.ToString());

        return true;
    }

#endregion
}
