/*
 * Immutable record holding a list of firmware entries, readable from JSON or XML and writable back
 * to both. The JSON and XML constructors leave item parsing to the FirmwareInfo array readers.
 * ToXmlAsync wraps attribute and element writing in a FirmwareListResponse element in the 2030.5
 * namespace. Equality and hashing compare the list contents instead of the list reference.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Collections.Immutable;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Represents an XML computable element named FirmwareListResponse.
/// </summary>
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="FirmwareListResponse")]
public sealed record FirmwareListResponse : IFirmwareListResponse
{
	#region Constructor
	public FirmwareListResponse(
        IEnumerable<IFirmwareInfo> firmwares
        )
    {
        // ToImmutableArray enumerates the sequence once, so later changes to the caller's
        // collection do not reach this record; a null argument throws here.
        Firmwares = firmwares.ToImmutableArray();
    }

    internal FirmwareListResponse(JsonElement json)
    {
		Firmwares = json.GetFirmwareInfoArray("firmwares");
	}

    internal FirmwareListResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
		// Passes defaultPrefix, so the child lookup resolves the default namespace through nsmgr.
		Firmwares = xmlElement.GetFirmwareInfoArrayFromElement("firmwares", defaultPrefix, nsmgr);
	}

    #endregion Constructor
	#region Serializer
	public void ToJson(Utf8JsonWriter writer)
    {
		writer.WriteObjectArray("firmwares", Firmwares);
	}

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
		// Attributes must be written before any child element, so WriteXmlAttributesAsync runs
		// before WriteXmlElementsAsync, and the end tag closes only after both.
		await writer.WriteStartElementAsync(prefix: default, "FirmwareListResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);

		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// This type has no attributes; it returns a completed task so ToXmlAsync can still await it.
	/// </summary>
	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
		await writer.WriteObjectArrayToElementAsync("firmwares", default, default, Firmwares).ConfigureAwait(false);
	}

    #endregion Serializer
	#region Properties
	[global::System.Xml.Serialization.XmlElementAttribute("firmwares")]
	[global::System.Text.Json.Serialization.JsonPropertyNameAttribute("firmwares")]
	public IReadOnlyList<IFirmwareInfo> Firmwares { get; init; }

	#endregion Properties
	#region Equality Members
	/// <summary>
	/// Two records whose lists hold equal items count as equal even when the list instances differ;
	/// no type check is needed because the record is sealed.
	/// </summary>
	public bool Equals(FirmwareListResponse? other)
        => other switch { null => false, FirmwareListResponse x => Firmwares.AreSequenceEqual(x.Firmwares) };

    /// <summary>
    /// Hashes the same list contents that Equals compares, so equal records get equal hash codes.
    /// </summary>
    public override int GetHashCode()
        => Firmwares.GetSequentalHashCode();
	#endregion Equality Members
	#region Object Methods
	public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("FirmwareListResponse");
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
		// Throws InsufficientExecutionStackException before stack space runs out if printing
		// recurses deeply.
		RuntimeHelpers.EnsureSufficientExecutionStack();
			builder.Append("Firmwares = ");
			// Append(object) uses the list's own ToString, so the output shows the list object
			// rather than each firmware item.
			builder.Append(Firmwares);

        return true;
    }
	#endregion Object Methods
	#region Copy
	/// <summary>
	/// Used by with-expressions; the copy shares the same Firmwares list instance.
	/// </summary>
	private FirmwareListResponse(FirmwareListResponse original)
    {
        Firmwares = original.Firmwares;
    }
	#endregion Copy
}
