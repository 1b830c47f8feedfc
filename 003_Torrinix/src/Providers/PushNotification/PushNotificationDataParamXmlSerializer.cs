using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Providers.PushNotification;

/// <summary>
/// XML serialization extensions for PushNotificationDataParam.
/// </summary>
public static class PushNotificationDataParamXmlSerializer
{
    /// <summary>
    /// Deserializes the XML element into a <see cref="PushNotificationDataParam"/> object.
    /// </summary>
    /// <param name="xmlElement">The XML element to deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>A <see cref="PushNotificationDataParam"/> object deserialized from the XML element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDataParam GetPushNotificationDataParamFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // When no prefix or manager is given, "ns" is bound to the 2030.5 namespace so lookups of
        // child elements resolve there; a caller who passes its own manager must bind its prefix
        // to the same namespace or those lookups will not match.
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
    /// Extracts a nested XML element and deserializes it into a <see cref="PushNotificationDataParam"/> object.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the nested element.</param>
    /// <param name="propertyName">The name of the nested XML element to extract and deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>A <see cref="PushNotificationDataParam"/> object deserialized from the nested XML element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDataParam GetPushNotificationDataParamFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // The prefix and namespace defaults are filled in before GetObjectFromElement runs, so the
        // nested element and its children are resolved under the same "ns" binding; the
        // single-element overload is passed as the per-element converter.
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                "ns",
                "urn:ieee:std:2030.5:ns"
              ),
           GetPushNotificationDataParamFromElement
        );
    }

    /// <summary>
    /// Attempts to extract and deserialize a nested XML element into a <see cref="PushNotificationDataParam"/> object.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the nested element.</param>
    /// <param name="propertyName">The name of the nested XML element to extract and deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>A <see cref="PushNotificationDataParam"/> object if the nested element exists and can be deserialized, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDataParam? TryGetPushNotificationDataParamFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // Same defaults as the required form; a missing nested element gives null instead of an
        // object.
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                "ns",
                "urn:ieee:std:2030.5:ns"
                ),
            GetPushNotificationDataParamFromElement
        );
    }

    /// <summary>
    /// Extracts an array of nested XML elements and deserializes them into a read-only list of <see cref="PushNotificationDataParam"/> objects.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the array of nested elements.</param>
    /// <param name="propertyName">The name of the nested XML elements to extract and deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>A read-only list of <see cref="PushNotificationDataParam"/> objects deserialized from the nested XML elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDataParam> GetPushNotificationDataParamArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
      )
    {
        // Each matching child element is converted by the single-element overload with the prefix
        // and manager chosen here, so all items share one namespace binding.
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                "ns",
                "urn:ieee:std:2030.5:ns"
              ),
           GetPushNotificationDataParamFromElement
            );
    }

    /// <summary>
    /// Attempts to extract and deserialize an array of nested XML elements into a read-only list of <see cref="PushNotificationDataParam"/> objects.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the array of nested elements.</param>
    /// <param name="propertyName">The name of the nested XML elements to extract and deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>A read-only list of <see cref="PushNotificationDataParam"/> objects if the nested elements exist and can be deserialized, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDataParam>? TryGetPushNotificationDataParamArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
      )
    {
        // The nullable result separates "no such elements" (null) from a present, empty set; the
        // defaults match every other overload in this class so the namespace binding stays
        // consistent.
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                "ns",
                "urn:ieee:std:2030.5:ns"
              ),
          GetPushNotificationDataParamFromElement
            );
    }
}
