using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
///     NotificationMessage for <see cref="ISelmelixDataUriRequestMessage" />.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixDataUriNotificationMessage")]
public sealed record SelmelixDataUriNotificationMessage : NotificationMessage, IEquatable<SelmelixDataUriNotificationMessage>
{
    /// <summary>
    ///     Gets the type of this message type.
    /// </summary>
    /// <remarks>
    ///     Due to static limitations of the compiler, some types may use <see langword="new" />-modifier for hiding the static
    ///     member containing this as the fixed value of the declaring type.
    /// </remarks>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Requests/SelmelixDataUri";

    /// <inheritdoc />
    protected override Type EqualityContract => typeof(SelmelixDataUriNotificationMessage);

    /// <summary>
    ///     Initializes a new instance of the <see cref="SelmelixDataUriNotificationMessage" />.
    /// </summary>
    /// <param name="request">
    ///     The <see cref="ISelmelixDataUriRequestMessage" /> representing the requested command or handler
    ///     method.
    /// </param>
    /// <param name="response">
    ///     The <see cref="IResponseMessage" /> containing the result of handling the <paramref name="request" />
    /// </param>
    /// <param name="targetActorId">The <see cref="Guid" /> representing the unique identifier of the target response actor.</param>
    /// <exception cref="ArgumentNullException">
    ///     <para>-or-</para>
    ///     <para><paramref name="request" /> is <see langword="null" />.</para>
    ///     <para>-or-</para>
    ///     <para><paramref name="response" /> is <see langword="null" />.</para>
    /// </exception>
    public SelmelixDataUriNotificationMessage(ISelmelixDataUriRequestMessage request, IResponseMessage response,
        Guid targetActorId) : base(request, response, targetActorId) { }

    /// <summary>
    /// Builds the message from JSON entirely through the base type, so this record reads no fields
    /// of its own.
    /// </summary>
    internal SelmelixDataUriNotificationMessage(JsonElement json) : base(json) { }

    /// <summary>
    /// Builds the message from XML entirely through the base type; the caller supplies the prefix
    /// and namespace manager, and the public extension methods fill in "ns" and a default manager
    /// when none is given.
    /// </summary>
    internal SelmelixDataUriNotificationMessage(XmlElement xmlElement, string defaultPrefix,
        XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc />
    /// <remarks>
    ///     The inheriting type should directly call <c>base.ToJson(writer)</c> first, before writing any other properties.
    /// </remarks>
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Passing a null prefix with the IEEE 2030.5 namespace lets the writer choose the prefix,
        // which is why the element name must match the XmlType name declared on the record for
        // readers to find it.
        await writer.WriteStartElementAsync(null, "SelmelixDataUriNotificationMessage", "urn:ieee:std:2030.5:ns")
           .ConfigureAwait(false);
        // Attributes have to be written before any child element or text; once content starts, the
        // writer can no longer add attributes to this start tag.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Child elements follow the attributes and come before the end tag, so this order is the
        // only one that yields a well-formed element.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above; skipping this leaves the writer inside the element and
        // every later write nests beneath it.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    ///     Returns a string representation of this object.
    /// </summary>
    public override string ToString()
    {
        // Follows the pattern of the compiler-generated record ToString, so the output reads
        // "SelmelixDataUriNotificationMessage { members }".
        var builder = new StringBuilder();
        builder.Append("SelmelixDataUriNotificationMessage");
        builder.Append(" { ");

        // PrintMembers returns false when nothing was written; the separating space is added only
        // then, so an empty message prints "SelmelixDataUriNotificationMessage { }" with one space,
        // not two.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        // The closing brace is always appended, so the braces stay balanced whether or not any
        // members printed.
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    ///     String builder override.
    /// </summary>
    /// <returns><see langword="true" /> if there are contents; otherwise <see langword="false" />.</returns>
    // ReSharper disable once SuggestBaseTypeForParameter
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(SelmelixDataUriNotificationMessage? other) =>
        ReferenceEquals(this, other) || base.Equals(other);

    // ReSharper disable once UnusedMember.Local
    private SelmelixDataUriNotificationMessage(SelmelixDataUriNotificationMessage original) : base(original) { }
}
