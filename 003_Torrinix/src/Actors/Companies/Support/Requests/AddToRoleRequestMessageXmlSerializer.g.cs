using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Companies.Support.Requests;

/// <summary>
/// Provides deserialization methods for <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/> objects from <see cref="System.Xml.XmlElement"/> instances.
/// (Generated)
/// </summary>
public static class AddToRoleRequestMessageXmlSerializer
{
    /// <summary>
    /// Deserializes an <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage" /> from an <see cref="System.Xml.XmlElement" />.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/> data.</param>
    /// <param name="defaultPrefix">The namespace prefix to use for XML elements.</param>
    /// <param name="nsmgr">The namespace manager to use for XML namespace resolution.</param>
    /// <returns>
    /// A deserialized <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/> object.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage GetAddToRoleRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return new Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Deserializes a named element in <paramref name="xmlElement" /> as a <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage" />.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/> data.</param>
    /// <param name="propertyName">The name of the element inside <paramref name="xmlElement"/> that contains the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/>.</param>
    /// <param name="defaultPrefix">The namespace prefix to use for XML elements.</param>
    /// <param name="nsmgr">The namespace manager to use for XML namespace resolution.</param>
    /// <returns>
    /// A deserialized <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/> object.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage GetAddToRoleRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleRequestMessageFromElement);
    }

    /// <summary>
    /// Attempts to deserialize a named element in <paramref name="xmlElement" /> as a <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage" />.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/> data.</param>
    /// <param name="propertyName">The name of the element inside <paramref name="xmlElement"/> that contains the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/>.</param>
    /// <param name="defaultPrefix">The namespace prefix to use for XML elements.</param>
    /// <param name="nsmgr">The namespace manager to use for XML namespace resolution.</param>
    /// <returns>
    /// A deserialized <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/> object or <see langword="null"/>.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage? TryGetAddToRoleRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleRequestMessageFromElement);
    }

    /// <summary>
    /// Deserializes a named element in <paramref name="xmlElement" /> as an <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage}" />.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/> data.</param>
    /// <param name="propertyName">The name of the element inside <paramref name="xmlElement"/> that contains the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/>.</param>
    /// <param name="defaultPrefix">The namespace prefix to use for XML elements.</param>
    /// <param name="nsmgr">The namespace manager to use for XML namespace resolution.</param>
    /// <returns>
    /// A deserialized <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage}"/> object.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage> GetAddToRoleRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return (System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleRequestMessageFromElement);
    }

    /// <summary>
    /// Attempts to deserialize a named element in <paramref name="xmlElement" /> as an <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage}" />.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/> data.</param>
    /// <param name="propertyName">The name of the element inside <paramref name="xmlElement"/> that contains the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage"/>.</param>
    /// <param name="defaultPrefix">The namespace prefix to use for XML elements.</param>
    /// <param name="nsmgr">The namespace manager to use for XML namespace resolution.</param>
    /// <returns>
    /// A deserialized <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage}"/> object or <see langword="null"/>.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage>? TryGetAddToRoleRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return (System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.AddToRoleRequestMessage>?)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleRequestMessageFromElement);
    }
}
