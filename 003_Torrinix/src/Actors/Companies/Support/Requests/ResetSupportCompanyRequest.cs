/*
 * Carries an optional reason for a reset and moves it through JSON, XML, text and equality. The
 * reason is the only state. It is set from a constructor argument, from a "reason" JSON property,
 * or from a "reason" child element, and it is written back under that same name. ToXmlAsync frames
 * the attribute and element writers between the type's start and end tags. Equality and hashing
 * both combine the record's type with the reason, so they stay consistent with each other.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

using Torrinix.Text.Json;
using System.Xml;

using System.Xml.Serialization;

namespace Torrinix.Actors.Companies.Support.Requests;

[XmlType("ResetSupportCompanyRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ResetSupportCompanyRequest : IResetSupportCompanyRequest
{
    [XmlElement("reason")]
    [JsonPropertyName("reason")]
    public string? Reason { get; init; }

    public ResetSupportCompanyRequest(string? reason = null)
    {
        this.Reason = reason;
    }

    internal ResetSupportCompanyRequest(JsonElement json)
    {
        this.Reason = json.TryGetString("reason");
    }

    internal ResetSupportCompanyRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The prefix and namespace manager come from the caller; the XML serializer supplies "ns"
        // and the element's default manager when none are given.
        this.Reason = xmlElement.TryGetStringFromElement("reason", defaultPrefix, nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("reason", this.Reason);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ResetSupportCompanyRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // The type has no XML attributes, so this completes at once; it keeps the
        // attributes-then-elements sequence in ToXmlAsync uniform.
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("reason", default, default, this.Reason).ConfigureAwait(false);
    }


    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("ResetSupportCompanyRequest");
        builder.Append(" { ");

        if (PrintMembers(builder))
            builder.Append(' ');

        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, rather
        // than letting deeply nested printing overflow it.
        RuntimeHelpers.EnsureSufficientExecutionStack();

        builder.Append("Reason = ");
        // A null reason appends nothing, giving "ResetSupportCompanyRequest { Reason =  }"; a
        // reason of "late" gives "ResetSupportCompanyRequest { Reason = late }".
        builder.Append(this.Reason);
        return true;
    }

    /// <summary>
    /// Scales the type hash and adds the reason hash; a null reason hashes to 0, leaving only the
    /// scaled type hash. Equal requests hash alike because Equals compares the same two parts.
    /// </summary>
    public override int GetHashCode() =>
        (EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(this.Reason));

    /// <inheritdoc cref="IEquatable{T}.Equals(T)"/>
    public bool Equals(ResetSupportCompanyRequest? other)
    {
        // Reasons compare ordinally and case-sensitively, so "Late" and "late" differ, while two
        // null reasons are equal.
        return (object)this == other || (other is not null &&
                EqualityContract == other.EqualityContract &&
    EqualityComparer<string?>.Default.Equals(this.Reason, other.Reason));
    }

    /// <summary>
    /// Copy constructor used when the record is cloned, for example by a with-expression.
    /// </summary>
    private ResetSupportCompanyRequest(ResetSupportCompanyRequest original)
    {
        this.Reason = original.Reason;
    }
}
