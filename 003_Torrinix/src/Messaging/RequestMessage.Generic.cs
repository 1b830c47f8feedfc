/*
 * Attaches a typed request payload to the base request message and carries it through
 * construction, JSON and XML serialization, string formatting and record equality. Each
 * constructor passes the envelope fields to the base and stores the payload. Each writer emits the
 * base fields first and then the payload under the name "request".
 */
using Torrinix.Graph;
using Torrinix.Text.Json;

using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Messaging;

/// <summary>
/// RequestMessage
/// </summary>
public abstract record RequestMessage<T> : RequestMessage, IRequestMessage<T>
                                                    where T : IGraphSerializable
{
    private readonly T request;

    protected RequestMessage(IMessage correlation
                            , Guid actorId
                            , T request
                            , RequestSource? source = null) : base(correlation, actorId, source) => this.request = request;

    /// <summary>
    /// The payload arrives already parsed; only the envelope fields are read from the JSON element
    /// by the base constructor.
    /// </summary>
    protected RequestMessage(T request, JsonElement json) : base(json) => this.request = request;

    protected RequestMessage(T request, XmlElement xmlElement, string defaultNamespace, XmlNamespaceManager nsmgr) : base(xmlElement, defaultNamespace, nsmgr) => this.request = request;

    /// <summary>
    /// The copy constructor for record with-expressions takes over the original's payload alongside
    /// the base state.
    /// </summary>
    protected RequestMessage(RequestMessage<T> original) : base((RequestMessage)original) => request = original.request;

    public T Request => request;

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // The payload follows the base fields within the same JSON object.
        writer.WriteObject("request", Request);
    }

    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("request", null, null, Request).ConfigureAwait(false);
    }


    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("RequestMessage");
        sb.Append(" { ");
        // The output looks like "RequestMessage { ..., Request = x }", using the plain name rather
        // than the generic type name.
        if (PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
            builder.Append(", ");
        builder.Append("Request = ");
        builder.Append(Request);
        return true;
    }

    /// <summary>
    /// The base hash is scaled and added to the payload hash, so messages that differ only in
    /// payload usually hash differently.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<T>.Default.GetHashCode(request!);

    /// <summary>
    /// Reference-equal instances match immediately; otherwise base equality must hold before the
    /// payloads are compared with the default comparer.
    /// </summary>
    public virtual bool Equals(RequestMessage<T>? other) => (object)this == other || (base.Equals((RequestMessage?)other) && EqualityComparer<T>.Default.Equals(request, other!.request));

    /// <summary>
    /// The contract is the closed generic type, so it differs for each T.
    /// </summary>
    protected override Type EqualityContract => typeof(RequestMessage<T>);
}
