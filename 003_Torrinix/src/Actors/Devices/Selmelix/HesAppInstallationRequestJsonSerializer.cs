/*
 * Builds HesAppInstallationRequest records from JSON. The one-argument
 * GetHesAppInstallationRequest calls the record's internal JsonElement constructor. All other
 * overloads pass that method to the generic object helpers, which handle the named property or
 * array and call back once for each record. Get and Try differ only in which helper they call.
 */
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class HesAppInstallationRequestJsonSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static HesAppInstallationRequest GetHesAppInstallationRequest( this JsonElement element )
    {
        return new HesAppInstallationRequest( element );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static HesAppInstallationRequest GetHesAppInstallationRequest( this JsonElement element, string propertyName )
    {
        // The method group passed here is the same conversion used for the element itself, so
        // named and unnamed reads build records the same way.
        return element.GetObject( propertyName, GetHesAppInstallationRequest );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static HesAppInstallationRequest? TryGetHesAppInstallationRequest( this JsonElement element, string propertyName )
    {
        // The Try variant returns a nullable record, so callers check for null instead of relying
        // on the helper to throw.
        return element.TryGetObject( propertyName, GetHesAppInstallationRequest );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<HesAppInstallationRequest> GetHesAppInstallationRequestArray( this JsonElement element )
    {
        return element.GetObjectArray( GetHesAppInstallationRequest );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<HesAppInstallationRequest> GetHesAppInstallationRequestArray( this JsonElement element, string propertyName )
    {
        return element.GetObjectArray( propertyName, GetHesAppInstallationRequest );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<HesAppInstallationRequest>? TryGetHesAppInstallationRequestArray( this JsonElement element, string propertyName )
    {
        // The list type is nullable, so a Try array result may be null as well as empty.
        return element.TryGetObjectArray( propertyName, GetHesAppInstallationRequest );
    }
}
