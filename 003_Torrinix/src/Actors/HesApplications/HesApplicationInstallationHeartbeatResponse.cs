/*
 * A response record that adds an optional current time, keyed "data", to the fields of its base
 * response and reads and writes it as JSON or XML. Each constructor lets the base read the shared
 * fields first, then reads "data". The writers follow the same order: base members first, then
 * "data". The response type is fixed to HeartbeatResponse.
 */
using System;
using System.Collections.Immutable;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

[XmlType(TypeName = "HesApplicationInstallationHeartbeatResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HesApplicationInstallationHeartbeatResponse : HesApplicationResponse, IHesApplicationInstallationHeartbeatResponse
{
    public HesApplicationInstallationHeartbeatResponse(Guid installationId, DateTimeOffset? currentTime = default) : base(installationId)
    {
        CurrentTime = currentTime;
    }

    #region JSON Serialization

    internal HesApplicationInstallationHeartbeatResponse(JsonElement json) : base(json)
    {
        // Read with the TryGet form into a nullable, so an absent "data" leaves CurrentTime null.
        CurrentTime = json.TryGetDateTimeOffset("data");
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base properties are written first, so "data" always follows them in the JSON object.
        base.ToJson(writer);
        writer.SafeWriteDateTimeOffset("data", CurrentTime);
    }


    #endregion
    #region XML Serialization

    internal HesApplicationInstallationHeartbeatResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        CurrentTime = xmlElement.TryGetDateTimeOffsetFromElement("data", defaultPrefix, nsmgr);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Tag name and namespace are literals, so renaming the class does not change the XML
        // element name.
        await writer.WriteStartElementAsync(null, "HesApplicationInstallationHeartbeatResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("data", null, null, CurrentTime).ConfigureAwait(false);
    }

    #endregion



    [JsonPropertyName("data")]
    [XmlElement("data")]
    public DateTimeOffset? CurrentTime { get; init; }

    [JsonPropertyName("type")]
    [XmlElement("type")]
    public override HesApplicationResponseType Type => HesApplicationResponseType.HeartbeatResponse;

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("HesApplicationInstallationHeartbeatResponse");
        sb.Append(" { ");
        // PrintMembers here always returns true, so the trailing space is always added; with a
        // null CurrentTime the text ends "CurrentTime =  }".
        if (this.PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        // The comma is added only when the base printed at least one member.
        if (base.PrintMembers(builder))
            builder.Append(", ");
        // HesApplicationInstallationHeartbeatResponse fields
        builder.Append("CurrentTime = ");
        builder.Append(this.CurrentTime.ToString());
        return true;
    }
}
