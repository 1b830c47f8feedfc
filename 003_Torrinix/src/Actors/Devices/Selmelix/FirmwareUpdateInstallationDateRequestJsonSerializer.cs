/*
 * Builds FirmwareUpdateInstallationDateRequest objects from JSON. The one-argument overload
 * constructs the record straight from the element it is given. Every other overload passes that
 * method as a delegate to a generic object helper, which deals with the named property or the
 * array and calls back to build each record. A change to how the record reads JSON therefore
 * belongs in the record's JsonElement constructor, not here.
 */
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class FirmwareUpdateInstallationDateRequestJsonSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static FirmwareUpdateInstallationDateRequest GetFirmwareUpdateInstallationDateRequest( this JsonElement element )
    {
        return new FirmwareUpdateInstallationDateRequest( element );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static FirmwareUpdateInstallationDateRequest GetFirmwareUpdateInstallationDateRequest( this JsonElement element, string propertyName )
    {
        // Passing the method group lets the generic helper reuse the element-to-record conversion
        // above for the property's value.
        return element.GetObject( propertyName, GetFirmwareUpdateInstallationDateRequest );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static FirmwareUpdateInstallationDateRequest? TryGetFirmwareUpdateInstallationDateRequest( this JsonElement element, string propertyName )
    {
        return element.TryGetObject( propertyName, GetFirmwareUpdateInstallationDateRequest );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<FirmwareUpdateInstallationDateRequest> GetFirmwareUpdateInstallationDateRequestArray( this JsonElement element )
    {
        // This array overload takes no property name, so the element passed in is itself handed to
        // GetObjectArray.
        return element.GetObjectArray( GetFirmwareUpdateInstallationDateRequest );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<FirmwareUpdateInstallationDateRequest> GetFirmwareUpdateInstallationDateRequestArray( this JsonElement element, string propertyName )
    {
        return element.GetObjectArray( propertyName, GetFirmwareUpdateInstallationDateRequest );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<FirmwareUpdateInstallationDateRequest>? TryGetFirmwareUpdateInstallationDateRequestArray( this JsonElement element, string propertyName )
    {
        return element.TryGetObjectArray( propertyName, GetFirmwareUpdateInstallationDateRequest );
    }
}
