using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;


namespace Torrinix.Actors.Devices.Selmelix.Requests;
/// <summary>
/// Represents the <see cref="SelmelixGrainResetRequestMessage">SelmelixGrainResetRequestMessage</see> object model.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName="SelmelixGrainResetRequestMessage")]
public sealed record SelmelixGrainResetRequestMessage : GrainRequestMessage<ISelmelixGrainResetRequest>, ISelmelixGrainResetRequestMessage, IEquatable<SelmelixGrainResetRequestMessage>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixGrainResetRequestMessage">SelmelixGrainResetRequestMessage</see> class that
    /// initializes all non-nullable fields.
    /// </summary>
    /// <param name="correlation">A <see cref="IMessage">IMessage</see>
    ///     object model instance used to initialize the <c>SelmelixGrainResetRequestMessage</c> instance.
    /// </param>
    /// <param name="actorId">The <c>System.Guid</c> object model instance used to initialize 
    /// the <c>SelmelixGrainResetRequestMessage</c> instance.</param>
    /// <param name="request">A <see cref="ISelmelixGrainResetRequest">ISelmelixGrainResetRequest</see>
    ///     object model instance used to initialize the <c>SelmelixGrainResetRequestMessage</c> instance.
    /// </param>
    /// <param name="source">An optional <c>RequestSource</c> used to set the source of the request.
    /// The default is <c>null</c>.
    /// </param>
    public SelmelixGrainResetRequestMessage(IMessage correlation, Guid actorId,
        ISelmelixGrainResetRequest request, RequestSource? source = default): 
        base(correlation, actorId, request, source)
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixGrainResetRequestMessage">SelmelixGrainResetRequestMessage</see> class used
    /// when binding.
    /// </summary>
    /// <param name="json">The <code>JsonElement</code> instance that represents the current object.</param>
    /// <remarks>
    /// The constructor is not used directly but by an invocation and binding
    /// of ActionResult the HTTP request pipeline.
    /// </remarks>
    
    internal SelmelixGrainResetRequestMessage(JsonElement json): 
        base(json.GetSelmelixGrainResetRequest("request"), json)
    {}

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixGrainResetRequestMessage">SelmelixGrainResetRequestMessage</see> class used
    /// when binding.
    /// </summary>
    /// <param name="xmlElement">The <code>XmlElement</code> instance that represents the current object.</param>
    /// <param name="defaultPrefix">The default prefix to use with an element that does not have a prefix.</param>
    /// <param name="nsmgr">The <code>XmlNamespaceManager</code> instance to help resolve prefixes in the XML element.</param>
    /// <remarks>
    /// The constructor is not used directly but by an invocation and binding
    /// of <see cref="T:ActionResult"></see> the HTTP request pipeline.
    /// </remarks>
    internal SelmelixGrainResetRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr):
        base(xmlElement.GetSelmelixGrainResetRequestFromElement(propertyName: "request", defaultPrefix: defaultPrefix,
            nsmgr: nsmgr), xmlElement, defaultPrefix, nsmgr)
    {}

    /// <summary>
    /// Writes the current instance as json to the given writer.
    /// </summary>
    /// <param name="writer">The writer to which the conversion to json will be written.</param>
    public override void ToJson(Utf8JsonWriter writer) =>
        base.ToJson(writer);

    /// <summary>
    /// Writes the current instance as XML to given XmlWriter.
    /// </summary>
    /// <param name="writer">The writer to which the conversion to XML will be written.</param>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Same write pattern as the notification: no prefix, the IEEE 2030.5 namespace and a
        // nameof name, so renaming the record renames the XML element and breaks readers that
        // expect the old name.
        await writer.WriteStartElementAsync(null, nameof(SelmelixGrainResetRequestMessage),"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to go out while the start tag is still open; if elements are written
        // first, later attribute writes are invalid.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Child elements, including the wrapped request, are written by the base type; this record
        // holds no state of its own.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Must pair with the start element above, so that nested messages stay balanced inside a
        // larger document.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the <c>Actors/Devices/Selmelix/Requests/SelmelixGrainReset</c> value.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => 
         "Actors/Devices/Selmelix/Requests/SelmelixGrainReset";

    /// <summary>
    /// Prepares a notification to the client from this request.
    /// </summary>
    /// <param name="response">The error to use as a response for the request.</param>
    /// <param name="targetActorId">The target actor ID.</param>
    /// <returns>A notification message of type <see cref="NotificationMessage"/></returns>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
        new SelmelixGrainResetNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    /// A string that represents the current object.
    /// </returns>
    /// <filterpriority>2</filterpriority>
    public override string ToString()
    {
        // Uses the same "Name { members }" layout as a compiler-made record ToString, but with the
        // type name fixed in code.
        var builder = new StringBuilder();
        builder.Append(nameof(SelmelixGrainResetRequestMessage));
        builder.Append(" { ");
        // The trailing space goes in only when PrintMembers reports that it wrote members, so an
        // empty record prints "SelmelixGrainResetRequestMessage { }".
        if(PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Prints the members using the specified builder.
    /// </summary>
    /// <param name="builder">The builder.</param>
    /// <returns></returns>
    protected override bool PrintMembers(StringBuilder builder) =>
        base.PrintMembers(builder);

    /// <summary>
    /// Returns a hash code for this instance.
    /// </summary>
    /// <returns>
    /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
    /// </returns>
    public override int GetHashCode() =>
        base.GetHashCode();

    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="other">An object of the same type to compare with this object.</param>
    /// <returns>
    /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
    /// </returns>
    public bool Equals(SelmelixGrainResetRequestMessage? other) =>
        ReferenceEquals(this, other) || base.Equals(other);
	
    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixGrainResetRequestMessage"/> record.
    /// </summary>
    /// <param name="original">The record instance to copy.</param>
    private SelmelixGrainResetRequestMessage(SelmelixGrainResetRequestMessage original) 
        : base(original)
    {
    }
}
