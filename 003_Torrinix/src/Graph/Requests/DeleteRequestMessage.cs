/*
 * A sealed record asking for the deletion of one graph resource, carried as an
 * IGraphResourceRequest through GraphTokenRequestMessage together with a correlation message, an
 * actor id and an optional source. The JSON and XML constructors first read the "request" child
 * and then pass both that value and the raw element to the base. ToNotification pairs the request
 * with a response to build a DeleteNotificationMessage. XML output wraps the base attributes and
 * elements in a DeleteRequestMessage element.
 */
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Represents a request to delete a specified graph resource.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DeleteRequestMessage")]

public sealed record DeleteRequestMessage : GraphTokenRequestMessage<IGraphResourceRequest>, IDeleteRequestMessage
{
    protected override Type EqualityContract => typeof(DeleteRequestMessage);

    /// <summary>
    /// Initializes a new instance of the DeleteRequestMessage record.
    /// </summary>
    public DeleteRequestMessage(IMessage correlation, Guid actorId, IGraphResourceRequest request, RequestSource? source = default) : base(correlation, actorId, request, source)
    {   
    }

    /// <summary>
    /// The request payload is read from the "request" property before the base constructor runs;
    /// the ! only silences the nullable warning, so a missing value reaches the base as null.
    /// </summary>
    internal DeleteRequestMessage(JsonElement json)
        : base(json.GetGraphResourceRequest("request")!, json)
    {   
    }
    /// <summary>
    /// The nested request is looked up with an empty prefix and the supplied nsmgr, not with
    /// defaultPrefix, while the base receives defaultPrefix for the remaining fields.
    /// </summary>
    internal DeleteRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        : base(xmlElement.GetGraphResourceRequestFromElement("request", "", nsmgr: nsmgr)!, xmlElement, defaultPrefix, nsmgr)
    {   
    } 
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }
    public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // Attributes are written right after the start element because XmlWriter allows attributes
        // only before child content.
        await writer.WriteStartElementAsync(null, "DeleteRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// The discriminator is written as _t and is the same string that DeleteNotificationMessage
    /// reports as its RequestType.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Graph/Requests/Delete";

    /// <summary>
    /// The record implements IDeleteRequestMessage, so it can be passed as the request in the
    /// notification's constructor.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
        new DeleteNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// Produces "DeleteRequestMessage { }" when PrintMembers writes nothing, or the members
    /// followed by a space and the closing brace.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("DeleteRequestMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// The reference check returns early for the same object; all other cases go to the base
    /// equality, which receives this type's EqualityContract.
    /// </summary>
    public bool Equals(DeleteRequestMessage other)
    {
        return (object)this == other || base.Equals(other);
    }

    // method added to fix hot-reload issues relating to the record copy constructor not automatically getting updated.
    // See https://github.com/dotnet/aspnetcore/issues/33846 for details
    #pragma warning disable CA1822 // Mark members as static
    private DeleteRequestMessage(DeleteRequestMessage original)
    #pragma warning restore CA1822 // Mark members as static
        : base((GraphTokenRequestMessage<IGraphResourceRequest>)original)
    {
    }

}
