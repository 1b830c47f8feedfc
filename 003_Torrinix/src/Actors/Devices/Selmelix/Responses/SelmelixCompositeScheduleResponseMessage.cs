/*
 * Wraps the reply to a composite schedule request so it can carry either a result or a request
 * exception and travel as JSON or XML. Failures are built through ForException. The internal JSON
 * and XML constructors, called by the serializer classes beside it, parse the "result" child and
 * hand the source on to the base record. Output goes through the base ToJson and through
 * ToXmlAsync, which wraps the base attributes and elements in one namespaced element, and Type
 * tags the message kind under "_t".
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
/// Represents a <see cref="ISelmelixCompositeScheduleResponseMessage"/> response message.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixCompositeScheduleResponseMessage")]
public sealed record SelmelixCompositeScheduleResponseMessage : ResponseMessage<ISelmelixCompositeScheduleResponse>, ISelmelixCompositeScheduleResponseMessage
{
    /// <inheritdoc/>
    protected sealed override Type EqualityContract => typeof(SelmelixCompositeScheduleResponseMessage);

    /// <summary>
    /// Private, so failures are built only through ForException, which pairs the failed request
    /// with its exception.
    /// </summary>
    private SelmelixCompositeScheduleResponseMessage(IRequestMessage request, RequestException error)
        : base(request, error)
    { }

    /// <summary>
    /// Represents a <see cref="ISelmelixCompositeScheduleResponseMessage"/> response message.
    /// </summary>
    public static SelmelixCompositeScheduleResponseMessage ForException(RequestMessage request, RequestException e)
        => new SelmelixCompositeScheduleResponseMessage(request, e);
    
    /// <summary>
    /// The result comes from the "result" property, and the whole element goes to the base so it
    /// can read the shared members.
    /// </summary>
    internal SelmelixCompositeScheduleResponseMessage(JsonElement json)
        : base(json.TryGetSelmelixCompositeScheduleResponse("result"), json) { }

    internal SelmelixCompositeScheduleResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.TryGetSelmelixCompositeScheduleResponseFromElement("result", "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixCompositeScheduleResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes must be written before the child elements, since an XmlWriter accepts
        // attributes only while the start tag is still open.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Responses/SelmelixCompositeSchedule";
    
    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("SelmelixCompositeScheduleResponseMessage");
        builder.Append(" { ");
        // PrintMembers returns true when it wrote any member, so the output is
        // "SelmelixCompositeScheduleResponseMessage { members }" or, with none,
        // "SelmelixCompositeScheduleResponseMessage { }".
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
    public bool Equals(SelmelixCompositeScheduleResponseMessage? other) 
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// With-expressions on this record clone through this constructor, which hands the original to
    /// the base copy constructor.
    /// </summary>
    private SelmelixCompositeScheduleResponseMessage(SelmelixCompositeScheduleResponseMessage original) : base(original) { }

    #endregion
}
