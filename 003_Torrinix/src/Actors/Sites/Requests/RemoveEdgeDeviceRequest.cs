/*
 * Carries the id of one edge device as an immutable, equatable request. The id is read from and
 * written to JSON and XML under the key "deviceId", so each written form reads back through the
 * matching constructor. ToXmlAsync puts that child inside a RemoveEdgeDeviceRequest element in the
 * urn:ieee:std:2030.5:ns namespace, and equality, hashing and ToString all depend only on the id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Requests
{
[XmlType("RemoveEdgeDeviceRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record RemoveEdgeDeviceRequest : IRemoveEdgeDeviceRequest
{
	/// <summary>
	/// This is fixed to this sealed type, so in Equals and GetHashCode it only adds a constant
	/// part.
	/// </summary>
	private System.Type EqualityContract => typeof(RemoveEdgeDeviceRequest);
	
	public RemoveEdgeDeviceRequest(Guid deviceId)
    {
	    DeviceId = deviceId;
    }

    internal RemoveEdgeDeviceRequest(JsonElement json)
    {
	    // Reads the "deviceId" property through GetGuid. ToJson writes the same name without
	    // opening an object, so the caller provides the enclosing object.
	    DeviceId = json.GetGuid("deviceId");
    }

    internal RemoveEdgeDeviceRequest(XmlElement xmlElement, string defaultPrefix,
        System.Xml.XmlNamespaceManager nsmgr)
    {
	    DeviceId = xmlElement.GetGuidFromElement("deviceId", defaultPrefix, nsmgr);
    }
    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteGuid("deviceId", DeviceId);
    }

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "RemoveEdgeDeviceRequest", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <inheritdoc />
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    /// <inheritdoc />
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteGuidToElementAsync("deviceId", null, null, value: DeviceId)
            .ConfigureAwait(false);
    }
    
    [System.Text.Json.Serialization.JsonPropertyName("deviceId")]
    [System.Xml.Serialization.XmlElement("deviceId")]
    public System.Guid DeviceId {get;init;}
    
    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("RemoveEdgeDeviceRequest");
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
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("DeviceId = ");
        builder.Append(DeviceId);
        return true;
    }
    
    /// <inheritdoc />
    public override int GetHashCode()
    {
        // The hash is the type hash times -1521134295, plus the Guid's hash, using wrapping 32-bit
        // arithmetic. Equal ids therefore give equal hashes.
        return (EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<System.Guid>.Default.GetHashCode(DeviceId));
    }

    /// <inheritdoc />
    public bool Equals(RemoveEdgeDeviceRequest? other)
    {
        // Guid is a value type, so ids compare by value: two requests built separately from the
        // same id are equal.
        return (object)this == other || ((object?)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<System.Guid>.Default.Equals(DeviceId, other.DeviceId));
    }
    
    private RemoveEdgeDeviceRequest(RemoveEdgeDeviceRequest original)
    {
        // A with-expression copy starts from the same id value.
        DeviceId = original.DeviceId;
    }
}
}
