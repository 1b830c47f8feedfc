namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Provides extension methods to read <see cref="HesApplicationDefinition"/> from a
/// <see cref="System.Text.Json.JsonElement"/>.
/// </summary>
public static class HesApplicationDefinitionJsonSerializer
{
    /// <summary>
    /// Gets the <see cref="HesApplicationDefinition"/> from the specified <paramref name="element"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.HesApplicationDefinition GetHesApplicationDefinition(this System.Text.Json.JsonElement element) {
        // The element itself must be the definition object; no property lookup happens here.
        return new Torrinix.Actors.HesApplications.HesApplicationDefinition(element);
    }
    
    /// <summary>
    /// Gets the <see cref="HesApplicationDefinition"/> from the specified <paramref name="element"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.HesApplicationDefinition GetHesApplicationDefinition(this System.Text.Json.JsonElement element, System.String propertyName) {
        // The static lambda cannot capture state. Each call reuses the same constructor as the
        // single-element overload, so both paths parse a definition the same way.
        return Torrinix.Text.Json.JsonElementExtensions.GetObject<Torrinix.Actors.HesApplications.HesApplicationDefinition>(element, propertyName, static element => new Torrinix.Actors.HesApplications.HesApplicationDefinition(element));
    }
    
    /// <summary>
    /// Attempts to get the <see cref="HesApplicationDefinition"/> from the specified <paramref name="element"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.HesApplicationDefinition? TryGetHesApplicationDefinition(this System.Text.Json.JsonElement element, System.String propertyName) {
        // The result is nullable, so callers must handle null. GetHesApplicationDefinition never
        // returns null in its signature.
        return Torrinix.Text.Json.JsonElementExtensions.TryGetObject<Torrinix.Actors.HesApplications.HesApplicationDefinition>(element, propertyName, static element => new Torrinix.Actors.HesApplications.HesApplicationDefinition(element));
    }
    
    /// <summary>
    /// Gets the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;HesApplicationDefinition&gt;</see> from the specified <paramref name="element"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.HesApplicationDefinition> GetHesApplicationDefinitionArray(this System.Text.Json.JsonElement element) {
        // The element itself must be the array. Each item goes through the same constructor as a
        // single definition.
        return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<Torrinix.Actors.HesApplications.HesApplicationDefinition>(element, static element => new Torrinix.Actors.HesApplications.HesApplicationDefinition(element));
    }
    
    /// <summary>
    /// Gets the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;HesApplicationDefinition&gt;</see> from the specified <paramref name="element"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.HesApplicationDefinition> GetHesApplicationDefinitionArray(this System.Text.Json.JsonElement element, System.String propertyName) {
        // Same item parsing as the overload above, but the array is taken from the property named
        // propertyName.
        return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<Torrinix.Actors.HesApplications.HesApplicationDefinition>(element, propertyName, static element => new Torrinix.Actors.HesApplications.HesApplicationDefinition(element));
    }
    
    /// <summary>
    /// Attempts to get the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;HesApplicationDefinition&gt;</see> from the specified <paramref name="element"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.HesApplicationDefinition>? TryGetHesApplicationDefinitionArray(this System.Text.Json.JsonElement element, System.String propertyName) {
        // Nullable return, unlike GetHesApplicationDefinitionArray. A null result is a different
        // outcome from an empty list, and callers should check for it.
        return Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray<Torrinix.Actors.HesApplications.HesApplicationDefinition>(element, propertyName, static element => new Torrinix.Actors.HesApplications.HesApplicationDefinition(element));
    }
}
