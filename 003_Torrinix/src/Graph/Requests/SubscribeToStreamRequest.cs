/*
 * Defines an immutable request with a non-nullable Subscribe flag and a nullable IsRewindable
 * flag, moved to and from JSON and XML under the names isRewindable and subscribe. It has no base
 * record, so it writes its own equality contract, equality, hash and printing by hand instead of
 * chaining to a parent. The readers use Try-prefixed calls for the nullable flag and plain calls
 * for the other. The writers use Safe-prefixed calls for the nullable flag. Both formats handle
 * isRewindable before subscribe.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using Torrinix.Text.Json;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Torrinix.Graph.Requests;

[XmlType(TypeName = "SubscribeToStreamRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SubscribeToStreamRequest : ISubscribeToStreamRequest
{
    /// <summary>
    /// With no base record this contract is private, and Equals and GetHashCode read it directly.
    /// </summary>
    private Type EqualityContract {
        get { return typeof(SubscribeToStreamRequest); }
    }

    /// <inheritdoc />
    public SubscribeToStreamRequest(bool subscribe, bool? isRewindable = null)
    {
        // Leaving isRewindable as null keeps the flag unset rather than false, and equality treats
        // null as different from false.
        IsRewindable = isRewindable;
        Subscribe = subscribe;
    }
    
    #region Json
        
    /// <inheritdoc />
    internal SubscribeToStreamRequest(JsonElement json)
    {
        // IsRewindable is read with the Try reader into a bool?, while Subscribe uses the plain
        // reader into a bool.
        IsRewindable = json.TryGetBoolean("isRewindable");
        Subscribe = json.GetBoolean("subscribe");
    }
    
    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // The nullable flag goes through SafeWriteBoolean and the plain flag through WriteBoolean,
        // mirroring the two readers.
        writer.SafeWriteBoolean("isRewindable", IsRewindable);
        writer.WriteBoolean("subscribe", Subscribe);
    }
    
    #endregion
    
    #region Xml
    
    /// <inheritdoc />
    internal SubscribeToStreamRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        IsRewindable = xmlElement.TryGetBooleanFromElement("isRewindable", defaultPrefix, nsmgr);
        Subscribe = xmlElement.GetBooleanFromElement("subscribe", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(SubscribeToStreamRequest), "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        // WriteXmlAttributesAsync writes nothing for this type, so the start tag is followed
        // directly by the two flag elements.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
    {
        // Returns an already completed ValueTask because this type has no attributes to write.
        return default;
    }

    /// <inheritdoc />
    public async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        await writer.SafeWriteBooleanToElementAsync("isRewindable", null, null, IsRewindable)
            .ConfigureAwait(false);
        await writer.WriteBooleanToElementAsync("subscribe", null, null, Subscribe)
            .ConfigureAwait(false);
    }

    #endregion

    /// <inheritdoc />
    [JsonPropertyName("isRewindable")]
    [XmlElement("isRewindable")]
    public bool? IsRewindable { get; init; }

    /// <inheritdoc />
    [JsonPropertyName("subscribe")]
    [XmlElement("subscribe")]
    public bool Subscribe { get; init; }

    #region Object Overloads

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append(nameof(SubscribeToStreamRequest));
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
        // A null IsRewindable prints as an empty string, so new SubscribeToStreamRequest(true)
        // prints as "SubscribeToStreamRequest { IsRewindable = , Subscribe = True }".
        builder.Append(nameof(IsRewindable));
        builder.Append(" = ");
        builder.Append(IsRewindable.ToString());
        builder.Append(", ");
        builder.Append(nameof(Subscribe));
        builder.Append(" = ");
        builder.Append(Subscribe.ToString());
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Folds in the contract, then IsRewindable, then Subscribe, multiplying the running hash
        // by -1521134295 before each add. A null IsRewindable adds 0.
        return (System.Collections.Generic.EqualityComparer<Type>.Default.GetHashCode(EqualityContract) *
                -1521134295 + System.Collections.Generic.EqualityComparer<bool?>.Default.GetHashCode(IsRewindable)) *
            -1521134295 + System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(Subscribe);
    }

    /// <inheritdoc />
    public bool Equals(SubscribeToStreamRequest other)
    {
        // The null check guards the member reads. Two requests that differ only in null versus
        // false for IsRewindable are unequal.
        return ReferenceEquals(this, other) ||
               (other != null && EqualityContract == other.EqualityContract &&
                System.Collections.Generic.EqualityComparer<bool?>.Default.Equals(IsRewindable, other.IsRewindable) &&
                System.Collections.Generic.EqualityComparer<bool>.Default.Equals(Subscribe, other.Subscribe));
    }

    /// <inheritdoc />
    private SubscribeToStreamRequest(SubscribeToStreamRequest original)
    {
        // Used by with-expressions to copy both flags into the clone.
        IsRewindable = original.IsRewindable;
        Subscribe = original.Subscribe;
    }

    #endregion
}
