using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using System;
using System.Text;
using System.Linq;
namespace Torrinix.Actors.Devices.Selmelix.Requests;
/// <summary>
/// Trigger to delete a specified number of past records.
/// Forces all devices to delete the corresponding records
/// on all subscribed devices and for any new device added.
/// It is the devices responsibility to cleanup the Activity Log.
/// </summary>
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="SelmelixActivityLogDeleteRequestMessage")]
public sealed record SelmelixActivityLogDeleteRequestMessage : GrainRequestMessage<ISelmelixActivityLogDeleteRequest>, ISelmelixActivityLogDeleteRequestMessage
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(SelmelixActivityLogDeleteRequestMessage);
    /// <summary>
    /// Trigger to delete a specified number of past records.
    /// Forces all devices to delete the corresponding records
    /// on all subscribed devices and for any new device added.
    /// It is the devices responsibility to cleanup the Activity Log.
    /// </summary>
    /// <param name="correlation">Message Correlation Information</param>
    /// <param name="actorId">The Original RequestClient ID</param>
    /// <param name="request">The Requested Payload</param>
    /// <param name="source">The Request Source (defaults to the request clients, actorId)</param>
    public SelmelixActivityLogDeleteRequestMessage(IMessage correlation, Guid actorId, ISelmelixActivityLogDeleteRequest request, RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {
    }
    /// <summary>
    /// Trigger to delete a specified number of past records.
    /// Forces all devices to delete the corresponding records
    /// on all subscribed devices and for any new device added.
    /// It is the devices responsibility to cleanup the Activity Log.
    /// </summary>
    /// <param name="json">The original Requests Json Element</param>
    internal SelmelixActivityLogDeleteRequestMessage(System.Text.Json.JsonElement json)
        : base(json.GetSelmelixActivityLogDeleteRequest("request"), json)
    {   
    }
    /// <summary>
    /// Trigger to delete a specified number of past records.
    /// Forces all devices to delete the corresponding records
    /// on all subscribed devices and for any new device added.
    /// It is the devices responsibility to cleanup the Activity Log.
    /// </summary>
    /// <param name="xmlElement">The original Requests Xml Element</param>
    /// <param name="defaultPrefix">The optional Xml Prefix</param>
    /// <param name="nsmgr">The optional Xml Namespace Manager</param>
    internal SelmelixActivityLogDeleteRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetSelmelixActivityLogDeleteRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }
    /// <inheritdoc />
    public override void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
    {
        // The payload and header fields are written by the base GrainRequestMessage; this type
        // adds none of its own.
        base.ToJson(writer);
    }
    /// <inheritdoc />
    public override async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
    {
        // Name and namespace must match the XmlType attribute so that the XML readers can locate
        // this element again.
        await writer.WriteStartElementAsync(null, "SelmelixActivityLogDeleteRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, because XmlWriter rejects an
        // attribute once content has begun.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// The Request Type, this is the same as the RequestMessage Type minus the 'Message' Suffix. It identifies the grain.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("_t")]
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("_t")]
    public override string Type { get; } = "Actors/Devices/Selmelix/Requests/SelmelixActivityLogDelete";
    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new SelmelixActivityLogDeleteNotificationMessage((ISelmelixActivityLogDeleteRequestMessage)this, response, targetActorId);
    /// <summary>
    /// Converts this record to its string representation.
    /// </summary>
    public override string ToString()
    {
        // Follows the compiler's record ToString form, "SelmelixActivityLogDeleteRequestMessage {
        // members }".
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("SelmelixActivityLogDeleteRequestMessage");
        stringBuilder.Append(" { ");
        // The trailing space is added only when members were printed, which keeps an empty record
        // as "{ }".
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }
    /// <summary>
    /// Converts the record to a string representation by printing its members.
    /// </summary>
    /// <param name="builder">The StringBuilder to append the string representation.</param>
    /// <returns>True if members were printed, false otherwise.</returns>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
    /// <summary>
    /// Returns a hash code for this record.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();
    /// <summary>
    /// Determines whether the specified record is equal to the current record.
    /// </summary>
    /// <param name="other">The record to compare with the current record.</param>
    public bool Equals(SelmelixActivityLogDeleteRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
    /// <summary>
    /// Copy constructor for with-expressions; the get-only Type is copied explicitly so clones keep
    /// the grain routing value.
    /// </summary>
    private SelmelixActivityLogDeleteRequestMessage(SelmelixActivityLogDeleteRequestMessage original)
     : base(original) => Type = original.Type;
}
