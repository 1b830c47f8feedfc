using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Authentication.Certificates.Requests;

/// <summary>
/// Provides an implementation for the <c>AddCertificateNotificationMessage</c>.
/// </summary>
[XmlType("AddCertificateNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddCertificateNotificationMessage : NotificationMessage, IEquatable<AddCertificateNotificationMessage>
{
	/// <summary>
	/// Pinned to this exact type so a notification is never equal to another notification type
	/// carrying the same base values.
	/// </summary>
	protected override Type EqualityContract => typeof(AddCertificateNotificationMessage);

    #region Constructors

    /// <summary>
    /// The request is typed as IAddCertificateRequestMessage, so only an add-certificate request
    /// can produce this notification.
    /// </summary>
    public AddCertificateNotificationMessage(IAddCertificateRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
    { }

    #endregion

    #region Deserialization Constructors

    /// <inheritdoc />
    internal AddCertificateNotificationMessage(JsonElement json)
        : base(json)
    { }

    /// <inheritdoc />
    internal AddCertificateNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    { }

    #endregion

    #region Json Serialization Methods

    /// <inhertidoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // No members of its own; the base writes the full JSON object. Anything added later must
        // be written after this call.
        base.ToJson(writer);
    }

    #endregion

    #region Xml Serialization Methods

    /// <inhertidoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name follows the class name through nameof, and the namespace must match the
        // XmlType attribute and the "ns" default used by the readers.
        await writer.WriteStartElementAsync(null, nameof(AddCertificateNotificationMessage), "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        // Attributes first, because XmlWriter forbids attributes after child content.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Ends the element begun above, once all attributes and elements are written.
        await writer.WriteEndElementAsync()
            .ConfigureAwait(false);
    }

    #endregion

    #region Messaging Properties

    /// <summary>
    /// Must equal the Type string of AddCertificateRequestMessage, which links a notification back
    /// to its request kind.
    /// </summary>
    [JsonPropertyName("_rt"), XmlElement("_rt")]
    public override string RequestType => "Authentication/Certificates/Requests/AddCertificate";

    #endregion

    /// <summary>
    /// Same "Name { members }" format as the request message. With no members it yields
    /// "AddCertificateNotificationMessage { }".
    /// </summary>
    public override string ToString()
	{
		StringBuilder builder = new();
		builder.Append(nameof(AddCertificateNotificationMessage));
		builder.Append(" { ");
		// Adds the separating space only when PrintMembers wrote something.
		if (PrintMembers(builder))
			builder.Append(' ');
		builder.Append('}');
		return builder.ToString();
	}

	/// <summary>
	/// Returns the base result unchanged, because this type has nothing further to print.
	/// </summary>
	protected override bool PrintMembers(StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}

	// Hashcode and Equals are overridden so the base
	// values are used since records overrided these members
	// by default which could break derive message types.

	/// <inheritdoc />
	public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Same instance short-circuits; otherwise equality is the base comparison, consistent with
    /// GetHashCode.
    /// </summary>
    public bool Equals(AddCertificateNotificationMessage? other)
        => ReferenceEquals(this, other)
            || base.Equals(other);

    /// <remarks>
    /// <b>Cloning Constructor.</b> Initializes all fields with the
    /// values of the given original.
    /// </remarks>
    private AddCertificateNotificationMessage(AddCertificateNotificationMessage original)
        : base(original)
    { }
}

/// <summary>
/// Provides an extension class for the
/// <see cref="AddCertificateNotificationMessage" /> objects.
/// </summary>
public static class AddCertificateNotificationMessageJsonSerializer
{
	/// <summary>
	/// Gets the <see cref="AddCertificateNotificationMessage" />
	/// represented by this <see cref="JsonElement" />.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <returns>
	/// The <see cref="AddCertificateNotificationMessage"/>.
	/// </returns>
	/// <remarks>
	/// Use this method on a <see cref="JsonElement"/> that
	/// represents this <see cref="AddCertificateNotificationMessage"/> instance.
	/// </remarks>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddCertificateNotificationMessage GetAddCertificateNotificationMessage(this JsonElement element)
		=> new(element);

	/// <summary>
	/// Gets the <see cref="AddCertificateNotificationMessage" />
	/// property on this <see cref="JsonElement" /> instance.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <returns>
	/// The <see cref="AddCertificateNotificationMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddCertificateNotificationMessage GetAddCertificateNotificationMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetAddCertificateNotificationMessage);

	/// <summary>
	/// Tries to gets the <see cref="AddCertificateNotificationMessage" />
	/// property on this <see cref="JsonElement" /> instance.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <returns>
	/// The <see cref="AddCertificateNotificationMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddCertificateNotificationMessage TryGetAddCertificateNotificationMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetAddCertificateNotificationMessage);

	/// <summary>
	/// Gets the <see cref="AddCertificateNotificationMessage" />
	/// property on this <see cref="JsonElement" /> instance.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <returns>
	/// The <see cref="AddCertificateNotificationMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddCertificateNotificationMessage> GetAddCertificateNotificationMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetAddCertificateNotificationMessage);

	/// <summary>
	/// Gets the <see cref="AddCertificateNotificationMessage" />
	/// property on this <see cref="JsonElement" /> instance.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <returns>
	/// The <see cref="AddCertificateNotificationMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddCertificateNotificationMessage> GetAddCertificateNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetAddCertificateNotificationMessage);

	/// <summary>
	/// Tries to gets the <see cref="AddCertificateNotificationMessage" />
	/// property on this <see cref="JsonElement" /> instance.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <returns>
	/// The <see cref="AddCertificateNotificationMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddCertificateNotificationMessage> TryGetAddCertificateNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetAddCertificateNotificationMessage);
}
