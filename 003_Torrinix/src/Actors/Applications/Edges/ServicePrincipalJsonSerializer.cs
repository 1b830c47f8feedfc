/*
 * Reads ServicePrincipal edges out of System.Text.Json elements, including their tenant Guid
 * stored under "tid", through extension methods on JsonElement. The element-only
 * GetServicePrincipal wraps the internal JSON constructor. It is passed as the factory to the
 * Torrinix.Text.Json object and array helpers that back the named-property and array forms.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.Edges;

public static class ServicePrincipalJsonSerializer
{
    /// <summary>
    /// The constructor reads the base edge fields first and then the "tid" Guid into TenantId, and
    /// its documented JsonException passes through to the caller.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static ServicePrincipal GetServicePrincipal( this JsonElement element ) => new ServicePrincipal( element );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static ServicePrincipal GetServicePrincipal( this JsonElement element, string propertyName ) => element.GetObject( propertyName, GetServicePrincipal );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static ServicePrincipal? TryGetServicePrincipal( this JsonElement element, string propertyName ) => element.TryGetObject( propertyName, GetServicePrincipal );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<ServicePrincipal> GetServicePrincipalArray( this JsonElement element ) => element.GetObjectArray( GetServicePrincipal );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<ServicePrincipal> GetServicePrincipalArray( this JsonElement element, string propertyName ) => element.GetObjectArray( propertyName, GetServicePrincipal );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<ServicePrincipal>? TryGetServicePrincipalArray( this JsonElement element, string propertyName ) => element.TryGetObjectArray( propertyName, GetServicePrincipal );
}
