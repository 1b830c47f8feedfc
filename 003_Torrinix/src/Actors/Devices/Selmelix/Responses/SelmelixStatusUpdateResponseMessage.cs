/*
 * Wraps the reply to a status update request, holding either a parsed result or the exception that
 * ended the request, and moves it to and from JSON and XML. ForException builds the failure case.
 * The internal JSON and XML constructors, reached from the serializer classes shown with it, read
 * the "result" child and pass the source on to the base record for its own members. Writing goes
 * through the base ToJson or through ToXmlAsync, which places the base attributes and then its
 * elements inside one namespaced element; Type tags the message kind under "_t".
 */
using System;
using System.Xml;
using System.Text;
using System.Text.Json;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

/// <summary>
/// Represents a <see cref="ISelmelixStatusUpdateResponseMessage"/> response message.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixStatusUpdateResponseMessage")]
public sealed record SelmelixStatusUpdateResponseMessage : ResponseMessage<ISelmelixStatusUpdateResponse>, ISelmelixStatusUpdateResponseMessage
{
    /// <inheritdoc/>
    protected sealed override Type EqualityContract => typeof(SelmelixStatusUpdateResponseMessage);

    /// <summary>
    /// Reachable only through ForException, so a failed response pairs a request with its
    /// exception.
    /// </summary>
    private SelmelixStatusUpdateResponseMessage(IRequestMessage request, RequestException error)
        : base(request, error)
    { }

    /// <summary>
    /// Represents a <see cref="ISelmelixStatusUpdateResponseMessage"/> response message.
    /// </summary>
    public static SelmelixStatusUpdateResponseMessage ForException(RequestMessage request, RequestException e)
        => new SelmelixStatusUpdateResponseMessage(request, e);
    
    /// <summary>
    /// Reads the result from the "result" property and hands the full element to the base record.
    /// </summary>
    internal SelmelixStatusUpdateResponseMessage(JsonElement json)
        : base(json.TryGetSelmelixStatusUpdateResponse("result"), json) { }

    /// <summary>
    /// The result is looked up as a "result" child with the caller's defaultPrefix, which the base record
    /// also receives; both lookups share the same namespace manager.
    /// </summary>
    internal SelmelixStatusUpdateResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.TryGetSelmelixStatusUpdateResponseFromElement("result", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer choose or declare the prefix for the namespace.
        await writer.WriteStartElementAsync(null, "SelmelixStatusUpdateResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Child elements follow the attributes because an XmlWriter takes attributes only while
        // the start tag is open.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Responses/SelmelixStatusUpdate";
    
    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("SelmelixStatusUpdateResponseMessage");
        builder.Append(" { ");
        // The trailing space is added only when PrintMembers wrote something, giving
        // "SelmelixStatusUpdateResponseMessage { members }" against
        // "SelmelixStatusUpdateResponseMessage { }" with none.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);
    #region Equality members

    /// <inheritdoc />
    public override int GetHashCode()
        => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(SelmelixStatusUpdateResponseMessage? other) 
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Clone path for with-expressions; the original is handed to the base copy constructor.
    /// </summary>
    private SelmelixStatusUpdateResponseMessage(SelmelixStatusUpdateResponseMessage original) : base(original) { }

    #endregion
}
