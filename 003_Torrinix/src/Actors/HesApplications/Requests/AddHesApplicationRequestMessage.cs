/*
 * Defines the record that carries an add request for an HES application to an actor. It can be
 * built directly, or read back from JSON or XML by two internal constructors. Each of those
 * constructors parses the "request" payload first and hands the rest of the element to the base.
 * Writing goes through ToJson and ToXmlAsync. Once a response exists, ToNotification pairs the
 * message with it.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

#nullable enable

namespace Torrinix.Actors.HesApplications.Requests;

[XmlType(Namespace = @"urn:ieee:std:2030.5:ns", TypeName = @"AddHesApplicationRequestMessage")]
public sealed record AddHesApplicationRequestMessage : RequestMessage<IAddHesApplicationRequest>, IAddHesApplicationRequestMessage
{
    protected override Type EqualityContract => typeof(AddHesApplicationRequestMessage);

    public AddHesApplicationRequestMessage(IMessage correlation, Guid actorId, IAddHesApplicationRequest request, RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {
    }

#pragma warning disable CS8618

    internal AddHesApplicationRequestMessage(System.Text.Json.JsonElement json) 
        : base(json.GetAddHesApplicationRequest(@"request"), json)
    {
    }

#pragma warning restore CS8618

#pragma warning disable CS8618

    /// <summary>
    /// The "request" child is looked up with an empty prefix, while defaultPrefix and nsmgr go to
    /// the base for the remaining fields.
    /// </summary>
    internal AddHesApplicationRequestMessage(global::System.Xml.XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) 
        : base(xmlElement.GetAddHesApplicationRequestFromElement(@"request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

#pragma warning restore CS8618

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, @"AddHesApplicationRequestMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come before child elements, because XmlWriter cannot add an attribute to
        // an element once content has been written into it.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName(@"_t")]
    [global::System.Xml.Serialization.XmlElement(@"_t")]
    public override string Type => @"Actors/HesApplications/Requests/AddHesApplication";

    /// <summary>
    /// Pairs this request with its response and the target actor ID in the add notification that
    /// goes to that actor.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new AddHesApplicationNotificationMessage(this, response, targetActorId);
    }
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(@"AddHesApplicationRequestMessage");
        builder.Append(" { ");
        // A space goes before the closing brace only when PrintMembers wrote something. With
        // nothing written, the result is "AddHesApplicationRequestMessage { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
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
    public bool Equals(AddHesApplicationRequestMessage? other)
    {    
        // The reference check short-circuits and base equality decides the rest. Record equality
        // also compares EqualityContract, so a different message type with the same base data is
        // not equal.
        return (object)this == other || base.Equals(other);
    }

    /// <summary>
    /// Record copy constructor, used by with-expressions to clone the base state.
    /// </summary>
    private AddHesApplicationRequestMessage(AddHesApplicationRequestMessage original) : base(original)
    {
    }
};
