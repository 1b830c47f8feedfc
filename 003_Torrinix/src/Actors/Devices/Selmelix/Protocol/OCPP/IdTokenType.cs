/*
 * An immutable identifier token with its standard type and a list of additional info. It is built
 * from values, from JSON, or from XML. ToJson and ToXmlAsync write it back, and ToXmlAsync wraps
 * WriteXmlElementsAsync in an IdTokenType element in the 2030.5 namespace. Equality and hashing
 * are written by hand so the info list is compared by contents, not by reference. The copy
 * constructor serves with-expressions and shares the existing list.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Collections.Immutable;
using System.Text;
using System.Xml;
using System.Text.Json;
using Torrinix.Text.Json;


namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;



[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "IdTokenType")]
public sealed record IdTokenType : IIdTokenType
{
 

    #region Constructor

    public IdTokenType(
        IEnumerable<IAdditionalInfo> additionalInfo,
        string idToken,
        IdTokenStandard type)
    {
        // The caller's sequence is copied into an immutable array, so later changes to the source
        // do not reach the record. Unlike the optional list in ChargingSchedule, there is no
        // null-conditional here.
        AdditionalInfo = additionalInfo.ToImmutableArray();
        IdToken = idToken;
        Type = type;
    }

    internal IdTokenType(JsonElement json)
    {
        // The Get forms are used rather than TryGet, which matches the non-nullable property
        // types.
        AdditionalInfo = json.GetAdditionalInfoArray("additionalInfo");
        IdToken = json.GetString("idToken");
        Type = json.GetIdTokenStandard("type");
    }

    internal IdTokenType(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The info list, token and type are all read with defaultPrefix, so each must be in the
        // matching namespace.
        AdditionalInfo = xmlElement.GetAdditionalInfoArrayFromElement("additionalInfo", defaultPrefix, nsmgr);
        IdToken = xmlElement.GetStringFromElement("idToken", defaultPrefix, nsmgr);
        Type = xmlElement.GetIdTokenStandardFromElement("type", defaultPrefix, nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        // All three members are written with plain writers, not the Safe writers used for
        // ChargingSchedule's nullable members.
        writer.WriteObjectArray("additionalInfo", AdditionalInfo);
        writer.WriteString("idToken", IdToken);
        writer.WriteStringEnum("type", Type);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "IdTokenType", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // The type has no XML attributes, so this returns an already-completed ValueTask.
        return default;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteObjectArrayToElementAsync("additionalInfo", null, null, AdditionalInfo).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("idToken", null, null, IdToken).ConfigureAwait(false);
        await writer.WriteStringEnumToElementAsync("type", null, null, Type).ConfigureAwait(false);
    }

    #endregion Constructor

    #region Properties

    [JsonPropertyName("additionalInfo")]
    [XmlElement("additionalInfo")]
    public IReadOnlyList<IAdditionalInfo> AdditionalInfo { get; init; }

    [JsonPropertyName("idToken")]
    [XmlElement("idToken")]
    public string IdToken { get; init; }

    [JsonPropertyName("type")]
    [XmlElement("type")]
    public IdTokenStandard Type { get; init; }

    #endregion

    #region Equals and GetHashCode
    public bool Equals(IdTokenType? other)
    {
        if (other is not { } item)
            return false;

        // Example: two records with IdToken "A", the same Type, and separate lists holding equal
        // items are equal, because the lists are compared item by item.
        return (IdToken, Type) == (item.IdToken, item.Type)
            && AdditionalInfo.AreSequenceEqual(item.AdditionalInfo);
    }

    /// <summary>
    /// The tuple hash and the sequence hash are added together, so records that Equals treats as
    /// equal also get equal hashes.
    /// </summary>
    public override int GetHashCode()
        => (IdToken, Type).GetHashCode()
            + AdditionalInfo.GetSequentalHashCode();

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append(nameof(IdTokenType));
        sb.Append(" { ");
        // PrintMembers always returns true, so the output always ends in " }", as in "IdTokenType
        // { ..., Type = X }".
        if (PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // If printing recurses too deeply, this throws InsufficientExecutionStackException instead
        // of overflowing the stack.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("AdditionalInfo = ");
        builder.Append(AdditionalInfo);
        builder.Append(", IdToken = ");
        builder.Append(IdToken);
        builder.Append(", Type = ");
        builder.Append((Type).ToString());
        return true;
    }

    #endregion

    #region Copy

    /// <summary>
    /// The list reference is shared with the original, which is safe to do only because the list is
    /// read-only.
    /// </summary>
    private IdTokenType(IdTokenType original)
    {
        AdditionalInfo = original.AdditionalInfo;
        IdToken = original.IdToken;
        Type = original.Type;
    }

    #endregion

}
