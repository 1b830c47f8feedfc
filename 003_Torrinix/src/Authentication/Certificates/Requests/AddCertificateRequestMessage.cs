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
/// Provides an implementation for the <c>AddCertificateRequestMessage</c>.
/// </summary>
[XmlType("AddCertificateRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddCertificateRequestMessage : RequestMessage<ICertificate>, IAddCertificateRequestMessage, IEquatable<AddCertificateRequestMessage>
{
	/// <summary>
	/// Fixing the equality contract to this exact type means an instance compares equal only to
	/// another AddCertificateRequestMessage, never to another request type with the same base
	/// values.
	/// </summary>
	protected override Type EqualityContract => typeof(AddCertificateRequestMessage);

    #region Constructors

    /// <summary>
    /// The request certificate becomes the typed payload of the base RequestMessage; source is
    /// optional and is passed through unchanged when null.
    /// </summary>
    public AddCertificateRequestMessage(IMessage correlation, Guid actorId, ICertificate request, RequestSource? source = null)
        : base(correlation, actorId, request, source)
    { }

    #endregion

    #region Deserialization Constructors

    /// <inheritdoc />
    internal AddCertificateRequestMessage(JsonElement json)
        : base(CertificateJsonSerializer.GetCertificate(json, "request"), json)
    { }

    /// <inheritdoc />
    internal AddCertificateRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(CertificateXmlSerializer.GetCertificateFromElement(xmlElement, "request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    { }

    #endregion

    #region Json Serialization Methods

    /// <inhertidoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // This type adds no serialized members of its own, so the base writes the whole JSON
        // object. Any member added here must be written after this call so it lands inside the
        // object the base opens.
        base.ToJson(writer);
    }

    #endregion

    #region Xml Serialization Methods

    /// <inhertidoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name comes from nameof, so renaming the class renames the XML element. It
        // must stay in step with the XmlType name and with the namespace the readers below default
        // to. A null prefix lets the writer pick the prefix that is already in scope.
        await writer.WriteStartElementAsync(null, nameof(AddCertificateRequestMessage), "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        // Attributes must be written before any child element. XmlWriter rejects attributes once
        // element content has started, so these two calls cannot swap.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above, after all base attributes and elements are written.
        await writer.WriteEndElementAsync()
            .ConfigureAwait(false);
    }

    #endregion

    #region Messaging Properties

    /// <inheritdoc />
    [JsonPropertyName("_t"), XmlElement("_t")]
    public override string Type => "Authentication/Certificates/Requests/AddCertificate";

    #endregion

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // This is where a request is paired with its notification type. The new
        // AddCertificateNotificationMessage takes this request, the response and the target actor.
        return new AddCertificateNotificationMessage(this, response, targetActorId);
    }
    /// <summary>
    /// Builds the same "Name { members }" shape as the record default. For example, with no members
    /// it gives "AddCertificateRequestMessage { }".
    /// </summary>
    public override string ToString()
	{
		// The builder is shared with PrintMembers, so the base members are appended into it in
		// place.
		StringBuilder builder = new();
		builder.Append(nameof(AddCertificateRequestMessage));
		builder.Append(" { ");
		// The trailing space is added only when members were printed, so the output never has a
		// doubled space before the closing brace.
		if (PrintMembers(builder))
			builder.Append(' ');
		builder.Append('}');
		return builder.ToString();
	}

	/// <summary>
	/// There are no members of its own to print, so the result is whatever the base prints. That
	/// result controls the spacing in ToString.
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
    /// The reference check returns early for the same instance. Every other case defers to the base
    /// comparison, which matches GetHashCode using the base values.
    /// </summary>
    public bool Equals(AddCertificateRequestMessage? other)
        => ReferenceEquals(this, other)
            || base.Equals(other);

    /// <remarks>
    /// <b>Cloning Constructor.</b> Initializes all fields with the
    /// values of the given original.
    /// </remarks>
    private AddCertificateRequestMessage(AddCertificateRequestMessage original)
        : base(original)
    { }
}

/// <summary>
/// Provides an extension class for the
/// <see cref="AddCertificateRequestMessage" /> objects.
/// </summary>
public static class AddCertificateRequestMessageJsonSerializer
{
	/// <summary>
	/// Gets the <see cref="AddCertificateRequestMessage" />
	/// represented by this <see cref="JsonElement" />.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <returns>
	/// The <see cref="AddCertificateRequestMessage"/>.
	/// </returns>
	/// <remarks>
	/// Use this method on a <see cref="JsonElement"/> that
	/// represents this <see cref="AddCertificateRequestMessage"/> instance.
	/// </remarks>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddCertificateRequestMessage GetAddCertificateRequestMessage(this JsonElement element)
		=> new(element);

	/// <summary>
	/// Gets the <see cref="AddCertificateRequestMessage" />
	/// property on this <see cref="JsonElement" /> instance.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <returns>
	/// The <see cref="AddCertificateRequestMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddCertificateRequestMessage GetAddCertificateRequestMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetAddCertificateRequestMessage);

	/// <summary>
	/// Tries to gets the <see cref="AddCertificateRequestMessage" />
	/// property on this <see cref="JsonElement" /> instance.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <returns>
	/// The <see cref="AddCertificateRequestMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddCertificateRequestMessage TryGetAddCertificateRequestMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetAddCertificateRequestMessage);

	/// <summary>
	/// Gets the <see cref="AddCertificateRequestMessage" />
	/// property on this <see cref="JsonElement" /> instance.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <returns>
	/// The <see cref="AddCertificateRequestMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddCertificateRequestMessage> GetAddCertificateRequestMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetAddCertificateRequestMessage);

	/// <summary>
	/// Gets the <see cref="AddCertificateRequestMessage" />
	/// property on this <see cref="JsonElement" /> instance.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <returns>
	/// The <see cref="AddCertificateRequestMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddCertificateRequestMessage> GetAddCertificateRequestMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetAddCertificateRequestMessage);

	/// <summary>
	/// Tries to gets the <see cref="AddCertificateRequestMessage" />
	/// property on this <see cref="JsonElement" /> instance.
	/// </summary>
	/// <param name="element">The source <see cref="JsonElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <returns>
	/// The <see cref="AddCertificateRequestMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddCertificateRequestMessage> TryGetAddCertificateRequestMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetAddCertificateRequestMessage);
}

/// <summary>
/// Provides an extension class for the
/// <see cref="AddCertificateRequestMessage" /> objects.
/// </summary>
public static class AddCertificateRequestMessageXmlSerializer
{
	/// <summary>
	/// Gets the <see cref="AddCertificateRequestMessage" />
	/// represented by this <see cref="System.Xml.XmlElement" />.
	/// </summary>
	/// <param name="xmlElement">
	/// The <see cref="System.Xml.XmlElement"/> representation of
	/// the <see cref="AddCertificateRequestMessage"/> instance.
	/// </param>
	/// <param name="defaultPrefix">The default namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager used for this element.</param>
	/// <returns>
	/// The <see cref="AddCertificateRequestMessage"/>.
	/// </returns>
	/// <remarks>
	/// Use this method on a <see cref="System.Xml.XmlElement"/> that
	/// represents this <see cref="AddCertificateRequestMessage"/> instance.
	/// </remarks>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddCertificateRequestMessage GetAddCertificateRequestMessageFromElement(
		this XmlElement xmlElement,
		string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));


	/// <summary>
	/// Gets the <see cref="AddCertificateRequestMessage" />
	/// property on this <see cref="System.Xml.XmlElement" /> instance.
	/// </summary>
	/// <param name="xmlElement">The source <see cref="System.Xml.XmlElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <param name="defaultPrefix">The default namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager used for this element.</param>
	/// <returns>
	/// The <see cref="AddCertificateRequestMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddCertificateRequestMessage GetAddCertificateRequestMessageFromElement(
		this XmlElement xmlElement,
		string propertyName,
		string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetAddCertificateRequestMessageFromElement);

	/// <summary>
	/// Tries to gets the <see cref="AddCertificateRequestMessage" />
	/// property on this <see cref="System.Xml.XmlElement" /> instance.
	/// </summary>
	/// <param name="xmlElement">The source <see cref="System.Xml.XmlElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <param name="defaultPrefix">The default namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager used for this element.</param>
	/// <returns>
	/// The <see cref="AddCertificateRequestMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddCertificateRequestMessage TryGetAddCertificateRequestMessageFromElement(
		this XmlElement xmlElement, string propertyName,
		string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetAddCertificateRequestMessageFromElement);


	/// <summary>
	/// Gets the <see cref="AddCertificateRequestMessage" />
	/// property on this <see cref="System.Xml.XmlElement" /> instance.
	/// </summary>
	/// <param name="xmlElement">The source <see cref="System.Xml.XmlElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <param name="defaultPrefix">The default namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager used for this element.</param>
	/// <returns>
	/// The <see cref="AddCertificateRequestMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddCertificateRequestMessage> GetAddCertificateRequestMessageArrayFromElement(
		this XmlElement xmlElement, string propertyName,
		string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetAddCertificateRequestMessageFromElement);

	/// <summary>
	/// Tries to gets the <see cref="AddCertificateRequestMessage" />
	/// property on this <see cref="System.Xml.XmlElement" /> instance.
	/// </summary>
	/// <param name="xmlElement">The source <see cref="System.Xml.XmlElement"/> representation.</param>
	/// <param name="propertyName">The value's name in the property collection.</param>
	/// <param name="defaultPrefix">The default namespace prefix.</param>
	/// <param name="nsmgr">The namespace manager used for this element.</param>
	/// <returns>
	/// The <see cref="AddCertificateRequestMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddCertificateRequestMessage> TryGetAddCertificateRequestMessageArrayFromElement(
		this XmlElement xmlElement, string propertyName,
		string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetAddCertificateRequestMessageFromElement);
}
