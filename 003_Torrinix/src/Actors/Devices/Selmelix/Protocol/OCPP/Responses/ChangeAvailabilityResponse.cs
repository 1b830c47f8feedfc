using System;
using System.Text;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

#region interface

/// <summary>
/// Response message returned for a ChangeAvailability request.
/// </summary>
public interface IChangeAvailabilityResponseMessage : IResponseMessage<IChangeAvailabilityResponse>, IXmlSerialize
{
}

#endregion

#region sealed class

/// <summary>
/// This namespace and type name must stay in step with the element written by ToXmlAsync, or
/// XmlSerializer-based readers and this writer will disagree on the element.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(ChangeAvailabilityResponseMessage))]
public sealed record ChangeAvailabilityResponseMessage : ResponseMessage<IChangeAvailabilityResponse>,
IChangeAvailabilityResponseMessage
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ChangeAvailabilityResponseMessage"/> class.
    /// </summary>
    /// <param name="request"></param>
    /// <param name="error"></param>
    private ChangeAvailabilityResponseMessage(IRequestMessage request, RequestException? error) :
        base(request, error)
    {
    }

    /// <summary>
    /// Constructs a new <see cref="ChangeAvailabilityResponseMessage"/> instance with an exception returned from the end-point.
    /// </summary>
    public static ChangeAvailabilityResponseMessage ForException(RequestMessage request, RequestException e) =>
        new ChangeAvailabilityResponseMessage(request, e);

    /// <inheritdoc />
    internal ChangeAvailabilityResponseMessage(System.Text.Json.JsonElement json) :
        base(json.TryGetChangeAvailabilityResponse("result")
            , json)
    {
    }

    /// <inheritdoc />
    internal ChangeAvailabilityResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        base(xmlElement.TryGetChangeAvailabilityResponseFromElement("result", defaultPrefix: "", nsmgr)
            , xmlElement
            , defaultPrefix
            , nsmgr)
    {
    }

    /// <inheritdoc />
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer) => base.ToJson(writer);

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The attributes must be written before any child element, because an XmlWriter accepts
        // attributes only while the start tag is still open. The element name and namespace here
        // must match the XmlType attribute on the record.
        await writer.WriteStartElementAsync(default, nameof(ChangeAvailabilityResponseMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // This closes the element opened above, so the start and end calls must stay paired even
        // if more writes are added in between.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [XmlElement("_t"), JsonPropertyName("_t")]
    public override string? Type => "Actors/Devices/Selmelix/Protocol/OCPP/Responses/ChangeAvailability";

    /// <summary>
    /// Prints all members
    /// </summary>
    public override string ToString()
    {
        // This follows the usual record layout, "Name { members }", with the name hard-coded
        // instead of taken from GetType.
        var builder = new StringBuilder();
        builder.Append("ChangeAvailabilityResponseMessage");
        builder.Append(" { ");
        // The trailing space is added only when PrintMembers reports that it wrote something, so
        // an empty member list gives "ChangeAvailabilityResponseMessage { }" rather than a doubled
        // space.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Adds sub-class properties.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <summary>
    /// Gets the hashcode of the object.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Compares this instance with another returning
    /// True if the other instance is equal.
    /// </summary>
    public bool Equals(ChangeAvailabilityResponseMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    #region clone constructor

    /// <summary>
    /// Copy constructor used with `with` keyword
    /// </summary>
    private ChangeAvailabilityResponseMessage(ChangeAvailabilityResponseMessage original)
        : base(original)
    {
    }

    /// <summary>
    /// CopyConstructor for `with` keyword.
    /// This must only copy shallow values.
    /// </summary>
    protected ValueTask CopyConstructor(object original)
    {
        // This type adds no fields of its own, so there is nothing extra to copy here. The base
        // copy constructor carries all state across in a `with` expression.
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Gets the type of this instance for
    /// comparison purposes.
    /// </summary>
    protected override Type EqualityContract => typeof(ChangeAvailabilityResponseMessage);

    #endregion clone
}

#endregion
