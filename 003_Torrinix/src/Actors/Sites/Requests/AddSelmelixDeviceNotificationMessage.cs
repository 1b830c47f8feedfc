/*
 * Holds a notification built from a request, its response and a target actor id, and adds no state
 * of its own. It can be built directly from live messages, or rebuilt from JSON or XML through the
 * internal constructors. JSON output, printing, hashing and equality all pass straight to
 * NotificationMessage. XML output wraps the base attributes and elements in one element named
 * after this type. The RequestType value is fixed, so every instance reports the same request
 * type.
 */
namespace Torrinix.Actors.Sites.Requests;

using Messaging;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

[XmlType(
    Namespace = "urn:ieee:std:2030.5:ns",
    TypeName = "AddSelmelixDeviceNotificationMessage")]
public sealed record AddSelmelixDeviceNotificationMessage :
    NotificationMessage,
    IEquatable<AddSelmelixDeviceNotificationMessage>
{
    /// <summary>
    /// All three arguments go to the base unchanged; this record keeps nothing of its own.
    /// </summary>
    public AddSelmelixDeviceNotificationMessage(
        IAddSelmelixDeviceRequestMessage request,
        IResponseMessage response,
        Guid targetActorId) : 
        base(request, response, targetActorId)
    {
    }
    internal AddSelmelixDeviceNotificationMessage(JsonElement json) : base(json)
    {
    }
    internal AddSelmelixDeviceNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }
    /// <summary>
    /// No own properties are written, so the JSON shape is exactly the base record's.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// The base attributes are written before the base child elements because XmlWriter cannot add
    /// attributes to an element once its content has started.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "AddSelmelixDeviceNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The type of request
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Sites/Requests/AddSelmelixDevice";


    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(AddSelmelixDeviceNotificationMessage));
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
    /// With no own fields, equality reduces to the base comparison; the reference check returns
    /// true early when both sides are the same instance.
    /// </summary>
    public bool Equals(AddSelmelixDeviceNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor that records use for with-expressions; there is no own state to copy, so
    /// the base copy is the whole clone.
    /// </summary>
    private AddSelmelixDeviceNotificationMessage(AddSelmelixDeviceNotificationMessage original) : base(original)
    {
    }
}
