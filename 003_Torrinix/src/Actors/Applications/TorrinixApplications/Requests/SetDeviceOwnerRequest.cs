using System;
using System.Net.Http;
using System.Text;
using System.Runtime.Serialization.Json;
using global::System.Net.Http.Headers;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using global::System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using global::Torrinix.Text.Json;
using global::System.Diagnostics.CodeAnalysis;
using global::Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
///     The &lt;SetDeviceOwnerRequest&gt; element is used to set the the owner for the Device through the Digital Media
///     server interface. The OwnerId refers to a Company; SerialNumber is the unique key of the Device (see errata)
/// </summary>
/// <param name="OwnerId">
///     Mandatory, Deviceâ€™s new owner,
///     see Schema definition for CompanyID type
/// </param>
/// <param name="SerialNumber">
///     Mandatory, the unique key of the Device
///     (see errata), See Schema definition for DeviceCos SerialNumber type
/// </param>
[XmlType("SetDeviceOwnerRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SetDeviceOwnerRequest : ISetDeviceOwnerRequest, global::Torrinix.Graph.IGraphSerializable
{

    /// <summary>
    /// Initializes a new instance of the <see cref="SetDeviceOwnerRequest" /> class.
    /// </summary>
    public SetDeviceOwnerRequest(global::System.Guid ownerId, string serialNumber)
    {
        // Neither argument is checked; a null serial number or an empty Guid is stored as given.
        OwnerId = ownerId;
        SerialNumber = serialNumber;
    }

    /// <summary>
    /// Reads only the ownerId and serialNumber properties, the same names that ToJson writes, so a
    /// write followed by a read gives the same values.
    /// </summary>
    internal SetDeviceOwnerRequest(JsonElement json)
    {
        OwnerId = json.GetGuid("ownerId");
        SerialNumber = json.GetString("serialNumber");
    }

    internal SetDeviceOwnerRequest(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // Looks up children through defaultPrefix and nsmgr, so the prefix has to be bound in
        // nsmgr to the namespace the children are in.
        OwnerId = xmlElement.GetGuidFromElement("ownerId", defaultPrefix, nsmgr);
        SerialNumber = xmlElement.GetStringFromElement("serialNumber", defaultPrefix, nsmgr);
    }

    /// <summary>
    ///     Writes the properties of the instance of <see cref="SetDeviceOwnerRequest"/> as JSON.
    /// </summary>
    /// <param name="writer">
    ///     A <see cref="Utf8JsonWriter"/> that is configured to write the JSON to a byte array.
    /// </param>
    /// <seealso href="https://learn.microsoft.com/dotnet/standard/serialization/system-text-json/write"/>
    public void ToJson(Utf8JsonWriter writer)
    {
        // Writes only the properties; the caller opens and closes the enclosing JSON object.
        writer.WriteGuid("ownerId", OwnerId);
        writer.WriteString("serialNumber", SerialNumber);
    }

    /// <summary>
    ///     Writes the properties of the instance in XML.
    /// </summary>
    /// <param name="writer">
    ///     An open <see cref="XmlWriter"/> for the type with one of its namespaces active.
    /// </param>
    /// <seealso href="https://learn.microsoft.com/dotnet/standard/serialization/system-xml-serialization/xmlelement"/>
    public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // Encloses the children in a SetDeviceOwnerRequest element in the 2030.5 namespace,
        // matching the XmlType attribute on the record.
        await writer.WriteStartElementAsync(
            prefix: default,
            localName: "SetDeviceOwnerRequest",
            ns: "urn:ieee:std:2030.5:ns"
        ).ConfigureAwait(false);
        // Attributes have to be written before any child element, because an XmlWriter will not
        // accept an attribute once content has started.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes the attributes of the instance to the <see cref="XmlWriter"/> in XML by making appropriate calls on the <see cref="XmlWriter"/>.
    /// </summary>
    /// <param name="writer">An open <see cref="XmlWriter"/> for the type with one of its namespaces active.</param>
    /// <seealso href="https://learn.microsoft.com/dotnet/standard/serialization/system-xml-serialization/xmlelement"/>
    public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
    {
        // This type writes no attributes; the method is kept so ToXmlAsync can follow the same
        // steps as other types.
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Writes the properties of the instance to the <see cref="XmlWriter"/> in XML by making appropriate calls on the <see cref="XmlWriter"/>.
    /// </summary>
    /// <param name="writer">An open <see cref="XmlWriter"/> for the type with one of its namespaces active.</param>
    /// <seealso href="https://learn.microsoft.com/dotnet/standard/serialization/system-xml-serialization/xmlelement"/>
    public async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        // ns is left at its default, so the children are written without an explicit namespace of
        // their own.
        await writer.WriteGuidToElementAsync(
            "ownerId",
            default,
            default,
            OwnerId
        ).ConfigureAwait(false);
        await writer.WriteStringToElementAsync(
            "serialNumber",
            default,
            default,
            SerialNumber
        ).ConfigureAwait(false);
    }

    /// <summary>
    /// Deviceâ€™s new owner, see Schema definition for CompanyID type
    /// </summary>
    [JsonPropertyName("ownerId")]
    [XmlElement("ownerId")]
    public global::System.Guid OwnerId { get; init; }

    /// <summary>
    /// Mandatory, the unique key of the Device (see errata), See Schema definition for DeviceCos SerialNumber type
    /// </summary>
    [JsonPropertyName("serialNumber")]
    [XmlElement("serialNumber")]
    public string SerialNumber { get; init; }

    /// <summary>
    /// Replaces the record's generated ToString; e.g. "SetDeviceOwnerRequest { OwnerId =
    /// &lt;guid&gt;, SerialNumber = ABC }".
    /// </summary>
    public override string ToString()
    {
        var builder = new global::System.Text.StringBuilder();
        builder.Append("SetDeviceOwnerRequest");
        builder.Append(" { ");
        // PrintMembers always returns true here, so a space is always written before the closing
        // brace.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(global::System.Text.StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException instead of overflowing the stack when
        // printing is nested deeply.
        global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("OwnerId = ");
        builder.Append(OwnerId.ToString());
        builder.Append(", ");
        builder.Append("SerialNumber = ");
        // The cast to object means a null serial number appends nothing instead of the text
        // "null".
        builder.Append(SerialNumber);
        return true;
    }

    public override int GetHashCode()
    {
        // Combines EqualityContract, OwnerId and SerialNumber, the same fields Equals compares, so
        // equal records have equal hashes.
        return (global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + global::System.Collections.Generic.EqualityComparer<global::System.Guid>.Default.GetHashCode(OwnerId)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(SerialNumber);
    }

    public bool Equals(SetDeviceOwnerRequest? other)
    {
        // Comparing EqualityContract keeps the runtime types the same; the serial number
        // comparison is ordinal and case-sensitive.
        return (object)this == other || ((object?)other is not null && EqualityContract == other.EqualityContract && global::System.Collections.Generic.EqualityComparer<global::System.Guid>.Default.Equals(OwnerId, other.OwnerId) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(SerialNumber, other.SerialNumber));
    }

    /// <summary>
    /// Copy constructor used by with-expressions; the copy holds the same string reference as the
    /// original.
    /// </summary>
    private SetDeviceOwnerRequest(SetDeviceOwnerRequest original)
    {
        OwnerId = original.OwnerId;
        SerialNumber = original.SerialNumber;
    }
}
