/*
 * Adds a typed request payload, of a graph-serializable type T, to the notification header. The
 * payload is never parsed here: each constructor takes it ready-made, next to the source from
 * which the base reads the header. Serialization, printing, hashing and equality run the base
 * version first and then add the request.
 */
namespace Torrinix.Messaging;

using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

/// <summary>
/// Represents a notification message with a specific request.
/// </summary>
/// <typeparam name="T">The type of the request encapsulated in the notification message.</typeparam>
public abstract record NotificationMessage<T> : NotificationMessage, INotificationMessage<T>
    where T : IGraphSerializable
{
    /// <summary>
    /// Set once by whichever constructor runs; it is the only state this type adds to the base.
    /// </summary>
    private readonly T request;

    #region Constructors

    protected NotificationMessage(IRequestMessage requestMessage, T request, IResponseMessage response, Guid targetActorId)
        : base(requestMessage, response, targetActorId)
    {
        this.request = request;
    }

    protected NotificationMessage(T request, JsonElement json) // 通过 JSON 构造实例
        : base(json)
    {
        this.request = request;
    }

    /// <summary>
    /// As with the JSON constructor, only the header comes from the element; the caller parses the
    /// request and passes it in.
    /// </summary>
    protected NotificationMessage(T request, XmlElement xmlElement, string defaultNamespace, XmlNamespaceManager nsmgr) // 通过 XmlElement 构造实例
        : base(xmlElement, defaultNamespace, nsmgr)
    {
        this.request = request;
    }

    #endregion

    #region INotificationMessage<T> members

    public T Request => request;

    #endregion

    #region IMessage members

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.WriteObject("request", Request);
    }

    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("request", null, null, Request).ConfigureAwait(false);
    }

    #endregion

    #region Object members

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("NotificationMessage");
        builder.Append(" { ");
        // PrintMembers here always returns true, so the text ends with "..., Request = r }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Request = ");
        builder.Append(Request);
        return true;
    }

    /// <summary>
    /// Combines the request's hash into the base hash using the base's multiplier; a null request
    /// adds 0.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<T?>.Default.GetHashCode(request);

    /// <summary>
    /// The base compares the header fields first, then the requests are compared under T's default
    /// equality.
    /// </summary>
    public virtual bool Equals(NotificationMessage<T>? other) => ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<T?>.Default.Equals(request, other.request);

    #endregion

    #region ICopyable<?> members

    /// <summary>
    /// The request is assigned as is, so for a reference-type T the copy shares the same request
    /// object.
    /// </summary>
    protected NotificationMessage(NotificationMessage<T> original) // Copy Constructor
        : base(original)
    {
        request = original.request;
    }

    #endregion
}
