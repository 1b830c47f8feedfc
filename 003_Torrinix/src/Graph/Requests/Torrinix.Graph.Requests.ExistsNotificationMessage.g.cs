using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ExistsNotificationMessage")]
public sealed record ExistsNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Creates a <see cref="ExistsNotificationMessage"/> from a request and its response.
    /// </summary>
    public ExistsNotificationMessage(IExistsRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {
        
    }

    /// <summary>
    /// Deserialization from Json to <see cref="ExistsNotificationMessage"/>
    /// </summary>
    /// <param name="json">The json doc element.</param>
    /// <returns>A <see cref="ExistsNotificationMessage"/>.</returns>
    internal ExistsNotificationMessage(JsonElement json) : base(json)
    {
        
    }

    /// <summary>
    /// Deserialization from element to <see cref="ExistsNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The xml doc element.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A <see cref="ExistsNotificationMessage"/>.</returns>
    internal ExistsNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        
    }

    /// <summary>
    /// Serialize ExistsNotificationMessage to json.
    /// </summary>
    /// <param name="writer">The writer to use.</param>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Serialize ExistsNotificationMessage to xml.
    /// </summary>
    /// <param name="writer">The writer to use.</param>
    /// <returns>The task.</returns>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ExistsNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Graph/Requests/Exists";

    public override string ToString()
    {
        var builder = new StringBuilder();
        
        builder.Append("ExistsNotificationMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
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

    public bool Equals(ExistsNotificationMessage? other)
    {
        return (ReferenceEquals(this, other) || base.Equals(other));
    }
}
