/*
 * Supplies the XML entry points for SelmelixGetLogRequest as extension methods on XmlElement. When
 * the caller passes null, each method fills in prefix ns and a namespace manager built for the
 * urn:ieee:std:2030.5:ns namespace. It then either builds the request directly through the type's
 * element constructor, or locates a named child or array and delegates each item to that same
 * first method.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Activities;

public static class SelmelixGetLogRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetLogRequest GetSelmelixGetLogRequestFromElement(this XmlElement xmlElement,
        string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // With no arguments beyond the element, the constructor receives prefix ns and a manager
        // created from this element that binds ns to the URN; that manager binds ns even when
        // another prefix is passed.
        return new SelmelixGetLogRequest(xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns",
                "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetLogRequest GetSelmelixGetLogRequestFromElement(this XmlElement xmlElement, string propertyName,
        string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Finds the child element named propertyName and builds the request from it through the
        // first overload, reusing the resolved prefix and manager.
        return xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns",
                "urn:ieee:std:2030.5:ns"),
            GetSelmelixGetLogRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetLogRequest TryGetSelmelixGetLogRequestFromElement(this XmlElement xmlElement,
        string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Same steps as the previous method, except that the lookup goes through
        // TryGetObjectFromElement, which decides the result for a missing child.
        return xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns",
                "urn:ieee:std:2030.5:ns"),
            GetSelmelixGetLogRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetLogRequest> GetSelmelixGetLogRequestArrayFromElement(this XmlElement xmlElement,
        string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Each matching item is converted by the first overload using the same prefix and manager.
        return xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns",
                "urn:ieee:std:2030.5:ns"),
            GetSelmelixGetLogRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetLogRequest> TryGetSelmelixGetLogRequestArrayFromElement(
        this XmlElement xmlElement,
        string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Array form that goes through the Try helper, so that helper determines how an absent
        // array is handled.
        return xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns",
                "urn:ieee:std:2030.5:ns"),
            GetSelmelixGetLogRequestFromElement);
    }
}
