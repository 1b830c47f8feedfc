/*
 * Builds FirmwareUpdateInstallationDateRequest objects from XML. Both defaults are filled in at
 * every entry point: a null prefix becomes "ns" and a null namespace manager becomes
 * xmlElement.DefaultNamespaceManager(). As a result, neither the record's XML constructor nor the
 * generic helpers ever receive null for either argument from this class. The first overload
 * constructs the record directly. The rest pass it as a delegate to the generic object helpers,
 * which handle the named property and call back to build each record.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class FirmwareUpdateInstallationDateRequestXmlSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static FirmwareUpdateInstallationDateRequest GetFirmwareUpdateInstallationDateRequestFromElement( this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    {
        // Example: calling this with only an element e constructs the record with prefix "ns" and
        // manager e.DefaultNamespaceManager(), while an explicit prefix "p" and manager m are
        // passed through unchanged.
        return new FirmwareUpdateInstallationDateRequest( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager() );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static FirmwareUpdateInstallationDateRequest GetFirmwareUpdateInstallationDateRequestFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    {
        // The defaults are resolved before the helper is called, so the helper works with "ns" and
        // the element's default manager whenever the caller passed null.
        return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareUpdateInstallationDateRequestFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static FirmwareUpdateInstallationDateRequest TryGetFirmwareUpdateInstallationDateRequestFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    {
        return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareUpdateInstallationDateRequestFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<FirmwareUpdateInstallationDateRequest> GetFirmwareUpdateInstallationDateRequestArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    {
        // The array overloads use the same defaults and the same per-record delegate as the
        // single-object overloads and differ only in which helper they call.
        return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareUpdateInstallationDateRequestFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<FirmwareUpdateInstallationDateRequest> TryGetFirmwareUpdateInstallationDateRequestArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    {
        return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareUpdateInstallationDateRequestFromElement );
    }
}
