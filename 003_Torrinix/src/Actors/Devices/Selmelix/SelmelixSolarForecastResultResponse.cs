/*
 * Immutable record carrying a single SolarForecastResultResponseStatus, read from JSON or XML and
 * written back to both under the name "status". ToXmlAsync opens a
 * SelmelixSolarForecastResultResponse element in the 2030.5 namespace, writes the empty attribute
 * set, then the status child, then closes the element. Equality compares the runtime type and the
 * status value, and the hash code uses those same two inputs.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Represents an XML computable element named SelmelixSolarForecastResultResponse.
/// </summary>
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="SelmelixSolarForecastResultResponse")]
public sealed record SelmelixSolarForecastResultResponse : ISelmelixSolarForecastResultResponse
{
	#region Constructor
	public SelmelixSolarForecastResultResponse(
        SolarForecastResultResponseStatus status
        )
    {
        Status = status;
    }

    internal SelmelixSolarForecastResultResponse(JsonElement json)
    {
		Status = json.GetSolarForecastResultResponseStatus("status");
	}

    internal SelmelixSolarForecastResultResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
		// Passes defaultPrefix, so the child lookup resolves the namespaced status element
		// through nsmgr.
		Status = xmlElement.GetSolarForecastResultResponseStatusFromElement("status", defaultPrefix, nsmgr);
	}

    #endregion Constructor
	#region Serializer
	public void ToJson(Utf8JsonWriter writer)
    {
		// JSON and XML both write the status through string-enum writers, under the same "status"
		// name that the readers look up.
		writer.WriteStringEnum("status", Status);
	}

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
		await writer.WriteStartElementAsync(prefix: default, "SelmelixSolarForecastResultResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);

		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // There are no attributes, so this awaited step in ToXmlAsync completes at once.
        return ValueTask.CompletedTask;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
		await writer.WriteStringEnumToElementAsync("status", default, default, Status).ConfigureAwait(false);
	}

    #endregion Serializer
	#region Properties
	[global::System.Xml.Serialization.XmlElementAttribute("status")]
	[global::System.Text.Json.Serialization.JsonPropertyNameAttribute("status")]
	public SolarForecastResultResponseStatus Status { get; init; }

	#endregion Properties
	#region Object Methods
	/// <summary>
	/// Output has the form "SelmelixSolarForecastResultResponse { Status = X }", where X comes from
	/// Status.ToString(), which is the member name for a defined enum value.
	/// </summary>
	public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("SelmelixSolarForecastResultResponse");
        sb.Append(" { ");
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }

        sb.Append('}');
        return sb.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
		// Guards against stack overflow when ToString nesting runs deep, throwing
		// InsufficientExecutionStackException instead.
		RuntimeHelpers.EnsureSufficientExecutionStack();
			builder.Append("Status = ");
			builder.Append(Status.ToString());

        return true;
    }
	#endregion Object Methods
	#region Equality Members
	/// <summary>
	/// Multiplies the type's hash by -1521134295 and adds the status hash; the product can exceed
	/// the int range and wraps when arithmetic is unchecked.
	/// </summary>
	public override int GetHashCode()
        => EqualityContract.GetHashCode() * -1521134295 + EqualityComparer<SolarForecastResultResponseStatus>.Default.GetHashCode(Status);

	/// <summary>
	/// Checks reference identity first, then null, then that both share the same EqualityContract
	/// type, and only then compares Status.
	/// </summary>
	public bool Equals(SelmelixSolarForecastResultResponse? other)
        => ReferenceEquals(this, other) || (other is not null && EqualityContract == other.EqualityContract && EqualityComparer<SolarForecastResultResponseStatus>.Default.Equals(Status, other.Status));
	#endregion Equality Members
	#region Copy
	/// <summary>
	/// Used by with-expressions to copy Status before init setters apply the requested changes.
	/// </summary>
	private SelmelixSolarForecastResultResponse(SelmelixSolarForecastResultResponse original)
    {
        Status = original.Status;
    }
	#endregion Copy
}
