/*
 * A sealed record carrying the notification built from a connect request, its response and the id
 * of the actor it targets. Every constructor passes its input unchanged to NotificationMessage:
 * either the typed request and response, or a JSON element, or an XML element with a prefix and
 * namespace manager. Serialization writes a ConnectNotificationMessage element and leaves the
 * attributes and children to the base. The record adds no fields of its own, so hashing, member
 * printing and equality all defer to the base.
 */
using Torrinix.Logging;
using Torrinix.Messaging;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Xml;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Represents a response to an ConnectRequestMessage request.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ConnectNotificationMessage")]
public sealed record ConnectNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Returning this type here keeps a ConnectNotificationMessage from comparing equal to another
    /// NotificationMessage subtype whose base fields happen to match.
    /// </summary>
    protected override Type EqualityContract => typeof(ConnectNotificationMessage);
    public ConnectNotificationMessage( IConnectRequestMessage request, IResponseMessage response, Guid targetActorId )
        : base( request, response, targetActorId )
    {
    }
    internal ConnectNotificationMessage(JsonElement json)
        : base(json)
    {
    }
    internal ConnectNotificationMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // Only the outer element name and namespace come from this class; the start, attributes,
        // elements, end order matters because XmlWriter accepts attributes only before any child
        // content.
        await writer.WriteStartElementAsync(null, "ConnectNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This fixed string is written under the key _rt in both JSON and XML and names the kind of
    /// request the notification answers.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Graph/Requests/Connect";
    /// <summary>
    /// With no printable members the output is "ConnectNotificationMessage { }"; otherwise the
    /// members written by PrintMembers are followed by one space and the closing brace.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("ConnectNotificationMessage");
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
    /// The reference check returns early for the same instance; any other pair, including a null
    /// other, is decided by the base comparison.
    /// </summary>
    public bool Equals(ConnectNotificationMessage other)
    {
        return (object)this == other || base.Equals(other);
    }

    // method added to fix hot-reload issues relating to the record copy constructor not automatically getting updated.
    // See https://github.com/dotnet/aspnetcore/issues/33846 for details
    #pragma warning disable CA1822 // Mark members as static
    private ConnectNotificationMessage( ConnectNotificationMessage original)
    #pragma warning restore CA1822 // Mark members as static
        : base( original)
    {
    }

}
