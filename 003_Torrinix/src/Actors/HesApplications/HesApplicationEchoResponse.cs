namespace Torrinix.Actors.HesApplications;

using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

/// <summary>
/// Echo response from the HES application.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationEchoResponse")]
public sealed record HesApplicationEchoResponse : HesApplicationResponse, IHesApplicationEchoResponse
{
    /// <summary>
    /// Initializes a new instance of the <see cref="HesApplicationEchoResponse"/> class.
    /// </summary>
    /// <param name="echoMessage">Maps to data.</param>
    /// <param name="installationId">The installation identifier.</param>
    public HesApplicationEchoResponse(string echoMessage, Guid installationId) : base(installationId) => EchoMessage = echoMessage;

    /// <summary>
    /// The null-forgiving operator only silences the compiler, so a missing or null "data" property
    /// leaves EchoMessage null despite its non-nullable type.
    /// </summary>
    internal HesApplicationEchoResponse(JsonElement json) : base(json) => EchoMessage = json.GetString("data")!;

    /// <summary>
    /// The same prefix and namespace manager are handed to the base so that inherited and own
    /// elements resolve against one namespace binding.
    /// </summary>
    internal HesApplicationEchoResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) => EchoMessage = xmlElement.GetStringFromElement("data", defaultPrefix, nsmgr)!;

    /// <summary>
    /// Writes the current object as a json property.
    /// </summary>
    /// <param name="writer">The source JSON writer.</param>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base writes its own properties first, and "data" is appended to the same JSON
        // object, so the caller must already have opened that object.
        base.ToJson(writer);

        writer.WriteString("data", EchoMessage);
    }

    /// <summary>
    /// The type of response.
    /// </summary>
    [JsonPropertyName("type")]
    [XmlElement("type")]
    public override HesApplicationResponseType Type => HesApplicationResponseType.EchoResponse;

    /// <summary>
    /// Maps to /data.
    /// </summary>
    [JsonPropertyName("data")]
    [XmlElement("data")]
    public string EchoMessage { get; init; }

    /// <summary>
    /// Writes this instance to <see cref="XmlWriter"/>.
    /// </summary>
    /// <param name="writer">The xml writer</param>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer pick or declare the prefix for the 2030.5 namespace, so
        // the output does not depend on the "ns" prefix used when reading.
        await writer
            .WriteStartElementAsync(null, "HesApplicationEchoResponse", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Attributes must be written before any child element, because an XmlWriter cannot add
        // attributes once element content has started.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes the current objects properties as xml elements.
    /// </summary>
    /// <param name="writer">The source writer.</param>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The base elements are written first, so "data" always follows the inherited elements in
        // document order.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // Null prefix and namespace leave "data" in the namespace already in scope, which here is
        // the 2030.5 namespace opened by the parent element.
        await writer
            .WriteStringToElementAsync("data", null, null, EchoMessage)
            .ConfigureAwait(false);
    }

    #region public overrides string ToString()

    /// <summary>
    /// Builds a <see cref="string"/> representation of HesApplicationEchoResponse.
    /// </summary>
    /// <returns>Returns <see cref="string"/> that represents this instance.</returns>
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append(nameof(HesApplicationEchoResponse));
        builder.Append(" { ");

        // PrintMembers returns true after writing members, and the extra space gives the record
        // form "Name { A = 1 }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    /// <summary>
    /// Prints current members to <see cref="StringBuilder"/>.
    /// </summary>
    /// <param name="builder">The target builder.</param>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The separator is only added when the base printed something, which avoids a leading
        // comma.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("EchoMessage = "); builder.Append(this.EchoMessage);

        return true;
    }

    #endregion public overrides string ToString()

    #region public virtual bool Equals(Torrinix.Actors.HesApplications.HesApplicationEchoResponse? other)

    /// <summary>
    /// Computes the hash code of the current <see cref="HesApplicationEchoResponse"/>.
    /// </summary>
    /// <returns>Returns the hash code.</returns>
    public override int GetHashCode()
    {
        int hashCode = base.GetHashCode();
        // Each step multiplies the running hash by a fixed odd factor before adding the next
        // field, so the order of fields changes the result, and unchecked overflow simply wraps.
        hashCode = (hashCode * -1521134295) + EqualityComparer<string?>.Default.GetHashCode(this.EchoMessage);
        return hashCode;
    }

    /// <summary>
    /// Determines if current <see cref="HesApplicationEchoResponse"/> is equal to another <see cref="HesApplicationEchoResponse"/>.
    /// </summary>
    /// <param name="other">The <see cref="HesApplicationEchoResponse"/> to compare with current <see cref="HesApplicationEchoResponse"/>.</param>
    /// <returns>Returns a <see cref="bool"/> value indicating whether the specified <paramref name="other"/> is equal to the current <see cref="HesApplicationEchoResponse"/>.</returns>
    public bool Equals(HesApplicationEchoResponse? other) => this is not null && other is not null
        ? ReferenceEquals(this, other)
            || base.Equals(other)
            && EqualityComparer<string?>.Default.Equals(this.EchoMessage, other.EchoMessage)
        : this is null && other is null;

    #endregion public virtual bool Equals(Torrinix.Actors.HesApplications.HesApplicationEchoResponse? other)

    /// <summary>
    /// Initializes a new instance of <see cref="HesApplicationEchoResponse"/> by cloning <paramref name="original"/>.
    /// </summary>
    /// <param name="original">The original to clone.</param>
    private HesApplicationEchoResponse(HesApplicationEchoResponse original) : base(original) => this.EchoMessage = original.EchoMessage;
}
