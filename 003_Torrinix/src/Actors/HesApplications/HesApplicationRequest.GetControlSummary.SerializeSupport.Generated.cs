/*
 * Defines the request record for fetching a control summary: it adds an optional ControlId string
 * to HesApplicationRequest and fixes Type to HesApplicationGetControlSummaryRequest. Building it
 * from arguments, JSON or XML runs the base constructor and then sets ControlId. In both formats
 * ControlId is read and written as "controlId", after the base content. Equality, hashing and the
 * text form chain to the base record and then add ControlId, and the private copy constructor
 * makes with-expressions carry it over.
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

[System.Xml.Serialization.XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationGetControlSummaryRequest")]
public sealed record HesApplicationGetControlSummaryRequest : HesApplicationRequest, IHesApplicationGetControlSummaryRequest
{     
	/// <summary>
	/// Ties equality to this exact type, so a different request subtype with matching fields is
	/// never equal to it.
	/// </summary>
	protected override Type EqualityContract => typeof(HesApplicationGetControlSummaryRequest);


	/// <summary>
	/// controlId may be null; the property is nullable throughout.
	/// </summary>
	public HesApplicationGetControlSummaryRequest(Guid installationId, string? controlId = null)
		: base(installationId)
	{
		ControlId = controlId;
	}

    internal HesApplicationGetControlSummaryRequest(JsonElement json)
        : base(json)
	{
        ControlId = json.TryGetString("controlId");
	}
    
    internal HesApplicationGetControlSummaryRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        ControlId = xmlElement.TryGetStringFromElement("controlId", defaultPrefix, nsmgr);
    }

	[Pure]
	public override void ToJson(Utf8JsonWriter writer)
	{
        base.ToJson(writer);
        writer.SafeWriteString("controlId", ControlId);
	}

	[Pure]
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The root element name and namespace are string literals here and do not depend on the
        // XmlType attribute on the record.
        await writer.WriteStartElementAsync(null, "HesApplicationGetControlSummaryRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [Pure]
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Runs after the base elements, so controlId is the last child written.
        await writer.SafeWriteStringToElementAsync("controlId", null, null, ControlId).ConfigureAwait(false);
    }

	[JsonPropertyName("controlId")]
    [System.Xml.Serialization.XmlElement("controlId")]
	public string? ControlId { get; init; }

	[JsonPropertyName("type")]
    [System.Xml.Serialization.XmlElement("type")]
	public override HesApplicationRequestType Type => HesApplicationRequestType.HesApplicationGetControlSummaryRequest;

	#region ToString and clone methods

    #region PrintMembers and ToString

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("HesApplicationGetControlSummaryRequest");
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
	builder.Append("ControlId = ");
		// StringBuilder.Append with a null string adds nothing, so a missing ControlId prints as
		// "ControlId = ".
		builder.Append(ControlId);
        return true;
    }

    #endregion
	#region Equals and GetHashCode

	public override int GetHashCode()
	{
	    unchecked
	    {
	        int hashCode = base.GetHashCode();
            // The default comparer hashes a null ControlId to 0, so the result is then the base
            // hash times -1521134295, wrapped by unchecked.
            hashCode = (hashCode * -1521134295) + EqualityComparer<string?>.Default.GetHashCode(this.ControlId);
	        return hashCode;
	    }
	}

    #endregion
	#region Clone

        public bool Equals(HesApplicationGetControlSummaryRequest? other)
    {
        // The default string comparer is ordinal and case-sensitive, so "A1" and "a1" are not
        // equal.
        return ((object)this == other) || (base.Equals(other) && EqualityComparer<string?>.Default.Equals(this.ControlId, other!.ControlId));
    }

    /// <summary>
    /// Copy constructor behind with-expressions; a field that is not copied here comes out as its
    /// default in the clone.
    /// </summary>
    private HesApplicationGetControlSummaryRequest(HesApplicationGetControlSummaryRequest original)
        : base(original)
    {
		ControlId = original.ControlId;
	}

    #endregion
    #endregion
}
