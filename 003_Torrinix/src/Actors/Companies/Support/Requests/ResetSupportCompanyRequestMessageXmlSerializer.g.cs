using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Companies.Support.Requests;

/// <summary>
/// Provides deserialization methods for <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage"/> objects from <see cref="System.Xml.XmlElement"/> instances.
/// (Generated)
/// </summary>
public static class ResetSupportCompanyRequestMessageXmlSerializer
{
    /// <summary>
    /// Deserializes an <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage" /> from an <see cref="System.Xml.XmlElement" />.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage"/> data.</param>
    /// <param name="defaultPrefix">The namespace prefix to use for XML elements.</param>
    /// <param name="nsmgr">The namespace manager to use for XML namespace resolution.</param>
    /// <returns>
    /// A deserialized <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage"/> object.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage GetResetSupportCompanyRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return new Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Deserializes a named element in <paramref name="xmlElement" /> as a <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage" />.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage"/> data.</param>
    /// <param name="propertyName">The name of the element inside <paramref name="xmlElement"/> that contains the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage"/>.</param>
    /// <param name="defaultPrefix">The namespace prefix to use for XML elements.</param>
    /// <param name="nsmgr">The namespace manager to use for XML namespace resolution.</param>
    /// <returns>
    /// A deserialized <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage"/> object.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage GetResetSupportCompanyRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResetSupportCompanyRequestMessageFromElement);
    }

    /// <summary>
    /// Attempts to deserialize a named element in <paramref name="xmlElement" /> as a <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage" />.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage"/> data.</param>
    /// <param name="propertyName">The name of the element inside <paramref name="xmlElement"/> that contains the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage"/>.</param>
    /// <param name="defaultPrefix">The namespace prefix to use for XML elements.</param>
    /// <param name="nsmgr">The namespace manager to use for XML namespace resolution.</param>
    /// <returns>
    /// A deserialized <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage"/> object or <see langword="null"/>.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage? TryGetResetSupportCompanyRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResetSupportCompanyRequestMessageFromElement);
    }

    /// <summary>
    /// Deserializes a named element in <paramref name="xmlElement" /> as an <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage}" />.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage"/> data.</param>
    /// <param name="propertyName">The name of the element inside <paramref name="xmlElement"/> that contains the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage"/>.</param>
    /// <param name="defaultPrefix">The namespace prefix to use for XML elements.</param>
    /// <param name="nsmgr">The namespace manager to use for XML namespace resolution.</param>
    /// <returns>
    /// A deserialized <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage}"/> object.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage> GetResetSupportCompanyRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return (System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResetSupportCompanyRequestMessageFromElement);
    }

    /// <summary>
    /// Attempts to deserialize a named element in <paramref name="xmlElement" /> as an <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage}" />.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage"/> data.</param>
    /// <param name="propertyName">The name of the element inside <paramref name="xmlElement"/> that contains the serialized <see cref="Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage"/>.</param>
    /// <param name="defaultPrefix">The namespace prefix to use for XML elements.</param>
    /// <param name="nsmgr">The namespace manager to use for XML namespace resolution.</param>
    /// <returns>
    /// A deserialized <see cref="System.Collections.Generic.IReadOnlyList{Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage}"/> object or <see langword="null"/>.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage>? TryGetResetSupportCompanyRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return (System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Companies.Support.Requests.ResetSupportCompanyRequestMessage>?)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResetSupportCompanyRequestMessageFromElement);
    }
}
