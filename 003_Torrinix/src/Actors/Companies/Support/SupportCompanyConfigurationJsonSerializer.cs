/*
 * Extension methods that build SupportCompanyConfiguration records from JSON. The single-element
 * overload calls the JSON constructor directly; every other overload passes that overload as the
 * per-object factory to the shared GetObject, TryGetObject and GetObjectArray helpers, which
 * locate the named property or array items.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Companies.Support;

/// <summary>
/// Provides methods to serialize SupportCompany configurations into JSON format.
/// </summary>
public static class SupportCompanyConfigurationJsonSerializer
{
    #region Construction

    /// <summary>
    /// The element passed in must be the configuration object itself, not its parent; the other
    /// overloads use this method as their per-object factory.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SupportCompanyConfiguration GetSupportCompanyConfiguration( this JsonElement element ) =>
        new SupportCompanyConfiguration( element );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SupportCompanyConfiguration GetSupportCompanyConfiguration( this JsonElement element, string propertyName ) =>
        element.GetObject( propertyName, GetSupportCompanyConfiguration );

    /// <summary>
    /// The return type is nullable, unlike the GetSupportCompanyConfiguration overload for the same
    /// property.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SupportCompanyConfiguration? TryGetSupportCompanyConfiguration( this JsonElement element, string propertyName ) =>
        element.TryGetObject( propertyName, GetSupportCompanyConfiguration );

    /// <summary>
    /// The element itself is read as the array, with each item built by the single-element
    /// overload.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SupportCompanyConfiguration> GetSupportCompanyConfigurationArray( this JsonElement element ) =>
        element.GetObjectArray( GetSupportCompanyConfiguration );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SupportCompanyConfiguration> GetSupportCompanyConfigurationArray( this JsonElement element, string propertyName ) =>
        element.GetObjectArray( propertyName, GetSupportCompanyConfiguration );

    /// <summary>
    /// The list result is nullable here, unlike the GetSupportCompanyConfigurationArray overload
    /// for the same property.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SupportCompanyConfiguration>? TryGetSupportCompanyConfigurationArray( this JsonElement element, string propertyName ) =>
        element.TryGetObjectArray( propertyName, GetSupportCompanyConfiguration );

    #endregion
}
