/*
 * Builds HesAppInstallationRequest records from XML elements. At every entry point a null prefix
 * becomes "ns" and a null namespace manager becomes the one returned by
 * xmlElement.DefaultNamespaceManager(). The record's internal XML constructor therefore always
 * receives both values non-null when it is reached through this class. The first overload
 * constructs the record directly. The others pass it as the per-record delegate to the generic
 * element helpers for single, optional and array reads.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class HesAppInstallationRequestXmlSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static HesAppInstallationRequest GetHesAppInstallationRequestFromElement( this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    {
        // Example: passing only an element e gives the constructor ("ns",
        // e.DefaultNamespaceManager()), and the constructor then reads "hesAppId" using that
        // prefix and manager.
        return new HesAppInstallationRequest( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager() );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static HesAppInstallationRequest GetHesAppInstallationRequestFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    {
        // Because the defaults are applied before this call, the helper always receives a non-null
        // prefix and manager from here, whatever the caller passed.
        return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesAppInstallationRequestFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static HesAppInstallationRequest TryGetHesAppInstallationRequestFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    {
        return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesAppInstallationRequestFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<HesAppInstallationRequest> GetHesAppInstallationRequestArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    {
        // The array overloads share the same defaults and the same delegate, so each record in the
        // list is built exactly as a single read would build it.
        return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesAppInstallationRequestFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<HesAppInstallationRequest>? TryGetHesAppInstallationRequestArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    {
        return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesAppInstallationRequestFromElement );
    }
}
