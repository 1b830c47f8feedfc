/*
 * A sealed record that adds one Guid, UserOrGroupId, to the request fields kept by RequestMessage.
 * It can be built from a correlation message and actor, or rebuilt from JSON or XML through
 * internal constructors that the companion serializer classes call. Both writers follow the same
 * order: ToJson and WriteXmlElementsAsync let the base write its fields first and then add
 * userOrGroupId. ToNotification pairs the request with a response to build a
 * RemoveMemberNotificationMessage for a given target actor. Printing, hashing and equality are
 * written out by hand, and each one adds UserOrGroupId after the base members.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Groups.Requests;

[XmlType(TypeName = "RemoveMemberRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record RemoveMemberRequestMessage : RequestMessage, IRemoveMemberRequestMessage
{   
     /// <summary>
     /// Correlation, actor and the optional source go to the base, and only the target id is stored
     /// here.
     /// </summary>
     public RemoveMemberRequestMessage(IMessage correlation, Guid actorId, Guid userOrGroupId, RequestSource? source = null) : base(correlation, actorId, source)
    {
        UserOrGroupId = userOrGroupId;
    }

    /// <summary>
    /// The base reads its own properties from the same JSON object first, and then "userOrGroupId"
    /// is read.
    /// </summary>
    internal RemoveMemberRequestMessage(JsonElement json) : base(json)
    {
        UserOrGroupId = json.GetGuid( "userOrGroupId");
    }

    /// <summary>
    /// The base receives the same defaultPrefix and nsmgr, so both resolve element names with the
    /// same prefix bindings.
    /// </summary>
    internal RemoveMemberRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        UserOrGroupId =  xmlElement.GetGuidFromElement("userOrGroupId", defaultPrefix, nsmgr);
    }
    
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);

        writer.WriteGuid( "userOrGroupId", UserOrGroupId);
    }

    public override async  ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "RemoveMemberRequestMessage", "urn:ieee:std:2030.5:ns") .ConfigureAwait(false);

        // Attributes have to be written before any child element, because XmlWriter cannot add
        // attributes once an element's content has started.
        await WriteXmlAttributesAsync(writer) .ConfigureAwait(false);

        await WriteXmlElementsAsync(writer) .ConfigureAwait(false);

        await writer.WriteEndElementAsync() .ConfigureAwait(false);
    }

    public override async  ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements are written first, so userOrGroupId is the last child of the element.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        
        await writer.WriteGuidToElementAsync( "userOrGroupId", null, null, UserOrGroupId).ConfigureAwait(false);
    }
    
    [JsonPropertyName("_t")]
    [System.Xml.Serialization.XmlElement("_t")]
    public override string  Type => "Principals/Groups/Requests/RemoveMember";
    
    [JsonPropertyName("userOrGroupId")]
    [System.Xml.Serialization.XmlElement("userOrGroupId")]
    public Guid UserOrGroupId { get; init; }
    
    /// <summary>
    /// The response and targetActorId reach the notification unchanged, together with this request.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid  targetActorId  )
        => new RemoveMemberNotificationMessage((this as IRemoveMemberRequestMessage)!, response, targetActorId);


    
    /// <inheritdoc />
    public override string ToString()
    {
        var stringBuilder = new StringBuilder();
        stringBuilder.Append("RemoveMemberRequestMessage");
        stringBuilder.Append(" { ");
        // PrintMembers here always returns true, so the output has the form
        // "RemoveMemberRequestMessage { <base members>, UserOrGroupId = <guid> }".
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The separator is added only when the base printed at least one member, so no leading
        // comma appears when it printed none.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("UserOrGroupId = ");
        builder.Append(UserOrGroupId.ToString());
        return true;
    }
    
    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(UserOrGroupId);

    /// <inheritdoc />
    public bool Equals(RemoveMemberRequestMessage other) => (object)this == other || (base.Equals(other) && EqualityComparer<Guid>.Default.Equals(UserOrGroupId, other.UserOrGroupId));

    /// <summary>
    /// Private copy constructor that with-expressions use to clone the record. It copies the base
    /// state and then UserOrGroupId.
    /// </summary>
    private RemoveMemberRequestMessage(RemoveMemberRequestMessage original) : base(original)
    {
        UserOrGroupId = original.UserOrGroupId;
    }
    
    /// <summary>
    /// Record equality compares this contract, so a record of another type with the same field
    /// values is not equal to this one.
    /// </summary>
    protected override Type EqualityContract => typeof(RemoveMemberRequestMessage);
}
