/*
 * Defines a sealed record that holds a get-configuration request message, its response and a
 * target actor id, all stored and read by the NotificationMessage base. Instances are built from
 * direct values, a JSON element or an XML element. The record adds no state, so JSON output,
 * printing, hashing and equality all defer to the base. Its own data is the constant RequestType
 * path, which is the same string that GetConfigurationRequestMessage returns as its Type. XML
 * output wraps the base's attributes and elements in a GetConfigurationNotificationMessage
 * element.
 */
namespace Torrinix.Actors.Devices.Requests;

using System;
using System.Xml;
using System.Buffers;
using System.Text;
using System.Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Immutable;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Text.Json;

#nullable enable

#pragma warning disable 112, 219

/// <summary>
/// Represents a notification message for configuration retrieval.
/// </summary>
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName = "GetConfigurationNotificationMessage")]
public sealed record GetConfigurationNotificationMessage : global::Torrinix.Messaging.NotificationMessage
{
    /// <summary>
    /// Record equality compares this value, so a notification of another derived type never equals
    /// this one, even when the base members match.
    /// </summary>
    protected override global::System.Type EqualityContract { get => typeof(GetConfigurationNotificationMessage); }

    /// <summary>
    /// Initializes a new instance of the <see cref="GetConfigurationNotificationMessage"/> class.
    /// </summary>
    /// <param name="request">The configuration request message.</param>
    /// <param name="response">The configuration response message.</param>
    /// <param name="targetActorId">The ID of the target actor.</param>
    public GetConfigurationNotificationMessage(
        IGetConfigurationRequestMessage request,
        Torrinix.Messaging.IResponseMessage response,
        System.Guid targetActorId)
        : base(
        request,
        response,
        targetActorId)
    {
    }

    /// <summary>
    /// GetGetConfigurationNotificationMessage in the JSON serializer calls this; the base reads
    /// every member, since this record declares none of its own.
    /// </summary>
    internal GetConfigurationNotificationMessage(System.Text.Json.JsonElement json)
        : base(
        json)
    {
    }

    internal GetConfigurationNotificationMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        : base(
        xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // With a null prefix, the writer picks or reuses whatever prefix is already bound to the
        // namespace.
        await writer.WriteStartElementAsync(null, "GetConfigurationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before child elements, because an XmlWriter accepts
        // attributes only directly after a start element.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [System.Xml.Serialization.XmlElement("_rt")]
    public override string RequestType { get => "Actors/Devices/Requests/GetConfiguration"; }

    public override global::System.String ToString()
    {
        // For example, if the base prints nothing, this gives "GetConfigurationNotificationMessage
        // { }"; the extra space is added only when PrintMembers returns true.
        var sb = new global::System.Text.StringBuilder();
        sb.Append("GetConfigurationNotificationMessage");
        sb.Append(" { ");
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }

        sb.Append('}');
        return sb.ToString();
    }

    protected override global::System.Boolean PrintMembers(global::System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override global::System.Int32 GetHashCode()
    {
        return base.GetHashCode();
    }

    public global::System.Boolean Equals(GetConfigurationNotificationMessage? other)
    {
        // The reference check is a shortcut; otherwise the base alone decides equality.
        return (object)this == other || base.Equals((global::Torrinix.Messaging.NotificationMessage?)other);
    }

    /// <summary>
    /// Copy constructor used by with-expressions; it forwards to the base copy.
    /// </summary>
    private GetConfigurationNotificationMessage(GetConfigurationNotificationMessage original)
        : base(original)
    {
    }
}
#pragma warning restore 219, 112

#nullable restore
