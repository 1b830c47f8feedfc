/*
 * Wraps an IElectricVehicleState as a request to set an actor's EV state, and serializes it to
 * JSON and XML. The public constructor takes the correlating message, actor id, payload and
 * optional source. The JSON and XML constructors first read the "request" property into an
 * ElectricVehicleState, then pass it with the source node to the RequestMessage base, which reads
 * the rest. Type supplies the "_t" discriminator, and ToNotification pairs this request with its
 * response in a SetElectricVehicleStateNotificationMessage for a target actor.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.ElectricVehicles.Requests;

/// <summary>
/// Represents a request message for Updates the Electric Vehicle’s battery or charging status.
/// </summary> 
[XmlType(TypeName = "SetElectricVehicleStateRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SetElectricVehicleStateRequestMessage : RequestMessage<IElectricVehicleState>, ISetElectricVehicleStateRequestMessage
{
    /// <inheritdoc />
    public SetElectricVehicleStateRequestMessage(IMessage correlation, Guid actorId, IElectricVehicleState request, RequestSource? source = null)    
    : base(correlation, actorId, request, source) 
    { 
    }

    /// <summary>JSON deserialization constructor</summary>
    internal SetElectricVehicleStateRequestMessage(JsonElement json) : base(json.GetElectricVehicleState("request"), json)
    {
    }

    /// <summary>XML serialization constructor</summary>
    internal SetElectricVehicleStateRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement.GetElectricVehicleStateFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    { 
    }

    #region Serialization

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // No fields are added here, so the whole JSON body comes from the base RequestMessage.
        base.ToJson(writer);
    }

    /// <summary>
    /// Serializes the SetElectricVehicleStateRequestMessage to XML format.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The wrapper element is named after this record, and inherited methods fill it with
        // attributes first, because XmlWriter rejects attributes after child content.
        await writer.WriteStartElementAsync(null, "SetElectricVehicleStateRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion

    #region Properties and Factory methods

    /// <inheritdoc />
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/ElectricVehicles/Requests/SetElectricVehicleState";

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => 
        new SetElectricVehicleStateNotificationMessage(this, response, targetActorId);

    #endregion

    #region Equality and ToString

    /// <inheritdoc />
    public override string ToString()
    {
        // Gives text such as "SetElectricVehicleStateRequestMessage { A = 1 }" when PrintMembers
        // writes "A = 1", or "SetElectricVehicleStateRequestMessage { }" when it writes nothing.
        StringBuilder builder = new StringBuilder();
        builder.Append("SetElectricVehicleStateRequestMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // Lists only inherited members, as this record declares none.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Matches the base hash because no state is added, which keeps it in step with Equals.
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals(SetElectricVehicleStateRequestMessage? other)
    {
        // The same instance short-cuts to true; otherwise the base comparison decides, since this
        // type has no members of its own to compare.
        if (ReferenceEquals(this, other)) return true;
        return base.Equals(other);
    }

    #endregion    
}
