namespace Torrinix.Actors.Requests;

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Xml;
using System.Threading.Tasks;

using Torrinix.Messaging;
using Torrinix;
using Torrinix.Text.Json;

/// <summary>
/// A message class used as a notification that a corresponding
/// <see cref="SoftDeleteGrainRequestMessage"/> is re-tasked
/// to a target actor.
/// </summary>
[XmlType (
    TypeName = nameof (SoftDeleteGrainNotificationMessage),
    Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SoftDeleteGrainNotificationMessage : NotificationMessage
{
    /// <inheritdoc/>
    [JsonPropertyName ("_rt")]
    [XmlElement ("_rt")]
    public override string RequestType
    {
        // This must equal the Type string of SoftDeleteGrainRequestMessage, because it identifies
        // the originating request once serialized as "_rt".
        get => "Actors/Requests/SoftDeleteGrain";
    }

    /// <inheritdoc/>
    /// <param name="request">The declaring request message type.</param>
    /// <param name="response">The associated response message.</param>
    /// <param name="targetActorId">The unique identifier, if any, that the target actor should use for binding.</param>
    public SoftDeleteGrainNotificationMessage (ISoftDeleteGrainRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base (request, response, targetActorId)
    {
    }
    /// <summary>
    /// Used for deserialization.
    /// </summary>
    /// <param name="json">The JSON element serialization of this class.</param>
    internal SoftDeleteGrainNotificationMessage (JsonElement json)
        : base (json)
    {
    }
    /// <summary>
    /// Used for deserialization.
    /// </summary>
    /// <param name="xmlElement">The XML element serialization of this class.</param>
    /// <param name="defaultPrefix">The default XML namespace qualified name prefix; the default value is: 'ns'.</param>
    /// <param name="nsmgr">An XML namespace manager, that includes a mapping of 'ns' to the IEEE 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
    internal SoftDeleteGrainNotificationMessage (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base (xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc/>
    /// <param name="writer">The JSON writer.</param>
    public override void ToJson (System.Text.Json.Utf8JsonWriter writer)
    {
        // This adds no members of its own, so the JSON form is the base notification's.
        base.ToJson (writer);
    }
    /// <inheritdoc/>
    /// <param name="writer">The XML writer.</param>
    public override async ValueTask ToXmlAsync (System.Xml.XmlWriter writer)
    {
        // The element name must match the XmlType TypeName, and the namespace must match the
        // mapping used when reading.
        await writer.WriteStartElementAsync (null, "SoftDeleteGrainNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait (false);
        // Attributes must precede child elements, while the start tag is still open.
        await WriteXmlAttributesAsync (writer).ConfigureAwait (false);
        await WriteXmlElementsAsync (writer).ConfigureAwait (false);
        await writer.WriteEndElementAsync ().ConfigureAwait (false);
    }

    #region Equality Members

    /// <inheritdoc/>
    public override string ToString ()
    {
        var builder = new StringBuilder ();
        _ = builder.Append (nameof (SoftDeleteGrainNotificationMessage));
        _ = builder.Append (" { ");
        // The space is appended only when members were printed, so the output stays balanced when
        // there are none.
        if (PrintMembers (builder))
            _ = builder.Append (' ');
        _ = builder.Append ('}');
        return builder.ToString ();
    }
    /// <inheritdoc/>
    protected override bool PrintMembers (StringBuilder builder)
    {
        return base.PrintMembers (builder);
    }
    /// <inheritdoc/>
    public override int GetHashCode ()
    {
        // With no added fields, the base hash stays consistent with Equals.
        return base.GetHashCode ();
    }

    /// <inheritdoc/>
    public bool Equals (SoftDeleteGrainNotificationMessage? other)
    {
        // Equality is decided entirely by the base, since there is no extra state.
        return ReferenceEquals (this, other) || base.Equals ((NotificationMessage?)other);
    }

    /// <inheritdoc/>
    private SoftDeleteGrainNotificationMessage (SoftDeleteGrainNotificationMessage original)
        : base (original)
    {
    }

    #endregion // Equality Members
}
