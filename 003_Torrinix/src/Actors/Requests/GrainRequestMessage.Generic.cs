/*
 * Adds a typed request payload to a grain request message and writes it after the base fields in
 * JSON and XML output. Each constructor receives the payload ready-made and stores it, while the
 * base constructor handles the remaining fields.
 */
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Requests;

public abstract record GrainRequestMessage<T>
    : GrainRequestMessage, IGrainRequestMessage<T>
    where T : IGraphSerializable
{
    private readonly T request;

    protected GrainRequestMessage(IMessage? correlation, Guid actorId, T request, RequestSource? source = default)
        : base(correlation, actorId, source)
    {
        this.request = request;
    }

    /// <summary>
    /// The JSON and XML constructors do not read the payload from the element, so callers must
    /// parse it and pass it in.
    /// </summary>
    protected GrainRequestMessage(T request, JsonElement json) : base(json)
    {
        this.request = request;
    }

    protected GrainRequestMessage(T request, XmlElement xmlElement, string defaultNamespace, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultNamespace, nsmgr)
    {
        this.request = request;
    }

    public T Request => request;

    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base fields are written first, so "request" follows them in the same output.
        base.ToJson(writer);
        writer.WriteObject("request", Request);
    }

    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("request", (string?)null, (string?)null, Request).ConfigureAwait(false);
    }
}
