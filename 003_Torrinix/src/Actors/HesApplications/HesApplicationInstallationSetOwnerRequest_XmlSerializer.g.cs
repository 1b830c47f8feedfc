using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

using Torrinix;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationInstallationSetOwnerRequest")]
public sealed record  HesApplicationInstallationSetOwnerRequest :
    IHesApplicationInstallationSetOwnerRequest,
    IGraphSerializable
{
    internal HesApplicationInstallationSetOwnerRequest(JsonElement json)
    {
        OwnerId = json.GetGuid("ownerId");
    }

	internal HesApplicationInstallationSetOwnerRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        OwnerId = xmlElement.GetGuidFromElement("ownerId", defaultPrefix, nsmgr);
    }

    public HesApplicationInstallationSetOwnerRequest(Guid ownerId)
    {
        OwnerId = ownerId;
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteGuid("ownerId", OwnerId);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "HesApplicationInstallationSetOwnerRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Guid ownerId
        await writer.WriteGuidToElementAsync("ownerId", null, null, OwnerId).ConfigureAwait(false);
    }

    [System.Xml.Serialization.XmlElement("ownerId")]
    [System.Text.Json.Serialization.JsonPropertyName("ownerId")]
    public Guid OwnerId { get; init; }

    #region EqualityContract

    public override string ToString()
    {
        StringBuilder builder = new();
        builder.Append(nameof(HesApplicationInstallationSetOwnerRequest));
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append($"OwnerId = {OwnerId.ToString()}");
        return true;
    }

    private Type EqualityContract => typeof(HesApplicationInstallationSetOwnerRequest);

    public override int GetHashCode()
    {
        return EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(OwnerId);
    }

    public bool Equals(HesApplicationInstallationSetOwnerRequest? other)
    {
        return (object)this == other || ((object?)other != null && EqualityContract == other.EqualityContract && EqualityComparer<Guid>.Default.Equals(OwnerId, other.OwnerId));
    }

    private HesApplicationInstallationSetOwnerRequest(HesApplicationInstallationSetOwnerRequest original)
    {
        OwnerId = original.OwnerId;
    }

    #endregion
}
