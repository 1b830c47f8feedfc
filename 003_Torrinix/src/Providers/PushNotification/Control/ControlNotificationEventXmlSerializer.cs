using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Providers.PushNotification.Control;

/// <summary>
/// XML read extensions for ControlNotificationEvent; every overload falls back to the "ns" prefix
/// bound to the 2030.5 namespace when none is supplied.
/// </summary>
public static class ControlNotificationEventXmlSerializer
{
    /// <summary>
    /// Deserializes the XML element into a <see cref="ControlNotificationEvent"/> object.
    /// </summary>
    /// <param name="xmlElement">The XML element to deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>A <see cref="ControlNotificationEvent"/> object deserialized from the XML element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlNotificationEvent GetControlNotificationEventFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // This default binding must agree with the namespace the record writes in ToXmlAsync so
        // that XML written here reads back through this method.
        return new(
            xmlElement,
               defaultPrefix ?? "ns",
               nsmgr ?? xmlElement.DefaultNamespaceManager(
                 "ns",
                 "urn:ieee:std:2030.5:ns"
               )
        );
    }

    /// <summary>
    /// Extracts a nested XML element and deserializes it into a <see cref="ControlNotificationEvent"/> object.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the nested element.</param>
    /// <param name="propertyName">The name of the nested XML element to extract and deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>A <see cref="ControlNotificationEvent"/> object deserialized from the nested XML element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlNotificationEvent GetControlNotificationEventFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // The defaults are resolved here once and handed to GetObjectFromElement together with the
        // single-element overload, so nested parsing uses the same binding as top-level parsing.
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                "ns",
                "urn:ieee:std:2030.5:ns"
              ),
           GetControlNotificationEventFromElement
        );
    }

    /// <summary>
    /// Attempts to extract and deserialize a nested XML element into a <see cref="ControlNotificationEvent"/> object.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the nested element.</param>
    /// <param name="propertyName">The name of the nested XML element to extract and deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>A <see cref="ControlNotificationEvent"/> object if the nested element exists and can be deserialized, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlNotificationEvent? TryGetControlNotificationEventFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // Returns null when the nested element is missing; the namespace defaults match the
        // required form.
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                "ns",
                "urn:ieee:std:2030.5:ns"
                ),
            GetControlNotificationEventFromElement
        );
    }

    /// <summary>
    /// Extracts an array of nested XML elements and deserializes them into a read-only list of <see cref="ControlNotificationEvent"/> objects.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the array of nested elements.</param>
    /// <param name="propertyName">The name of the nested XML elements to extract and deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>A read-only list of <see cref="ControlNotificationEvent"/> objects deserialized from the nested XML elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlNotificationEvent> GetControlNotificationEventArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
      )
    {
        // Every matching child is converted with the prefix and manager chosen here, keeping one
        // namespace binding across all items.
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                "ns",
                "urn:ieee:std:2030.5:ns"
              ),
           GetControlNotificationEventFromElement
        );
    }

    /// <summary>
    /// Attempts to extract and deserialize an array of nested XML elements into a read-only list of <see cref="ControlNotificationEvent"/> objects.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the array of nested elements.</param>
    /// <param name="propertyName">The name of the nested XML elements to extract and deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>A read-only list of <see cref="ControlNotificationEvent"/> objects if the nested elements exist and can be deserialized, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlNotificationEvent>? TryGetControlNotificationEventArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
      )
    {
        // Null means no matching elements were found, which callers should keep apart from an
        // empty list.
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                "ns",
                "urn:ieee:std:2030.5:ns"
              ),
          GetControlNotificationEventFromElement
        );
    }
}
