/*
 * Extension methods that read ActiveControlTelemetry values from XML: from the element itself,
 * from a named child, or as a list of named children. Each overload turns a missing prefix into
 * "ns" and a missing namespace manager into one built from the element that maps "ns" to the IEEE
 * 2030.5 namespace. It then either calls the internal XML constructor or passes
 * GetActiveControlTelemetryFromElement, with the resolved prefix and manager, to a generic helper,
 * and the Try variants use the TryGet helpers.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Controls;

public static class ActiveControlTelemetryXmlSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ActiveControlTelemetry GetActiveControlTelemetryFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The resolved prefix is used only for the controlId and hesAppInstallationId lookups; the
        // constructor reads the two list fields with an empty prefix.
        return new ActiveControlTelemetry(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ActiveControlTelemetry GetActiveControlTelemetryFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Defaults are resolved once here and handed to the helper together with the converter.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActiveControlTelemetryFromElement);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ActiveControlTelemetry TryGetActiveControlTelemetryFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActiveControlTelemetryFromElement);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActiveControlTelemetry> GetActiveControlTelemetryArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Same defaults as above; only the helper differs, collecting a list instead of one
        // object.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActiveControlTelemetryFromElement);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActiveControlTelemetry> TryGetActiveControlTelemetryArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActiveControlTelemetryFromElement);
    }
}
