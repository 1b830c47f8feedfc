/*
 * A sealed notification record built from an add-B2C-user request, its response and a target actor
 * id, which adds only a fixed request-type string. Construction, JSON and XML reading, JSON
 * writing, member printing, hashing and equality all pass straight to NotificationMessage. Only
 * XML writing and ToString name this type explicitly. The JSON constructor is internal, so callers
 * outside the assembly reach it through AddB2CUserNotificationMessageJsonSerializer.
 */
#nullable enable
using System;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// Represents the response WHEN a Microsoft Service Principal adds a new B2C user
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddB2CUserNotificationMessage")]
public sealed record AddB2CUserNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Returning this type here keeps record equality from matching a plain NotificationMessage, or
    /// another derived record, that holds the same values.
    /// </summary>
    protected override System.Type EqualityContract => typeof(AddB2CUserNotificationMessage);

    public AddB2CUserNotificationMessage(IAddB2CUserRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
    {
    }

    #region Serialize and Deserialize

    internal AddB2CUserNotificationMessage(JsonElement json)
        : base(json)
    {
    }

    internal AddB2CUserNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace repeat the XmlType attribute above, so both must change
        // together. Attributes go before child elements because XmlWriter rejects attributes once
        // element content has started.
        await writer.WriteStartElementAsync(default, "AddB2CUserNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion

    #region Properties

    /// <summary>
    /// This is the same string that AddB2CUserRequestMessage returns as Type, so renaming one means
    /// renaming the other.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType { get => "Principals/ServicePrincipals/Requests/AddB2CUser"; }

    #endregion


    #region ToString

    /// <inheritdoc/>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("AddB2CUserNotificationMessage");
        builder.Append(" { ");
        // The space is added only when PrintMembers reports that it wrote something. With members
        // the output is "AddB2CUserNotificationMessage { ... }", and with none it is
        // "AddB2CUserNotificationMessage { }".
        if (PrintMembers(builder)) {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    #endregion

    #region Equality

    public override int GetHashCode()
        => base.GetHashCode();

    /// <summary>
    /// The reference check settles self-comparison cheaply. Otherwise the base record decides,
    /// which is enough because this type declares no fields of its own.
    /// </summary>
    public bool Equals(AddB2CUserNotificationMessage? other)
        => (object)this == other || base.Equals(other);

    #endregion
}
