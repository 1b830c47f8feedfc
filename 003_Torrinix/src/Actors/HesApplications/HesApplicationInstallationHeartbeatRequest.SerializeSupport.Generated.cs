/*
 * Defines the heartbeat request record, which adds one optional timestamp, CurrentTime, to the
 * fields of HesApplicationRequest and fixes Type to HeartbeatRequest. It can be built from
 * arguments, from JSON or from XML. Each path runs the base constructor first, then sets or reads
 * the timestamp, which travels under the name "data" in both formats. Writing follows the same
 * order, with base content first and then "data". Equality, hashing and printing also chain to the
 * base record and then fold in CurrentTime.
 */
namespace Torrinix.Actors.HesApplications;

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics.Contracts;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

using Torrinix;
using Torrinix.Configuration;
using Torrinix.Graph;
using Torrinix.Text.Json;

[System.Xml.Serialization.XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationInstallationHeartbeatRequest")]
public sealed record HesApplicationInstallationHeartbeatRequest : HesApplicationRequest, IHesApplicationInstallationHeartbeatRequest
{     
	/// <summary>
	/// Returning the exact type keeps this record from comparing equal to another
	/// HesApplicationRequest subtype that has the same field values.
	/// </summary>
	protected override Type EqualityContract => typeof(HesApplicationInstallationHeartbeatRequest);


	public HesApplicationInstallationHeartbeatRequest(Guid installationId, DateTimeOffset? currentTime = default)
		: base(installationId)
	{
		CurrentTime = currentTime;
	}

    internal HesApplicationInstallationHeartbeatRequest(JsonElement json)
        : base(json)
	{
        CurrentTime = json.TryGetDateTimeOffset("data");
	}
    
    internal HesApplicationInstallationHeartbeatRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        CurrentTime = xmlElement.TryGetDateTimeOffsetFromElement("data", defaultPrefix, nsmgr);
    }

	[Pure]
	public override void ToJson(Utf8JsonWriter writer)
	{
        base.ToJson(writer);
        writer.SafeWriteDateTimeOffset("data", CurrentTime);
	}

	[Pure]
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "HesApplicationInstallationHeartbeatRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes must be written before any child element, because XmlWriter accepts
        // attributes only while the start tag is still open.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [Pure]
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Base elements are written first, so "data" follows every base element.
        await writer.SafeWriteDateTimeOffsetToElementAsync("data", null, null, CurrentTime).ConfigureAwait(false);
    }

	[JsonPropertyName("data")]
    [System.Xml.Serialization.XmlElement("data")]
	public DateTimeOffset? CurrentTime { get; init; }

	[JsonPropertyName("type")]
    [System.Xml.Serialization.XmlElement("type")]
	public override HesApplicationRequestType Type => HesApplicationRequestType.HeartbeatRequest;

	#region ToString and clone methods

    #region PrintMembers and ToString

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("HesApplicationInstallationHeartbeatRequest");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
	builder.Append("CurrentTime = ");
		// A null CurrentTime turns into an empty string, so the text then reads "CurrentTime =
		// }".
		builder.Append(CurrentTime.ToString());
        // Returning true makes ToString add a space before the closing brace.
        return true;
    }

    #endregion
	#region Equals and GetHashCode

	public override int GetHashCode()
	{
	    unchecked
	    {
	        int hashCode = base.GetHashCode();
            // unchecked lets the multiplication wrap instead of throwing. For example, a base hash
            // of 1 and a null CurrentTime (hash 0) give 1 * -1521134295 + 0 = -1521134295.
            hashCode = (hashCode * -1521134295) + EqualityComparer<DateTimeOffset?>.Default.GetHashCode(this.CurrentTime);
	        return hashCode;
	    }
	}

    #endregion
	#region Clone

        public bool Equals(HesApplicationInstallationHeartbeatRequest? other)
    {
        // other! is dereferenced only after base.Equals has returned true.
        return ((object)this == other) || (base.Equals(other) && EqualityComparer<DateTimeOffset?>.Default.Equals(this.CurrentTime, other!.CurrentTime));
    }

    /// <summary>
    /// Copy constructor that with-expressions clone through; a field that is not copied here comes
    /// out as its default in the clone.
    /// </summary>
    private HesApplicationInstallationHeartbeatRequest(HesApplicationInstallationHeartbeatRequest original)
        : base(original)
    {
		CurrentTime = original.CurrentTime;
	}

    #endregion
    #endregion
}
