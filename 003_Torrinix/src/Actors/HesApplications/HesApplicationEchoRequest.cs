using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.HesApplications;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Request that lets a HES test that it can send an echo command to a device and that the device responds.
/// </summary>
[XmlType(TypeName = "HesApplicationEchoRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HesApplicationEchoRequest : HesApplicationRequest, IHesApplicationEchoRequest
{
    private readonly string _echoMessage;
    
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(HesApplicationEchoRequest);
    
    /// <summary>
    /// Initializes a new instance of the <see cref="HesApplicationEchoRequest"/> class with the specified parameters.
    /// </summary>
    public HesApplicationEchoRequest(string echoMessage, Guid installationId) : base(installationId)
    {
        EchoMessage = echoMessage;
    }
    
    /// <summary>
    /// Initializes a new instance of the <see cref="HesApplicationEchoRequest"/> class using the specified <paramref name="json"/> element.
    /// </summary>
    internal HesApplicationEchoRequest(JsonElement json) : base(json)
    {
        // The key "data" matches ToJson and the JsonPropertyName attribute, so a written request
        // reads back unchanged.
        EchoMessage = json.GetString("data")!;
    }
    
    /// <summary>
    /// Initializes a new instance of the <see cref="HesApplicationEchoRequest"/> class using the specified <paramref name="xmlElement"/>.
    /// </summary>
    internal HesApplicationEchoRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // The XML element name "data" matches WriteXmlElementsAsync, so XML round-trips the
        // message.
        EchoMessage = xmlElement.GetStringFromElement("data", defaultPrefix, nsmgr)!;
    }
    
    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer) {
        // Base members are written first and "data" after them. The JSON object's start and end
        // are not written here.
        base.ToJson(writer);
        writer.WriteString("data", EchoMessage);
    }
    
    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer) {
        // This name and namespace match the XmlType attribute on the record.
        await writer.WriteStartElementAsync(prefix: null, localName: "HesApplicationEchoRequest", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must follow the start element directly. XmlWriter rejects attributes once
        // child content has begun.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements come before "data", and readers that expect that order depend on it.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("data", null, null, EchoMessage).ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("data")]
    [XmlElement("data")]
    public string EchoMessage { get => _echoMessage; init => _echoMessage = value; }
    
    /// <inheritdoc />
    [JsonPropertyName("type")]
    [XmlElement("type")]
    public override HesApplicationRequestType Type => HesApplicationRequestType.EchoRequest;
    
    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("HesApplicationEchoRequest");
        builder.Append(" { ");
        // PrintMembers here always returns true. The output is therefore always like
        // "HesApplicationEchoRequest { ..., EchoMessage = hello }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        // A separator is added only when the base printed something, so no leading comma appears.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("EchoMessage = ");
        builder.Append(EchoMessage);
        return true;
    }
    
    /// <inheritdoc />
    public override int GetHashCode()
    {
        // This uses the same fields as Equals, so equal records hash alike. The product wraps on
        // overflow in the default unchecked context.
        return base.GetHashCode() * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_echoMessage);
    }
    
    /// <summary>
    /// Determines whether the specified record is equal to the current record.
    /// </summary>
    /// <param name="other">The record to compare with the current record.</param>
    /// <returns>true if the specified record is equal to the current record; otherwise, false.</returns>
    public bool Equals(HesApplicationEchoRequest? other)
    {
        // The reference check comes first. other._echoMessage is read only after base.Equals has
        // succeeded.
        return (object)this == other || (base.Equals((HesApplicationRequest?)other) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(_echoMessage, other._echoMessage));
    }
    
    /// <summary>
    /// This copy constructor backs "with" expressions. Any field added later must be copied here
    /// too, or copies will lose it.
    /// </summary>
    private HesApplicationEchoRequest(HesApplicationEchoRequest original) : base(original)
    {
        _echoMessage = original._echoMessage;
    }
}
