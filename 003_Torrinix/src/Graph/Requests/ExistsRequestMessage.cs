/*
 * Defines the request record asking whether a graph resource exists, carrying an
 * IGraphResourceRequest through GraphTokenRequestMessage. Decoding first reads the nested request
 * from "request" and then hands it to the base constructor along with the whole payload.
 * ToNotification turns the request into an ExistsNotificationMessage.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;
using Torrinix.Messaging;
using Torrinix.Text.Json;




namespace Torrinix.Graph.Requests;




#region Exists Request Message
//图资源是否存在请求消息
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ExistsRequestMessage")]
public sealed record ExistsRequestMessage: GraphTokenRequestMessage<IGraphResourceRequest>, IExistsRequestMessage
{
    protected override Type EqualityContract
        => typeof(ExistsRequestMessage);
    
    public ExistsRequestMessage(IMessage correlation, Guid actorId, IGraphResourceRequest request, RequestSource? source = null)
        : base(correlation, actorId, request, source) { }
    /// <summary>
    /// The nested request is decoded from the "request" property as a constructor argument, so it
    /// exists before the base constructor runs.
    /// </summary>
    internal ExistsRequestMessage(JsonElement json) 
        : base(GraphResourceRequestJsonSerializer.GetGraphResourceRequest(json, "request"), json) { }
    /// <summary>
    /// The nested "request" element is read with an empty prefix and the caller's namespace
    /// manager. defaultPrefix goes only to the base constructor.
    /// </summary>
    internal ExistsRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) 
        : base(GraphResourceRequestXmlSerializer.GetGraphResourceRequestFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }

    
    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);


    public override async ValueTask ToXmlAsync(XmlWriter writer) 
    {
        await writer.WriteStartElementAsync(null, "ExistsRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    

    /// <summary>
    /// Serialized under "_t", this string distinguishes the exists request from other request kinds
    /// such as the disconnect request.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Graph/Requests/Exists";
    /// <summary>
    /// The cast cannot fail because this record implements IExistsRequestMessage.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new ExistsNotificationMessage((IExistsRequestMessage)this, response, targetActorId);



    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("ExistsRequestMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);



    public override int GetHashCode()
        => base.GetHashCode();
    /// <summary>
    /// Short-circuits on the same instance, and otherwise defers to the base record's comparison.
    /// </summary>
    public bool Equals(ExistsRequestMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);



    private ExistsRequestMessage(ExistsRequestMessage original)
        : base(original)
    { }
}
#endregion
