/*
 * Holds a notification built from a get-variables request message, a response message and a target
 * actor id, and writes it out as JSON or XML. Each of the three constructors hands its input
 * straight to NotificationMessage, whether that input is those three values, a JsonElement, or an
 * XmlElement with a prefix and namespace manager. The fields are therefore stored and parsed
 * there, and this record adds only its XML element name, its namespace and the fixed RequestType
 * string.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetVariablesNotificationMessage")]
public sealed record GetVariablesNotificationMessage : NotificationMessage, IEquatable<GetVariablesNotificationMessage>
{
    /// <summary>
    /// Record equality compares EqualityContract, so returning this type keeps an instance from
    /// equalling a record of another type that has the same fields.
    /// </summary>
    protected override Type EqualityContract { get => typeof(GetVariablesNotificationMessage);}

    public GetVariablesNotificationMessage(IGetVariablesRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }

    internal GetVariablesNotificationMessage(JsonElement json) : base(json) { }

    internal GetVariablesNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes are written before child elements because XmlWriter accepts attributes only
        // while the start tag is still open.
        await writer.WriteStartElementAsync(null, "GetVariablesNotificationMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await base.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Serialized as _rt in both JSON and XML, and it carries the same path string that
    /// GetVariablesRequestMessage reports as its Type.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetVariables";

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("GetVariablesNotificationMessage");
        builder.Append(" { ");
        // PrintMembers returns true when it wrote members, giving for example
        // "GetVariablesNotificationMessage { A = 1 }"; when it wrote none the output is
        // "GetVariablesNotificationMessage { }".
        if (PrintMembers(builder))
            builder.Append(' ');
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

    public bool Equals(GetVariablesNotificationMessage? other)
    {
        // The same instance returns true at once, while null and every other case go to the base
        // comparison.
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}
