using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Provides extension methods to read <see cref="ApplicationStatus"/> from a
/// <see cref="System.Text.Json.JsonElement"/>.
/// </summary>
public static class ApplicationStatusJsonSerializer
{
    /// <summary>
    /// Gets the <see cref="ApplicationStatus"/> from the specified <paramref name="element"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.ApplicationStatus GetApplicationStatus(this System.Text.Json.JsonElement element) {
        // The element itself holds the status value, not an object that contains it.
        return Torrinix.Text.Json.JsonElementExtensions.GetStringEnum<Torrinix.Actors.HesApplications.ApplicationStatus>(element);
    }
    
    /// <summary>
    /// Gets the <see cref="ApplicationStatus"/> from the specified <paramref name="element"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.ApplicationStatus GetApplicationStatus(this System.Text.Json.JsonElement element, System.String propertyName) {
        // The status is read from the property named propertyName inside the element.
        return Torrinix.Text.Json.JsonElementExtensions.GetStringEnum<Torrinix.Actors.HesApplications.ApplicationStatus>(element, propertyName);
    }
    
    /// <summary>
    /// Attempts to get the <see cref="ApplicationStatus"/> from the specified <paramref name="element"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.ApplicationStatus? TryGetApplicationStatus(this System.Text.Json.JsonElement element, System.String propertyName) {
        // The result is Nullable of ApplicationStatus. A null result therefore cannot be confused
        // with the enum's zero member.
        return Torrinix.Text.Json.JsonElementExtensions.TryGetStringEnum<Torrinix.Actors.HesApplications.ApplicationStatus>(element, propertyName);
    }
    
    /// <summary>
    /// Gets the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;ApplicationStatus&gt;</see> from the specified <paramref name="element"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.ApplicationStatus> GetApplicationStatusArray(this System.Text.Json.JsonElement element) {
        // The element itself must be an array of status values.
        return Torrinix.Text.Json.JsonElementExtensions.GetStringEnumArray<Torrinix.Actors.HesApplications.ApplicationStatus>(element);
    }
    
    /// <summary>
    /// Gets the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;ApplicationStatus&gt;</see> from the specified <paramref name="element"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.ApplicationStatus> GetApplicationStatusArray(this System.Text.Json.JsonElement element, System.String propertyName) {
        // Same per-item reading, but the array is taken from the property named propertyName.
        return Torrinix.Text.Json.JsonElementExtensions.GetStringEnumArray<Torrinix.Actors.HesApplications.ApplicationStatus>(element, propertyName);
    }
    
    /// <summary>
    /// Attempts to get the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;ApplicationStatus&gt;</see> from the specified <paramref name="element"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.ApplicationStatus>? TryGetApplicationStatusArray(this System.Text.Json.JsonElement element, System.String propertyName) {
        // Nullable list. A null result is distinct from an empty list, and callers should check
        // for it.
        return Torrinix.Text.Json.JsonElementExtensions.TryGetStringEnumArray<Torrinix.Actors.HesApplications.ApplicationStatus>(element, propertyName);
    }
}
