using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Represents the <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see> object model.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName="FirmwareUpdateInstallationDateNotificationMessage")]
public sealed record FirmwareUpdateInstallationDateNotificationMessage : NotificationMessage, IEquatable<FirmwareUpdateInstallationDateNotificationMessage>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see> class that
    /// initializes all non-nullable fields.
    /// </summary>
    /// <param name="request">A <see cref="IFirmwareUpdateInstallationDateRequestMessage">IFirmwareUpdateInstallationDateRequestMessage</see>
    ///     object model instance used to initialize the <c>FirmwareUpdateInstallationDateNotificationMessage</c> instance.
    /// </param>
    /// <param name="response">A <see cref="IResponseMessage">IResponseMessage</see>
    ///     object model instance used to initialize the <c>FirmwareUpdateInstallationDateNotificationMessage</c> instance.
    /// </param>
    /// <param name="targetActorId">The <c>System.Guid</c> object model instance of the original requester.</param>
    public FirmwareUpdateInstallationDateNotificationMessage(IFirmwareUpdateInstallationDateRequestMessage request, IResponseMessage response, Guid targetActorId): 
        base(request, response, targetActorId)
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see> class used
    /// when binding.
    /// </summary>
    /// <param name="json">The <code>JsonElement</code> instance that represents the current object.</param>
    /// <remarks>
    /// The constructor is not used directly but by an invocation and binding
    /// of ActionResult the HTTP request pipeline.
    /// </remarks>
    
    internal FirmwareUpdateInstallationDateNotificationMessage(JsonElement json): 
        base(json)
    {}

    /// <summary>
    /// Initializes a new instance of the <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see> class used
    /// when binding.
    /// </summary>
    /// <param name="xmlElement">The <code>XmlElement</code> instance that represents the current object.</param>
    /// <param name="defaultPrefix">The default prefix to use with an element that does not have a prefix.</param>
    /// <param name="nsmgr">The <code>XmlNamespaceManager</code> instance to help resolve prefixes in the XML element.</param>
    /// <remarks>
    /// The constructor is not used directly but by an invocation and binding
    /// of <see cref="T:ActionResult"></see> the HTTP request pipeline.
    /// </remarks>
    internal FirmwareUpdateInstallationDateNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr):
        base(xmlElement, defaultPrefix, nsmgr)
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
        // The element is written with no prefix in the IEEE 2030.5 namespace, so the writer picks
        // or declares the prefix itself; the name comes from nameof, so renaming the type changes
        // the element name on the wire and breaks readers that look for the old name.
        await writer.WriteStartElementAsync(null, nameof(FirmwareUpdateInstallationDateNotificationMessage),"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, because an XmlWriter can only add
        // attributes while the start tag is still open; swapping these two calls would make the
        // attribute writes fail.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // The base type writes every child element, since this record adds no fields of its own;
        // all of its content comes from the request, response and target actor held by the base
        // type.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above; each start must be matched by exactly one end, or the
        // enclosing document stays open and is not well formed.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the <c>Actors/Devices/Selmelix/Requests/FirmwareUpdateInstallationDate</c> value.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => 
         "Actors/Devices/Selmelix/Requests/FirmwareUpdateInstallationDate";

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    /// A string that represents the current object.
    /// </returns>
    /// <filterpriority>2</filterpriority>
    public override string ToString()
    {
        // Follows the compiler's record format, "Name { members }", but uses the fixed type name
        // rather than the runtime type.
        var builder = new StringBuilder();
        builder.Append(nameof(FirmwareUpdateInstallationDateNotificationMessage));
        builder.Append(" { ");
        // PrintMembers returns true only when it appended something, so the extra space is added
        // just then; with no members the result is
        // "FirmwareUpdateInstallationDateNotificationMessage { }" with no double space.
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
    public bool Equals(FirmwareUpdateInstallationDateNotificationMessage? other) =>
        ReferenceEquals(this, other) || base.Equals(other);
	
    /// <summary>
    /// Initializes a new instance of the <see cref="FirmwareUpdateInstallationDateNotificationMessage"/> record.
    /// </summary>
    /// <param name="original">The record instance to copy.</param>
    private FirmwareUpdateInstallationDateNotificationMessage(FirmwareUpdateInstallationDateNotificationMessage original) 
        : base(original)
    {
    }
}
