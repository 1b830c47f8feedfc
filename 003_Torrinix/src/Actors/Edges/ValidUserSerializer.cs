using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Edges;

/// <summary>Provides methods to map a JSON object to a <see cref="ValidUser"/> model.</summary>
public static class ValidUserJsonSerializer
{
    /// <summary>Deserializes the JSON object to a <see cref="ValidUser"/> model.</summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the JSON object.</param>
    /// <returns>An instance of the <see cref="ValidUser"/> class.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValidUser GetValidUser(this JsonElement element)
    {
        // Any parsing or validation of the element happens in the base constructor.
        return new ValidUser(element);
    }

    /// <summary>Deserializes the JSON object to a <see cref="ValidUser"/> model.</summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the JSON object.</param>
    /// <param name="propertyName">The property name of the object to parse.</param>
    /// <returns>An instance of the <see cref="ValidUser"/> class.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValidUser GetValidUser(this JsonElement element, string propertyName)
    {
        // This delegates to GetObject. What happens when the property is missing or is not an
        // object is decided there, not here.
        return element.GetObject(propertyName, static json => json.GetValidUser());
    }

    /// <summary>Tries to deserialize the JSON object to a <see cref="ValidUser"/> model.</summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the JSON object.</param>
    /// <param name="propertyName">The property name of the object to parse.</param>
    /// <returns>
    /// An instance of the <see cref="ValidUser"/> class if the property is found; otherwise, <c>null</c>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValidUser? TryGetValidUser(this JsonElement element, string propertyName)
    {
        // The lambda is static so it captures nothing, and the same delegate instance can be
        // reused on every call.
        return element.TryGetObject(propertyName, static json => json.GetValidUser());
    }

    /// <summary>Deserializes the array of JSON objects to a read-only list of <see cref="ValidUser"/> models.</summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the JSON object.</param>
    /// <returns>A read-only list of <see cref="ValidUser"/> instances.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ValidUser> GetValidUserArray(this JsonElement element)
    {
        // Each array item goes through the single-element overload, so items are built exactly as
        // a standalone GetValidUser call would build them.
        return element.GetObjectArray(static json => json.GetValidUser());
    }

    /// <summary>Deserializes the array of JSON objects to a read-only list of <see cref="ValidUser"/> models.</summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the JSON object.</param>
    /// <param name="propertyName">The property name of the array to parse.</param>
    /// <returns>A read-only list of <see cref="ValidUser"/> instances.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ValidUser> GetValidUserArray(this JsonElement element, string propertyName)
    {
        // How an empty array, a missing property or a null value are handled is decided by
        // GetObjectArray.
        return element.GetObjectArray(propertyName, static json => json.GetValidUser());
    }

    /// <summary>Tries to deserialize the array of JSON objects to a read-only list of <see cref="ValidUser"/>
    /// models.</summary>
    /// <param name="element">The <see cref="JsonElement"/> containing the JSON object.</param>
    /// <param name="propertyName">The property name of the array to parse.</param>
    /// <returns>
    /// A read-only list of <see cref="ValidUser"/> instances if the property is found; otherwise, <c>null</c>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ValidUser>? TryGetValidUserArray(this JsonElement element, string propertyName)
    {
        // A null result means the property was not found. Callers should keep that apart from an
        // empty list.
        return element.TryGetObjectArray(propertyName, static json => json.GetValidUser());
    }
}

/// <summary>Provides methods to convert an <see cref="XmlElement"/> to an <see cref="ValidUser"/>.</summary>
public static class ValidUserXmlSerializer
{
    /// <summary>Converts an <see cref="XmlElement"/> to an <see cref="ValidUser"/>.</summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the XML data.</param>
    /// <param name="defaultPrefix">The namespace prefix of the element, in null, 'ns' is the default.</param>
    /// <param name="nsmgr">An instance of the <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>An instance of the <see cref="ValidUser"/> record.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValidUser GetValidUserFromElement(this XmlElement xmlElement,string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // When no prefix or manager is given, both default to "ns" bound to the IEEE 2030.5
        // namespace. A caller-supplied manager should map the prefix it passes, since only the
        // fallback manager is built with "ns".
        return new ValidUser(xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>Deserializes the element into the specified property.</summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the XML object.</param>
    /// <param name="propertyName">The name of the property that contains the element.</param>
    /// <param name="defaultPrefix">The namespace prefix of the element, in null, 'ns' is the default.</param>
    /// <param name="nsmgr">An instance of the <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>
    /// An instance of the <see cref="ValidUser"/> class.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValidUser GetValidUserFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The method group refers to the three-parameter overload above. That overload receives
        // prefix and manager already resolved, so it never falls back to defaults a second time.
        return xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetValidUserFromElement);
    }

    /// <summary>Deserializes the first found element into the specified property.</summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the XML object.</param>
    /// <param name="propertyName">The name of the property or field that contains the element.</param>
    /// <param name="defaultPrefix">The namespace prefix of the element, in null, 'ns' is the default.</param>
    /// <param name="nsmgr">An instance of the <see cref="XmlNamespaceManager"/> class.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValidUser? TryGetValidUserFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The type argument is given explicitly because the method group alone is overloaded and
        // may not let the compiler infer it.
        return xmlElement.TryGetObjectFromElement<ValidUser>(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetValidUserFromElement);
    }

    /// <summary>Deserializes the element into an array of <see cref="ValidUser"/>.</summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the XML object.</param>
    /// <param name="propertyName">The name of the array.</param>
    /// <param name="defaultPrefix">The namespace prefix of the element, in null, 'ns' is the default.</param>
    /// <param name="nsmgr">An instance of the <see cref="XmlNamespaceManager"/> class.</param>
    /// <returns>
    /// An read-only list of instances of the <see cref="ValidUser"/> class.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ValidUser> GetValidUserArrayFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The prefix and manager resolved here are passed to every item, so all items in the list
        // are read against the same namespace binding.
        return xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetValidUserFromElement);
    }

    /// <summary>Deserializes the element into an array of <see cref="ValidUser"/> if the property is found.</summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the XML object.</param>
    /// <param name="propertyName">The name of the array.</param>
    /// <param name="defaultPrefix">The namespace prefix of the element, in null, 'ns' is the default.</param>
    /// <param name="nsmgr">An instance of the <see cref="XmlNamespaceManager"/> class.</param>
    /// <returns>
    /// An read-only list of instances of the <see cref="ValidUser"/> class or null if the property not found.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ValidUser>? TryGetValidUserArrayFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // A null result means the property was not found, as opposed to an empty list when it is
        // present with no items. The same "ns" fallback applies as in the other overloads.
        return xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetValidUserFromElement);
    }
}
